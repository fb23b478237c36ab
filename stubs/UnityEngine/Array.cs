// Stand-in for the UnityScript runtime's dynamic array, which no registry serves.
using System.Collections;

namespace UnityScript.Lang
{
    public class Array
    {
        readonly ArrayList items;
        public Array(object[] values) { items = new ArrayList(values); }
        public int length => items.Count;
        public object this[int index] { get => items[index]; set => items[index] = value; }
        public void Sort() => items.Sort();
    }
}

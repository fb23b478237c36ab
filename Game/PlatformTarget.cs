/*
 * Marks a platform target in the editor by drawing an icon at its position.
 */
using System;
using UnityEngine;

[Serializable]
public class PlatformTarget : MonoBehaviour
{
    public virtual void OnDrawGizmos()
    {
        Gizmos.DrawIcon(this.transform.position, "platformIcon.tif");
    }
    public virtual void Main()
    {
    }
}

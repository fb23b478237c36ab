// Host control for the engine stand-in (not an engine type): what the program that loads the game does.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace StandIn
{
    public static class Host
    {
        /// <summary>A clean engine: no scene, no input, time 0, settings in memory only.</summary>
        public static void Reset() => Engine.Reset();

        /// <summary>The build list: each scene's name in index order, and what builds it.</summary>
        public static void BuildList(params (string name, Action build)[] scenes) => Engine.scenes = scenes.ToList();

        public static void Desktop(int width, int height)
        {
            UnityEngine.Screen.currentResolution = new Resolution { width = width, height = height };
            UnityEngine.Screen.SetResolution(width, height, UnityEngine.Screen.fullScreen);
        }

        /// <summary>The file PlayerPrefs are read from and written to.</summary>
        public static void Prefs(string path) => PlayerPrefs.Open(path);

        /// <summary>Takes an object, with its children, out of the scene, as a prefab.</summary>
        public static void KeepOutOfScene(GameObject prefab)
        {
            prefab.inScene = false;
            Engine.objects.Remove(prefab);
            foreach (var child in prefab.transform.children) KeepOutOfScene(child.gameObject);
        }

        public static void Frame() => Engine.Frame();

        public static void Press(string key) => Press(Input.KeyOf(key), key.ToLowerInvariant() == "space" ? ' ' : key.Length == 1 ? key[0] : '\0');
        public static void Type(char character) => Press(Input.KeyOf(character.ToString()), character);

        static void Press(KeyCode key, char character)
        {
            if (key != KeyCode.None) Input.pressed.Add(key);
            Input.events.Add(new Event { type = EventType.KeyDown, keyCode = key, character = character });
        }

        public static void Hold(string key)
        {
            Press(key);
            Input.held.Add(Input.KeyOf(key));
        }

        public static void Release(string key) => Input.held.Remove(Input.KeyOf(key));

        public static void Move(float x, float y) => Input.mouse = new Vector2(x, y);

        public static void Click(float x, float y)
        {
            Move(x, y);
            Input.mouseDown = true;
            Input.events.Add(new Event { type = EventType.MouseDown });
        }

        /// <summary>The lines the engine logged since the last call.</summary>
        public static List<string> Log()
        {
            var lines = Engine.log.ToList();
            Engine.log.Clear();
            return lines;
        }

        public static bool Quit => Engine.quit;

        /// <summary>The scene's objects: name, active or not, parent, position, rotation in degrees, scripts.</summary>
        public static IEnumerable<string> Objects() => Engine.objects.Where(go => !go.destroyed).Select(go =>
            $"{go.name} active={go.activeSelf} parent={go.transform.parent?.gameObject.name ?? "-"} pos={go.transform.position} " +
            $"rot={go.transform.eulerAngles} [{string.Join(", ", go.components.Skip(1).Select(c => c.GetType().Name))}]");

        /// <summary>The last frame's screen: the GUI drawn, then each active object with a Text, Button or Image.</summary>
        public static List<string> Screen() => Engine.screen.Concat(Engine.SceneComponents(true)
            .Where(c => c is Text || c is Button || (c is Image && c.GetComponent<Button>() == null))
            .Select(c => "ui " + c.gameObject.name + ": " + (c is Text t ? t.text : ((c as Button)?.image ?? (Image)c)?.overrideSprite?.name ?? "-"))).ToList();
    }
}

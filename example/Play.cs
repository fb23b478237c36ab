// The host's console commands: each line drives the engine stand-in as a player's keyboard and
// mouse would, and reports the physics events the physics engine would.
using System;
using System.Globalization;
using StandIn;
using UnityEngine;

/// <summary>
/// Reads commands from the console and drives the game with them. Each command becomes host input,
/// a sent message or some frames, and every command path passes through Frame so the floor check
/// runs after each engine step.
/// </summary>
public static class Play
{
    public const string Help = "commands: click X Y, hover X Y, key K, hold K, release K, type TEXT, wait S, touch/stay/leave NAME, collide/part NAME, call NAME METHOD, show";

    /// <summary>A clean engine with the build list, started at scene 0.</summary>
    public static void Start(int width, int height, string prefs)
    {
        Host.Reset();
        Host.Desktop(width, height);
        Host.Prefs(prefs);
        Scenes.Register();
        Application.LoadLevel(0);
        // One frame runs here so the first scene's scripts have started before the first screen is
        // printed.
        Frame();
    }

    public static void Frame()
    {
        Host.Frame();
        // The floor runs after the engine's frame, so the sphere's position and grounded state
        // always include that frame's movement.
        Scenes.Floor();
    }

    /// <summary>Runs one command line; false when it is not one.</summary>
    public static bool Run(string line)
    {
        // The line is split into at most three words, so the last one keeps the rest of the line.
        // For example, "call Goal Win now" gives "call", "Goal" and "Win now".
        var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string Arg(int n) => words.Length > n ? words[n] : "";
        // A missing or non-numeric argument reaches float.Parse and throws, and Run does not catch
        // it.
        float Num(int n) => float.Parse(Arg(n), CultureInfo.InvariantCulture);
        var sphere = GameObject.Find("Sphere");
        // This is null when there is no second word or no object has that name. Trigger and call
        // then do nothing.
        var target = GameObject.Find(Arg(1));
        switch (Arg(0))
        {
            case "click": Host.Click(Num(1), Num(2)); break;
            case "hover": Host.Move(Num(1), Num(2)); break;
            case "key": Host.Press(Arg(1)); break;
            case "hold": Host.Hold(Arg(1)); break;
            case "release": Host.Release(Arg(1)); break;
            case "type":
                // The four characters of "type" are cut off and only the leading spaces are
                // trimmed, so inner spaces are typed too. One frame runs per character.
                foreach (var c in line.Trim().Substring(4).TrimStart()) { Host.Type(c); Frame(); }
                return true;
            case "wait":
                // Each second counts as 60 frames, so "wait 1.5" runs 90 frames. The loop stops
                // early if the game quits.
                for (int f = (int)Math.Round(Num(1) * 60); f > 0 && !Host.Quit; f--) Frame();
                return true;
            case "touch": Trigger("OnTriggerEnter"); break;
            case "stay": Trigger("OnTriggerStay"); break;
            case "leave": Trigger("OnTriggerExit"); break;
            case "collide": Collide("OnCollisionEnter"); break;
            case "part": Collide("OnCollisionExit"); break;
            case "call": target?.SendMessage(Arg(2), SendMessageOptions.RequireReceiver); break;
            default: return false;
        }
        Frame();
        return true;

        // The sphere's collider is passed as the other collider, so pickups and triggers see the
        // object tagged Player.
        void Trigger(string message) =>
            target?.SendMessage(message, sphere?.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);

        void Collide(string message)
        {
            if (sphere == null || target == null) return;
            // The contact is 0.5 below the sphere's centre, at the bottom of the ball, the same
            // offset Floor uses. Both objects get a Collision that names the other.
            var under = new ContactPoint(sphere.transform.position - new Vector3(0, 0.5f, 0));
            target.SendMessage(message, new Collision(sphere, under), SendMessageOptions.DontRequireReceiver);
            sphere.SendMessage(message, new Collision(target, under), SendMessageOptions.DontRequireReceiver);
        }
    }
}

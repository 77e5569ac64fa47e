/*
 * Opens the level named by the first argument, or level 0, then reads console lines until input
 * ends or Engine.quit is set. Each line becomes input state and one or more frames. down and up
 * place the pointer on a named active object and press or release for exactly one frame, since
 * Engine.Frame clears the input afterwards. wait runs frames of Time.deltaTime, and show prints
 * each active sprite's name, sprite, colour and x.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part: opens a level (0, or the one given) and runs frames for typed commands.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Open(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    /// <summary>
    /// Builds the level and runs its first frame, before any input, as the engine does.
    /// </summary>
    public static void Open(int level)
    {
        Levels.Register();
        // Cleared so that a level can be reopened after a quit, as the tests do.
        Engine.quit = false;
        Engine.Load(level);
        Engine.Frame();
    }

    public static void Command(string line)
    {
        // A count of 2 keeps the rest of the line as one argument, so names with spaces stay
        // whole. A blank line gives the empty verb, which gets the help text.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string verb = words.Length > 0 ? words[0] : "";
        // Trimmed because spaces after the first separator can stay at the front of the argument.
        string argument = words.Length > 1 ? words[1].Trim() : "";
        if (verb == "down" || verb == "up")
        {
            GameObject target = GameObject.Find(argument);
            if (target == null)
            {
                Console.WriteLine("no active object named '" + argument + "'");
                return;
            }
            // The pointer sits on the object's centre, so the raycast hits its collider unless
            // another box with lower z also holds that point.
            Input.mousePosition = target.transform.position;
            Input.mouseButtonDown = verb == "down";
            Input.mouseButtonUp = verb == "up";
            Engine.Frame();
        }
        else if (verb == "escape")
        {
            Input.keyDown = KeyCode.Escape;
            Engine.Frame();
        }
        else if (verb == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            // The frame count is round(seconds / 0.02), so wait 0.3 runs 15 frames, and a quit
            // stops the loop early. A wait without a readable number falls through to the help
            // text.
            for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime) && !Engine.quit; frame++)
            {
                Engine.Frame();
            }
        }
        else if (verb == "show")
        {
            foreach (GameObject go in Engine.objects)
            {
                SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
                // Objects that are hidden or have no SpriteRenderer are skipped, and a missing
                // sprite prints as a dash.
                if (go.activeSelf && renderer != null)
                {
                    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", go.name,
                        renderer.sprite == null ? "-" : renderer.sprite.name, renderer.color, go.transform.position.x));
                }
            }
        }
        else
        {
            Console.WriteLine("commands: down NAME, up NAME, escape, wait SECONDS, show");
        }
    }
}

// The host: does the engine's part on a console. It builds scene 0 in code, then reads one command a line
// from standard input (frames, axis, click, enter, exit, hud, show) and answers each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        Game.Load();
        // Reads until standard input ends, when ReadLine returns null. Each answer already ends in
        // its own newline, so Write adds none.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Console.Write(Game.Run(line));
        }
    }
}

public static class Game
{
    // Registers scene 0 and loads it in place of whatever was loaded.
    public static void Load()
    {
        SceneManager.Register(0, Scene0.Build);
        SceneManager.LoadScene(0);
        // EndOfFrame is where a scene that was asked for gets built: it removes every scene
        // object, clears pending destroys, coroutines and invokes, and calls the builder
        // registered for that index.
        Engine.EndOfFrame();
    }

    /// <summary>
    /// Bad input comes back as an error line, and a blank line gives an empty answer. Runs of
    /// spaces count as a single separator, so "frames  5" is two words.
    /// </summary>
    public static string Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return "";
        }
        // The usage text does double duty. A null marks an unknown command, and its word count is
        // the exact count required, so "axis Fire1 1" passes and "axis Fire1" is refused.
        string usage = words[0] switch
        {
            "frames" => "frames N",
            "axis" => "axis NAME VALUE",
            "click" or "show" => words[0] + " NAME",
            "enter" or "exit" => words[0] + " A B",
            "hud" => "hud",
            _ => null,
        };
        if (usage == null)
        {
            return "error: unknown command '" + words[0] + "' (frames, axis, click, enter, exit, hud, show)\n";
        }
        if (words.Length != usage.Split(' ').Length)
        {
            return "error: usage: " + usage + "\n";
        }
        switch (words[0])
        {
            case "frames":
                // Zero is allowed and plays nothing; a negative or non-integer count is refused.
                if (!int.TryParse(words[1], out int frames) || frames < 0)
                {
                    return "error: usage: frames N\n";
                }
                for (int i = 0; i < frames; i++)
                {
                    Engine.Frame();
                }
                return "played " + frames + " frames\n";
            case "axis":
                // The value is parsed in the invariant culture, so "0.5" means one half on any
                // locale, and exponents such as 1e-1 are accepted too.
                if (!float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
                {
                    return "error: usage: axis NAME VALUE\n";
                }
                Input.SetAxis(words[1], value);
                return words[1] + " held at " + Number(value) + "\n";
            case "hud":
                var hud = new StringBuilder();
                // These are the labels drawn by the last frame's OnGUI, since Frame clears them
                // just before that pass. Before any frame, or if nothing drew, the answer is
                // empty.
                foreach ((Rect position, string text) in GUI.labels)
                {
                    hud.Append(Number(position.x) + "," + Number(position.y) + " " + text + "\n");
                }
                return hud.ToString();
            case "show":
                // Only active objects count. With several matches, the one created first is
                // described, and an object without a Rigidbody2D shows velocity 0 0.
                List<GameObject> found = Engine.FindAll(words[1]);
                if (found.Count == 0)
                {
                    return "0 " + words[1] + "\n";
                }
                Transform first = found[0].transform;
                Vector2 velocity = found[0].GetComponent(typeof(Rigidbody2D)) is Rigidbody2D body ? body.velocity : new Vector2();
                return found.Count + " " + words[1] + ": position " + Number(first.position.x) + " " + Number(first.position.y)
                    + ", angle " + Number(first.rotation.eulerAngles.z) + ", velocity " + Number(velocity.x) + " " + Number(velocity.y) + "\n";
        }
        // click, enter and exit fall through to here, and the lookup takes the first active match.
        GameObject a = GameObject.Find(words[1]);
        if (a == null)
        {
            return "error: no active object named " + words[1] + "\n";
        }
        if (words[0] == "click")
        {
            Engine.Send(a, "OnMouseDown");
            // Ending the frame at once makes destroys that are already due, and any scene the
            // click asked for, take effect before the next command.
            Engine.EndOfFrame();
            return "clicked " + words[1] + "\n";
        }
        GameObject b = GameObject.Find(words[2]);
        if (b == null)
        {
            return "error: no active object named " + words[2] + "\n";
        }
        var aCollider = a.GetComponent(typeof(Collider2D));
        var bCollider = b.GetComponent(typeof(Collider2D));
        if (aCollider == null || bCollider == null)
        {
            return "error: " + (aCollider == null ? words[1] : words[2]) + " has no Collider2D\n";
        }
        string message = words[0] == "enter" ? "OnTriggerEnter2D" : "OnTriggerExit2D";
        // Each side receives the other's collider, and each object's first Collider2D is the one
        // passed.
        Engine.Send(a, message, bCollider);
        Engine.Send(b, message, aCollider);
        Engine.EndOfFrame();
        return words[1] + " and " + words[2] + ": contact " + (words[0] == "enter" ? "begins" : "ends") + "\n";
    }

    static string Number(float value)
    {
        // Rounds to three places in the invariant culture: 0.1f widens to 0.100000001490116 and
        // prints as 0.1, and 12.34567 prints as 12.346.
        return Math.Round(value, 3).ToString(CultureInfo.InvariantCulture);
    }
}

// Each test starts from a freshly loaded scene 0 and plays it by the host's commands; the game's state is static,
// so tests run one at a time.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    protected Play()
    {
        // A fresh game: what a restart keeps from the last test goes back to its first value.
        player.persistance = 1;
        foundryMenuButtons.innerCollider = 0;
        foreach (string axis in new[] { "Vertical", "Horizontal", "Fire1" })
        {
            // An axis left held by the last test would keep the ship thrusting, turning or firing.
            Input.SetAxis(axis, 0f);
        }
        Game.Load();
        // One frame lets the scene's objects start before the test runs.
        Run("frames 1");
    }

    protected static string Run(params string[] commands)
    {
        string output = string.Concat(commands.Select(Game.Run));
        // Any command that reports an error fails the test.
        Assert.DoesNotContain("error", output);
        return output;
    }

    // What `show NAME` prints: count, x, y, angle, velocity x, velocity y.
    protected static float[] Show(string name)
    {
        string[] words = Run("show " + name).Replace(",", "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Commas are removed before splitting, so coordinates such as 171,575 become single
        // numbers. An output of fewer than three words carries only the count.
        return words.Length < 3 ? new[] { float.Parse(words[0]) } : new[] { 0, 3, 4, 6, 8, 9 }.Select(i => float.Parse(words[i], CultureInfo.InvariantCulture)).ToArray();
    }

    protected static readonly string[] ores = { "copper", "silver", "gold", "diamond", "uranium", "silicon", "crystal", "magnesium", "fluorite" };

    // The player's count of an ore, by the ore's name.
    protected static FieldInfo Ore(string ore)
    {
        // A name such as "copper" maps to the field Copper.
        return typeof(player).GetField(char.ToUpper(ore[0]) + ore.Substring(1));
    }

    protected static Rigidbody2D Body(string name)
    {
        return (Rigidbody2D)GameObject.Find(name).GetComponent(typeof(Rigidbody2D));
    }

    protected static int Count(string name)
    {
        return (int)Show(name)[0];
    }
}

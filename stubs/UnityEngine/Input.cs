// A stand-in for Unity's engine: Input, Time, Random and GUI, fed and read by the host.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        // For the host: an axis held at a value until it is set again.
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }
    }

    public static class Time
    {
        // One frame, also one fixed step.
        public static float deltaTime => 0.02f;
    }

    public class Random
    {
        static readonly System.Random generator = new System.Random();

        // Both ends can come up; reversed bounds are allowed.
        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (maxInclusive - minInclusive) * (generator.Next(0x1000001) / (float)0x1000000);
        }

        // The max is left out; with reversed bounds the result lies in (max, min].
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive <= maxExclusive)
            {
                return minInclusive == maxExclusive ? minInclusive : generator.Next(minInclusive, maxExclusive);
            }
            return generator.Next(maxExclusive + 1, minInclusive + 1);
        }
    }

    public static class GUI
    {
        // For the host: the labels the last OnGUI drew.
        public static readonly List<(Rect position, string text)> labels = new List<(Rect position, string text)>();

        public static void Label(Rect position, string text)
        {
            labels.Add((position, text));
        }
    }
}

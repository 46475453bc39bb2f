// Stands in for the Unity engine: animators with their clips' events, sounds, lights, sprites and the
// application.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        // The clips' events, as the scene ties them: a bool (or "" for the scene's start) and the method
        // that the clip calls on this object's scripts, the frame after the bool turns true.
        public readonly Dictionary<string, string> events = new Dictionary<string, string>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly List<(string method, int frame)> due = new List<(string, int)>();
        bool begun;

        public string[] parameters => bools.Keys.ToArray();
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;

        public void SetBool(string name, bool value)
        {
            if (value && !GetBool(name) && events.TryGetValue(name, out var method)) due.Add((method, Time.frameCount + 1));
            bools[name] = value;
        }

        internal void Animate()
        {
            if (!begun && events.TryGetValue("", out var start)) due.Add((start, Time.frameCount + 1));
            begun = true;
            foreach (var clip in due.Where(clip => clip.frame <= Time.frameCount).ToList())
            {
                due.Remove(clip);
                gameObject.SendMessage(clip.method);
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Light : Behaviour
    {
        public float range, spotAngle;
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1, 1, 1);
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }
}

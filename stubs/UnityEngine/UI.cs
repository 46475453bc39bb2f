// Stands in for the Unity engine: UI text and buttons, their events, the scenes and the frame that the
// player runs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction calls;
        public void AddListener(UnityAction call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public class Scene
    {
        public string name;
        public readonly List<GameObject> objects = new List<GameObject>();
        internal List<T> Active<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToList();
    }

    public static class SceneManager
    {
        // The build settings: each scene's name and what builds it, registered by the host.
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static Scene active;
        static string pending;

        public static void AddToBuildSettings(string sceneName, Action build) => scenes[sceneName] = build;
        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            if (scenes.ContainsKey(sceneName)) pending = sceneName;
            else Console.WriteLine($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings");
        }

        internal static void LoadPending()
        {
            if (pending == null) return;
            active = new Scene { name = pending };
            pending = null;
            scenes[active.name]();
        }
    }
}

namespace UnityEngine
{
    public static class PlayerLoop
    {
        // One frame: Start on new scripts, Update on active ones, the physics messages, the animation
        // events, the destroys and a pending scene load.
        public static void RunFrame()
        {
            Time.frameCount++;
            var scene = SceneManager.GetActiveScene();
            if (scene != null)
            {
                foreach (var script in scene.Active<MonoBehaviour>().Where(s => s.enabled && !s.started))
                {
                    script.started = true;
                    script.Call("Start");
                }
                foreach (var script in scene.Active<MonoBehaviour>().Where(s => s.enabled && s.started))
                    if (script.gameObject.activeInHierarchy) script.Call("Update");
                Physics2D.Simulate();
                foreach (var animator in scene.Active<Animator>()) animator.Animate();
                Object.DestroyPending();
            }
            SceneManager.LoadPending();
        }
    }
}

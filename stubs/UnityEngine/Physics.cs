// Stands in for the Unity engine: 2D physics (box colliders, their messages and raycasts), the camera
// and the mouse, which the host sets for each frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    // A box at its object's position, sized by its localScale.
    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        internal bool Holds(Vector3 point, Vector3 size = default) =>
            Math.Abs(point.x - transform.position.x) * 2 < transform.localScale.x + size.x &&
            Math.Abs(point.y - transform.position.y) * 2 < transform.localScale.y + size.y;
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        // Cast along z, as the scripts cast it: the first collider on a layer in the mask that holds the point.
        public static RaycastHit2D Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask) =>
            new RaycastHit2D
            {
                collider = SceneManager.GetActiveScene().Active<Collider2D>()
                    .FirstOrDefault(c => (layerMask & 1 << c.gameObject.layer) != 0 && c.Holds(origin))
            };

        // After the Updates: colliders that start to overlap get OnCollisionEnter2D, or OnTriggerEnter2D
        // where one is a trigger, and triggers that stay overlapping get OnTriggerStay2D.
        internal static void Simulate()
        {
            var colliders = SceneManager.GetActiveScene().Active<Collider2D>();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var (a, b) = (colliders[i], colliders[j]);
                    if (!a.Holds(b.transform.position, b.transform.localScale)) continue;
                    now.Add((a, b));
                    bool entered = !touching.Contains((a, b));
                    if (a.isTrigger || b.isTrigger)
                    {
                        var message = entered ? "OnTriggerEnter2D" : "OnTriggerStay2D";
                        a.gameObject.SendMessage(message, b);
                        b.gameObject.SendMessage(message, a);
                    }
                    else if (entered)
                    {
                        a.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { collider = b });
                        b.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { collider = a });
                    }
                }
            touching = now;
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main => SceneManager.GetActiveScene().Active<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

        // The screen point is read in world units from the camera's position.
        public Ray ScreenPointToRay(Vector3 position) =>
            new Ray(transform.position + new Vector3(position.x, position.y), Vector3.forward);
    }

    public static class Input
    {
        // Set by the host for each frame: mouseDown on the frame the button goes down.
        public static Vector3 mousePosition;
        public static bool mouseHeld, mouseDown;
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
    }
}

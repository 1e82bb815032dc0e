// Stand-in for the Unity engine: the plain physics (Rigidbody2D, box colliders, Physics2D), Camera,
// sound, sprites and animation. There is no physics engine, sound card or renderer here: bodies
// move by their velocities, and sounds and animations are printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Rigidbody2D : Component
    {
        internal Vector2 force;
        internal float torque;

        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        public float mass { get; set; } = 1f;

        public void AddForce(Vector2 f) { force += f; }
        public void AddTorque(float t) { torque += t; }
    }

    public class Collider2D : Behaviour { }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);
        public bool isTrigger { get; set; }

        // The box's world bounds, widened to hold it when it is turned.
        internal void Bounds(out Vector2 min, out Vector2 max)
        {
            double r = transform.eulerAngles.z * Math.PI / 180.0;
            float c = (float)Math.Abs(Math.Cos(r)), s = (float)Math.Abs(Math.Sin(r));
            var half = new Vector2(c * size.x / 2 + s * size.y / 2, s * size.x / 2 + c * size.y / 2);
            Vector2 at = transform.position;
            min = at - half;
            max = at + half;
        }
    }

    public struct RaycastHit2D
    {
        public Vector2 point;

        public Collider2D collider { get; internal set; }

        // True when the ray hit a collider.
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public class Physics2D
    {
        internal static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();

        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2)
        {
            ignored.Add((collider1, collider2));
            ignored.Add((collider2, collider1));
        }

        // The first box that the segment enters; else an empty hit, whose point is zero.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            var hit = new RaycastHit2D();
            Vector2 d = direction.normalized;
            float best = float.MaxValue;
            foreach (BoxCollider2D box in Driver.Boxes())
            {
                box.Bounds(out Vector2 min, out Vector2 max);
                if (origin.x >= min.x && origin.x <= max.x && origin.y >= min.y && origin.y <= max.y) continue;
                float enter = 0f, leave = distance;
                if (!Slab(origin.x, d.x, min.x, max.x, ref enter, ref leave) || !Slab(origin.y, d.y, min.y, max.y, ref enter, ref leave)) continue;
                if (enter < best) { best = enter; hit.point = origin + d * enter; hit.collider = box; }
            }
            return hit;
        }

        static bool Slab(float from, float step, float min, float max, ref float enter, ref float leave)
        {
            if (Math.Abs(step) < 1e-7f) return from >= min && from <= max;
            float a = (min - from) / step, b = (max - from) / step;
            enter = Math.Max(enter, Math.Min(a, b));
            leave = Math.Min(leave, Math.Max(a, b));
            return enter <= leave;
        }
    }

    public sealed class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in Driver.objects)
                    if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }

        // Maps through the orthographic size to the 1280 x 720 screen, from the bottom-left.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 at = transform.position;
            float halfHeight = orthographicSize, halfWidth = orthographicSize * Screen.width / Screen.height;
            return new Vector3(Screen.width / 2f * (1f + (position.x - at.x) / halfWidth),
                Screen.height / 2f * (1f + (position.y - at.y) / halfHeight), position.z - at.z);
        }
    }

    public class AudioClip : Object { }

    public sealed class AudioSource : Behaviour
    {
        // Plays from a source of its own, so the sound outlives the object that asked for it.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Play(clip); }

        public void PlayOneShot(AudioClip clip) { Play(clip); }

        static void Play(AudioClip clip)
        {
            Driver.Print("[sound] " + (clip == null ? "none" : clip.name) + " volume " + AudioListener.volume.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public sealed class Animation : Behaviour
    {
        public bool Play(string animation)
        {
            Driver.Print("[animation] " + animation + " on " + name);
            return true;
        }
    }
}

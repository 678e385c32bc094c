// Stand-in for Unity's built-in components and physics: no rendering, sound or animation, only their state.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>Any viewport point gives the ray from the camera along its forward.</summary>
        public Ray ViewportPointToRay(Vector3 position) { return new Ray(transform.position, transform.forward); }
    }

    public class Light : Behaviour
    {
        public float intensity { get; set; } = 1;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        /// <summary>The state last played, empty once stopped.</summary>
        public string state { get; private set; } = string.Empty;
        public void Play(string stateName) { state = stateName; }
        public void Stop() { state = string.Empty; }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// In this stub isPlaying stays true until Stop, unlike Unity, where it turns false by
        /// itself once the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Collision { }

    /// <summary>A box around its object's position.</summary>
    public class Collider : Behaviour
    {
        internal virtual Vector3 Half { get { return new Vector3(0.5f, 0.5f, 0.5f); } }
        internal bool Holds(Vector3 p)
        {
            Vector3 c = transform.position, h = Half;
            return Math.Abs(p.x - c.x) <= h.x && Math.Abs(p.y - c.y) <= h.y && Math.Abs(p.z - c.z) <= h.z;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        /// <summary>
        /// In this stub the box ignores the object's rotation and scale and has no center offset.
        /// Unity's BoxCollider turns, scales and shifts with them.
        /// </summary>
        internal override Vector3 Half { get { return size * 0.5f; } }
    }

    public class CharacterController : Collider
    {
        public float radius = 0.5f, height = 2;
        internal override Vector3 Half { get { return new Vector3(radius, height / 2, radius); } }
        /// <summary>Moves x and z by speed times deltaTime; y is left to the floor.</summary>
        public bool SimpleMove(Vector3 speed)
        {
            // In this stub there is no gravity or collision, and the result is always true.
            // Unity's SimpleMove applies gravity, stops at colliders and returns whether the
            // controller is grounded.
            transform.position += new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
            return true;
        }
    }

    public static class Physics
    {
        static IEnumerable<Collider> Colliders()
        {
            return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToList();
        }

        /// <summary>The nearest active collider the ray crosses, leaving out any that holds the ray's start.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            foreach (Collider c in Colliders())
            {
                if (c.Holds(ray.origin)) continue;
                Vector3 lo = c.transform.position - c.Half, hi = c.transform.position + c.Half;
                float near = 0, far = float.MaxValue;
                float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
                float[] l = { lo.x, lo.y, lo.z }, h = { hi.x, hi.y, hi.z };
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    if (Math.Abs(d[i]) < 1e-6f) { if (o[i] < l[i] || o[i] > h[i]) near = float.MaxValue; continue; }
                    float t1 = (l[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far && near < best) { best = near; hitInfo = new RaycastHit { collider = c, distance = near }; }
            }
            return hitInfo.collider != null;
        }

        /// <summary>Sends OnTriggerEnter/Exit to both objects as a CharacterController's box comes to overlap a collider or leaves it.</summary>
        internal static void Triggers(Dictionary<CharacterController, List<Collider>> inside)
        {
            List<Collider> all = Colliders().ToList();
            foreach (CharacterController cc in all.OfType<CharacterController>())
            {
                // Any overlap counts in this stub, whereas Unity sends these messages only when
                // one of the two colliders is a trigger.
                List<Collider> now = all.Where(c => c != cc && Overlap(cc, c)).ToList();
                List<Collider> before = inside.TryGetValue(cc, out List<Collider> b) ? b : new List<Collider>();
                inside[cc] = now;
                foreach (Collider c in before.Except(now).Where(c => c.gameObject.activeInHierarchy)) Send(cc, c, "OnTriggerExit");
                foreach (Collider c in now.Except(before)) Send(cc, c, "OnTriggerEnter");
            }
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 d = a.transform.position - b.transform.position, h = a.Half + b.Half;
            return Math.Abs(d.x) < h.x && Math.Abs(d.y) < h.y && Math.Abs(d.z) < h.z;
        }

        static void Send(Collider a, Collider b, string message)
        {
            foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Call(m, message, b);
            foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Call(m, message, a);
        }
    }
}

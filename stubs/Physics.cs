// Stand-in for Unity's 2D physics: each step gravity acts on the bodies and they move by their
// velocity, then solid colliders of bodies are pushed out of solid colliders that have no body
// (no body-to-body response, friction, bounce or rotation). Colliders are axis-aligned boxes or
// circles, and overlaps send the trigger and collision messages. LayerMask reads the layer names
// from ProjectSettings/TagManager.asset.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints2D { FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4 }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public RigidbodyConstraints2D constraints;
        /// <summary>
        /// The move happens at once here; Unity's MovePosition moves the body to that position
        /// during the next physics step.
        /// </summary>
        public void MovePosition(Vector2 position) => transform.position = new Vector3(position.x, position.y, transform.position.z);

        internal void Move(float dt)
        {
            // Gravity is fixed at 9.81 downward here; Unity takes it from Physics2D.gravity, whose
            // default is the same.
            velocity.y -= 9.81f * gravityScale * dt;
            if ((constraints & RigidbodyConstraints2D.FreezePositionX) != 0) velocity.x = 0;
            if ((constraints & RigidbodyConstraints2D.FreezePositionY) != 0) velocity.y = 0;
            transform.position += (Vector3)velocity * dt;
        }

        /// <summary>Pushes the body out of a solid along the axis of least overlap, and stops it moving into it.</summary>
        internal void PushOut(Collider2D mine, Collider2D solid)
        {
            float dx = mine.Center.x - solid.Center.x, dy = mine.Center.y - solid.Center.y, sx = dx < 0 ? -1 : 1, sy = dy < 0 ? -1 : 1;
            Vector2 e = mine.Extent + solid.Extent;
            Vector3 p = transform.position;
            if (e.x - Math.Abs(dx) < e.y - Math.Abs(dy))
            {
                p.x = solid.Center.x + sx * e.x - (mine.Center.x - p.x);
                if (velocity.x * sx < 0) velocity.x = 0;
            }
            else
            {
                p.y = solid.Center.y + sy * e.y - (mine.Center.y - p.y);
                if (velocity.y * sy < 0) velocity.y = 0;
            }
            transform.position = p;
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        internal Vector2 Center => (Vector2)transform.position + new Vector2(offset.x * transform.lossyScale.x, offset.y * transform.lossyScale.y);
        internal virtual Vector2 HalfSize => Vector2.zero;
        internal virtual float Radius => -1;
        internal Vector2 Extent => Radius >= 0 ? new Vector2(Radius, Radius) : HalfSize;
        internal bool Live => !destroyed && enabled && gameObject.activeInHierarchy;

        internal Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.GetComponent<Rigidbody2D>() != null) return t.GetComponent<Rigidbody2D>();
                return null;
            }
        }

        internal bool Overlaps(Vector2 point, float radius)
        {
            Vector2 c = Center;
            if (Radius >= 0) return Dist(point, c) <= radius + Radius;
            Vector2 h = HalfSize;
            var q = new Vector2(Mathf.Clamp(point.x, c.x - h.x, c.x + h.x), Mathf.Clamp(point.y, c.y - h.y, c.y + h.y));
            return Dist(point, q) <= radius;
        }

        /// <summary>Whether the two overlap or lie within gap of each other.</summary>
        internal bool Overlaps(Collider2D o, float gap = 0)
        {
            if (o.Radius >= 0) return Overlaps(o.Center, o.Radius + gap);
            if (Radius >= 0) return o.Overlaps(Center, Radius + gap);
            Vector2 a = Center, b = o.Center, ha = HalfSize, hb = o.HalfSize;
            return Math.Abs(a.x - b.x) <= ha.x + hb.x + gap && Math.Abs(a.y - b.y) <= ha.y + hb.y + gap;
        }

        static float Dist(Vector2 a, Vector2 b) => Vector3.Distance(a, b);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override Vector2 HalfSize => new Vector2(Math.Abs(size.x * transform.lossyScale.x) / 2, Math.Abs(size.y * transform.lossyScale.y) / 2);
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override float Radius => radius * Math.Max(Math.Abs(transform.lossyScale.x), Math.Abs(transform.lossyScale.y));
    }

    /// <summary>An edge overlaps as the box around its points.</summary>
    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, 0), new Vector2(0.5f, 0) };

        internal override Vector2 HalfSize
        {
            get
            {
                float w = 0, h = 0;
                foreach (Vector2 p in points)
                {
                    w = Math.Max(w, Math.Abs(p.x * transform.lossyScale.x));
                    h = Math.Max(h, Math.Abs(p.y * transform.lossyScale.y));
                }
                return new Vector2(w, h);
            }
        }
    }

    /// <summary>
    /// The empty body applies no force, whereas Unity's point effector pushes or pulls the bodies
    /// in its colliders.
    /// </summary>
    public class PointEffector2D : Behaviour { }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject => collider.gameObject;
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) => m.value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };

        static List<string> layers;

        /// <summary>The layer's index in ProjectSettings/TagManager.asset, or -1.</summary>
        public static int NameToLayer(string layerName)
        {
            if (layers == null)
            {
                layers = new List<string>();
                bool inLayers = false;
                foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.asset")))
                {
                    if (line.Trim() == "layers:") { inLayers = true; continue; }
                    if (inLayers && line.TrimStart().StartsWith("- ")) layers.Add(line.TrimStart().Substring(2).Trim());
                    else if (inLayers && line.TrimStart().StartsWith("-")) layers.Add("");
                    else inLayers = false;
                }
            }
            return layerName == "" ? -1 : layers.IndexOf(layerName);
        }
    }

    public static class Physics2D
    {
        internal static Dictionary<(Collider2D, Collider2D), bool> pairs = new Dictionary<(Collider2D, Collider2D), bool>();

        static List<Collider2D> Colliders()
        {
            var list = new List<Collider2D>();
            foreach (GameObject g in Host.objects.ToArray())
                foreach (Component c in g.components)
                    if (c is Collider2D col && col.Live) list.Add(col);
            return list;
        }

        /// <summary>A collider on a layer in the mask that overlaps the circle.</summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (Collider2D c in Colliders())
                if ((layerMask & (1 << c.gameObject.layer)) != 0 && c.Overlaps(point, radius)) return c;
            return null;
        }

        /// <summary>One physics step: bodies move and are pushed out of solids, then overlaps send their messages.</summary>
        internal static void Step()
        {
            foreach (GameObject g in Host.objects.ToArray())
            {
                Rigidbody2D rb = g.GetComponent<Rigidbody2D>();
                if (rb != null && g.activeInHierarchy) rb.Move(Time.fixedDeltaTime);
            }
            List<Collider2D> all = Colliders();
            foreach (Collider2D a in all)
                foreach (Collider2D b in all)
                    if (!a.isTrigger && !b.isTrigger && a.attachedRigidbody != null && b.attachedRigidbody == null && a.Overlaps(b))
                        a.attachedRigidbody.PushOut(a, b);
            var now = new Dictionary<(Collider2D, Collider2D), bool>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider2D a = all[i], b = all[j];
                    // As with Unity's default contact offset, solids touching within 0.01 are in contact.
                    if (a.gameObject == b.gameObject || !a.Overlaps(b, a.isTrigger || b.isTrigger ? 0 : 0.01f)) continue;
                    Rigidbody2D ra = a.attachedRigidbody, rbb = b.attachedRigidbody;
                    if (ra == null && rbb == null || ra != null && ra == rbb) continue;
                    now[(a, b)] = a.isTrigger || b.isTrigger;
                }
            foreach (var p in now)
            {
                (Collider2D a, Collider2D b) = p.Key;
                if (!a.Live || !b.Live) continue;
                if (p.Value) Both(a, b, pairs.ContainsKey(p.Key) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
                else if (!pairs.ContainsKey(p.Key))
                {
                    // Solid contacts get only OnCollisionEnter2D here: Step sends no
                    // OnCollisionStay2D or OnCollisionExit2D, which Unity sends while a contact
                    // lasts and when it ends.
                    Host.Send(a.gameObject, "OnCollisionEnter2D", new Collision2D { collider = b });
                    Host.Send(b.gameObject, "OnCollisionEnter2D", new Collision2D { collider = a });
                }
            }
            // As with Unity's default callbacks on disable, a collider that is disabled, deactivated
            // or destroyed inside a trigger also ends the contact with an exit.
            foreach (var p in pairs)
            {
                (Collider2D a, Collider2D b) = p.Key;
                if (!p.Value || now.ContainsKey(p.Key)) continue;
                if (!a.destroyed && a.gameObject.activeInHierarchy) Host.Send(a.gameObject, "OnTriggerExit2D", b);
                if (!b.destroyed && b.gameObject.activeInHierarchy) Host.Send(b.gameObject, "OnTriggerExit2D", a);
            }
            pairs = now;
        }

        static void Both(Collider2D a, Collider2D b, string message)
        {
            Host.Send(a.gameObject, message, b);
            Host.Send(b.gameObject, message, a);
        }
    }
}

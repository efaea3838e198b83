// Stand-in for Unity 4's physics: rigidbodies under gravity, box colliders that bodies land on,
// trigger boxes that call OnTriggerEnter and OnTriggerStay, and Raycast.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    // A box of the given size, centred on its object's position.
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;

        // True when the two boxes overlap on each of the given axes (0 x, 1 y, 2 z).
        internal bool Overlaps(Vector3 centre, Vector3 otherSize, params int[] axes)
        {
            return axes.All(i => Mathf.Abs(centre[i] - transform.position[i]) < (size[i] + otherSize[i]) / 2);
        }

        // Distance along the ray to the box, by the slab method.
        internal bool Intersect(Vector3 origin, Vector3 direction, out float distance)
        {
            float near = 0, far = float.PositiveInfinity;
            distance = 0;
            for (int i = 0; i < 3; i++)
            {
                float low = transform.position[i] - size[i] / 2, high = transform.position[i] + size[i] / 2;
                if (direction[i] == 0)
                {
                    if (origin[i] < low || origin[i] > high)
                        return false;
                    continue;
                }
                float t1 = (low - origin[i]) / direction[i], t2 = (high - origin[i]) / direction[i];
                near = Mathf.Max(near, Mathf.Min(t1, t2));
                far = Mathf.Min(far, Mathf.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }
    }

    public struct RaycastHit
    {
        public float distance;
        public Transform transform;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        // The nearest box on the ray; a box that holds the origin is passed over.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            foreach (Collider box in Engine.Components<Collider>(Engine.scene))
            {
                float distance;
                if (!box.Overlaps(origin, Vector3.zero, 0, 1, 2) && box.Intersect(origin, direction, out distance)
                    && distance < hitInfo.distance)
                {
                    hitInfo.distance = distance;
                    hitInfo.transform = box.transform;
                }
            }
            return hitInfo.transform != null;
        }

        // Moves each body by its velocity under gravity, sets one that moves down into a solid box
        // on its top, then tells each body's scripts of the trigger boxes it overlaps.
        internal static void Step(float deltaTime)
        {
            List<Collider> boxes = Engine.Components<Collider>(Engine.scene);
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            foreach (Rigidbody body in Engine.Components<Rigidbody>(Engine.scene))
            {
                body.velocity += gravity * deltaTime;
                Transform transform = body.transform;
                float from = transform.position.y;
                transform.position += body.velocity * deltaTime;
                Collider own = body.gameObject.GetComponent<Collider>();
                Vector3 size = own == null ? Vector3.zero : own.size;
                foreach (Collider box in boxes)
                {
                    float top = box.transform.position.y + box.size.y / 2;
                    if (box != own && !box.isTrigger && body.velocity.y < 0 && from - size.y / 2 >= top - 0.001f
                        && transform.position.y - size.y / 2 < top && box.Overlaps(transform.position, size, 0, 2))
                    {
                        transform.position.y = top + size.y / 2;
                        body.velocity.y = 0;
                    }
                }
                if (own == null)
                    continue;
                foreach (Collider trigger in boxes)
                {
                    if (!trigger.isTrigger || trigger == own || !trigger.Overlaps(transform.position, size, 0, 1, 2))
                        continue;
                    bool entered = now.Add((own, trigger)) && !touching.Contains((own, trigger));
                    foreach (MonoBehaviour script in body.gameObject.components.OfType<MonoBehaviour>())
                    {
                        if (entered)
                            script.Send("OnTriggerEnter", trigger);
                        script.Send("OnTriggerStay", trigger);
                    }
                }
            }
            touching = now;
        }
    }
}

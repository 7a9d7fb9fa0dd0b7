// A stand-in of the Unity engine: axis-aligned box physics, only what the scripts meet (no rotation,
// rigidbodies or raycasts). A CharacterController is a box standing on its position.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public Vector3 center, size = new Vector3(1, 1, 1);

        internal Vector3 min => transform.position + center - size / 2;
        internal Vector3 max => transform.position + center + size / 2;

        internal bool Overlaps(Collider other) =>
            min.x < other.max.x && max.x > other.min.x && min.y < other.max.y && max.y > other.min.y &&
            min.z < other.max.z && max.z > other.min.z;
    }

    public class BoxCollider : Collider
    {
        public bool isTrigger;
    }

    public class ControllerColliderHit
    {
        public Collider collider { get; internal set; }
        public Vector3 normal { get; internal set; }
    }

    public class CharacterController : Collider
    {
        readonly HashSet<BoxCollider> inside = new HashSet<BoxCollider>();

        public CharacterController()
        {
            // Unity's default CharacterController is a capsule of height 2 centred on its
            // position; this box instead rests its base on the position.
            center = new Vector3(0, 1, 0);
            size = new Vector3(1, 2, 1);
        }

        public bool isGrounded { get; private set; }

        // Moves, pushes out of each solid box the shortest way, then sends the hits and the trigger changes.
        public void Move(Vector3 motion)
        {
            transform.position += motion;
            isGrounded = false;
            var boxes = Engine.Live().Where(g => g != gameObject).SelectMany(g => g.components).OfType<BoxCollider>().ToList();
            var hits = new List<ControllerColliderHit>();
            foreach (var box in boxes.Where(b => !b.isTrigger && Overlaps(b)))
            {
                var pushes = new[]
                {
                    new Vector3(box.max.x - min.x, 0, 0), new Vector3(box.min.x - max.x, 0, 0),
                    new Vector3(0, box.max.y - min.y, 0), new Vector3(0, box.min.y - max.y, 0),
                    new Vector3(0, 0, box.max.z - min.z), new Vector3(0, 0, box.min.z - max.z),
                };
                var push = pushes.OrderBy(p => p.magnitude).First();
                transform.position += push;
                isGrounded |= push.y > 0;
                hits.Add(new ControllerColliderHit { collider = box, normal = push.normalized });
            }
            foreach (var hit in hits) SendMessage("OnControllerColliderHit", hit);
            foreach (var box in boxes.Where(b => b.isTrigger))
            {
                // Trigger messages go only to the box's object; Unity also sends them to the
                // controller's object.
                if (Overlaps(box) && inside.Add(box)) box.SendMessage("OnTriggerEnter", this);
                else if (!Overlaps(box) && inside.Remove(box)) box.SendMessage("OnTriggerExit", this);
            }
        }
    }
}

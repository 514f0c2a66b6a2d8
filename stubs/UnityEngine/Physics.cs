// Stand-in for the Unity engine: bodies and colliders. There is no physics solver: a body moves by
// its velocity, a collider is a point at its transform, and the host's part delivers collisions.
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// A body that the player loop moves by its velocity each frame.
    /// </summary>
    public class Rigidbody : Component
    {
        public float mass { get; set; } = 1;

        public Vector3 velocity { get; set; }

        public Vector3 angularVelocity { get; set; }
    }

    /// <summary>
    /// What Physics.OverlapSphere finds, by its transform's position.
    /// </summary>
    public class Collider : Component
    {
    }

    /// <summary>
    /// One contact, as the host's part hands it to OnCollisionEnter.
    /// </summary>
    public class Collision
    {
        public Vector3 relativeVelocity { get; set; }

        /// <summary>
        /// The other body.
        /// </summary>
        public GameObject gameObject { get; set; }
    }

    /// <summary>
    /// What a ray hit.
    /// </summary>
    public struct RaycastHit
    {
    }

    /// <summary>
    /// Scene queries.
    /// </summary>
    public static class Physics
    {
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            return PlayerLoop.Live<Collider>().Where(c => (c.transform.position - position).magnitude <= radius).ToArray();
        }
    }
}

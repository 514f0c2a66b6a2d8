using UnityEngine;

namespace Util
{
    /// <summary>
    /// Damage rules for bodies that hit each other.
    /// </summary>
    public static class CollisionUtils
    {
        /// <summary>
        /// The damage is the relative speed of the two bodies.
        /// </summary>
        public static float CalculateDamageFromCollision(Collision collision)
        {
            return collision.relativeVelocity.magnitude;
        }
    }
}

using UnityEngine;

namespace Entity.AI
{
    /// <summary>
    /// Names the steering behaviours that a SteeringIntention can come from.
    /// </summary>
    public class AiSteeringController : MonoBehaviour
    {
        public enum AiSteeringType
        {
            Seek,
            Wander,
            Arrive,
            PathFollow
        }
    }
}

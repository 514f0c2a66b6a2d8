/*
 * Steering request produced by a steering behaviour: a movement direction, a throttle, a blend
 * weight, an optional facing direction and the steering type that produced it. A new instance
 * starts with zero movement, zero throttle and weight 1. RotationSet stays false until
 * RotationDirection is assigned, so the flag tells an unassigned facing apart from an assigned
 * zero vector.
 */
using UnityEngine;

namespace Entity.AI
{
    [System.Serializable]
    public class SteeringIntention
    {
        public SteeringIntention()
        {
            Movement = Vector3.zero;
            Throttle = 0.0f;
            Weight = 1.0f;
        }

        public Vector3 Movement { get; set; }

        private Vector3 rotationDirection;

        /// <summary>
        /// True once a steering has set RotationDirection.
        /// </summary>
        public bool RotationSet { get; private set; }

        public float Throttle { get; set; }

        public float Weight { get; set; }

        public Vector3 RotationDirection
        {
            get
            {
                return rotationDirection;
            }
            set
            {
                rotationDirection = value;
                RotationSet = true;
            }
        }

        public AiSteeringController.AiSteeringType steeringType;

        public override string ToString()
        {
            return string.Format("State: {0}, Movement: {1}, RotationSet: {2}, Throttle: {3}, Weight: {4}, RotationDirection: {5}", steeringType, Movement, RotationSet, Throttle, Weight, RotationDirection);
        }
    }
}

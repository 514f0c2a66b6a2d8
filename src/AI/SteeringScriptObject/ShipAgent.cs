using UnityEngine;

namespace Entity.AI.SteeringScriptObject
{
    /// <summary>
    /// Moves a ship's Rigidbody by the steering intentions it is handed.
    /// </summary>
    public class ShipAgent
    {
        private readonly Rigidbody rigidbody;

        public ShipAgent(Rigidbody rigidbody)
        {
            this.rigidbody = rigidbody;
        }

        public float MaxSpeed { get; set; } = 10;

        /// <summary>
        /// Steers the velocity toward the intention's by its weight (weight 1 takes it outright) and
        /// turns the ship to face its rotation direction, when it has one.
        /// </summary>
        public void SetSteeringIntention(SteeringIntention intention)
        {
            var desired = intention.Movement * intention.Throttle * MaxSpeed;
            rigidbody.velocity += (desired - rigidbody.velocity) * intention.Weight;
            if (intention.RotationDirection.magnitude > 0)
            {
                rigidbody.transform.rotation = Quaternion.LookRotation(intention.RotationDirection);
            }
        }
    }
}

/*
 * Steering asset that heads straight for the support's arrive target. Throttle stays at 1 until
 * the ship is within slowRadius, then scales down linearly with distance. Inside targetRadius, or
 * when no target is set, it returns an intention with no movement, and the ship faces its
 * direction of travel.
 */
using UnityEngine;

namespace Entity.AI.SteeringScriptObject.Steerings {

    [CreateAssetMenu(menuName = "SpaceMotherAI/Steering/Arrive")]
    public class Arrive : Steering {
        public float targetRadius;
        public float slowRadius;

        public override SteeringIntention GetSteeringIntention(Agent2Controller controller) {
            var target = controller.Support.ArriveTarget;
            var intention = new SteeringIntention();
            intention.steeringType = GetState();
            Debug.Log("mm");
            if (target != null)
            {
                Vector3 direction = target.position - controller.transform.position;
                float distance = direction.magnitude;
                float targetSpeed = 1;

                if (distance < targetRadius)
                {
                    // The returned intention keeps zero movement and throttle, and RotationSet
                    // stays false.
                    return intention; //stop
                }
                if (distance <= slowRadius)
                {
                    // The MaxSpeed factors cancel, leaving distance / slowRadius: at distance 3
                    // with slowRadius 10 the throttle is 0.3.
                    targetSpeed = controller.Agent.MaxSpeed * distance / slowRadius / controller.Agent.MaxSpeed;
                }

                intention.Throttle = targetSpeed;

                intention.Movement = direction.normalized;
                intention.RotationDirection = intention.Movement;

                Debug.Log("arrive steer: " + intention);
                Debug.DrawLine(controller.transform.position, target.position, Color.magenta);
            }
            return intention;
        }

        public override AiSteeringController.AiSteeringType GetState() {
            return AiSteeringController.AiSteeringType.Arrive;
        }
    }
}

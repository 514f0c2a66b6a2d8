using UnityEngine;

namespace Entity.AI.SteeringScriptObject.Steerings {

    [CreateAssetMenu(menuName = "SpaceMotherAI/Steering/Arrive")]
    public class Arrive : Steering {
        public float targetRadius;
        public float slowRadius;

        /// <summary>
        /// Returns a zero intention when there is no arrive target or the ship is already inside
        /// targetRadius, which stops it.
        /// </summary>
        public override SteeringIntention GetSteeringIntention(Agent2Controller controller) {
            var target = controller.Support.ArriveTarget;
            var a = new SteeringIntention();
            a.steeringType = GetState();
            Debug.Log("mm");
            if (target != null)
            {
                Vector3 direction = target.position - controller.transform.position;
                float distance = direction.magnitude;
                float targetSpeed = 1;

                if (distance < targetRadius)
                {
                    return a; //stop
                }
                if (distance <= slowRadius)
                {
                    // MaxSpeed cancels out, leaving distance / slowRadius: at 5 units with
                    // slowRadius 20 the throttle is 0.25, at the slow radius it reaches 1.
                    targetSpeed = controller.Agent.MaxSpeed * distance / slowRadius / controller.Agent.MaxSpeed;
                }

                a.Throttle = targetSpeed;

                a.Movement = (target.transform.position - controller.transform.position).normalized;
                a.RotationDirection = (target.transform.position - controller.transform.position).normalized;

                Debug.Log("arrive steer: " + a);
                Debug.DrawLine(controller.transform.position, target.position, Color.magenta);
            }
            return a;
        }

        public override AiSteeringController.AiSteeringType GetState() {
            return AiSteeringController.AiSteeringType.Arrive;
        }
    }
}

using UnityEngine;

namespace Entity.AI.SteeringScriptObject.Steerings
{
    [CreateAssetMenu(menuName = "SpaceMotherAI/Steering/Seek")]
    public class Seek : Steering {
        public override SteeringIntention GetSteeringIntention(Agent2Controller controller) {
            var target = controller.Support.SeekTarget;
            return GetSteeringIntention(controller, target);
        }

        //default seeking behaviour, also used by Wander
        protected SteeringIntention GetSteeringIntention(Agent2Controller controller, Transform target) {
            var a = new SteeringIntention();
            a.steeringType = GetState();

            if (target != null) {
                a.Movement = (target.position - controller.transform.position).normalized;
                a.Throttle = 1f;
                a.RotationDirection = a.Movement;

                // The exact type check draws the debug line only for Wander, not for other
                // subclasses.
                if (this.GetType() == typeof(Wander)) {
                    Debug.DrawLine(controller.transform.position, target.position, Color.yellow);
                }
            }
            return a;
        }

        public override AiSteeringController.AiSteeringType GetState() {
            return AiSteeringController.AiSteeringType.Seek;
        }
    }
}

/*
 * Steering asset that points the ship straight at a target at full throttle, facing its direction
 * of travel. The public overload reads the support's seek target. The protected overload takes any
 * Transform, so PathFollow and Wander reuse it with their own targets. Because GetState is
 * overridden, the intention's type names the subclass that called it.
 */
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
            var intention = new SteeringIntention();
            intention.steeringType = GetState();

            // A null target yields an intention with zero movement and zero throttle.
            if (target != null) {
                intention.Movement = (target.position - controller.transform.position).normalized;
                intention.Throttle = 1f;
                intention.RotationDirection = intention.Movement;

                if (this.GetType() == typeof(Wander)) {
                    Debug.DrawLine(controller.transform.position, target.position, Color.yellow);
                }
            }
            return intention;
        }

        public override AiSteeringController.AiSteeringType GetState() {
            return AiSteeringController.AiSteeringType.Seek;
        }
    }
}

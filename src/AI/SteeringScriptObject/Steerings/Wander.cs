/*
 * Seek variant that moves a wander target around a circle projected ahead of the ship and then
 * seeks it. The offset on that circle is stored on Agent2Support so it persists between frames. It
 * is changed at most once every wanderChangeDirectionTime seconds; between changes the same target
 * is sought.
 */
using UnityEngine;

namespace Entity.AI.SteeringScriptObject.Steerings
{
    [CreateAssetMenu(menuName = "SpaceMotherAI/Steering/Wander")]
    public class Wander : Seek {
        public float wanderJitter = .3f;
        public float wanderDistance = 2;

        public float wanderChangeDirectionTime = 1f;

        public override SteeringIntention GetSteeringIntention(Agent2Controller controller){
            var targetPos = controller.Support.WanderTargetCurrent;
            var target = controller.Support.WanderTarget;

            if (Time.time >= controller.Support.nextWonderChangeTime)
            {
                // Jitter nudges the offset by up to wanderJitter per axis, then normalizing and
                // rescaling put it back on the wanderRadius circle; for example, (5,0,0) plus
                // (0.3,0,-0.3) becomes about (4.99,0,-0.28) at radius 5.
                Vector3 targetPosIncrement = new Vector3(Random.Range(-1f, 1f) * wanderJitter, 0, Random.Range(-1f, 1f) * wanderJitter);
                targetPos += targetPosIncrement;
                targetPos.Normalize();
                targetPos *= controller.Support.wanderRadius;

                // The circle's centre sits wanderDistance ahead along the ship's forward axis.
                target.position = controller.transform.position + controller.transform.forward * wanderDistance + targetPos;
                controller.Support.WanderTargetCurrent = targetPos;

                controller.Support.nextWonderChangeTime = Time.time + wanderChangeDirectionTime;
            }
            return GetSteeringIntention(controller, target);
        }

        public override AiSteeringController.AiSteeringType GetState() {
            return AiSteeringController.AiSteeringType.Wander;
        }
    }
}

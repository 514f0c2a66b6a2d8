/*
 * Seek variant that moves the controller's helper target onto the path node chosen for the ship's
 * position and then seeks it. With no path it logs an error and returns null, which SteeringAction
 * skips.
 */
using UnityEngine;

namespace Entity.AI.SteeringScriptObject.Steerings
{
    public class PathFollow : Seek
    {
        public override SteeringIntention GetSteeringIntention(Agent2Controller controller) {
            if (controller.Path != null) {
                Vector3 targetPos = controller.Path.GetCurrentNode(controller.transform.position);
                controller.SteeringTargetTmp.position = targetPos;
                return GetSteeringIntention(controller, controller.SteeringTargetTmp);
            }
            else {
                Debug.LogError("Path is null in PathFollow steering");
                return null;
            }
        }

        public override AiSteeringController.AiSteeringType GetState() {
            return AiSteeringController.AiSteeringType.PathFollow;
        }
    }
}

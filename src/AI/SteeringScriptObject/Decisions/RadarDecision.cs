/*
 * Decision asset that holds when any collider within radarRadius of the ship belongs to a
 * GameObject tagged as the player.
 */
using UnityEngine;

namespace Entity.AI.SteeringScriptObject.Decisions
{
    [CreateAssetMenu(menuName = "SpaceMotherAI/Decisions/Radar")]
    public class RadarDecision : Agent2Decision {
        public override bool Decide(Agent2Controller controller) {
            var radarRadius = controller.radarRadius;
            var radar = Physics.OverlapSphere(controller.transform.position, radarRadius);
            bool foundEnemy = false;

            // The loop keeps scanning after a match, logging once for each player collider found.
            for (int i = 0; i < radar.Length; i++) {
                if (radar[i].gameObject.CompareTag(Tags.Player)) {
                    Debug.Log("found player");
                    foundEnemy = true;
                }
            }

            return foundEnemy;
        }
    }
}

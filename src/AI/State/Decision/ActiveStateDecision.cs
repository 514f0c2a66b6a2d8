/*
 * Decision asset that holds while the chase target's own GameObject is active, using activeSelf
 * rather than the hierarchy state.
 */
using UnityEngine;

namespace Entity.AI.State.Decision
{
    [CreateAssetMenu(menuName = "PluggableAI/Decisions/ActiveState")]
    public class ActiveStateDecision : Decision
    {
        public override bool Decide(StateController controller)
        {
            var targetVisible = controller.chaseTarget.gameObject.activeSelf;

            return targetVisible;
        }
    }
}

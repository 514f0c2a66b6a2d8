/*
 * Decision asset whose check halts the controller's NavMeshAgent and then reports the target as
 * visible.
 */
using UnityEngine;

namespace Entity.AI.State.Decision
{
    [CreateAssetMenu(menuName = "PluggableAI/Decisions/Scan")]
    public class ScanDecision : Decision
    {
        public override bool Decide(StateController controller)
        {
            var targetVisible = Scan(controller);

            return targetVisible;
        }

        private bool Scan(StateController controller)
        {
            // This has a side effect on movement; ChaseAction and PatrolAction call Resume to
            // restart the agent.
            controller.navMeshAgent.Stop();
            return true;
        }
    }
}

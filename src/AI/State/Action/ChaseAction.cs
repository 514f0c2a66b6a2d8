/*
 * Action asset that sends the controller's NavMeshAgent toward the chase target's current position
 * each time Act runs.
 */
using UnityEngine;

namespace Entity.AI.State.Action
{
    [CreateAssetMenu(menuName = "PluggableAI/Actions/Chase")]
    public class ChaseAction : Action
    {
        public override void Act(StateController controller)
        {
            Chase(controller);
        }

        private void Chase(StateController controller)
        {
            controller.navMeshAgent.destination = controller.chaseTarget.position;
            // Resume restarts movement if the agent was halted earlier, for example by
            // ScanDecision calling Stop.
            controller.navMeshAgent.Resume();
        }
    }
}

/*
 * Action asset that walks the NavMeshAgent through the controller's waypoint list in a loop,
 * advancing the shared nextWayPoint index on arrival.
 */
using UnityEngine;

namespace Entity.AI.State.Action
{
    [CreateAssetMenu(menuName = "PluggableAI/Actions/Patrol")]
    public class PatrolAction : Action
    {
        public override void Act(StateController controller)
        {
            Patrol(controller);
        }

        private void Patrol(StateController controller)
        {
            controller.navMeshAgent.destination = controller.wayPointList[controller.nextWayPoint].position;
            controller.navMeshAgent.Resume();

            // Checking pathPending keeps a freshly set destination, whose distance is not yet
            // computed, from counting as arrival.
            if (controller.navMeshAgent.remainingDistance <= controller.navMeshAgent.stoppingDistance && !controller.navMeshAgent.pathPending)
            {
                // Modulo wraps the index: with 3 waypoints, index 2 becomes 0.
                controller.nextWayPoint = (controller.nextWayPoint + 1) % controller.wayPointList.Count;
            }
        }
    }
}

/*
 * Menu-creatable action asset whose Act passes the same StateController on to a private Attack
 * step.
 */
using UnityEngine;

namespace Entity.AI.State.Action
{
    [CreateAssetMenu(menuName = "PluggableAI/Actions/Attack")]
    public class AttackAction : Action
    {
        public override void Act(StateController controller)
        {
            Attack(controller);
        }

        private void Attack(StateController controller)
        {
            RaycastHit hit;
        }
    }
}

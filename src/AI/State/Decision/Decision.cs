/*
 * Declares the abstract Decision asset that transitions query with a StateController, plus
 * LookDecision, which answers through a private Look check.
 */
using UnityEngine;

namespace Entity.AI.State.Decision
{
    public abstract class Decision : ScriptableObject
    {
        public abstract bool Decide(StateController controller);
    }

    public class LookDecision : Decision
    {
        public override bool Decide(StateController controller)
        {
            var targetVisible = Look(controller);

            return targetVisible;
        }

        private bool Look(StateController controller)
        {
            return true;
        }
    }
}

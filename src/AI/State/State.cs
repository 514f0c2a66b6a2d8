/*
 * Runs every action in array order, then evaluates every transition in order, handing its chosen
 * state to StateController.TransitionToState, which ignores remainState. So a decision can keep
 * the current state, and among several transitions the last one naming another state wins.
 */
using UnityEngine;

namespace Entity.AI.State
{
    /// <summary>
    /// A pluggable state: its actions run on every update, then its transitions pick the next state.
    /// </summary>
    [CreateAssetMenu(menuName = "PluggableAI/State")]
    public class State : ScriptableObject
    {
        public Action.Action[] actions;
        public Transition.Transition[] transitions;

        public void UpdateState(StateController controller)
        {
            for (int i = 0; i < actions.Length; i++)
            {
                actions[i].Act(controller);
            }
            CheckTransitions(controller);
        }

        void CheckTransitions(StateController controller)
        {
            for (int i = 0; i < transitions.Length; i++)
            {
                bool decisionSucceeded = transitions[i].decision.Decide(controller);
                if (decisionSucceeded)
                {
                    // Later transitions of this state still run after currentState changes, since
                    // the loop walks this array.
                    controller.TransitionToState(transitions[i].trueState);
                }
                else
                {
                    controller.TransitionToState(transitions[i].falseState);
                }
            }
        }
    }
}

/*
 * State asset that each frame runs all its actions in order and then evaluates every transition,
 * handing the true or false state to the controller. Transitions are not short-circuited: each one
 * is checked and applied in turn, so the last one whose chosen state is not remainState decides
 * the next state.
 */
using UnityEngine;

namespace Entity.AI.SteeringScriptObject {
    [CreateAssetMenu(menuName = "SpaceMotherAI/State")]
    public class Agent2State : ScriptableObject {
        public Actions.Agent2Action[] actions;
        public Transitions.Agent2Transition[] transitions;

        private void Awake() {
        }

        public void UpdateState(Agent2Controller controller) {
            // A negative MaxSpeed is treated as a failed configuration, and both actions and
            // transitions are skipped for that frame.
            if (controller.Agent.MaxSpeed >= 0) {
                for (int i = 0; i < actions.Length; i++) {
                    actions[i].Act(controller);
                }
                CheckTransitions(controller);
            }
            else {
                Debug.LogError("Can't update state because Config fails validation");
            }
        }

        void CheckTransitions(Agent2Controller controller) {
            for (int i = 0; i < transitions.Length; i++) {
                bool decisionSucceeded = transitions[i].decision.Decide(controller);
                Debug.Log("Checking transition, decisionSucceeded: " + decisionSucceeded);
                if (decisionSucceeded) {
                    controller.TransitionToState(transitions[i].trueState);
                }
                else {
                    controller.TransitionToState(transitions[i].falseState);
                }
            }
        }
    }
}

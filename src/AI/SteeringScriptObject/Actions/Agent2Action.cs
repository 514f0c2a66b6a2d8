/*
 * Abstract action asset that an Agent2State runs against an Agent2Controller.
 */
using UnityEngine;

namespace Entity.AI.SteeringScriptObject.Actions {
    public abstract class Agent2Action : ScriptableObject {
        public abstract void Act(Agent2Controller controller);
    }
}

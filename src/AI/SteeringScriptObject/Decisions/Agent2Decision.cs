/*
 * Abstract decision asset that Agent2State transitions ask for a true or false result.
 */
using UnityEngine;

namespace Entity.AI.SteeringScriptObject.Decisions {
    public abstract class Agent2Decision : ScriptableObject {
        public abstract bool Decide(Agent2Controller controller);
    }
}

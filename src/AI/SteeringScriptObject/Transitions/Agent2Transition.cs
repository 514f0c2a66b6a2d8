/*
 * Serializable decision paired with the Agent2State to enter on a true result and the one to enter
 * on a false result.
 */
using System;
using Entity.AI.SteeringScriptObject.Decisions;

namespace Entity.AI.SteeringScriptObject.Transitions {
    [Serializable]
    public class Agent2Transition {
        public Agent2Decision decision;
        public Agent2State trueState;
        public Agent2State falseState;
    }
}

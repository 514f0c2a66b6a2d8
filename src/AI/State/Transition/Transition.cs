/*
 * Serializable pairing of a decision with the states to enter when it returns true or false.
 */
using Entity.AI.State.Decision;
using System;

namespace Entity.AI.State.Transition
{
    [Serializable]
    public class Transition
    {
        public Decision.Decision decision;
        public State trueState;
        public State falseState;
    }
}

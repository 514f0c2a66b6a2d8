/*
 * Abstract action asset that a state runs against its StateController.
 */
using UnityEngine;

namespace Entity.AI.State.Action
{
    public abstract class Action : ScriptableObject
    {
        public abstract void Act(StateController controller);
    }
}

/*
 * Abstract steering asset that builds a SteeringIntention for a controller and reports its
 * steering type.
 */
using UnityEngine;

namespace Entity.AI.SteeringScriptObject.Steerings
{
    public abstract class Steering : ScriptableObject {
        public abstract SteeringIntention GetSteeringIntention(Agent2Controller controller);
        public abstract AiSteeringController.AiSteeringType GetState();
    }
}

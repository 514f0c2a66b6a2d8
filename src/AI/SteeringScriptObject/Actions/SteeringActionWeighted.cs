using Entity.AI.SteeringScriptObject.Steerings;
using System;

namespace Entity.AI.SteeringScriptObject.Actions
{
    /// <summary>
    /// One steering of a SteeringAction with the weight its intention is given.
    /// </summary>
    [Serializable]
    public class SteeringActionWeighted
    {
        public Steering steering;
        public float weight;
    }
}

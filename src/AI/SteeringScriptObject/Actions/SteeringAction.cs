/*
 * Action asset that evaluates each configured weighted steering in turn and hands every non-null
 * intention, tagged with that entry's weight, to the controller's ShipAgent.
 */
using Entity.AI.SteeringScriptObject.Steerings;
using System;
using UnityEngine;

namespace Entity.AI.SteeringScriptObject.Actions
{
    [CreateAssetMenu(menuName = "SpaceMotherAI/Action/Steering")]
    public class SteeringAction : Agent2Action
    {
        public SteeringActionWeighted[] steerings;
        public override void Act(Agent2Controller controller)
        {
            DoSteering(controller);
        }
        protected void DoSteering(Agent2Controller controller)
        {
            for (int i = 0; i < steerings.Length; i++)
            {
                var steeringIntention = steerings[i].steering.GetSteeringIntention(controller);
                // PathFollow returns null when no path is set, so such entries are skipped rather
                // than passed on.
                if (steeringIntention != null)
                {
                    // The entry's weight replaces the intention's default weight of 1.
                    steeringIntention.Weight = steerings[i].weight;
                    controller.Agent.SetSteeringIntention(steeringIntention);
                }
            }
        }
    }
}

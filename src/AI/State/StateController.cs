using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

namespace Entity.AI.State
{
    /// <summary>
    /// Runs a pluggable State each frame for one nav-mesh agent and holds what its actions and
    /// decisions read.
    /// </summary>
    public class StateController : MonoBehaviour
    {
        public State currentState;
        public State remainState;
        public Transform chaseTarget;
        public List<Transform> wayPointList;

        [HideInInspector] public NavMeshAgent navMeshAgent;
        [HideInInspector] public int nextWayPoint;

        void Awake()
        {
            navMeshAgent = GetComponent<NavMeshAgent>();
        }

        void Update()
        {
            currentState.UpdateState(this);
        }

        public void TransitionToState(State nextState)
        {
            // Choosing remainState as a transition target means staying in the current state.
            if (nextState != remainState)
            {
                currentState = nextState;
            }
        }
    }
}

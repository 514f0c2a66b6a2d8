/*
 * MonoBehaviour that drives a ship through a graph of Agent2State assets. Awake wraps the
 * Rigidbody in a ShipAgent and caches the Agent2Support, Start creates a child helper transform
 * that steerings can move as a target, and every Update runs the current state. States change only
 * through TransitionToState, which ignores remainState, so any transition that points at it keeps
 * the current state.
 */
using Entity.AI.SteeringScriptObject.Actions;
using Entity.AI.SteeringScriptObject.Decisions;
using Entity.AI.SteeringScriptObject.Steerings;
using Entity.AI.SteeringScriptObject.Transitions;
using UnityEngine;
using UnityEngine.AI;

namespace Entity.AI.SteeringScriptObject
{
    public class Agent2Controller : MonoBehaviour {
        public Agent2State currentState;
        public Agent2State remainState;
        public float radarRadius;

        [HideInInspector] public Agent2Support supportTmp;
        [HideInInspector] public Transform SteeringTargetTmp;

        private ShipAgent agent;

        public ShipAgent Agent {
            get { return agent; }
        }

        public Agent2Support Support {
            get { return supportTmp; }
        }

        public Path Path {
            get; set;
        }

        void Awake() {
            agent = new ShipAgent(GetComponent<Rigidbody>());
            supportTmp = GetComponent<Agent2Support>();
        }

        void Start() {
            // Parented to the ship so it moves and is removed with it; PathFollow places it on the
            // current path node.
            GameObject go = new GameObject();
            go.name = "SteeringTargetTmp";
            go.transform.parent = this.transform;
            SteeringTargetTmp = go.transform;
        }

        // Update is called once per frame
        void Update() {
            currentState.UpdateState(this);
        }

        public void TransitionToState(Agent2State nextState) {
            if (nextState != remainState) {

                currentState = nextState;
            }
        }
    }
}

/*
 * Per-ship blackboard for the steering assets. It holds the wander timing, the wander radius and
 * the current wander offset, plus the seek and arrive targets that Seek and Arrive read through
 * the controller. Awake seeds the wander offset at a random angle on a circle of wanderRadius in
 * the XZ plane. WanderTarget lazily creates an unparented GameObject, which OnDestroy removes.
 */
using UnityEngine;


namespace Entity.AI.SteeringScriptObject
{
    public class Agent2Support : MonoBehaviour {
        [SerializeField]
        [Header("Wander")]

        [ReadOnly]
        public float nextWonderChangeTime;
        [SerializeField]
        [ReadOnly]
        public float wanderRadius = 5;
        [SerializeField] public Vector3 WanderTargetCurrent
        {
            get;
            set;
        }

        private Transform wanderTarget;
        public Transform WanderTarget
        {
            get
            {
                // Created on first access, so ships that never wander never create this scene
                // object.
                if (wanderTarget == null)
                {
                    wanderTarget = new GameObject().transform;
                }
                return wanderTarget;
            }
            set
            {
                wanderTarget = value;
            }
        }

        [SerializeField]
        [Header("Seek")]
        private Transform seekTarget;

        public Transform SeekTarget
        {
            get
            {
                return seekTarget;
            }

            set
            {
                seekTarget = value;
            }
        }

        [SerializeField]
        [Header("Arrive")]
        private Transform arriveTarget;
        public Transform ArriveTarget
        {
            get
            {
                return arriveTarget;
            }

            set
            {
                arriveTarget = value;
            }
        }

        private void Awake()
        {
            // Example: rnd = PI/2 with the default radius of 5 gives an offset of (0, 0, 5).
            float rnd = Random.value * 2 * Mathf.PI;
            WanderTargetCurrent = new Vector3(wanderRadius * Mathf.Cos(rnd), 0, wanderRadius * Mathf.Sin(rnd));
        }

        private void OnDestroy()
        {
            // The wander target is not parented to the ship, so it goes with this component.
            if (wanderTarget != null)
            {
                Destroy(wanderTarget.gameObject);
            }
        }
    }
}

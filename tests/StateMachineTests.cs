using System.Collections.Generic;
using Entity.AI.State;
using Entity.AI.State.Action;
using Entity.AI.State.Decision;
using Entity.AI.State.Transition;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

namespace Tests
{
    public class StateMachineTests : SceneTest
    {
        private readonly StateController guard;
        private readonly State remain = ScriptableObject.CreateInstance<State>();

        public StateMachineTests()
        {
            var go = new GameObject("guard");
            go.AddComponent<NavMeshAgent>().speed = 5;
            guard = go.AddComponent<StateController>();
            guard.remainState = remain;
            guard.wayPointList = new List<Transform>();
            foreach (var position in new[] { new Vector3(0, 0, 5), new Vector3(5, 0, 5), new Vector3(5, 0, 0) })
            {
                var waypoint = new GameObject("waypoint");
                waypoint.transform.position = position;
                guard.wayPointList.Add(waypoint.transform);
            }
            guard.chaseTarget = new GameObject("intruder").transform;
            guard.chaseTarget.position = new Vector3(-10, 0, 0);
        }

        private static State StateOf(Action action, params Transition[] transitions)
        {
            var state = ScriptableObject.CreateInstance<State>();
            state.actions = action == null ? new Action[0] : new[] { action };
            state.transitions = transitions;
            return state;
        }

        [Fact]
        public void PatrolWalksTheWaypointsInOrderAndLoops()
        {
            guard.currentState = StateOf(ScriptableObject.CreateInstance<PatrolAction>());
            var reached = new List<int>();
            var next = guard.nextWayPoint;
            for (var i = 0; i < 300 && reached.Count < 4; i++)
            {
                Play(1);
                if (guard.nextWayPoint != next)
                {
                    reached.Add(guard.wayPointList.FindIndex(w => Distance(w, guard.transform) < 0.01f));
                    next = guard.nextWayPoint;
                }
            }
            Assert.Equal(new[] { 0, 1, 2, 0 }, reached);
        }

        [Fact]
        public void ActiveStateTransitionChasesOnlyOnceTheTargetIsActive()
        {
            var chase = StateOf(ScriptableObject.CreateInstance<ChaseAction>());
            var patrol = StateOf(ScriptableObject.CreateInstance<PatrolAction>(),
                new Transition { decision = ScriptableObject.CreateInstance<ActiveStateDecision>(), trueState = chase, falseState = remain });
            guard.currentState = patrol;
            guard.chaseTarget.gameObject.SetActive(false);

            Play(20);
            Assert.Same(patrol, guard.currentState);

            guard.chaseTarget.gameObject.SetActive(true);
            Play(1);
            Assert.Same(chase, guard.currentState);
            Play(200);
            Assert.True(Distance(guard.transform, guard.chaseTarget) < 0.01f);
        }

        [Fact]
        public void ScanStopsTheAgentAndTakesTheTrueState()
        {
            var scanning = StateOf(null);
            guard.currentState = StateOf(ScriptableObject.CreateInstance<ChaseAction>(),
                new Transition { decision = ScriptableObject.CreateInstance<ScanDecision>(), trueState = scanning, falseState = remain });

            Play(1);

            Assert.Same(scanning, guard.currentState);
            Assert.Equal(Vector3.zero, guard.transform.position);
        }
    }
}

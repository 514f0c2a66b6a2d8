using System.Collections.Generic;
using Entity.AI.SteeringScriptObject;
using Entity.AI.SteeringScriptObject.Actions;
using Entity.AI.SteeringScriptObject.Decisions;
using Entity.AI.SteeringScriptObject.Steerings;
using Entity.AI.SteeringScriptObject.Transitions;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class SteeringShipTests : SceneTest
    {
        private readonly Agent2Controller ship;
        private readonly Agent2Support support;
        private readonly Transform target = new GameObject("target").transform;

        public SteeringShipTests()
        {
            var go = new GameObject("ship");
            go.AddComponent<Rigidbody>();
            support = go.AddComponent<Agent2Support>();
            ship = go.AddComponent<Agent2Controller>();
            ship.remainState = ScriptableObject.CreateInstance<Agent2State>();
            target.position = new Vector3(0, 0, 20);
        }

        private static Agent2State StateOf(Steering steering, params Agent2Transition[] transitions)
        {
            var action = ScriptableObject.CreateInstance<SteeringAction>();
            action.steerings = new[] { new SteeringActionWeighted { steering = steering, weight = 1 } };
            var state = ScriptableObject.CreateInstance<Agent2State>();
            state.actions = new Agent2Action[] { action };
            state.transitions = transitions;
            return state;
        }

        private float ClosestApproach(Transform to, int frames)
        {
            var closest = float.MaxValue;
            for (var i = 0; i < frames; i++)
            {
                Play(1);
                closest = System.Math.Min(closest, Distance(ship.transform, to));
            }
            return closest;
        }

        [Fact]
        public void SeekingShipReachesItsTarget()
        {
            support.SeekTarget = target;
            var seek = ScriptableObject.CreateInstance<Seek>();
            ship.currentState = StateOf(seek);

            Assert.True(ClosestApproach(target, 150) < 0.5f);
            Assert.True(seek.GetSteeringIntention(ship).RotationSet);
        }

        [Fact]
        public void ArriveSlowsInsideSlowRadiusAndStopsInsideTargetRadius()
        {
            var arrive = ScriptableObject.CreateInstance<Arrive>();
            arrive.targetRadius = 2;
            arrive.slowRadius = 10;
            support.ArriveTarget = target;
            ship.currentState = StateOf(arrive);
            var body = ship.GetComponent<Rigidbody>();
            var speeds = new List<float>();

            for (var i = 0; i < 300; i++)
            {
                var distance = Distance(ship.transform, target);
                Play(1);
                if (distance < 10)
                {
                    speeds.Add(body.velocity.magnitude);
                }
            }

            Assert.Contains(speeds, s => s > 0 && s < 5);
            Assert.Equal(0, speeds[speeds.Count - 1]);
            Assert.InRange(Distance(ship.transform, target), 1.5f, 2f);
        }

        [Fact]
        public void PathFollowPassesTheNodesInOrder()
        {
            var nodes = new[] { new Vector3(5, 0, 0), new Vector3(5, 0, 5), new Vector3(0, 0, 5) };
            ship.Path = new Path { nodes = nodes };
            ship.currentState = StateOf(ScriptableObject.CreateInstance<PathFollow>());
            var passed = new List<int>();

            for (var i = 0; i < 200; i++)
            {
                Play(1);
                var node = System.Array.FindIndex(nodes, n => (n - ship.transform.position).magnitude <= 1);
                if (node >= 0 && !passed.Contains(node))
                {
                    passed.Add(node);
                }
            }

            Assert.Equal(new[] { 0, 1, 2 }, passed);
        }

        [Fact]
        public void RadarTakesTheTrueStateOnlyOnceAPlayerIsInRange()
        {
            var found = StateOf(ScriptableObject.CreateInstance<Seek>());
            var searching = StateOf(ScriptableObject.CreateInstance<Seek>(),
                new Agent2Transition { decision = ScriptableObject.CreateInstance<RadarDecision>(), trueState = found, falseState = ship.remainState });
            ship.currentState = searching;
            ship.radarRadius = 10;
            target.gameObject.AddComponent<Collider>();
            target.position = new Vector3(0, 0, 5);
            var player = new GameObject("player") { tag = Tags.Player };
            player.AddComponent<Collider>();
            player.transform.position = new Vector3(0, 0, 30);

            Play(5);
            Assert.Same(searching, ship.currentState);

            player.transform.position = new Vector3(0, 0, 8);
            Play(1);
            Assert.Same(found, ship.currentState);
        }

        [Fact]
        public void NegativeMaxSpeedRunsNoAction()
        {
            support.SeekTarget = target;
            var state = StateOf(ScriptableObject.CreateInstance<Seek>());
            ship.currentState = state;
            ship.Agent.MaxSpeed = -1;

            Play(10);

            Assert.Equal(Vector3.zero, ship.GetComponent<Rigidbody>().velocity);
            Assert.Equal(Vector3.zero, ship.transform.position);
        }
    }
}

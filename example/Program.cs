// The host's part: builds a small scene as a Unity scene file would, plays frames through the
// engine's stand-in and prints what happened. The scripts' own Debug.Log lines are left out.
using System;
using System.Collections.Generic;
using System.Linq;
using Entity.AI.State;
using Entity.AI.State.Action;
using Entity.AI.State.Decision;
using Entity.AI.State.Transition;
using Entity.AI.SteeringScriptObject;
using Entity.AI.SteeringScriptObject.Actions;
using Entity.AI.SteeringScriptObject.Decisions;
using Entity.AI.SteeringScriptObject.Steerings;
using Entity.AI.SteeringScriptObject.Transitions;
using Entity.Asteroid;
using Entity.Common;
using Events.Direct.Args;
using UnityEngine;
using UnityEngine.AI;
using Util;

var output = Console.Out;
Console.SetOut(System.IO.TextWriter.Null);

// A steering-behaviour ship that wanders until its radar finds the Player, then seeks it.
var wanderer = new GameObject("wanderer");
wanderer.AddComponent<Rigidbody>();
var wandererSupport = wanderer.AddComponent<Agent2Support>();
var wandererController = wanderer.AddComponent<Agent2Controller>();
// One empty Agent2State is the wander transition's false state and the remainState of both ship
// controllers, the same object in all three places.
var remain = ScriptableObject.CreateInstance<Agent2State>();
var seekState = ShipState("seek", ScriptableObject.CreateInstance<Seek>());
var wanderState = ShipState("wander", ScriptableObject.CreateInstance<Wander>());
wanderState.transitions = new[] { new Agent2Transition { decision = ScriptableObject.CreateInstance<RadarDecision>(), trueState = seekState, falseState = remain } };
wandererController.currentState = wanderState;
wandererController.remainState = remain;
wandererController.radarRadius = 20;

// The Player: a SimpleAiSteering ship that seeks the wanderer.
var player = new GameObject("player") { tag = Tags.Player };
// The player starts 40 units along +z from the wanderer at the origin, twice the radarRadius of
// 20.
player.transform.position = new Vector3(0, 0, 40);
player.AddComponent<Collider>();
var steering = player.AddComponent<SimpleAiSteering>();
steering.target = wanderer.transform;
steering.currentState = SimpleAiSteering.AiState.Seek;
steering.moveSpeed = 15;
wandererSupport.SeekTarget = player.transform;

// A steering-behaviour ship that follows a path.
var pathShip = new GameObject("path ship");
pathShip.AddComponent<Rigidbody>();
pathShip.AddComponent<Agent2Support>();
var pathController = pathShip.AddComponent<Agent2Controller>();
pathController.currentState = ShipState("follow", ScriptableObject.CreateInstance<PathFollow>());
pathController.remainState = remain;
// Path.GetCurrentNode moves on once the ship is within its reachRadius of 1, and keeps the last
// node as the goal after that.
var nodes = new[] { new Vector3(10, 0, 0), new Vector3(10, 0, 10), new Vector3(0, 0, 10) };
pathController.Path = new Path { nodes = nodes };

// A spinning asteroid.
var asteroid = new GameObject("asteroid");
asteroid.AddComponent<Rigidbody>().mass = 1000;
asteroid.AddComponent<AsteroidKineticRotateBySize>();

// A guard that patrols three waypoints and chases an intruder once it appears.
var intruder = new GameObject("intruder");
intruder.transform.position = new Vector3(-10, 0, -5);
intruder.SetActive(false);
var guard = new GameObject("guard");
// Move steps speed times delta, so a 0.02 s frame moves the guard 5 * 0.02 = 0.1 units, landing
// exactly on the destination once that step reaches it.
guard.AddComponent<NavMeshAgent>().speed = 5;
var guardController = guard.AddComponent<StateController>();
guardController.wayPointList = new List<Transform>();
foreach (var position in new[] { new Vector3(0, 0, 5), new Vector3(-5, 0, 5), new Vector3(-5, 0, 0) })
{
    var waypoint = new GameObject("waypoint");
    waypoint.transform.position = position;
    guardController.wayPointList.Add(waypoint.transform);
}
var chase = GuardState("chase", ScriptableObject.CreateInstance<ChaseAction>());
var patrol = GuardState("patrol", ScriptableObject.CreateInstance<PatrolAction>());
// The false state is a fresh empty State that becomes remainState next; TransitionToState ignores
// remainState, so a false decision keeps the guard in patrol.
patrol.transitions = new[] { new Transition { decision = ScriptableObject.CreateInstance<ActiveStateDecision>(), trueState = chase, falseState = ScriptableObject.CreateInstance<State>() } };
guardController.remainState = patrol.transitions[0].falseState;
guardController.currentState = patrol;
guardController.chaseTarget = intruder.transform;

// A breakable shard with its pre-fractured copy, and the explosion prefabs.
var factory = new GameObject("prefab factory").AddComponent<PrefabFactory>();
// Instantiate names each copy after its prefab plus "(Clone)", which is how Explosions tells
// copies from these originals.
factory.prefabAsteroidShardExplosion = Prefab("shard explosion");
factory.prefabAsteroidShardChunkExplosion = Prefab("chunk explosion");
var shard = new GameObject("shard");
shard.transform.position = new Vector3(30, 0, 0);
shard.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 2);
shard.AddComponent<DestroyFractureEffect>();
var shardScript = shard.AddComponent<AsteroidShard>();
// Start copies this into hullHealthCurrent; if both hits below go through UpdateDamage, 40 - 25
// leaves 15 and the 20-point hit takes it to -5.
shardScript.hullHealthStart = 40;
shardScript.OnHealthUpdate.AddListener(health => output.WriteLine($"t={Time.time:F2} shard health is {health}"));
var fractured = new GameObject("fractured shard");
fractured.AddComponent<FracturedObject>();
// Transforms keep world positions only, so each chunk's position is set by hand below.
fractured.transform.parent = shard.transform;
// While this is inactive its chunks are not activeInHierarchy.
fractured.SetActive(false);
var chunks = new List<GameObject>();
for (var i = 0; i < 3; i++)
{
    var chunk = new GameObject("chunk " + i);
    chunk.transform.parent = fractured.transform;
    chunk.transform.position = shard.transform.position;
    // Chunks 0, 1 and 2 get x velocities -1, 0 and 1, each with the shard's z speed of 2.
    chunk.AddComponent<Rigidbody>().velocity = new Vector3(i - 1, 0, 2);
    chunk.AddComponent<FracturedChunk>();
    chunks.Add(chunk);
}

// Last-seen values let the loop print only on change; nextNode mirrors Path's private counter with
// the same 1-unit radius.
var guardState = patrol;
var guardWaypoint = 0;
var wandererState = wanderState;
var nextNode = 0;
for (var frame = 1; frame <= 300; frame++)
{
    PlayerLoop.Play(0.02f);
    if (guardController.nextWayPoint != guardWaypoint || guardController.currentState != guardState)
    {
        guardWaypoint = guardController.nextWayPoint;
        guardState = guardController.currentState;
        output.WriteLine($"t={Time.time:F2} guard at {guard.transform.position} is in {guardState.name}, next waypoint {guardWaypoint}");
    }
    if (wandererController.currentState != wandererState)
    {
        wandererState = wandererController.currentState;
        output.WriteLine($"t={Time.time:F2} wanderer's radar found the player {(player.transform.position - wanderer.transform.position).magnitude:F1} units away: now in {wandererState.name}");
    }
    // The bounds check comes first, so nodes is never indexed past its end.
    if (nextNode < nodes.Length && (nodes[nextNode] - pathShip.transform.position).magnitude <= 1)
    {
        output.WriteLine($"t={Time.time:F2} path ship reached node {nextNode} at {nodes[nextNode]}");
        nextNode++;
    }
    if (frame == 200)
    {
        intruder.SetActive(true);
        output.WriteLine($"t={Time.time:F2} intruder appears at {intruder.transform.position}");
    }
    if (frame == 150)
    {
        // The relative velocity's magnitude is 25, which
        // CollisionUtils.CalculateDamageFromCollision returns as damage.
        shard.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(25, 0, 0), gameObject = asteroid });
    }
    if (frame == 160)
    {
        shardScript.CauseWeaponDamage(new WeaponHit { Damage = 20 });
    }
    if (frame == 161)
    {
        // Object's == treats a destroyed object as null; UpdateDamage calls Fracture before
        // DoDestroy, so the chunks are unparented before the shard goes.
        output.WriteLine($"t={Time.time:F2} shard gone: {shard == null}; explosions: {Explosions()}; released chunks active: {chunks.Count(c => c.activeInHierarchy)}");
    }
    if (frame == 230)
    {
        foreach (var chunk in chunks)
        {
            chunk.GetComponent<AsteroidShardChunk>().CauseWeaponDamage(new WeaponHit { Damage = 10 });
        }
    }
    if (frame == 240)
    {
        output.WriteLine($"t={Time.time:F2} chunks gone: {chunks.Count(c => c == null)}; explosions: {Explosions()}");
    }
}
output.WriteLine($"player ship is {(player.transform.position - wanderer.transform.position).magnitude:F1} units from the wanderer");
// Quaternion.Angle against identity gives the net turn, from 0 to 180 degrees.
output.WriteLine($"asteroid turned {Quaternion.Angle(Quaternion.identity, asteroid.transform.rotation):F1} degrees in {Time.time:F0} s");
output.WriteLine($"guard is {(guard.transform.position - intruder.transform.position).magnitude:F1} units from the intruder");

// At weight 1, ShipAgent.SetSteeringIntention replaces the velocity with the desired one outright.
Agent2State ShipState(string name, Steering steering)
{
    var action = ScriptableObject.CreateInstance<SteeringAction>();
    action.steerings = new[] { new SteeringActionWeighted { steering = steering, weight = 1 } };
    var state = ScriptableObject.CreateInstance<Agent2State>();
    state.name = name;
    state.actions = new Agent2Action[] { action };
    state.transitions = new Agent2Transition[0];
    return state;
}

// transitions starts as an empty array because State.CheckTransitions reads its Length every
// update.
State GuardState(string name, Entity.AI.State.Action.Action action)
{
    var state = ScriptableObject.CreateInstance<State>();
    state.name = name;
    state.actions = new[] { action };
    state.transitions = new Transition[0];
    return state;
}

GameObject Prefab(string name)
{
    var prefab = new GameObject(name);
    prefab.AddComponent<Rigidbody>();
    return prefab;
}

string Explosions()
{
    // FindObjectsOfType sees active objects only; the name filter drops the prefabs and the shard.
    return string.Join(", ", UnityEngine.Object.FindObjectsOfType<Rigidbody>().Where(b => b.gameObject.name.EndsWith("(Clone)"))
        .Select(b => $"{b.gameObject.name} at {b.transform.position} moving {b.velocity}"));
}

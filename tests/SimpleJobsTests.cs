using UnityEngine;
using Xunit;

namespace Tests
{
    public class SimpleJobsTests : SceneTest
    {
        [Fact]
        public void SimpleAiSteeringSeeksToWithinFiveUnitsAndFleesOnlyInsideSixty()
        {
            var target = new GameObject("target");
            target.transform.position = new Vector3(30, 0, 0);
            var ship = new GameObject("ship").AddComponent<SimpleAiSteering>();
            ship.target = target.transform;
            ship.currentState = SimpleAiSteering.AiState.Seek;

            Play(300);
            Assert.InRange(Distance(ship.transform, target.transform), 4.8f, 5f);
            var stopped = ship.transform.position;
            Play(10);
            Assert.Equal(stopped, ship.transform.position);

            target.transform.position = new Vector3(100, 0, 0);
            ship.currentState = SimpleAiSteering.AiState.Flee;
            Play(10);
            Assert.Equal(stopped, ship.transform.position);

            target.transform.position = new Vector3(75, 0, 0);
            Play(10);
            Assert.True(ship.transform.position.x < stopped.x);
        }

        [Fact]
        public void AsteroidOfFourTimesTheMassTurnsAQuarterAsFar()
        {
            var light = new GameObject("light");
            light.AddComponent<Rigidbody>().mass = 500;
            light.AddComponent<AsteroidKineticRotateBySize>();
            var heavy = new GameObject("heavy");
            heavy.AddComponent<Rigidbody>().mass = 500;
            var heavySpin = heavy.AddComponent<AsteroidKineticRotateBySize>();
            heavySpin.rigidbodyOverride = new GameObject("override").AddComponent<Rigidbody>();
            heavySpin.rigidbodyOverride.mass = 2000;

            Play(10);

            // 10000 / 500 * 2 = 40 degrees a second, for 0.2 s.
            Assert.Equal(8, Quaternion.Angle(Quaternion.identity, light.transform.rotation), 2);
            Assert.Equal(2, Quaternion.Angle(Quaternion.identity, heavy.transform.rotation), 2);
        }
    }
}

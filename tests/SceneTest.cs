using UnityEngine;
using Xunit;

// The engine's stand-in has one static scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts each test from an empty scene and plays frames as the engine would.
    /// </summary>
    public abstract class SceneTest
    {
        protected SceneTest()
        {
            PlayerLoop.Clear();
        }

        protected static void Play(int frames)
        {
            for (var i = 0; i < frames; i++)
            {
                PlayerLoop.Play(0.02f);
            }
        }

        protected static float Distance(Transform a, Transform b)
        {
            return (a.position - b.position).magnitude;
        }
    }
}

// Stand-in for the Unity engine's navigation agent. There is no nav mesh to plan on: the agent
// walks straight toward its destination.
namespace UnityEngine.AI
{
    /// <summary>
    /// Moves its transform toward destination at speed each frame while not stopped.
    /// </summary>
    public class NavMeshAgent : Behaviour
    {
        private bool stopped;

        public Vector3 destination { get; set; }

        public float stoppingDistance { get; set; }

        public float speed { get; set; } = 3.5f;

        public float remainingDistance => (destination - transform.position).magnitude;

        public bool pathPending => false;

        public void Stop()
        {
            stopped = true;
        }

        public void Resume()
        {
            stopped = false;
        }

        internal void Move(float deltaTime)
        {
            if (!stopped)
            {
                var step = speed * deltaTime;
                transform.position = step >= remainingDistance ? destination : transform.position + (destination - transform.position).normalized * step;
            }
        }
    }
}

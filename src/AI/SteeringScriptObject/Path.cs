using UnityEngine;

namespace Entity.AI.SteeringScriptObject
{
    /// <summary>
    /// The nodes that a ship follows in order, stopping at the last.
    /// </summary>
    public class Path
    {
        public Vector3[] nodes;
        public float reachRadius = 1;

        private int currentNode;

        /// <summary>
        /// Returns the node the ship is heading for, moving on to the next once the ship is within
        /// reachRadius of it.
        /// </summary>
        public Vector3 GetCurrentNode(Vector3 position)
        {
            if (currentNode < nodes.Length - 1 && (nodes[currentNode] - position).magnitude <= reachRadius)
            {
                currentNode++;
            }
            return nodes[currentNode];
        }
    }
}

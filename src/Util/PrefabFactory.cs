using UnityEngine;

namespace Util
{
    /// <summary>
    /// Placed once in the scene; hands out the explosion prefabs set in its fields.
    /// </summary>
    public class PrefabFactory : MonoBehaviour
    {
        public GameObject prefabAsteroidShardExplosion;
        public GameObject prefabAsteroidShardChunkExplosion;

        private static PrefabFactory instance;

        void Awake()
        {
            instance = this;
        }

        public static GameObject GetPrefabAsteroidShardExplosion()
        {
            return instance.prefabAsteroidShardExplosion;
        }

        public static GameObject GetPrefabAsteroidShardChunkExplosion()
        {
            return instance.prefabAsteroidShardChunkExplosion;
        }
    }
}

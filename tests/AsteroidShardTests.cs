using System.Collections.Generic;
using System.Linq;
using Entity.Asteroid;
using Entity.Common;
using Events.Direct.Args;
using UnityEngine;
using Util;
using Xunit;

namespace Tests
{
    public class AsteroidShardTests : SceneTest
    {
        private readonly AsteroidShard shard;
        private readonly List<GameObject> chunks = new List<GameObject>();

        public AsteroidShardTests()
        {
            var factory = new GameObject("prefab factory").AddComponent<PrefabFactory>();
            factory.prefabAsteroidShardExplosion = Prefab("shard explosion");
            factory.prefabAsteroidShardChunkExplosion = Prefab("chunk explosion");
            var go = new GameObject("shard");
            go.transform.position = new Vector3(10, 0, 0);
            go.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 2);
            go.AddComponent<DestroyFractureEffect>();
            shard = go.AddComponent<AsteroidShard>();
            shard.hullHealthStart = 20;
            var fractured = new GameObject("fractured");
            fractured.AddComponent<FracturedObject>();
            fractured.transform.parent = go.transform;
            fractured.SetActive(false);
            for (var i = 0; i < 2; i++)
            {
                var chunk = new GameObject("chunk");
                chunk.transform.parent = fractured.transform;
                chunk.AddComponent<Rigidbody>().velocity = new Vector3(i, 0, 0);
                chunk.AddComponent<FracturedChunk>();
                chunks.Add(chunk);
            }
            Play(1);
        }

        private static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            prefab.AddComponent<Rigidbody>();
            return prefab;
        }

        private static Rigidbody[] Explosions(string name)
        {
            return Object.FindObjectsOfType<Rigidbody>().Where(b => b.gameObject.name == name + "(Clone)").ToArray();
        }

        private void Hit(float speed)
        {
            shard.gameObject.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(speed, 0, 0), gameObject = new GameObject("rock") });
        }

        [Fact]
        public void CollisionHarderThanTheHullBreaksTheShardOnce()
        {
            var position = shard.transform.position;
            Hit(25);
            Hit(25);

            var explosion = Assert.Single(Explosions("shard explosion"));
            Assert.Equal(position, explosion.transform.position);
            Assert.Equal(new Vector3(0, 0, 2), explosion.velocity);
            Assert.False(shard == null);
            Play(1);
            Assert.True(shard == null);
            Assert.All(chunks, c => Assert.True(c.activeInHierarchy));
            Assert.All(chunks, c => Assert.Equal(10, c.GetComponent<AsteroidShardChunk>().hullHealthCurrent));
        }

        [Fact]
        public void SplashSmallerThanTheHullReportsTheNewHealth()
        {
            var reported = new List<float>();
            shard.OnHealthUpdate.AddListener(reported.Add);

            shard.CauseSplashDamage(new SplashDamage { Damage = 5 });
            Play(1);

            Assert.Equal(new[] { 15f }, reported);
            Assert.False(shard == null);
            Assert.Empty(Explosions("shard explosion"));
        }

        [Fact]
        public void ChunkBroughtToZeroExplodesAndGoesATenthOfASecondLater()
        {
            shard.CauseWeaponDamage(new WeaponHit { Damage = 20 });
            Play(1);
            var chunk = chunks[1].GetComponent<AsteroidShardChunk>();

            chunk.CauseWeaponDamage(new WeaponHit { Damage = 10 });

            Assert.Equal(new Vector3(1, 0, 0), Assert.Single(Explosions("chunk explosion")).velocity);
            Play(4);
            Assert.False(chunk == null);
            Play(2);
            Assert.True(chunk == null);
            Assert.False(chunks[0] == null);
        }
    }
}

/*
 * Damageable fragment of an asteroid shard; AsteroidShard adds it to chunks at runtime. It follows
 * the same collision, splash and weapon damage paths as the shard but does not broadcast its
 * health. It spawns its own explosion prefab carrying the chunk's velocity and defers removal by
 * 0.1 seconds through the DestroyLater coroutine.
 */
using UnityEngine;
using Util;
using Events.Direct;
using Events.Direct.Args;

namespace Entity.Asteroid
{
    public class AsteroidShardChunk : Common.DestroyableEntity, DamageReceiver
    {
        // Start is called before the first frame update
        private Rigidbody chunkRigidbody;

        void Start()
        {
            base.Start();
            // Cached so the explosion effect can copy the chunk's velocity at the moment it
            // explodes.
            chunkRigidbody = GetComponent<Rigidbody>();
        }

        internal protected override GameObject GetExplosionEffectPrefab()
        {
            return PrefabFactory.GetPrefabAsteroidShardChunkExplosion();
        }

        public void CauseSplashDamage(SplashDamage splash)
        {
            UpdateDamage(splash.Damage, Vector3.zero);
        }

        public void CauseWeaponDamage(WeaponHit weaponHit)
        {
            UpdateDamage(weaponHit.Damage, Vector3.zero);
        }

        internal protected override void DoDestroy()
        {
            // Starting the coroutine by name passes 0.1 as its single argument.
            StartCoroutine("DestroyLater", 0.1f);
        }

        private void OnCollisionEnter(Collision collision)
        {
            // The destroyed flag stops collisions after destruction from dealing more damage.
            if (!destroyed)
            {
                var damage = CollisionUtils.CalculateDamageFromCollision(collision);
                LogCollisionDamage(collision, damage);
                UpdateDamage(damage, this.transform.position);
            }
        }

        internal protected override void DoExplosionEffect()
        {
            var prefab = GetExplosionEffectPrefab();
            if (prefab != null)
            {
                //spawn the explosion effect at the current location
                var effect = Instantiate(prefab, this.transform.position, Quaternion.identity);
                //optionally match the velocity for the explosion effect to the rb
                var rb = effect.GetComponent<Rigidbody>();
                // If the effect has no Rigidbody, it spawns stationary and an error is logged.
                if (rb != null)
                {
                    rb.velocity = chunkRigidbody.velocity;
                }
                else
                {
                    Debug.LogError("explosionEffect for shard CHUNK has no rb");
                }
            }
        }
    }
}

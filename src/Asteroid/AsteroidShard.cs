/*
 * Destroyable asteroid piece that takes damage from collisions, splash and weapon hits and
 * broadcasts its health through OnHealthUpdate after each hit. Start turns every fractured chunk
 * under its first FracturedObject into a damageable AsteroidShardChunk with 10 starting hull
 * health. Its explosion override spawns a prefab that inherits the shard's cached velocity.
 * DoDestroy moves the shard to layer 0 and defers removal to the DestroyNextFrame coroutine.
 */
using UnityEngine;
using Events.Direct;
using Events.Direct.Args;
using Util;

namespace Entity.Asteroid
{
    public class AsteroidShard : Common.DestroyableEntity, DamageReceiver
    {
        private Rigidbody preDestructRigidbody;
        // Start is called before the first frame update

        private void Start()
        {
            base.Start();
            preDestructRigidbody = GetComponent<Rigidbody>();
            destroyFractureEffect = GetComponent<Common.DestroyFractureEffect>();
            
            // The true argument includes inactive children; the first match is used, so the
            // hierarchy must contain at least one.
            var fracture = GetComponentsInChildren<FracturedObject>(true)[0];
            var go = fracture.gameObject;

            for (var i = 0; i < go.transform.childCount; i++)
            {
                var child = go.transform.GetChild(i).gameObject;
                // Only direct children that carry a FracturedChunk get the component; deeper
                // descendants are left alone.
                if (child.GetComponent<FracturedChunk>() != null)
                {
                    var ch = child.AddComponent<AsteroidShardChunk>();
                    ch.hullHealthStart = 10;
                }
            }
        }

        private void OnCollisionEnter(Collision collision)
        {
            // The destroyed flag stops collisions after destruction from dealing further damage.
            if (!destroyed)
            {
                var damage = CollisionUtils.CalculateDamageFromCollision(collision);
                LogCollisionDamage(collision, damage);
                UpdateDamage(damage, this.transform.position);
            }
        }

        void UpdateDamage(float damage, Vector3 position)
        {
            base.UpdateDamage(damage, position);
            // Health is broadcast after the base class applies the damage, so listeners see the
            // updated value.
            OnHealthUpdate.Invoke(hullHealthCurrent);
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
                // If the effect has no Rigidbody, it spawns without inherited motion and an error
                // is logged.
                if (rb != null)
                {
                    Debug.Log("setting ast shard explosion effect velocity to: " + preDestructRigidbody.velocity);
                    rb.velocity = preDestructRigidbody.velocity;
                    rb.angularVelocity = preDestructRigidbody.velocity;
                }
                else
                {
                    Debug.LogError("explosionEffect for shard has no rb");
                }
            }
        }

        internal protected override GameObject GetExplosionEffectPrefab()
        {
            return PrefabFactory.GetPrefabAsteroidShardExplosion();
        }

        internal protected override void DoDestroy()
        {
            // Layer 0 is Unity's Default layer.
            gameObject.layer = 0;
            StartCoroutine("DestroyNextFrame");
        }

        public void CauseSplashDamage(SplashDamage splash)
        {
            // Splash and weapon damage pass Vector3.zero as the position, while collisions pass
            // the shard's own position.
            UpdateDamage(splash.Damage, Vector3.zero);
        }

        public void CauseWeaponDamage(WeaponHit weaponHit)
        {
            Debug.Log("WEAPON DAMAGE to AsteroidShard: " + weaponHit);
            UpdateDamage(weaponHit.Damage, Vector3.zero);
        }
    }
}

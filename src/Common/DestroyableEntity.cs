using System.Collections;
using UnityEngine;
using UnityEngine.Events;

namespace Entity.Common
{
    /// <summary>
    /// Something with hull health that explodes, breaks up and is removed once the health runs out.
    /// </summary>
    public abstract class DestroyableEntity : MonoBehaviour
    {
        public float hullHealthStart = 100;
        public float hullHealthCurrent;
        [HideInInspector] public bool destroyed;
        [HideInInspector] public DestroyFractureEffect destroyFractureEffect;
        public UnityEvent<float> OnHealthUpdate = new UnityEvent<float>();

        protected void Start()
        {
            hullHealthCurrent = hullHealthStart;
        }

        /// <summary>
        /// Takes the damage off the hull; the first time the hull reaches zero the entity explodes,
        /// breaks up and is removed.
        /// </summary>
        protected void UpdateDamage(float damage, Vector3 position)
        {
            hullHealthCurrent -= damage;
            if (hullHealthCurrent <= 0 && !destroyed)
            {
                destroyed = true;
                DoExplosionEffect();
                if (destroyFractureEffect != null)
                {
                    destroyFractureEffect.Fracture();
                }
                DoDestroy();
            }
        }

        protected void LogCollisionDamage(Collision collision, float damage)
        {
            Debug.Log(gameObject.name + " hit by " + collision.gameObject.name + " for damage " + damage);
        }

        internal protected abstract void DoExplosionEffect();

        internal protected abstract GameObject GetExplosionEffectPrefab();

        internal protected abstract void DoDestroy();

        private IEnumerator DestroyNextFrame()
        {
            yield return null;
            Destroy(gameObject);
        }

        private IEnumerator DestroyLater(float seconds)
        {
            yield return new WaitForSeconds(seconds);
            Destroy(gameObject);
        }
    }
}

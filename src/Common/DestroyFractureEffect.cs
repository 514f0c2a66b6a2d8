using UnityEngine;

namespace Entity.Common
{
    /// <summary>
    /// Releases an entity's pre-fractured copy when the entity is destroyed.
    /// </summary>
    public class DestroyFractureEffect : MonoBehaviour
    {
        /// <summary>
        /// Takes each FracturedObject among the children, inactive ones too, off this object so
        /// that it outlives it, and activates it so that its chunks take over.
        /// </summary>
        public void Fracture()
        {
            foreach (var fracture in GetComponentsInChildren<FracturedObject>(true))
            {
                fracture.transform.parent = null;
                fracture.gameObject.SetActive(true);
            }
        }
    }
}

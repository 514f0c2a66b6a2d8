using UnityEngine;

/// <summary>
/// Spins the asteroid around a random axis, with heavier bodies turning more slowly.
/// </summary>
public class AsteroidKineticRotateBySize : MonoBehaviour
{
    Vector3 randomSpin;
    float mass;
    public Rigidbody rigidbodyOverride;
    public float tumble = 2;

    // Start is called before the first frame update
    void Start()
    {
        if (rigidbodyOverride != null)
        {
            mass = rigidbodyOverride.mass;
        }
        else
        {
            mass = GetComponent<Rigidbody>().mass;
        }

        randomSpin = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f));
    }

    // Update is called once per frame
    void Update()
    {
        // Degrees per second are 10000 / mass * tumble: mass 1000 with tumble 2 turns 20 degrees
        // per second. A zero mass would divide by zero.
        transform.Rotate(randomSpin, Time.deltaTime * (10000 / mass) * tumble);
    }
}

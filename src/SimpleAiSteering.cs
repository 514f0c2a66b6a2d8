/*
 * Transform-based steering for one object and one target. Update dispatches on currentState to a
 * behaviour that turns toward or away from the target with Slerp and moves at moveSpeed, with
 * every direction flattened to the XZ plane. Seek and Pursuit stop advancing within minDistance,
 * while Flee and Evade stop moving once beyond safeDistance. Pursuit and Evade aim at a point
 * projected along the target's Rigidbody velocity direction. Positions are set directly each frame
 * rather than through physics.
 */
using UnityEngine;

public class SimpleAiSteering : MonoBehaviour
{
    public Transform target;
    public AiState currentState;

    public float moveSpeed = 6;
    public float rotationSpeed = 1;

    /// <summary>
    /// Used by Seek and Pursuit as the distance where forward movement stops, so the object halts
    /// short of the target.
    /// </summary>
    private int minDistance = 5;
    /// <summary>
    /// Used by Flee and Evade as the distance beyond which the object stops moving away.
    /// </summary>
    private int safeDistance = 60;

    public enum AiState
    {
        Idle,
        Seek,
        Flee,
        Arrive,
        Pursuit,
        Evade
    }

    private void Start()
    {
    }

    private void Update()
    {
        switch (currentState)
        {
            case AiState.Idle:
                return;

            case AiState.Seek:
                Seek();
                break;

            case AiState.Flee:
                Flee();
                break;

            case AiState.Arrive:
                Arrive();
                break;

            case AiState.Pursuit:
                Pursuit();
                break;

            case AiState.Evade:
                Evade();
                break;

            default:
                break;
        }
    }

    private void Seek()
    {
        var dir = target.position - transform.position;
        // Zeroing y keeps turning and movement horizontal even when the target is above or below.
        dir.y = 0;
        // Slerp by rotationSpeed * deltaTime covers a fraction of the remaining angle each frame,
        // so the turn eases out instead of running at a fixed rate.
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(dir), rotationSpeed * Time.deltaTime);
        // Beyond 5 units the object advances; inside that distance it only turns.
        if (dir.magnitude > minDistance)
        {
            //alteration of Time.deltaTime
            var speed = dir.normalized * moveSpeed * Time.deltaTime;
            transform.position += speed;
        }
    }

    private void Flee()
    {
        var dir = transform.position - target.position;
        dir.y = 0;
        // Flee only turns and moves while within 60 units; farther away the object stays as it is.
        if (dir.magnitude < safeDistance)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(dir), rotationSpeed * Time.deltaTime);

            //alteration of Time.deltaTime
            var speed = dir.normalized * moveSpeed * Time.deltaTime;
            transform.position += speed;
        }
    }

    private void Arrive()
    {
        var desiredVelocity = target.position - transform.position;
        desiredVelocity.y = 0;

        var dist = desiredVelocity.magnitude;
        // Speed grows with distance: at 20 units, radius is 4 and speed is 24 with moveSpeed 6, so
        // the object slows as it closes in and has no stopping threshold.
        var radius = dist / 5;
        var speed = moveSpeed * radius;

        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(desiredVelocity), rotationSpeed * Time.deltaTime);

        //alteration of Time.deltaTime
        var velocity = desiredVelocity.normalized * Time.deltaTime * speed;

        transform.position += velocity;
    }

    private void Pursuit()
    {
        //seek where the player will be
        var predTime = 30;// how far do we look forward?
        // Only the velocity direction is used, so the predicted point lies predTime units ahead
        // whatever the target's speed: 30 units here. The target must carry a Rigidbody.
        var targetVelocityDir = target.gameObject.GetComponent<Rigidbody>().velocity.normalized;
        var targetFuturePos = target.position + targetVelocityDir * predTime;
        var dir = targetFuturePos - transform.position;
        dir.y = 0;

        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(dir), rotationSpeed * Time.deltaTime);

        if (dir.magnitude > minDistance)
        {
            var speed = dir.normalized * moveSpeed * Time.deltaTime;
            transform.position += speed;
        }
    }

    private void Evade()
    {
        //move away from where the player will be
        var predTime = 1;// how far do we look forward?
        // Evade predicts just 1 unit ahead along the target's heading.
        var targetVelocityDir = target.gameObject.GetComponent<Rigidbody>().velocity.normalized;
        var targetFuturePos = target.position + targetVelocityDir * predTime;
        var dir = transform.position - targetFuturePos;
        dir.y = 0;

        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(dir), rotationSpeed * Time.deltaTime);
        // Unlike Flee, Evade keeps turning away even beyond safeDistance; only the movement stops.
        if (dir.magnitude < safeDistance)
        {
            var speed = dir.normalized * moveSpeed * Time.deltaTime;
            transform.position += speed;
        }
    }
}

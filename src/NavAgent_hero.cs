/*
 * Moves the object toward a destination on each physics step, measures its velocity, and mirrors
 * its sprite horizontally to face where it is heading or where LookAt points. The move and turn
 * flags let other code stop the motion or the facing, while velocity is still measured.
 */
using UnityEngine;

public class NavAgent_hero : MonoBehaviour
{
    public float speed = 1f;

    [HideInInspector]
    public Vector2 destination;
    [HideInInspector]
    public Vector2 velocity;
    [HideInInspector]
    public bool move = true;
    [HideInInspector]
    public bool turn = true;

    Vector2 prevPosition;

    void OnEnable()
    {
        // Resetting here keeps the first velocity after re-enabling from spanning a jump made
        // while the object was disabled.
        prevPosition = transform.position;
    }

    void FixedUpdate()
    {
        if (move)
            transform.position = Vector2.MoveTowards(transform.position, destination, speed * Time.fixedDeltaTime);

        // Velocity comes from the actual change in position, so it also reflects moves made by
        // other code. For example, speed 2 with a 0.02 step moves 0.04 units and gives a velocity
        // of 2.
        velocity = (Vector2)transform.position - prevPosition;
        velocity /= Time.fixedDeltaTime;

        if (turn)
            SetSpriteDirection(destination - (Vector2)transform.position);

        prevPosition = transform.position;
    }

    void SetSpriteDirection(Vector2 direction)
    {
        // Flips by negating the x scale; a zero x direction leaves the facing as it is.
        if (direction.x > 0 && transform.localScale.x < 0)
            transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
        if (direction.x < 0 && transform.localScale.x > 0)
            transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
    }

    public void LookAt(Vector2 direction)
    {
        SetSpriteDirection(direction);
    }

    public void LookAt(Transform target)
    {
        SetSpriteDirection(target.position - transform.position);
    }

    void Update()
    {
        
    }
}

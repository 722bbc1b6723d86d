/*
 * Drives the object along a straight line between two points at constant speed, restarting the
 * timer at each end.
 */
using UnityEngine;

/// <summary>
/// Moves back and forth between pointA and pointB, flipping direction each time it lands exactly on
/// the end point it is heading for.
/// </summary>
public class movingPointA_B : MonoBehaviour
{
    // reference: https://docs.unity3d.com/ScriptReference/Vector3.Lerp.html
    public float speed;
    public GameObject pointA;
    public GameObject pointB;
    public bool reverseMove;

    private float startTime;
    private float journeyLength;

    void Start()
    {
        startTime = Time.time;
        // Measured only once, so moving the points later changes where the object goes but not the
        // time each leg takes.
        journeyLength = Vector3.Distance(pointA.transform.position, pointB.transform.position);
    }

    void Update()
    {
        // Lerp clamps the fraction to 1, so once the leg's time has passed the position equals the
        // end point exactly and the distance check below sees zero. For example, speed 2 over 10
        // units gives 5 seconds per leg.
        float distCovered = (Time.time - startTime) * speed;
        float fractionOfJourney = distCovered / journeyLength;
        if (reverseMove == true)
        {
            transform.position = Vector3.Lerp(pointB.transform.position, pointA.transform.position, fractionOfJourney);
        }

        else if (reverseMove == false)
        {
            transform.position = Vector3.Lerp(pointA.transform.position, pointB.transform.position, fractionOfJourney);
        }

        if (Vector3.Distance(transform.position, reverseMove ? pointA.transform.position : pointB.transform.position) == 0)
        {
            if (reverseMove == true)
            {
                reverseMove = false;
            }
            else
            {
                reverseMove = true;
            }

            startTime = Time.time;
        }
    }
}

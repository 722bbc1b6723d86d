using UnityEngine;

/// <summary>
/// Keeps the waypoint an enemy is heading for on its path.
/// </summary>
public class AiStatePatrol : MonoBehaviour
{
    /// <summary>
    /// The scene's Pathway unless set.
    /// </summary>
    public Pathway path;
    [HideInInspector] public Waypoint destination;

    void Start()
    {
        if (path == null)
        {
            path = FindObjectOfType<Pathway>();
        }
        UpdateDestination();
    }

    public void UpdateDestination()
    {
        destination = path.GetNearestWaypoint(transform.position);
    }
}

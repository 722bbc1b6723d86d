/*
 * Treats the Waypoint children of this object as one path in sibling order. It answers four kinds
 * of query: the nearest waypoint to a point, the neighbours in that order, the path length left
 * from a waypoint, and a point moved forward or back along the path. GetNearestWaypoint and
 * GetOffsetPosition are built on GetNextWaypoint, GetPreviousWaypoint and GetPathDistance.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Pathway : MonoBehaviour
{
  public Waypoint GetNearestWaypoint(Vector3 position)
  {
    var nearestDistance = float.MaxValue;
    Waypoint result = null;

    var waypoints = GetComponentsInChildren<Waypoint>();
    foreach (var waypoint in waypoints)
    {
      var diff = position - waypoint.transform.position;
      var distance = diff.magnitude;

      if (distance < nearestDistance)
      {
        nearestDistance = distance;
        result = waypoint;
      }
    }

    // Moves on to the next waypoint while going to it directly and then along the path is shorter
    // than the path left from the current one. Example: 10 left from current, 6 left from next,
    // position 3 from next gives 9 < 10, so it advances.
    while (true)
    {
      var pathDistance = GetPathDistance(result);
      var next = GetNextWaypoint(result);
      if (!next)
        break;

      var nextPathDistance = GetPathDistance(next) + (next.transform.position - position).magnitude;
      if (pathDistance <= nextPathDistance)
        break;

      result = next;
    }

    return result;
  }

  /// <summary>
  /// Past the last child the index wraps to 0. That gives null unless loop is set, so with 3
  /// children index 2 returns null without loop.
  /// </summary>
  public Waypoint GetNextWaypoint(Waypoint currentWaypoint, bool loop = false)
  {
    Waypoint result = null;
    var siblingIdx = currentWaypoint.transform.GetSiblingIndex();

    if (siblingIdx < transform.childCount - 1)
    {
      ++siblingIdx;
    }
    else
    {
      siblingIdx = 0;
    }

    if (loop || siblingIdx != 0)
    {
      result = transform.GetChild(siblingIdx).GetComponent<Waypoint>();
    }

    return result;
  }

  /// <summary>
  /// Mirrors GetNextWaypoint: before index 0 it wraps to the last child, which gives null unless
  /// loop is set.
  /// </summary>
  public Waypoint GetPreviousWaypoint(Waypoint currentWaypoint, bool loop = false)
  {
    Waypoint result = null;
    var siblingIdx = currentWaypoint.transform.GetSiblingIndex();

    if (siblingIdx > 0)
    {
      --siblingIdx;
    }
    else
    {
      siblingIdx = transform.childCount - 1;
    }

    if (loop || siblingIdx != transform.childCount - 1)
    {
      result = transform.GetChild(siblingIdx).GetComponent<Waypoint>();
    }

    return result;
  }

  /// <summary>
  /// Sums segment lengths from fromWaypoint to the last waypoint. Waypoints at x = 0, 3 and 7 give
  /// 7 from the first, and 0 from the last or from one not found.
  /// </summary>
  public float GetPathDistance(Waypoint fromWaypoint)
  {
    var waypoints = GetComponentsInChildren<Waypoint>();

    var isTarget = false;
    float result = 0;

    for (var i = 0; i < waypoints.Length; i++)
    {
      if (isTarget)
      {
        // The conversion to Vector2 drops z, so only planar length counts.
        Vector2 diff = waypoints[i].transform.position - waypoints[i - 1].transform.position;
        result += diff.magnitude;
      }

      if (waypoints[i] == fromWaypoint)
      {
        isTarget = true;
      }
    }

    return result;
  }

  /// <summary>
  /// A positive offset walks toward nextWaypoint and beyond, and a negative one walks back through
  /// earlier waypoints. At (0,0) with waypoints (3,0) then (3,4), an offset of 5 uses 3, leaving 2
  /// on the next segment, which gives (3,2).
  /// </summary>
  public Vector2 GetOffsetPosition(Waypoint nextWaypoint, Vector2 currentPosition, float offsetDistance)
  {
    var result = currentPosition;

    if (offsetDistance >= 0)
    {
      var distance = offsetDistance;
      var calcPos = currentPosition;
      var target = nextWaypoint;
      var lastVector = Vector2.zero;

      while (target != null)
      {
        lastVector = (Vector2) target.transform.position - calcPos;
        var lastMagnitute = lastVector.magnitude;

        if (distance <= lastMagnitute)
          break;

        distance -= lastMagnitute;
        calcPos = target.transform.position;

        target = GetNextWaypoint(target);
      }

      // The path ran out, so the result stays on the last waypoint reached.
      if (target == null)
      {
        distance = 0;
      }

      result = calcPos + lastVector.normalized * distance;
    }
    else
    {
      var distance = -offsetDistance;
      var calcPos = currentPosition;
      // If there is no earlier waypoint, the position comes back unchanged.
      var target = GetPreviousWaypoint(nextWaypoint);
      var lastVector = Vector2.zero;

      if (target == null)
        return result;

      while (target != null)
      {
        lastVector = (Vector2) target.transform.position - calcPos;
        var lastMagnitute = lastVector.magnitude;

        if (distance <= lastMagnitute)
          break;

        distance -= lastMagnitute;
        calcPos = target.transform.position;

        target = GetPreviousWaypoint(target);
      }

      if (target == null)
      {
        distance = 0;
      }

      result = calcPos + lastVector.normalized * distance;
    }

    return result;
  }
}

using UnityEngine;

/// <summary>
/// A point on the track. When a rider whose next waypoint this is crosses it, the rider moves on to
/// the following one.
/// </summary>
public class AIWaypoint : MonoBehaviour
{
    /// <summary>
    /// Distance from the first waypoint.
    /// </summary>
    public float lenght;

    public int waypointID;

    /// <summary>
    /// Width of the road here.
    /// </summary>
    public float wayWidth = 20f;

    void Update()
    {
        foreach (BaseMotoController rider in FindObjectsOfType<BaseMotoController>())
        {
            if ((rider.raceStatus == RaceStatus.Racing || rider is AIMotorDriverController ai && ai.IsRiding()) && rider.currentWaypoint == waypointID && rider.currentWaypoint < rider.waypoints.Count
                && rider.waypoints[rider.currentWaypoint] == transform
                && Vector3.Dot(rider.transform.position - transform.position, transform.forward) >= 0)
            {
                rider.CallNextWaypoint(waypointID);
            }
        }
    }
}

namespace WaypointManager
{
}

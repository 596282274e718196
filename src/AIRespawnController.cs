using UnityEngine;

/// <summary>
/// Puts a stuck, lost or off-road rider back on the track, on the line of its last waypoint and
/// facing the next one.
/// </summary>
public class AIRespawnController : MonoBehaviour
{
    /// <summary>
    /// Seconds a rider may stay stuck before it is put back.
    /// </summary>
    public float timeTillRespawn = 3f;

    public void StartRespawn()
    {
        BaseMotoController rider = GetComponent<BaseMotoController>();
        if (rider.waypoints.Count == 0)
        {
            return;
        }
        int next = Mathf.Clamp(rider.currentWaypoint, 0, rider.waypoints.Count - 1);
        Vector3 to = rider.waypoints[next].position;
        Vector3 from = next > 0 ? rider.waypoints[next - 1].position : rider.lastCorrectPos;
        Vector3 direction = to - from;
        direction.y = 0;
        transform.position = new Vector3(from.x, rider.lastCorrectPos.y, from.z);
        transform.rotation = Quaternion.LookRotation(direction);
        rider.motoEngine.StopEngine();
        Debug.Log(rider.PlayerName + " respawned at waypoint " + (next - 1));
    }
}

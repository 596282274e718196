using UnityEngine;

/// <summary>
/// Event data for one AI vehicle: arrival pose and current waypoint.
/// </summary>
public class AIEventArgs
{
    // The name of the object
    public string name;
    // The position that the object will arrive at 
    public Vector3 position;
    // The angle that the object will arrive at 
    public Quaternion rotation;

    public string currentWaypointName;

    public int currentWaypointIndex;
    // tag is used for grouping
    public string tag;       
}

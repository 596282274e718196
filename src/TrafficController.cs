using UnityEngine;

/// <summary>
/// A traffic car driving straight ahead at its own speed.
/// </summary>
public class TrafficController : MonoBehaviour
{
    /// <summary>
    /// Speed in km/h.
    /// </summary>
    public float speed = 40f;

    void FixedUpdate()
    {
        transform.position += transform.forward * (speed / 3.6f * Time.deltaTime);
    }
}

/*
 * Records one raycast obstacle hit, with the object the ray started from, the ray position, and
 * the steering angle and acceleration at detection. The constructor and Update fill the same
 * fields from a new hit. Only the constructor sets status, to NONE, so Update keeps whatever
 * status was assigned since. Clear resets the name, origin, steer and accel but keeps hit, rayPos
 * and status.
 */
using UnityEngine;
using WaypointManager;

/// <summary>
/// 장애물 기록
/// </summary>
public class ObstacleHistory
{
    /// <summary>
    /// 충돌 이름
    /// </summary>
    public string name;
    /// <summary>
    /// 충돌 표시
    /// </summary>
    public RaycastHit hit;

    public GameObject rayStartObj;
    public RaycastPos rayPos;

    /// <summary>
    /// 이전 장애물 감지 조향 각도
    /// </summary>
    public float steerAngle;
    /// <summary>
    /// 이전 장애물 감지 액셀
    /// </summary>
    public float accel;

    public ObstacleStatus status;

    public ObstacleHistory(RaycastHit objHit, RaycastPos rayPos, GameObject rayStartObj, float steer, float accel)
    {
        this.name = objHit.transform.gameObject.name;
        this.hit = objHit;
        this.rayPos = rayPos;
        this.rayStartObj = rayStartObj;
        this.steerAngle = steer;
        this.accel = accel;
        this.status = ObstacleStatus.NONE;
    }

    public void Update(RaycastHit objHit, RaycastPos rayPos, GameObject rayStartObj, float steer, float accel)
    {
        this.name = objHit.transform.gameObject.name;
        this.hit = objHit;
        this.rayPos = rayPos;
        this.rayStartObj = rayStartObj;
        this.steerAngle = steer;
        this.accel = accel;
    }

    public float distance
    {
        // Measured from the origin's current position to the stored hit point, so it changes as
        // the origin moves even without a new hit; rayStartObj must be set, which Clear undoes.
        get { return Vector3.Distance(rayStartObj.transform.position, hit.point); }
    }

    public void Clear()
    {
        this.name = string.Empty;
        this.rayStartObj = null;
        this.steerAngle = 0f;
        this.accel = 0f;
    }
}

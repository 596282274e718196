using UnityEngine;

/// <summary>
/// The bike's engine: throttle and torque raise the speed up to maxSpeed, the brake lowers it,
/// steering turns the bike, and the gear and RPM follow the speed. Nitro raises the limits while
/// it is active. Speed is in km/h along the bike's forward direction.
/// </summary>
public class EngineController : MonoBehaviour
{
    public enum MovingStatus
    {
        IDLE,
        BACKWARKING,
        FORWARDING
    }

    public GameObject normalParticle, nitroParticle;

    /// <summary>
    /// Bike body and rider meshes.
    /// </summary>
    public GameObject body, biker;

    public MotoModel motoModel;

    /// <summary>
    /// Engine sound set 1 to 3.
    /// </summary>
    public int engineSound = 1;

    public float maxSteerAngle = 40f;
    public float MaxBrake = 2000f;
    public float EngineTorque = 100f;
    public float maxSpeed = 200f;
    public float MinEngineRPM = 1500f;
    public float MaxEngineRPM = 2500f;
    public int gearCount = 5;

    /// <summary>
    /// Speed gained per second for each unit of torque at full throttle.
    /// </summary>
    public float torqueToSpeed = 0.3f;

    /// <summary>
    /// Speed lost per second for each unit of brake torque.
    /// </summary>
    public float brakeToSpeed = 0.05f;

    /// <summary>
    /// Speed lost per second with no throttle.
    /// </summary>
    public float drag = 10f;

    public float nitroFactor = 1.5f;
    public int nitroTotal;
    public float nitroTime = 5f;

    [HideInInspector]
    public bool IsNitorActive;
    [HideInInspector]
    public float speed;
    [HideInInspector]
    public float EngineRPM;
    [HideInInspector]
    public int currentGear = 1;
    [HideInInspector]
    public bool reversing;
    [HideInInspector]
    public MovingStatus movingStatus = MovingStatus.IDLE;

    private float steerInput, accelInput;
    private bool brakeInput;
    private float speedLimit, torque;

    void Start()
    {
        Initialize();
    }

    /// <summary>
    /// Takes the engine figures set on this component as the normal (non-nitro) limits.
    /// </summary>
    public void Initialize()
    {
        speedLimit = IsNitorActive ? maxSpeed * nitroFactor : maxSpeed;
        torque = IsNitorActive ? EngineTorque * nitroFactor : EngineTorque;
        EngineRPM = MinEngineRPM;
    }

    public void SetEngineInput(float steer, float accel, bool brake)
    {
        steerInput = Mathf.Clamp(steer, -1f, 1f);
        accelInput = Mathf.Clamp(accel, -1f, 1f);
        brakeInput = brake;
    }

    void FixedUpdate()
    {
        float dt = Time.deltaTime;
        reversing = accelInput < 0 && !brakeInput;
        if (brakeInput)
        {
            speed = Mathf.MoveTowards(speed, 0, MaxBrake * brakeToSpeed * dt);
        }
        else if (accelInput > 0)
        {
            speed = Mathf.MoveTowards(speed, speedLimit * accelInput, torque * torqueToSpeed * accelInput * dt);
        }
        else if (accelInput < 0)
        {
            // Backward throttle brakes while moving, then reverses slowly: a fifth of the top
            // speed at most.
            float rate = speed > 0 ? MaxBrake * brakeToSpeed : torque * torqueToSpeed * -accelInput;
            speed = Mathf.MoveTowards(speed, speedLimit * 0.2f * accelInput, rate * dt);
        }
        else
        {
            speed = Mathf.MoveTowards(speed, 0, drag * dt);
        }

        // Turning needs motion; at walking pace the bike barely turns.
        float turn = steerInput * maxSteerAngle * Mathf.Clamp01(Mathf.Abs(speed) / 20f) * Mathf.Sign(speed) * dt;
        transform.rotation = transform.rotation * Quaternion.Euler(0, turn, 0);
        transform.position += transform.forward * (speed / 3.6f * dt);

        float gearSpan = maxSpeed / gearCount;
        currentGear = Mathf.Clamp(1 + (int)(Mathf.Abs(speed) / gearSpan), 1, gearCount);
        float inGear = (Mathf.Abs(speed) - (currentGear - 1) * gearSpan) / gearSpan;
        EngineRPM = MinEngineRPM + (MaxEngineRPM - MinEngineRPM) * Mathf.Clamp01(inGear);

        if (speed > 0.5f)
        {
            movingStatus = MovingStatus.FORWARDING;
        }
        else if (speed < -0.5f)
        {
            movingStatus = MovingStatus.BACKWARKING;
        }
        else
        {
            movingStatus = MovingStatus.IDLE;
        }
    }

    public void BuildEngineNitro()
    {
        speedLimit = maxSpeed * nitroFactor;
        torque = EngineTorque * nitroFactor;
    }

    public void BuildEngineNormal()
    {
        speedLimit = maxSpeed;
        torque = EngineTorque;
    }

    /// <summary>
    /// Cuts the engine: the bike stops where it is.
    /// </summary>
    public void StopEngine()
    {
        speed = 0;
        accelInput = 0;
    }

    void PlaySound(string sound, bool loop)
    {
        if (GameHelper.Instance != null)
        {
            GameHelper.Instance.soundManager.Play3DSound(sound, enmSoundType.SOUND, transform.position, 70, loop);
        }
    }

    public void PlayStartEngineSound()
    {
        PlaySound("engine_" + engineSound + "_idle", false);
    }

    public void PlayRodaEngineSound()
    {
        PlaySound("engine_" + engineSound + "_start", false);
    }

    public void PlayEngineLoopSound()
    {
        PlaySound("engine_" + engineSound + "_loop", true);
    }

    public void PlayWheelieSound()
    {
        PlaySound(GameConst.GameSound.slider2.ToString(), false);
    }
}

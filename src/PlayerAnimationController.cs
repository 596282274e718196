using UnityEngine;

/// <summary>
/// The rider's animation state; each change fires the Animator trigger of that name.
/// </summary>
public class PlayerAnimationController : MonoBehaviour
{
    private MotorAnimState currentState = MotorAnimState.start_idle;

    private Animator anim;

    void Awake()
    {
        anim = GetComponent<Animator>();
    }

    /// <summary>
    /// Returns false when the rider is already in that state.
    /// </summary>
    public bool ChangeAnimState(MotorAnimState state)
    {
        if (state == currentState)
        {
            return false;
        }
        currentState = state;
        anim.SetTrigger(state.ToString());
        return true;
    }

    public MotorAnimState GetCurrentMotoAnim()
    {
        return currentState;
    }
}

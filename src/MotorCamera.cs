using UnityEngine;

/// <summary>
/// Follows the player's bike from one of its camera views; nitro widens the view.
/// </summary>
public class MotorCamera : MonoBehaviour
{
    [HideInInspector]
    public PlayerMotoController playerMotoController;

    public float normalFieldOfView = 60f, nitroFieldOfView = 75f;

    [HideInInspector]
    public int currentView;

    private Camera cam;

    void Awake()
    {
        cam = GetComponent<Camera>();
    }

    void LateUpdate()
    {
        if (playerMotoController == null || playerMotoController.cameraView == null || playerMotoController.cameraView.Length == 0)
        {
            return;
        }
        Transform view = playerMotoController.cameraView[currentView % playerMotoController.cameraView.Length];
        transform.position = view.position;
        transform.rotation = view.rotation;
    }

    /// <summary>
    /// Moves to the bike's next camera view.
    /// </summary>
    public void ChangeCamera()
    {
        if (playerMotoController != null && playerMotoController.cameraView.Length > 0)
        {
            currentView = (currentView + 1) % playerMotoController.cameraView.Length;
        }
    }

    public void ActiveNitro()
    {
        cam.fieldOfView = nitroFieldOfView;
    }

    public void DeactiveNitro()
    {
        cam.fieldOfView = normalFieldOfView;
    }
}

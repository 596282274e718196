using UnityEngine;

/// <summary>
/// A turntable for the bike on show: it turns while the play loop runs.
/// </summary>
public class ShowcaseController : MonoBehaviour
{
    public float degreesPerSecond = 20f;

    private bool playing;

    public void StartPlayLoop()
    {
        playing = true;
    }

    public void StopPlayLoop()
    {
        playing = false;
    }

    void Update()
    {
        if (playing)
        {
            transform.Rotate(new Vector3(0, degreesPerSecond * Time.deltaTime, 0));
        }
    }
}

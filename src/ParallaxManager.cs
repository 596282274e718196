using UnityEngine;

/// <summary>
/// The scenery layers beside the track; a new lap puts them back where the race began.
/// </summary>
public class ParallaxManager : MonoBehaviour
{
    public Transform[] layers = new Transform[0];

    private Vector3[] startPositions;

    void Start()
    {
        startPositions = new Vector3[layers.Length];
        for (int i = 0; i < layers.Length; i++)
        {
            startPositions[i] = layers[i].position;
        }
    }

    public void ResetEnvironment()
    {
        for (int i = 0; i < layers.Length; i++)
        {
            layers[i].position = startPositions[i];
        }
    }
}

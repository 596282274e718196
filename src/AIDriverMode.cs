/*
 * Unity component with empty Start and Update callbacks, so it adds no behavior.
 */
using UnityEngine;

public class AIDriverMode : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {

    }
}

using UnityEngine;

/// <summary>
/// Marks a place on the starting grid.
/// </summary>
public class HidenStartPoint : MonoBehaviour
{
}

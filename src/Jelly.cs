using UnityEngine;

/// <summary>
/// Marks a cell's jelly layer, on an object under the slot.
/// </summary>
public class Jelly : MonoBehaviour
{
}

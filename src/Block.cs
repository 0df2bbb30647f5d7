using UnityEngine;

/// <summary>
/// Marks a cell's block, on an object under the slot.
/// </summary>
public class Block : MonoBehaviour
{
}

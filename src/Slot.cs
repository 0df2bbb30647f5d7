using UnityEngine;

/// <summary>
/// One cell of the board.
/// </summary>
public class Slot : MonoBehaviour
{
    public int x;
    public int y;

    // The chip in this cell, or null.
    public Chip GetChip()
    {
        return GetComponent<SlotForChip>().chip;
    }
}

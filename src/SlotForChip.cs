using UnityEngine;

/// <summary>
/// The holder of a cell's chip: slot is the cell, chip the chip that it holds.
/// </summary>
public class SlotForChip : MonoBehaviour
{
    public Slot slot;
    public Chip chip;
}

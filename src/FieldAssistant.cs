using UnityEngine;

/// <summary>
/// The board: finds its slots and crushes the blocks and jelly in them, then refreshes the goal
/// counters.
/// </summary>
public class FieldAssistant : MonoBehaviour
{
    public static FieldAssistant main;

    void Awake()
    {
        main = this;
    }

    // The slot at (x, y), or null off the board.
    public Slot GetSlot(int x, int y)
    {
        foreach (Slot slot in FindObjectsOfType<Slot>())
        {
            if (slot.x == x && slot.y == y)
                return slot;
        }
        return null;
    }

    // Every caller passes radius false: only the cell's own block is crushed.
    public void BlockCrush(int x, int y, bool radius)
    {
        if (Crush<Block>(x, y) && TargetBlock.Instance)
            TargetBlock.Instance.BlockCounter();
    }

    public void JellyCrush(int x, int y)
    {
        if (Crush<Jelly>(x, y) && TargetJelly.Instance)
            TargetJelly.Instance.JellyCounter();
    }

    // Removes the layer at once, so that the counters no longer find it.
    bool Crush<T>(int x, int y) where T : Component
    {
        T layer = GetSlot(x, y).GetComponentInChildren<T>();
        if (!layer)
            return false;
        DestroyImmediate(layer.gameObject);
        return true;
    }
}

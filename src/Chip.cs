using UnityEngine;

/// <summary>
/// A chip on the board. A chip of a kind (CrossbombDeadDrop, SpecialChip) is destroyed by that
/// kind's DestroyChipFunction; a plain chip leaves its slot and is destroyed.
/// </summary>
public class Chip : MonoBehaviour
{
    public string chipType;
    public bool isSpecial;
    public Vector3 impulse;
    public SlotForChip parentSlot;
    bool destroying;

    public void ParentRemove()
    {
        parentSlot.chip = null;
        parentSlot = null;
    }

    // A chip is worth 100 points; s is the share that it scores.
    public void SetScore(float s)
    {
        SessionAssistant.main.score += (int)(s * 100);
    }

    public void DestroyChip()
    {
        if (destroying)
            return;
        destroying = true;

        if (GetComponent<CrossbombDeadDrop>() || GetComponent<SpecialChip>())
        {
            SendMessage("DestroyChipFunction");
            return;
        }
        ParentRemove();
        Destroy(gameObject);
    }
}

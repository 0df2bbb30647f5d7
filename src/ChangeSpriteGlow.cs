using UnityEngine;

/// <summary>
/// The chips' glow: a glowing chip has a material other than the chips' own.
/// </summary>
public class ChangeSpriteGlow : MonoBehaviour
{
    public static ChangeSpriteGlow Instance;

    void Awake()
    {
        Instance = this;
    }

    public void StopChipGlow()
    {
        foreach (Chip chip in FindObjectsOfType<Chip>())
            chip.GetComponent<SpriteRenderer>().material = SessionAssistant.main.chipMaterials[0];
    }
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The special chip bins: one Text a colour shows destroyed over target, e.g. "1/2".
/// </summary>
public class SpecialBinUIController : MonoBehaviour
{
    public static SpecialBinUIController main;
    public Text blueText;
    public Text greenText;
    public Text yellowText;

    void Awake()
    {
        main = this;
    }

    public void SetSpecialBinTextValue()
    {
        blueText.text = SpecialChipGenerator.main.destroyedBlueChip + "/" + LevelProfile.main.blueSpecial;
        greenText.text = SpecialChipGenerator.main.destroyedGreenChip + "/" + LevelProfile.main.greenSpecial;
        yellowText.text = SpecialChipGenerator.main.destroyedYellowChip + "/" + LevelProfile.main.yellowSpecial;
    }
}

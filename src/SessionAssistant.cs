using UnityEngine;

/// <summary>
/// The state of the session being played.
/// </summary>
public class SessionAssistant : MonoBehaviour
{
    public static SessionAssistant main;

    // The first is the chips' own material; any other makes a chip glow.
    public Material[] chipMaterials;
    public int score;
    public int matching;
    public bool isJoyRideStarted;
    public bool reachedTheTarget;
    public int specialChipRemaining;
    public int targetCount;
    public bool blockTargetChange;
    public int jellyTargetCount;
    public bool jellyTargetChange;
    public string dailyBonusType;
    public string bonusText;
    public int differentboosterCount;

    void Awake()
    {
        main = this;
    }
}

/*
 * Shows jelly-target progress as cleared over total: the total is captured once from the scene's
 * active Jelly count, and JellyCounter recomputes the label from the jellies still present.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetJelly : MonoBehaviour {

    public static TargetJelly Instance;
    public Text jellyText;
    private float count;
    private int jellyLength;

    void Awake() 
    {
        Instance = this;
    }

    void OnEnable() 
    {
        // Uses whatever jellyTargetCount the session holds at enable time; Update overwrites it
        // once the Jelly target is detected.
        jellyText.text = (SessionAssistant.main.jellyTargetCount - FindObjectsOfType<Jelly>().Length) + "/" + SessionAssistant.main.jellyTargetCount;
    }

    void Update()
    {
        // Runs only while jellyTargetChange is false; setting it stops later frames from
        // recapturing the total, e.g. 8 jellies gives "0/8".
        if (LevelProfile.main.target == FieldTarget.Jelly && !SessionAssistant.main.jellyTargetChange)
        {
            
            SessionAssistant.main.jellyTargetChange = true;
            SessionAssistant.main.jellyTargetCount = FindObjectsOfType<Jelly>().Length;
            jellyText.text = (SessionAssistant.main.jellyTargetCount - FindObjectsOfType<Jelly>().Length) + "/" + SessionAssistant.main.jellyTargetCount;
        }        
    }

    public void JellyCounter()
    {
        if (LevelProfile.main.target == FieldTarget.Jelly)
        {
            jellyText.text = (SessionAssistant.main.jellyTargetCount - FindObjectsOfType<Jelly>().Length) + "/" + SessionAssistant.main.jellyTargetCount;

            // True only when no active Jelly remains, e.g. 8 - 0 = 8, so the label reads "8/8" and
            // isTouchOff is set.
            if (SessionAssistant.main.jellyTargetCount - FindObjectsOfType<Jelly>().Length == SessionAssistant.main.jellyTargetCount)
            {
                ControlAssistant.main.isTouchOff = true;
            }
        }
    }



}

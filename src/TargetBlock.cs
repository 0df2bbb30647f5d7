/*
 * Shows block-target progress as cleared over total: the total is captured once from the scene's
 * active Block count, and BlockCounter recomputes the label from the blocks still present.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetBlock  : MonoBehaviour 
{
    public Text blockText;

    public static TargetBlock Instance;

    void Awake() 
    {
        Instance = this;
    }

    void OnEnable() 
    {
        blockText.text = (SessionAssistant.main.targetCount - FindObjectsOfType<Block>().Length) + "/" + SessionAssistant.main.targetCount;
    }

    void Update()
    {
        // Runs only while blockTargetChange is false; setting it stops later frames from
        // recapturing the total, e.g. 12 blocks gives "0/12".
        if (LevelProfile.main.target == FieldTarget.Block && !SessionAssistant.main.blockTargetChange)
        {
            SessionAssistant.main.blockTargetChange = true;
            SessionAssistant.main.targetCount = FindObjectsOfType<Block>().Length;
            blockText.text =  (SessionAssistant.main.targetCount - FindObjectsOfType<Block>().Length) + "/" + SessionAssistant.main.targetCount;
        }
    }

    public void BlockCounter()
    {
        if (LevelProfile.main.target == FieldTarget.Block)
        {
            blockText.text = (SessionAssistant.main.targetCount - FindObjectsOfType<Block>().Length) + "/" + SessionAssistant.main.targetCount;

            // True only when no active Block remains, e.g. 12 - 0 = 12, so the label reads "12/12"
            // and isTouchOff is set.
            if (SessionAssistant.main.targetCount - FindObjectsOfType<Block>().Length == SessionAssistant.main.targetCount)
            {
                ControlAssistant.main.isTouchOff = true;
            }
        }


    }

}

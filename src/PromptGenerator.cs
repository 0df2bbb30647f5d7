/*
 * Shows a praise prompt when the score jumps fast. Once a second, GeneratePrompt compares the
 * score with the last sample and may turn on one prompt. A coroutine hides that prompt after its
 * animation clip's length and then allows the next one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PromptGenerator : MonoBehaviour
{
    public GameObject[] appreciationPrompts;
    int previousScore;
    int currentScore;
    GameObject currentPrompt;

    bool isPromptActive;

    // Use this for initialization
    void Start()
    {
        isPromptActive = true;

        for (int i = 0; i < appreciationPrompts.Length; i++)
            appreciationPrompts[i].SetActive(false);

        InvokeRepeating("GeneratePrompt", 1f, 1f);
    }

    public void GeneratePrompt()
    {
        currentScore = SessionAssistant.main.score;
        int scoreDifference = currentScore - previousScore;

        // isPromptActive is true while no prompt is showing. Example: a score going from 1000 to
        // 1550 in one tick gives 550, which picks prompt 1, while a gain of 650 picks prompt 0.
        if (scoreDifference >= 400 && isPromptActive && !SessionAssistant.main.isJoyRideStarted)
        {
            isPromptActive = false;
            if (scoreDifference >= 600)
                ShowAppreciationPrompt(0);
            else if (scoreDifference >= 500)
                ShowAppreciationPrompt(1);
            else if (scoreDifference >= 400)
                ShowAppreciationPrompt(2);
        }
        // The score is sampled on every tick, so gains made while a prompt is showing are not
        // carried over to the next check.
        previousScore = currentScore;
    }

    void ShowAppreciationPrompt(int index)
    {
        currentPrompt = appreciationPrompts[index];
        currentPrompt.SetActive(true);
        StartCoroutine("HideAppreciationPrompt", currentPrompt.GetComponent<Animation>().clip.length);
    }

    IEnumerator HideAppreciationPrompt(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        currentPrompt.SetActive(false);
        currentPrompt = null;
        isPromptActive = true;
    }

    GameObject FindCurrentPrompt()
    {
        return appreciationPrompts[Random.Range(0, 2)];
    }
}

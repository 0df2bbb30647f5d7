/*
 * A special chip that counts toward the level's colour targets. Awake flags it as special.
 * DestroyChipFunction records its colour through EvaluateSpecialChip and then throws the chip off
 * screen. OnDestroy checks whether every colour target has been met and, if so, ends input and
 * marks the target reached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Chip))]
public class SpecialChip : MonoBehaviour
{

    public Chip chip;
    bool mMatching;

    /// <summary>
    /// Mirrors the flag into the shared SessionAssistant.main.matching counter and changes that
    /// counter only when the value actually flips, so repeated sets never count twice.
    /// </summary>
    public bool matching
    {
        get
        {
            return mMatching;
        }
        set
        {
            if (value == mMatching)
            {
                return;
            }

            mMatching = value;

            if (mMatching)
            {
                ++SessionAssistant.main.matching;
            }
            else
            {
                --SessionAssistant.main.matching;
            }
        }
    }

    void OnDestroy()
    {
        // Clearing the flag here keeps the shared counter balanced if the chip is destroyed while
        // still marked as matching.
        matching = false;

        // This passes only when all three destroyed counts exactly equal the level's targets.
        if (SpecialChipGenerator.main.destroyedBlueChip == LevelProfile.main.blueSpecial && SpecialChipGenerator.main.destroyedGreenChip == LevelProfile.main.greenSpecial && SpecialChipGenerator.main.destroyedYellowChip == LevelProfile.main.yellowSpecial)
        {
            Debug.Log("Enter OnDestroy if.....");

            ControlAssistant.main.isTouchOff = true;
            SessionAssistant.main.reachedTheTarget = true;
        }
    }

    void Awake()
    {
        chip = gameObject.GetComponent<Chip>();
        chip.chipType = "SpecialChip";

        // Because of isSpecial, cross bomb neighbour blasts skip this chip.
        chip.isSpecial = true;
    }

    IEnumerator DestroyChipFunction()
    {
        Debug.Log("Enter Destroy Special Function.....");

        matching = true;

        AudioAssistant.Shot("ChipCrush");

        yield return new WaitForSeconds(0.01f);

        matching = false;

        chip.ParentRemove();

        float velocity = 0.0f;
        // A random push of -3 to 3 sideways and 1 to 5 upward, plus any impulse stored on the
        // chip. That impulse is then cleared so it is not applied again.
        Vector3 impuls = new Vector3(UnityEngine.Random.Range(-3.0f, 3.0f), UnityEngine.Random.Range(1.0f, 5.0f), 0.0f);
        impuls += chip.impulse;
        chip.impulse = Vector3.zero;

        SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();
        sprite.sortingLayerName = "SlotFront";

        SetSortingLayer sLayer = gameObject.GetComponentInChildren<SetSortingLayer>();
        sLayer.sortingLayerName = "SlotFront";
        sLayer.Refresh();

        float rotationSpeed = UnityEngine.Random.Range(-720.0f, 720.0f);

        EvaluateSpecialChip();

        // The chip falls until it is below y = -10. Its downward speed grows by 20 per second up
        // to a cap of 40, which it reaches after 2 seconds, and all motion is scaled by the chip's
        // x scale.
        while (transform.position.y > -10.0f)
        {
            velocity += Time.deltaTime * 20.0f;
            velocity = Mathf.Min(velocity, 40.0f);

            transform.position += impuls * Time.deltaTime * transform.localScale.x;
            transform.position -= Vector3.up * Time.deltaTime * velocity * transform.localScale.x;

            transform.Rotate(0.0f, 0.0f, rotationSpeed * Time.deltaTime);

            yield return 0;
        }
        Destroy(gameObject);
    }


    public void EvaluateSpecialChip()
    {
        // The name must contain a '_', as in "Special_Blue", or nameParts[1] throws. Other colour
        // names are not counted, but the UI still refreshes.
        String[] nameParts = gameObject.name.Split('_');

        if (nameParts[1] == "Blue")
        {
            SpecialChipGenerator.main.destroyedBlueChip++;
        }
        else if (nameParts[1] == "Green")
        {
            SpecialChipGenerator.main.destroyedGreenChip++;
        }
        else if (nameParts[1] == "Yellow")
        {
            SpecialChipGenerator.main.destroyedYellowChip++;
        }

        SpecialBinUIController.main.SetSpecialBinTextValue();

        GLog.Log("Chip Name : " + gameObject.name);
    }
}

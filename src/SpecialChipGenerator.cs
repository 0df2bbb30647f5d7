/*
 * Plans and hands out special chips. GetSpecialChipGenerationPoint precomputes increasing
 * chip-creation counts. canGenerateSpecialChip answers yes when the created-chip total hits the
 * next of those counts, and GetRandomSpecialChip then picks a colour whose quota remains. The
 * static main is set in Awake. SpecialChip increments the destroyed-colour counters here and
 * checks them against the level targets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SpecialChipGenerator : MonoBehaviour {

	public static SpecialChipGenerator main;
    public int specialChipCreationMinLimit;

    [HideInInspector]
    public int totalChipCreated;
    [HideInInspector]
    public int specialBlueChip;
    [HideInInspector]
    public int specialGreenChip;
    [HideInInspector]
    public int specialYellowChip;
    [HideInInspector]
    public int chipCreationInterval;
    [HideInInspector]
    public int totalSpecialChip;

    [HideInInspector]
	public int destroyedBlueChip;
    [HideInInspector]
	public int destroyedGreenChip;
    [HideInInspector]
    public int destroyedYellowChip;

    public List<int> specialChipGenerationValue = new List<int>();

    private List<string> combinationList =new List<string>();

    void Awake() {
		main = this;

		destroyedBlueChip = 0;
		destroyedGreenChip = 0;
		destroyedYellowChip = 0;
	}

    public bool canGenerateSpecialChip(FieldTarget target)
    {
        switch (target)
        {
            case FieldTarget.Special:
                GLog.Log("Special Chip Amount........");

                // totalSpecialChip minus the remaining count is how many specials have been
                // placed, so it indexes the next point. For example, with 3 in total and 2
                // remaining, it reads point 1. Only an exact match with totalChipCreated counts,
                // and the decrement then moves on to the next point.
                if (SessionAssistant.main.specialChipRemaining > 0)
                {
                    GLog.Log(totalSpecialChip+" Remaining : "+ SessionAssistant.main.specialChipRemaining+ " Total ... "+totalChipCreated + " value : "+ specialChipGenerationValue[totalSpecialChip - SessionAssistant.main.specialChipRemaining]);

                    if (totalChipCreated == specialChipGenerationValue[totalSpecialChip - SessionAssistant.main.specialChipRemaining])
                    {
                        GLog.Log("Enter Ultimate Special Chip...........");
                        SessionAssistant.main.specialChipRemaining--;

                        return true;
                    }
                }
                break;
            default:
                break;
        }

        return false;
    }

    public string GetRandomSpecialChip()
    {
        GLog.Log("Enter Get Random  Special Chip.......");

        // Each colour with quota left is equally likely, and the chosen colour's quota drops by
        // one. When no quota is left, the string "Null" is returned.
        combinationList = FindCombination();

        if (combinationList.Count>0)
        {
            System.Random rand = new System.Random();
            int i = rand.Next(0, combinationList.Count);
            string specialChip = combinationList[i];

            if (specialChip.Equals("Blue"))
            {
                GLog.Log("Enter Blue  Special Chip.......");
                specialBlueChip--;
            }
            else if (specialChip.Equals("Green"))
            {
                GLog.Log("Enter Green  Special Chip.......");
                specialGreenChip--;
            }
            else if (specialChip.Equals("Yellow"))
            {
                GLog.Log("Enter Yellow  Special Chip.......");
                specialYellowChip--;
            }

            return specialChip;
        }
        return "Null";
    }

    public List<int> GetSpecialChipGenerationPoint()
    {
        GLog.Log("Enter Special Chip Generation Point.......");

        List<int> points = new List<int>();
        // The integer Random.Range leaves out its upper bound, so the base is the minimum limit
        // plus 0 to interval − 1.
        int chipCreationValue = specialChipCreationMinLimit + UnityEngine.Random.Range(0, chipCreationInterval);

        int pointCount = SessionAssistant.main.specialChipRemaining;
        for (int i = SessionAssistant.main.specialChipRemaining;i >0; i--)
        {
            // The k-th point (k = pointCount - i, starting at 0) is base + k*(interval + 0..4). The
            // list holds one point per remaining special.
            int particularChipCreationValue = chipCreationValue + (pointCount - i) * (chipCreationInterval + UnityEngine.Random.Range(0, 5));
            if(points.Count>0)
            {
                // Redraws until the point is above the previous one, which keeps the list strictly
                // increasing. Example: with minimum limit 10, interval 5 and base 12, point 0 is
                // 12, point 1 is 17 to 21, and point 2 is 22 to 30.
                while (points[points.Count - 1] >= particularChipCreationValue)
                {
                    particularChipCreationValue = chipCreationValue + (pointCount - i) * (chipCreationInterval + UnityEngine.Random.Range(0, 5));
                }
            }
            points.Add(particularChipCreationValue);
        }

        return points;
    }

    List<string> FindCombination()
    {
        // The order is always Blue, Green, Yellow, and an empty list means every quota is used up.
        List<string> colours =new List<string>();

        if(specialBlueChip>0)
        {
            colours.Add("Blue");
        }
        if(specialGreenChip > 0)
        {
            colours.Add("Green");
        }
        if(specialYellowChip > 0)
        {
            colours.Add("Yellow");
        }

        return colours;
    }
}

/*
 * Shows the daily bonus popup: each enable picks a booster sprite from the session's bonus type
 * and copies the session's bonus text and count, and the OK button hides it so the next enable
 * refreshes everything.
 */
using UnityEngine;
using UnityEngine.UI ; 

public class DailyBounus : MonoBehaviour 
{
    public Sprite[] boosters;
    public GameObject boosterImage;
    public Text boosterCount;
    public Text bonusText;

    void OnEnable()
    {
        ChangeBoosterImage();
    }
   
    void ChangeBoosterImage()
    {
        switch (SessionAssistant.main.dailyBonusType)
        {
            case "Free Cut":
                boosterImage.GetComponent<Image>().sprite = boosters[0];
                break;
            case "Free Switch":
                boosterImage.GetComponent<Image>().sprite = boosters[1];
                break;
            case "Free Bomb":
                boosterImage.GetComponent<Image>().sprite = boosters[2];
                break;
            // Any other type keeps the image's current sprite, while the text and count below are
            // still updated.
            default:            
                break;    
        }
        bonusText.text = SessionAssistant.main.bonusText;
        boosterCount.text = SessionAssistant.main.differentboosterCount.ToString();
    }

    public void OkBttnClick()
    {
        gameObject.SetActive(false);
    }
}    

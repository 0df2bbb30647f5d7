/*
 * Fills the help page's labels with localized strings whenever the page is enabled, and the back
 * button returns to the settings panel.
 */
using UnityEngine;
using UnityEngine.UI; 

public class HelpPage : MonoBehaviour 
{
    [Header("Localization of HelpPage")]
    public Text[] allTextElements;

    void OnEnable()
    {
        SetText();   
    }

    public void SetText()
    {
        // Uses the Localization component on the same object, loading its strings first and then
        // looking up each key.
        Localization locInstance = GetComponent<Localization>();
        locInstance.LoadString();
        // Keys go into consecutive slots 0 to 21, so allTextElements must hold at least 22 entries
        // arranged in this key order; a shorter array throws IndexOutOfRangeException at the first
        // missing slot, leaving earlier labels already set.
        int index = 0;
        allTextElements[index].text = locInstance.GetString("help");
        index++;
        allTextElements[index].text = locInstance.GetString("story");
        index++;
        allTextElements[index].text = locInstance.GetString("storyDes");
        index++;
        allTextElements[index].text = locInstance.GetString("blueJewel");
        index++;
        allTextElements[index].text = locInstance.GetString("blueJewelText");
        index++;
        allTextElements[index].text = locInstance.GetString("specialJewel");
        index++;
        allTextElements[index].text = locInstance.GetString("specialJewelTxt");
        index++;
        allTextElements[index].text = locInstance.GetString("wrappedTxt");
        index++;
        allTextElements[index].text = locInstance.GetString("multiColouredTxt");
        index++;
        allTextElements[index].text = locInstance.GetString("coin");
        index++;
        allTextElements[index].text = locInstance.GetString("coinTxt");
        index++;
        allTextElements[index].text = locInstance.GetString("jewelCase");
        index++;
        allTextElements[index].text = locInstance.GetString("jewelTxt");
        index++;
        allTextElements[index].text = locInstance.GetString("block");
        index++;
        allTextElements[index].text = locInstance.GetString("blockTxt");
        index++;
        allTextElements[index].text = locInstance.GetString("collectable");
        index++;
        allTextElements[index].text = locInstance.GetString("collectableTxt");
        index++;
        // Slot 17 takes the booster heading, and slots 18 to 20 take the three hammer
        // descriptions.
        allTextElements[index].text = locInstance.GetString("booster");
        index++;
        allTextElements[index].text = locInstance.GetString("hammer1Txt");
        index++;
        allTextElements[index].text = locInstance.GetString("hammer2Txt");
        index++;
        allTextElements[index].text = locInstance.GetString("hammer3Txt");
        index++;
        // The last key fills slot 21, the highest index the array must have.
        allTextElements[index].text = locInstance.GetString("jewelCaseTutorial_Text");

    }
    public void BackButton() 
    { 
        UIServer.main.ShowPage("SettingsPanel");

    }


}

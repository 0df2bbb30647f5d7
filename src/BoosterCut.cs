/*
 * Localizes this cut panel's title each time the panel is enabled, and returns to the Field page
 * on cancel.
 */
using UnityEngine;
using UnityEngine.UI; 

public class BoosterCut : MonoBehaviour 
{
    [Header("Localization of BoosterCut")]
    public Text[] allTextElements;

    void OnEnable()
    {
        SetText();
    }

    public void SetText()
    {
        Localization locInstance = GetComponent<Localization>();
        locInstance.LoadString();
        // Only slot 0 is filled, so the array needs at least one element.
        allTextElements[0].text = locInstance.GetString("titleText");
    }
    public void CancelButton() 
    { 
        UIServer.main.ShowPage("Field");

    }
}

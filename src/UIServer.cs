using UnityEngine;

/// <summary>
/// Shows one page at a time and pauses the game.
/// </summary>
public class UIServer : MonoBehaviour
{
    public static UIServer main;
    public GameObject[] pages;

    void Awake()
    {
        main = this;
    }

    public void ShowPage(string name)
    {
        foreach (GameObject page in pages)
            page.SetActive(page.name == name);
    }

    public void SetPause(bool pause)
    {
        Time.timeScale = pause ? 0 : 1;
    }
}

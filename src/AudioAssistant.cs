using UnityEngine;

/// <summary>
/// Plays the game's sounds by clip name through its AudioSource.
/// </summary>
public class AudioAssistant : MonoBehaviour
{
    static AudioAssistant main;
    public AudioClip[] clips;

    void Awake()
    {
        main = this;
    }

    public static void Shot(string clip)
    {
        foreach (AudioClip audioClip in main.clips)
        {
            if (audioClip.name == clip)
                main.GetComponent<AudioSource>().PlayOneShot(audioClip);
        }
    }
}

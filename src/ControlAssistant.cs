using UnityEngine;

/// <summary>
/// The touch lock: while isTouchOff is set the board takes no touch.
/// </summary>
public class ControlAssistant : MonoBehaviour
{
    public static ControlAssistant main;
    public bool isTouchOff;

    void Awake()
    {
        main = this;
    }
}

using UnityEngine;

/// <summary>
/// The level's goal: its target and the special chips of each colour to collect.
/// </summary>
public class LevelProfile : MonoBehaviour
{
    public static LevelProfile main;
    public FieldTarget target;
    public int blueSpecial;
    public int greenSpecial;
    public int yellowSpecial;

    void Awake()
    {
        main = this;
    }
}

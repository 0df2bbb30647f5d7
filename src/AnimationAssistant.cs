using UnityEngine;

/// <summary>
/// Board effects: an explosion pushes the chips around it.
/// </summary>
public class AnimationAssistant : MonoBehaviour
{
    public static AnimationAssistant main;

    void Awake()
    {
        main = this;
    }

    // Each chip within radius of center is pushed away from it, harder the nearer it is.
    public void Explode(Vector3 center, float radius, float force)
    {
        foreach (Chip chip in FindObjectsOfType<Chip>())
        {
            Vector3 offset = chip.transform.position - center;
            float distance = offset.magnitude;
            if (distance < radius)
                chip.impulse += offset.normalized * (force * (1 - distance / radius));
        }
    }
}

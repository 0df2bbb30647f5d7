/*
 * Pulses a UI element's scale each frame, with x and y each running between 1 and 1.1, out of
 * phase through sine and cosine. One cycle takes about 1.26 seconds, and enabling the element also
 * unpauses the UI.
 */
using UnityEngine;

public class JellyEffect : MonoBehaviour
{
    float counter = 0;
    float xvalue;
    float yvalue;
    RectTransform thisTransform;

    void OnEnable()
    {
        UIServer.main.SetPause(false);
    }

    // Use this for initialization
    void Start()
    {
        thisTransform = GetComponent<RectTransform>();
    }

    // Update is called once per frame
    void Update()
    {
        counter += Time.deltaTime;
        xvalue = (float)((Mathf.Sin(counter * 5) + 1) / 2.0f * .1 + 1);
        yvalue = (float)((Mathf.Cos(counter * 5) + 1) / 2.0f * .1 + 1);
        thisTransform.localScale = new Vector3(xvalue, yvalue, 1);
    }
}

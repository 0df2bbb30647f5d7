using UnityEngine;

/// <summary>
/// Puts its object's Renderer on the sorting layer named here.
/// </summary>
public class SetSortingLayer : MonoBehaviour
{
    public string sortingLayerName;

    public void Refresh()
    {
        GetComponent<Renderer>().sortingLayerName = sortingLayerName;
    }
}

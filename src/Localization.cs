using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A page's strings: LoadString reads the page's file for the current language from Resources,
/// one "key=text" a line; GetString gives a key's text.
/// </summary>
public class Localization : MonoBehaviour
{
    public string fileName;
    static string language = "English";
    Dictionary<string, string> strings = new Dictionary<string, string>();

    public void LoadString()
    {
        strings.Clear();
        foreach (string line in Resources.Load<TextAsset>(language + "/" + fileName).text.Split('\n'))
        {
            int split = line.IndexOf('=');
            if (split > 0)
                strings[line.Substring(0, split)] = line.Substring(split + 1).Trim();
        }
    }

    public string GetString(string key)
    {
        return strings[key];
    }
}

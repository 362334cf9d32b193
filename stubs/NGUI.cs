// Stand-in for NGUI, the UI library that the game's panels use: outside code that can't be had here.
// Widgets keep what the game sets on them; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour { }

public class UILabel : UIWidget
{
    public string text;
}

public class UISprite : UIWidget
{
    public string spriteName;

    // Sizes the widget to its sprite; there is no atlas here to size it by.
    public void MakePixelPerfect() { }
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public class UIProgressBar : MonoBehaviour
{
    public float value;
}

public class UISlider : UIProgressBar { }

public class UIInput : MonoBehaviour
{
    public string value = string.Empty;
}

// Calls a method of a target component by name, as the inspector sets it.
public class EventDelegate
{
    MonoBehaviour target;
    string methodName;

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        this.target = target;
        this.methodName = methodName;
    }

    public void Execute() => target.GetType().GetMethod(methodName).Invoke(target, null);
}

// While enabled it runs for its duration, then disables itself and calls its onFinished list.
public class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    float elapsed;

    public void ResetToBeginning() => elapsed = 0;

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < duration) return;
        enabled = false;
        foreach (EventDelegate d in onFinished) d.Execute();
    }
}

// Reads the KEY,text table Resources/Localization.txt; a missing key gives the key itself.
public static class Localization
{
    static Dictionary<string, string> dict;

    public static string Get(string key)
    {
        if (dict == null)
        {
            dict = new Dictionary<string, string>();
            foreach (string line in Resources.Load<TextAsset>("Localization").text.Split('\n'))
            {
                string[] kv = line.Trim().Split(',', 2);
                if (kv.Length == 2) dict[kv[0]] = kv[1];
            }
        }
        return dict.GetValueOrDefault(key, key);
    }
}

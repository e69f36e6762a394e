// Stand-in for NGUI (not NGUI's code): the widgets, events and helpers that src/ calls.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    // The nearest widget above this one.
    public UIRect parent
    {
        get
        {
            Transform t = transform.parent;
            return t == null ? null : t.gameObject.GetComponent<UIWidget>();
        }
    }
}

public class UIWidget : UIRect
{
    public Color color = Color.white;
    public int width, height;
    public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
    public string text = "";
    public Color effectColor;
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    public void MakePixelPerfect() { }
    public void SetDimensions(int w, int h) { width = w; height = h; }
}

public class UISlider : UIWidget
{
    private float mValue;
    public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

// Plays its frames once (half a second at 30 frames a second) each time it is enabled.
public class UISpriteAnimation : MonoBehaviour
{
    private float elapsed;
    public bool isPlaying { get { return enabled && elapsed < 0.5f; } }
    void OnEnable() { elapsed = 0; }
    void Update() { elapsed += Time.deltaTime; }
}

public class EventDelegate
{
    public delegate void Callback();
    private readonly Callback callback;
    public EventDelegate(Callback call) { callback = call; }
    public void Execute() { if (callback != null) callback(); }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate d in list.ToArray()) d.Execute();
    }
}

public class UIButton : UIWidget
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
    void OnClick() { EventDelegate.Execute(onClick); }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go) { return go.GetComponent<UIEventListener>(); }

    void OnClick() { if (onClick != null) onClick(gameObject); }
}

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        go.transform.parent = parent.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        return go;
    }
}

// NGUI's key binding, as the scene set it on the confirm object: Return, when it comes up, clicks it.
public class UIKeyBinding : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Return)) PlayerLoop.SendMessage(gameObject, "OnClick");
    }
}

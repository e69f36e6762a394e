// Stand-in for NGUI's tweens (not NGUI's code): from/to, play forward or back over NGUI's
// default duration, 1 s, and the callback set with SetOnFinished, run when a play ends.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    private readonly List<EventDelegate> onFinished = new List<EventDelegate>();
    private float factor;
    private bool forward = true;

    protected abstract void OnUpdate(float f);

    public void SetOnFinished(EventDelegate.Callback del)
    {
        onFinished.Clear();
        onFinished.Add(new EventDelegate(del));
    }

    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }

    private void Play(bool isForward)
    {
        forward = isForward;
        enabled = true;
    }

    public void ResetToBeginning()
    {
        factor = forward ? 0 : 1;
        OnUpdate(factor);
    }

    // An enabled tween plays; at its end it turns itself off and runs onFinished.
    void Update()
    {
        float d = Time.deltaTime;
        factor = forward ? Mathf.Clamp01(factor + d) : Mathf.Clamp01(factor - d);
        OnUpdate(factor);
        if ((forward && factor >= 1) || (!forward && factor <= 0))
        {
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
    }
}

public class TweenPosition : UITweener
{
    // Unset, both ends are where the object stands, as a tween added in the editor starts.
    private Vector3? mFrom, mTo;
    public Vector3 from { get { return mFrom ?? transform.localPosition; } set { mFrom = value; } }
    public Vector3 to { get { return mTo ?? transform.localPosition; } set { mTo = value; } }
    protected override void OnUpdate(float f) { Vector3 a = from, b = to; transform.localPosition = a + (b - a) * f; }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    protected override void OnUpdate(float f) { transform.localScale = from + (to - from) * f; }
}

public class TweenAlpha : UITweener
{
    public float from = 1, to = 1;
    protected override void OnUpdate(float f) { GetComponent<UIWidget>().alpha = from + (to - from) * f; }
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;
    protected override void OnUpdate(float f) { transform.localEulerAngles = from + (to - from) * f; }
}

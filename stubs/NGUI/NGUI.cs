// Stand-in for the NGUI kit's widgets and tweens: a label's text, a sprite's fill, and tweens that
// move a value from "from" to "to" over their duration in scaled time.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    float fill = 1f;
    /// <summary>Kept within 0..1, as NGUI does.</summary>
    public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
}

public abstract class UITweener : MonoBehaviour
{
    public float delay;
    public float duration = 1f;
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
    float elapsed;

    public void ResetToBeginning() { elapsed = 0f; Sample(0f); }
    public void PlayForward() { enabled = true; }

    void Update()
    {
        // Uses scaled time, unlike NGUI, whose tweens ignore the time scale by default and so keep
        // running while the game is paused.
        elapsed += Time.deltaTime;
        float t = duration > 0f ? Mathf.Clamp01((elapsed - delay) / duration) : 1f;
        if (elapsed < delay) return;
        Sample(animationCurve.Evaluate(t));
        if (t >= 1f) enabled = false;
    }

    protected abstract void Sample(float factor);
}

public class TweenScale : UITweener
{
    public Vector3 from, to;

    protected override void Sample(float f) { transform.localScale = from + (to - from) * f; }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale ts = go.GetComponent<TweenScale>() ?? go.AddComponent<TweenScale>();
        ts.from = go.transform.localScale;
        ts.to = scale;
        ts.duration = duration;
        ts.ResetToBeginning();
        ts.enabled = true;
        return ts;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    /// <summary>
    /// Sets the world position, whereas NGUI's TweenPosition sets the local position unless its
    /// worldSpace flag is on.
    /// </summary>
    protected override void Sample(float f) { transform.position = from + (to - from) * f; }
}

public class TweenAlpha : UITweener
{
    public float from = 1f, to = 1f, value = 1f;
    protected override void Sample(float f) { value = from + (to - from) * f; }
}

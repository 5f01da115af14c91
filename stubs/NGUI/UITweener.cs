// Small working replacement for NGUI's UITweener: runs on unscaled frame time after its delay and calls back once when done.
// One of no duration takes its end value in Begin.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float delay;
    public float duration;

    private float mTime;
    private EventDelegate.Callback mOnFinished;

    protected static T Begin<T>(GameObject aGameObject, float aDuration) where T : UITweener
    {
        T tween = aGameObject.GetComponent<T>();
        if(tween == null)
            tween = aGameObject.AddComponent<T>();
        tween.duration = aDuration;
        tween.delay = 0f;
        tween.mTime = 0f;
        tween.mOnFinished = null;
        tween.enabled = true;
        return tween;
    }

    public void SetOnFinished(EventDelegate.Callback aCallback)
    {
        mOnFinished = aCallback;
    }

    void Update()
    {
        mTime += Time.unscaledDeltaTime;
        if(mTime < delay)
            return;
        float factor = duration > 0f ? Mathf.Clamp01((mTime - delay) / duration) : 1f;
        Sample(factor);
        if(factor >= 1f)
        {
            enabled = false;
            EventDelegate.Callback onFinished = mOnFinished;
            mOnFinished = null;
            if(onFinished != null)
                onFinished();
        }
    }

    protected abstract void Sample(float aFactor);
}

// Small working replacement for NGUI's TweenAlpha: fades a widget's alpha from where it is to the given value.
using UnityEngine;

public class TweenAlpha : UITweener
{
    private float mFrom;
    private float mTo;

    public static TweenAlpha Begin(GameObject aGameObject, float aDuration, float aAlpha)
    {
        TweenAlpha tween = Begin<TweenAlpha>(aGameObject, aDuration);
        tween.mFrom = tween.GetComponent<UIWidget>().alpha;
        tween.mTo = aAlpha;
        if(aDuration <= 0f)
            tween.Sample(1f);
        return tween;
    }

    protected override void Sample(float aFactor)
    {
        GetComponent<UIWidget>().alpha = Mathf.Lerp(mFrom, mTo, aFactor);
    }
}

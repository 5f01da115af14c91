// Small working replacement for NGUI's TweenPosition: moves an object's localPosition from where it is to the given place.
using UnityEngine;

public class TweenPosition : UITweener
{
    private Vector3 mFrom;
    private Vector3 mTo;

    public static TweenPosition Begin(GameObject aGameObject, float aDuration, Vector3 aPosition)
    {
        TweenPosition tween = Begin<TweenPosition>(aGameObject, aDuration);
        tween.mFrom = tween.transform.localPosition;
        tween.mTo = aPosition;
        if(aDuration <= 0f)
            tween.Sample(1f);
        return tween;
    }

    protected override void Sample(float aFactor)
    {
        transform.localPosition = mFrom + (mTo - mFrom) * aFactor;
    }
}

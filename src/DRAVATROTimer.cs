/*
 * Counts down against Time.time. Start records the duration and the end time, and TimeLeft returns
 * the gap to that end time, clamped between zero and the duration.
 */
using UnityEngine;

// A countdown on Time.time.
public class DRAVATROTimer
{
    private float mDuration;
    private float mEndTime;

    public float Duration
    {
        get { return mDuration; }
    }

    public void Start(float aDuration)
    {
        mDuration = aDuration;
        mEndTime = Time.time + aDuration;
    }

    public float TimeLeft()
    {
        return Mathf.Clamp(mEndTime - Time.time, 0f, mDuration);
    }
}

/*
 * Rotates a needle about its local Y axis using three linear segments: minValue to midValue1,
 * midValue1 to midValue2, and midValue2 to maxValue. Each segment maps to its own angle range.
 * Awake precomputes degrees per unit for each segment. The Value setter rate-limits and clamps the
 * value, then setVisuals picks the segment and sets the rotation.
 */
using UnityEngine;

public class AnalogGaugeThree : MonoBehaviour
{
	public  GameObject needle; // needle image
	public  float minValue = 0;
    public float minAngle = 135;
    public 	float maxAngle = 300;

    public float midAngle1 = 180;
    public 	float maxValue = 105;
  	public 	float midValue1 = 50;

	public float midAngle2 = 200;

	public float midValue2 = 80;
  
  	private float mAngleDiff;
  	private float mSpeedDiff;
	private float mAngleToSpeedRatio;

 	private float mAngleDiff2;
  	private float mSpeedDiff2;
	private float mAngleToSpeedRatio2;

 	private float mAngleDiff3;
  	private float mSpeedDiff3;
	private float mAngleToSpeedRatio3;
  
	public	float MaxSpeed = 9000f;
	private float mValue = 0;

    private float mRandomValue;
    private float mRandomCoefficient;

    private float mRandomTime;
    private bool mFirstShot;

	
	/// <summary>
	/// Moves at most MaxSpeed * Time.deltaTime toward the requested value, except on the first set
	/// after OnEnable, then clamps it to minValue..maxValue.
	/// </summary>
	public float Value
	{
		set
		{
			if ( mFirstShot == false )
			{
				float moveSpeed = MaxSpeed * Time.deltaTime;

				if ( value >= mValue )
				{
					value = Mathf.Clamp( value, mValue, mValue + moveSpeed );
				}
				else
				{
					value = Mathf.Clamp( value, mValue - moveSpeed, mValue );
				}
			}

			mFirstShot = false;
			mValue = Mathf.Clamp( value, minValue, maxValue );
			
			setVisuals();
		}
	}
	
    private void setVisuals()
	{
		if (needle != null)
		{			
			// With the defaults, a value of 90 lands here: 200 + (90 - 80) * 4 = 240 degrees.
			if ( mValue >= midValue2 ) 
			{
				float needleRot = midAngle2  + (mValue - midValue2)  * mAngleToSpeedRatio3; 
				needle.transform.localRotation = Quaternion.Euler (new Vector3(0,needleRot, 0));
			}
			else
			if ( mValue >= midValue1  && mValue < midValue2 ) 
			{
				float needleRot = midAngle1  + (mValue - midValue1)  * mAngleToSpeedRatio2; 
				needle.transform.localRotation = Quaternion.Euler (new Vector3(0,needleRot, 0));
			}
			else
			{
				// This is the lowest segment; the defaults give 45 / 50 = 0.9 degrees per unit, so
				// a value of 25 gives 157.5 degrees.
				float needleRot = minAngle + (mValue) * mAngleToSpeedRatio;
				needle.transform.localRotation = Quaternion.Euler (new Vector3(0,needleRot, 0));
			}
		}
	}
	
	void OnEnable()
	{
		mFirstShot = true;
	}
	
	void Awake()
	{
        mFirstShot = false;

        mRandomTime = 0;
		mRandomValue = 0;

        mAngleDiff  = midAngle1  - minAngle;
        mAngleDiff2 = midAngle2 - midAngle1;
        mAngleDiff3 = maxAngle - midAngle2;

        mSpeedDiff  = midValue1  - minValue;
        mSpeedDiff2 = midValue2 - midValue1;
        mSpeedDiff3 = maxValue - midValue2;

        mRandomCoefficient = mSpeedDiff * 0.015f;

        // If any of these four widths is zero, all three ratios fall back to 1.
        if ( mAngleDiff != 0.0f && mSpeedDiff != 0.0f && mAngleDiff2 != 0.0f && mSpeedDiff2 != 0.0f )
        {
			mAngleToSpeedRatio3 	= mAngleDiff3 / mSpeedDiff3;
            mAngleToSpeedRatio2 	= mAngleDiff2 / mSpeedDiff2;
            mAngleToSpeedRatio 		= mAngleDiff / mSpeedDiff; 
        }
		else
		{
			mAngleToSpeedRatio 		= 1.0f;
			mAngleToSpeedRatio2 	= 1.0f;
			mAngleToSpeedRatio3		= 1.0f;
		}
	}
}

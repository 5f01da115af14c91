/*
 * Drives a UI fill sprite, and optionally a blinking effect sprite, from a numeric value. Awake
 * precomputes fill-per-value ratios for one or two linear segments. The Value setter rate-limits
 * and clamps each new value, then setVisuals maps it to fillAmount and sets the effect colour.
 */
using UnityEngine;

public class AnalogGaugeLCD : MonoBehaviour
{
	public  UISprite 	FilledSprite;
	public  float 		minValue = 0;
	public 	float 		EffectTime1 = 0.1f;
	public 	UISprite 	EffectSprite1;

	public 	float 		maxValue = 9000;
  	public 	float 		midValue = 50;
	public 	float 		effectValue = 12000;

  	public 	float 		minFill = 0;
  	public 	float 		maxFill = 1.0f;
  	public 	float 		midFill = 500;
	public 	Color 		EffectColor1;
	private Color 		NormalColor1;

  	private float 		mFillDiff;
  	private float 		mValueDiff;
	private float 		mFillToValueRatio;

 	private float 		mFillDiff2;
  	private float 		mValueDiff2;
	private float 		mFillToValueRatio2;
  
	public	float 		MaxSpeed = 9000f;
	private float 		mValue = 0;

    private float 		mRandomValue;
    private float 		mRandomCoefficient;

    private float 		mRandomTime;
    private bool 		mFirstShot;
	private float 		mBlinkTimer;
	
	/// <summary>
	/// Moves at most MaxSpeed * Time.deltaTime toward the requested value, except on the first set
	/// after OnEnable. At 9000 per second and a 0.02 s frame, a request to go from 0 to 1000 gives
	/// 180. The result is then clamped to minValue..maxValue.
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
        if (FilledSprite != null)
        {
            // A midFill of exactly 500 selects single-segment mode; otherwise values from midValue
            // up use the upper ratio, starting from midFill.
            if (midFill != 500f
                && mValue >= midValue)
            {
                FilledSprite.fillAmount = midFill + (mValue - midValue) * mFillToValueRatio2;
            }
            else
            {
                // The single-segment defaults give 1/9000 fill per unit, so a value of 4500 fills
                // 0.5.
                FilledSprite.fillAmount = minFill + (mValue) * mFillToValueRatio;
            }
        }

		if (EffectSprite1 != null)
		{
			if (mValue > effectValue)
			{
				mBlinkTimer += Time.unscaledDeltaTime;
				EffectSprite1.color = EffectColor1;
				
				// With EffectTime1 at 0.1, the sprite shows EffectColor1 for 0.1 s, then
				// NormalColor1 for the next 0.1 s, then the timer restarts. Unscaled time keeps it
				// blinking under any time scale.
				if (mBlinkTimer > EffectTime1 * 2)
				{
					mBlinkTimer = 0.0f;
				}
				else if (mBlinkTimer > EffectTime1)
				{
					EffectSprite1.color = NormalColor1;
				}
			}
			else
			{
				mBlinkTimer = 0.0f;
				EffectSprite1.color = NormalColor1;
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

		if ( midFill != 500f ) 
		{
			mFillDiff   = midFill  - minFill;
			mFillDiff2  = maxFill - midFill;

			mValueDiff 	= midValue - minValue; 
			mValueDiff2	= maxValue - midValue; 

			mRandomCoefficient = mValueDiff * 0.015f;

			if ( mFillDiff != 0.0f && mValueDiff != 0.0f && mFillDiff2 != 0.0f && mValueDiff2 != 0.0f ) 
			{
				mFillToValueRatio2	= mFillDiff2 / mValueDiff2;
				mFillToValueRatio   = mFillDiff / mValueDiff; 
				
			}
			else
			{
				mFillToValueRatio 	= 1.0f;
				mFillToValueRatio2 	= 1.0f;
			}
		}
		else
		{
			// Pushes midValue past maxValue so that no value reaches the upper segment.
			midValue    = maxValue + 1.0f;

			mFillDiff  	= maxFill  - minFill;

			mValueDiff 	= maxValue - minValue; 
		
			mRandomCoefficient = mValueDiff * 0.015f;
		
			if ( mFillDiff != 0.0f && mValueDiff != 0.0f ) 
			{
				mFillToValueRatio = mFillDiff / mValueDiff; 
			}
			else
			{
				mFillToValueRatio = 1.0f;
			}
		}

		if (EffectSprite1 != null)
		{
			NormalColor1 = EffectSprite1.color;
		}
	}
}

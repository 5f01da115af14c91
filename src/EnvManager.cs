using UnityEngine;

// The race's surroundings: the sound level, eased each frame toward the level it is set to.
public class EnvManager : MonoBehaviour
{
    public float SoundLevel = 1f;
    public float SoundEaseSpeed = 2f;

    private float mSmoothSoundLevel;

    void Update()
    {
        mSmoothSoundLevel = Mathf.Lerp(mSmoothSoundLevel, SoundLevel, SoundEaseSpeed * Time.deltaTime);
    }

    public float GetSmoothSoundLevel()
    {
        return mSmoothSoundLevel;
    }
}

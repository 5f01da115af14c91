// The menus' sounds.
public interface IMenuSoundInterface
{
    void PlayButtonSound();
    /// <summary>
    /// aDelay is in seconds and is passed on to AudioSource.PlayDelayed by MenuSoundController.
    /// </summary>
    void PlayCashSound(float aDelay);
    void PlayGoldSound(float aDelay);
    void PlayLoopedTikTakSound(bool aPlay, float aLevel);
}

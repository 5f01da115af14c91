/*
 * Implements IMenuSoundInterface with one AudioSource for each sound, each assigned from outside.
 * Calling the tick-tock method every frame updates its volume without restarting a loop that is
 * already playing.
 */
using UnityEngine;

// Plays the menus' sounds, on the object that UIManager.SoundControllerObject names.
public class MenuSoundController : MonoBehaviour, IMenuSoundInterface
{
    public AudioSource ButtonSound;
    public AudioSource CashSound;
    public AudioSource GoldSound;
    public AudioSource TikTakSound;

    public void PlayButtonSound()
    {
        ButtonSound.Play();
    }

    public void PlayCashSound(float aDelay)
    {
        CashSound.PlayDelayed(aDelay);
    }

    public void PlayGoldSound(float aDelay)
    {
        GoldSound.PlayDelayed(aDelay);
    }

    public void PlayLoopedTikTakSound(bool aPlay, float aLevel)
    {
        TikTakSound.loop = true;
        TikTakSound.volume = aLevel;
        // Loop and volume are set before this check, so a call that stops the sound still changes
        // its volume.
        if(aPlay == false)
            TikTakSound.Stop();
        else if(TikTakSound.isPlaying == false)
            TikTakSound.Play();
    }
}

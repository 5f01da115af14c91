using UnityEngine;

// The overtake combo: its count and how much of its time is left; it hides itself when that runs out.
public class UIOvertakeCombo : MonoBehaviour
{
    public UILabel ComboLabel;
    public UISprite TimeSprite;

    private DRAVATROTimer mTimer;

    public void SetCombo(int aCombo, DRAVATROTimer aTimer)
    {
        mTimer = aTimer;
        ComboLabel.text = "x" + aCombo;
        gameObject.SetActive(true);
        Update();
    }

    void Update()
    {
        TimeSprite.fillAmount = mTimer.TimeLeft() / mTimer.Duration;
        if(mTimer.TimeLeft() <= 0f)
            Hide();
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}

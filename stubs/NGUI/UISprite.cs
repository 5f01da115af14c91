// Small working replacement for NGUI's UISprite: a widget with a fill amount.
public class UISprite : UIWidget
{
    public float fillAmount = 1f;
}

// Small working replacement for NGUI's UITexture: a widget that would show a picture.
public class UITexture : UIWidget
{
}

// Small working replacement for NGUI's UILabel: a widget with text and an effect (outline) colour.
using UnityEngine;

public class UILabel : UIWidget
{
    public string text = "";
    public Color effectColor;
}

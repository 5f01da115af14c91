// Small working replacement for NGUI's UIWidget: size, colour and alpha; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public int width = 100;
    public int height = 100;
    public Color color = new Color(1f, 1f, 1f);

    public float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }
}

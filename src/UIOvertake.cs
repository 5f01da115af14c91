using UnityEngine;

// The overtake notice: the text fades in at the given position, stays a moment, then fades out.
public class UIOvertake : MonoBehaviour
{
    public UILabel[] Notices;
    public float FadeTime = 0.2f;
    public float ShowTime = 1f;

    public void Overtake(int aPosition, string aText)
    {
        UILabel notice = Notices[aPosition];
        notice.text = aText;
        FadeAnimatedEnable fade = new FadeAnimatedEnable(notice, FadeTime, ShowTime);
        fade.Show(FadeTime, 0f, ()=>{
            fade.Hide(FadeTime, ShowTime);
        });
    }
}

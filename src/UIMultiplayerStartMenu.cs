// The menu before a multiplayer race starts.
public class UIMultiplayerStartMenu : UIDialog
{
    public void Hide(float aDuration, float aDelay)
    {
        HideDialog(aDuration, aDelay, null);
    }
}

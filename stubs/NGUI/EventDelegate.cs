// Small working replacement for NGUI's EventDelegate: the callback type a tween calls when it finishes.
public class EventDelegate
{
    public delegate void Callback();
}

// What this race is: its mode, and the vehicle the player drives in it.
public class GameScenario
{
    public enum EModeType
    {
        eCARRIER,
        eFREE,
        eINFINITE,
        eMULTIPLAYER,
        eTIME,
    }

    public EModeType ModeType;
    public string Vehicle;
}

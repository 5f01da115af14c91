// The player's own settings.
public class PlayerData
{
    public bool ShowBlood;

    public class CarrierInfo
    {
        public enum ECarrierInfoType
        {
            eCheckPoint,
        }
    }
}

// One shared instance of a plain class, made on first use.
public class DRAVATROSingletone<T> where T : new()
{
    private static T mInstance;

    public static T Instance
    {
        get
        {
            if(mInstance == null)
                mInstance = new T();
            return mInstance;
        }
    }
}

using UnityEngine;

// One shared manager component: the scene's own, else a new GameObject holding one.
public class DRAVATROSingleManager<T> where T : MonoBehaviour
{
    private static T mInstance;

    public static T Instance
    {
        get
        {
            if(mInstance == null)
                mInstance = Object.FindObjectOfType<T>();
            if(mInstance == null)
                mInstance = new GameObject(typeof(T).Name).AddComponent<T>();
            return mInstance;
        }
    }
}

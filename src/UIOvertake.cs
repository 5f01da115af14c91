using UnityEngine;

public class UIOvertake : MonoBehaviour
{
    public void Overtake(int aPosition, string aText)
    {
    }
}

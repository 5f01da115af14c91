using UnityEngine;

public class OpponentVehicleController : MonoBehaviour
{
    public float GetDistanceMeters()
    {
        return 0f;
    }

    public Transform GetTransform()
    {
        return transform;
    }
}

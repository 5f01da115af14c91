using UnityEngine;

// The opponent: drives itself down the track at its speed, in metres a second.
public class OpponentVehicleController : MonoBehaviour
{
    public float Speed = 45f;

    void Update()
    {
        transform.localPosition += new Vector3(0f, 0f, Speed * Time.deltaTime);
    }

    public float GetDistanceMeters()
    {
        return transform.position.z;
    }

    public Transform GetTransform()
    {
        return transform;
    }
}

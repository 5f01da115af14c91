using UnityEngine;

// The player's vehicle: its distance along the track is its z, moved by the player and physics.
public class VehicleController : MonoBehaviour, IVehicleControlInterface
{
    public float GetDistanceMeters()
    {
        // World position, so any parent's offset along z counts toward the distance.
        return transform.position.z;
    }

    public Transform GetTransform()
    {
        return transform;
    }
}

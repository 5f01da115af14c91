using UnityEngine;

// What the race asks of the player's vehicle.
public interface IVehicleControlInterface
{
    /// <summary>
    /// Distance along the race in meters; VehicleController returns its world z.
    /// </summary>
    float GetDistanceMeters();
    Transform GetTransform();
}

using UnityEngine;

public class GameData : MonoBehaviour
{
    public float xAxisVehicle;                                                                          //Start position of the vehicle along x
    public float zAxisVehicle;                                                                          //Start position of the vehicle along z
    public int vehicleRotation;                                                                         //Start rotation of the vehicle, in degrees
    public float lookAheadDistance;                                                                     //Look-ahead, as a fraction of the points of the path
    public float vehicleVelocity;                                                                       //Velocity of the vehicle
    public float gain;                                                                                  //Gain of the low-pass filter

    public void ChangeXAxisVehicle(float newXAxisVehicle)
    {
        xAxisVehicle = newXAxisVehicle;
    }
    public void ChangeZAxisVehicle(float newZAxisVehicle)
    {
        zAxisVehicle = newZAxisVehicle;
    }
    public void ChangeVehicleRotation(int newVehicleRotation)
    {
        vehicleRotation = newVehicleRotation;
    }
    public void ChangeLookAheadDistance(float newLookAheadDistance)
    {
        lookAheadDistance = newLookAheadDistance;
    }
    public void ChangeVehicleVelocity(float newVehicleVelocity)
    {
        vehicleVelocity = newVehicleVelocity;
    }
    public void ChangeGain(float newGain)
    {
        gain = newGain;
    }
}

/*
 * Checks that the parameter screen's six sliders fill GameData, the store kept across loads, and
 * place the vehicle, both on a first visit and after leaving and coming back.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ParameterTests
{
    private static float[] Stored()
    {
        GameData data = GameObject.Find("GameManager").GetComponent<GameData>();
        // Order: x, z, rotation, look-ahead, velocity, gain; the int rotation widens to float.
        return new[] { data.xAxisVehicle, data.zAxisVehicle, data.vehicleRotation, data.lookAheadDistance, data.vehicleVelocity, data.gain };
    }

    [Fact]
    public void SlidersStoreTheParametersAndPlaceTheVehicle()
    {
        User.Go("click Inizia", "click APFCLVController", "click APFCLVParameters");
        // The defaults are the slider start values Program sets.
        Assert.Equal(new[] { -5, 5, 90, 0.05f, 5, 0.5f }, Stored());
        foreach (string line in new[] { "slider \"X Axis Vehicle Slider\" 12", "slider \"Y Axis Vehicle Slider\" -3", "slider \"Vehicle Rotation Slider\" 45",
            "slider \"Look Ahead Distance Slider\" 0.1", "slider \"Vehicle Velocity Slider\" 8", "slider \"Gain Slider\" 0.2" })
            Program.Run(line);
        Assert.Equal(new[] { 12, -3, 45, 0.1f, 8, 0.2f }, Stored());
        Transform vehicle = GameObject.Find("vehicle").transform;
        // The Y Axis slider sets z, so -3 lands at z -3.
        Assert.True(vehicle.position == new Vector3(12, 0, -3));
        Assert.Equal(45, Program.Heading(vehicle), 3);
    }

    [Fact]
    public void StoredParametersComeBackOnTheNextVisit()
    {
        User.Go("click Inizia", "click AKMRLVController", "click AKMRLVParameters", "slider \"X Axis Vehicle Slider\" 12", "slider \"Vehicle Velocity Slider\" 8",
            "click AKMRLVBack", "click AKMRLVParameters", "click AKMRLVAnimation", "click AKMRLVBackAnimation");
        // Only the two moved values change, though the way back passes through the animation
        // screen.
        Assert.Equal(new[] { 12, 5, 90, 0.05f, 8, 0.5f }, Stored());
        Assert.Equal(12, GameObject.Find("X Axis Vehicle Slider").GetComponent<Slider>().value);
        Assert.Equal(8, GameObject.Find("Vehicle Velocity Slider").GetComponent<Slider>().value);
        Assert.True(GameObject.Find("vehicle").transform.position == new Vector3(12, 0, 5));
    }
}

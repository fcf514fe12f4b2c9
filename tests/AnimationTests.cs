/*
 * Drives the example through typed lines to one of the three animation screens, then runs frames
 * and measures the Body only in the x-z plane. The checks cover a controller bringing the vehicle
 * onto the path and to a stop near its end, the step per frame, a speed change, both camera modes,
 * the wheel model and the audio keys; each test starts anew through User.Go.
 */
using UnityEngine;
using Xunit;

public class AnimationTests
{
    /// <summary>
    /// The prefix names one controller's buttons; slider lines are typed on the parameter screen
    /// before Animation is clicked, so they set the start the animation uses.
    /// </summary>
    private static void Animate(string controller, params string[] sliders)
    {
        User.Go("click Inizia", "click " + controller + "Controller", "click " + controller + "Parameters");
        foreach (string slider in sliders)
            Program.Run(slider);
        Program.Run("click " + controller + "Animation");
    }

    /// <summary>
    /// Looked up on each use, since every load of an animation screen builds a new Body.
    /// </summary>
    private static Transform Body { get { return GameObject.Find("Body").transform; } }

    private static float Distance(Vector3 a, Vector3 b)
    {
        return Mathf.Pow((a.x - b.x) * (a.x - b.x) + (a.z - b.z) * (a.z - b.z), 0.5f);
    }

    /// <summary>
    /// Nearest of the line's points to the Body, in x and z only.
    /// </summary>
    private static float ToPath()
    {
        LineRenderer lr = GameObject.Find("Plane").GetComponent<LineRenderer>();
        float[] distances = new float[lr.positionCount];
        for (int i = 0; i < lr.positionCount; i++)
            distances[i] = Distance(Body.position, lr.GetPosition(i));
        return Mathf.Min(distances);
    }

    [Theory]
    [InlineData("APFRLV")]
    [InlineData("AKMRLV")]
    [InlineData("APFCLV")]
    public void ControllerDrivesTheVehicleFromOffThePathToItsEnd(string controller)
    {
        Animate(controller);
        Assert.True(ToPath() > 3);
        // 600 frames are 12 seconds at 0.02 each; after 900 more, ten frames with no move show the
        // vehicle has stopped, not just slowed, using Unity's approximate ==.
        Program.Run("frames 600");
        Assert.True(ToPath() < 1);
        Program.Run("frames 900");
        Vector3 stop = Body.position;
        Assert.True(Distance(stop, GameObject.Find("Plane").GetComponent<TrajectoryAnimation>().end) < 7);
        Program.Run("frames 10");
        Assert.True(Body.position == stop);
    }

    [Fact]
    public void AckermannReachesATargetTowardMinusX()
    {
        Animate("AKMRLV", "slider \"X Axis Vehicle Slider\" 45", "slider \"Y Axis Vehicle Slider\" 10", "slider \"Vehicle Rotation Slider\" 0");
        Program.Run("frames 1500");
        Assert.True(Distance(Body.position, new Vector3(80, 0, 40)) < 7);
    }

    [Fact]
    public void TricycleBodyMovesOneStepAFrame()
    {
        Animate("APFCLV");
        for (int i = 0; i < 1500; i++)
        {
            Vector3 before = Body.position;
            Program.Run("frames 1");
            // At the default velocity 5 and 0.02 seconds a frame the step is 0.1; the 0.15 bound
            // allows a little more but no jump.
            Assert.True(Distance(before, Body.position) < 0.15f);
        }
    }

    [Fact]
    public void VelocitySliderChangesTheSpeedFromTheNextFrame()
    {
        Animate("APFRLV");
        Program.Run("frames 100");
        Vector3 before = Body.position;
        // The slider line runs one frame, so the Body moves 10 × 0.02 = 0.2 in it, checked to
        // three decimals.
        Program.Run("slider \"Velocity Slider\" 10");
        Assert.Equal(10, GameObject.Find("GameManager").GetComponent<GameData>().vehicleVelocity);
        Assert.Equal(10 * Time.fixedDeltaTime, Distance(before, Body.position), 3);
    }

    [Fact]
    public void CameraLooksAtTheVehicleOrFollowsBehindIt()
    {
        Animate("AKMRLV");
        Transform camera = GameObject.Find("Main Camera").transform;
        Transform vehicle = GameObject.Find("vehicle").transform;
        // Dropdown 1 picks the camera that follows behind; its distance slider is there in that
        // mode and gone after dropdown 0 and 50 frames, when the camera's forward must be the unit
        // vector toward the vehicle.
        Program.Run("dropdown 1");
        Program.Run("slider CamHeigthSlider 8");
        Program.Run("slider CamRotationSlider 90");
        Assert.True(camera.position == vehicle.position + new Vector3(-10, 8, -10));
        Assert.NotNull(GameObject.Find("CamDistSlider"));
        Program.Run("dropdown 0");
        Program.Run("frames 50");
        Assert.Null(GameObject.Find("CamDistSlider"));
        Vector3 toVehicle = vehicle.position - camera.position;
        Assert.True(camera.rotation * new Vector3(0, 0, 1) == toVehicle / Mathf.Pow(toVehicle.x * toVehicle.x + toVehicle.y * toVehicle.y + toVehicle.z * toVehicle.z, 0.5f));
    }

    [Theory]
    [InlineData("APFRLV", "Rear")]
    [InlineData("APFCLV", "w3")]
    public void WheelModelFollowsTheBodyAndItsWheelsTurn(string controller, string wheelTag)
    {
        Animate(controller);
        Transform wheel = GameObject.FindGameObjectsWithTag(wheelTag)[0].transform;
        // The wheel's up axis before the frame, to show afterwards that the wheel has turned.
        Vector3 spoke = wheel.rotation * new Vector3(0, 1, 0);
        Program.Run("frames 1");
        Transform model = GameObject.Find("vehicle").transform;
        Assert.True(model.position == new Vector3(Body.position.x, 1, Body.position.z));
        Assert.Equal(Program.Heading(Body), Program.Heading(model), 3);
        Assert.False(wheel.rotation * new Vector3(0, 1, 0) == spoke);
    }

    [Fact]
    public void ReturnPlaysAndBackspacePausesTheAudio()
    {
        Animate("APFRLV");
        AudioSource audio = GameObject.Find("Audio").GetComponent<AudioSource>();
        Program.Run("key Return");
        Assert.True(audio.isPlaying);
        Assert.NotNull(audio.clip);
        Program.Run("key Backspace");
        Assert.False(audio.isPlaying);
    }
}

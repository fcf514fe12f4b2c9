/*
 * Keeps six UI sliders in step with values held by the GameData component on the "GameManager"
 * object, and moves this object from three of them. On Start, each slider either seeds GameData or
 * is loaded from it. Each frame, Update places the object from the X, Z and rotation sliders. The
 * public Change methods pass new values on to GameData, and they rely on gameDataRef, which Start
 * assigns.
 */
using UnityEngine;
using UnityEngine.UI;

public class VehicleParametersAKM : MonoBehaviour
{
    /// <summary>
    /// Shared value store; the sliders are loaded from it and written back to it.
    /// </summary>
    GameData gameDataRef;
    private Rigidbody rb;
    public Slider xAxisVehicle;
    public Slider zAxisVehicle;
    public Slider vehicleRotation;
    public Slider lookAheadDistance;
    public Slider vehicleVelocity;
    public Slider gain;

    // Start is called before the first frame update
    void Start()
    {
        // Find matches exact object names; if an object is missing, the GetComponent call throws.
        gameDataRef = GameObject.Find("GameManager").GetComponent<GameData>();

        xAxisVehicle = GameObject.Find("X Axis Vehicle Slider").GetComponent<Slider>();
        // The Z slider is the object named "Y Axis Vehicle Slider"; Update uses its value as world
        // Z.
        zAxisVehicle = GameObject.Find("Y Axis Vehicle Slider").GetComponent<Slider>();
        vehicleRotation = GameObject.Find("Vehicle Rotation Slider").GetComponent<Slider>();
        lookAheadDistance = GameObject.Find("Look Ahead Distance Slider").GetComponent<Slider>();
        vehicleVelocity = GameObject.Find("Vehicle Velocity Slider").GetComponent<Slider>();
        gain = GameObject.Find("Gain Slider").GetComponent<Slider>(); 

        // Get the Rigidbody component attached to this GameObject
        rb = GetComponent<Rigidbody>();

        // A stored 0 counts as unset, so the slider's current value is pushed into GameData. A
        // nonzero stored value is copied onto the slider instead.
        if (gameDataRef.xAxisVehicle == 0)
        {
            gameDataRef.ChangeXAxisVehicle(xAxisVehicle.value);
        }
        else
        {
            // MoveTowards from 0 with a step of 1000 caps the magnitude at 1000: a stored 250
            // gives 250, and 1500 gives 1000.
            xAxisVehicle.value = Mathf.MoveTowards(0, gameDataRef.xAxisVehicle, 1000f);
        }
        if (gameDataRef.zAxisVehicle == 0)
        {
            gameDataRef.ChangeZAxisVehicle(zAxisVehicle.value);
        }
        else
        {
            zAxisVehicle.value = Mathf.MoveTowards(0, gameDataRef.zAxisVehicle, 1000f);
        }
        if (gameDataRef.vehicleRotation == 0)
        {
            // The cast truncates, so 45.7 is stored as 45.
            gameDataRef.ChangeVehicleRotation((int)vehicleRotation.value);
        }
        else
        {
            vehicleRotation.value = Mathf.MoveTowards(0, gameDataRef.vehicleRotation, 1000f);
        }
        if (gameDataRef.lookAheadDistance == 0)
        {
            gameDataRef.ChangeLookAheadDistance(lookAheadDistance.value);
        }
        else
        {
            lookAheadDistance.value = Mathf.MoveTowards(0, gameDataRef.lookAheadDistance, 1000f);
        }
        if (gameDataRef.vehicleVelocity == 0)
        {
            gameDataRef.ChangeVehicleVelocity(vehicleVelocity.value);
        }
        else
        {
            vehicleVelocity.value = Mathf.MoveTowards(0, gameDataRef.vehicleVelocity, 1000f);
        }
        if (gameDataRef.gain == 0)
        {
            gameDataRef.ChangeGain(gain.value);
        }
        else
        {
            gain.value = Mathf.MoveTowards(0, gameDataRef.gain, 1000f);
        }
    }
    // Update is called once per frame
    void Update()
    {
        // The pose is rewritten from the sliders every frame, so Y resets to 0 and any physics
        // motion of the Rigidbody is overwritten.
        rb.transform.position = new Vector3(xAxisVehicle.value, 0, zAxisVehicle.value);
        rb.transform.rotation = Quaternion.Euler(0, vehicleRotation.value, 0); // rotazione sull'asse Y
    }
    /// <summary>
    /// Each Change method takes a float, which matches a slider's value-changed event, and passes
    /// the value straight to GameData.
    /// </summary>
    public void ChangeXAxisVehicle(float newXAxisVehicle)
    {
        gameDataRef.ChangeXAxisVehicle(newXAxisVehicle);
    }
    public void ChangeZAxisVehicle(float newZAxisVehicle)
    {
        gameDataRef.ChangeZAxisVehicle(newZAxisVehicle);
    }
    /// <summary>
    /// Truncated to int as in Start.
    /// </summary>
    public void ChangeVehicleRotation(float newVehicleRotation)
    {
        gameDataRef.ChangeVehicleRotation((int)newVehicleRotation);
    }
    public void ChangeLookAheadDistance(float newLookAheadDistance)
    {
        gameDataRef.ChangeLookAheadDistance(newLookAheadDistance);
    }
    public void ChangeVehicleVelocity(float newVehicleVelocity)
    {
        gameDataRef.ChangeVehicleVelocity(newVehicleVelocity);
    }
    public void ChangeGain(float newGain)
    {
        gameDataRef.ChangeGain(newGain);
    }
}

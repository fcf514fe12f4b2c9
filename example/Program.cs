// The start: it does the engine's part for the scripts in src/. It builds what each scene holds, runs frames,
// and turns the lines typed on standard input into clicks, keys and slider moves (see README.md).
using System;
using System.Globalization;
using System.Reflection;
using Assets.Code.States;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// All state sits in Host and the objects of the scenes, so Start must run before Run or Show, and
/// each new Start throws away everything the last one built.
/// </summary>
public static class Program
{
    /// <summary>
    /// Prints the state once before any input, then one line for each typed line, and returns when
    /// ReadLine gives null at the end of input.
    /// </summary>
    public static void Main()
    {
        Start();
        Console.WriteLine(Show());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(line));
        }
    }

    // a new world in BeginScene, after its first frame
    public static void Start()
    {
        // Reset destroys the GameManager too, though scene loads keep it, so every call (each
        // User.Go in the tests) starts with no objects at all.
        Host.Reset();
        string[] menus = { "SettingScene", "APF_RLVContrScene", "AKM_RLVContrScene", "APF_3WVContrScene", "APF_RLVTheoryScene", "AKM_RLVTheoryScene",
            "APF_3WVTheoryScene", "TheoreticalSceneRLV", "TheoreticalScene3WV", "TheoreticalSceneRLVDuplicateAPF", "TheoreticalSceneRLVDuplicateAKM",
            "TheoreticalScene3WVDuplicateAPF", "ReferenceScene" };
        foreach (string menu in menus)
            Host.RegisterScene(menu, Buttons);
        // Only BeginScene builds a GameManager; StateManager keeps the first one across loads and
        // destroys the copy that a later visit to BeginScene builds, so GameData values outlive
        // every scene change.
        Host.RegisterScene("BeginScene", () =>
        {
            Buttons();
            GameObject manager = new GameObject("GameManager");
            manager.AddComponent<StateManager>();
            manager.AddComponent<GameData>();
        });
        foreach (string parameters in new[] { "APF_RLVParameterScene", "AKM_RLVParameterScene", "APF_3WVParameterScene" })
            Host.RegisterScene(parameters, ParameterScene);
        // The rear-wheel vehicles pass two wheel tags and the tricycle three; the returned Body
        // gets the controller, with time or incrtime set before its Awake: 0.02 from
        // Time.fixedDeltaTime, or 1 for ControllerAKM.
        Host.RegisterScene("APF_RLVAnimationScene", () => AnimationScene("Front", "Rear").AddComponent<Controller>().time = Time.fixedDeltaTime);
        Host.RegisterScene("AKM_RLVAnimationScene", () => AnimationScene("Front", "Rear").AddComponent<ControllerAKM>().incrtime = 1);
        Host.RegisterScene("APF_3WVAnimationScene", () => AnimationScene("w1", "w2", "w3").AddComponent<ControllerTriciclo>().time = Time.fixedDeltaTime);
        // LoadScene only records the name, so the first Frame has no scripts to run and builds
        // BeginScene at its end; the second gives the new scripts Awake, Start and their first
        // updates.
        SceneManager.LoadScene("BeginScene");
        Host.Frame();
        Host.Frame();
    }

    // one typed line: it runs its frames (and one more when a new scene was loaded) and tells what is shown
    public static string Run(string line)
    {
        string[] words = line.Trim().Split(' ');
        string last = words[words.Length - 1];
        // A quoted name with spaces spans words 1 to n-2 and is joined back, so slider "Gain
        // Slider" 0.2 gives name Gain Slider and last 0.2; with two words the count is 0 and the
        // name is empty, and Math.Max keeps a one-word line from passing -1.
        string name = string.Join(" ", words, 1, Math.Max(words.Length - 2, 0)).Trim('"');
        float number;
        bool isNumber = float.TryParse(last, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        // A dropdown line names no object, so its Dropdown is read from Main Camera.
        GameObject found = GameObject.Find(words[0] == "dropdown" ? "Main Camera" : name);
        // DeclaredOnly limits clicks to methods ButtonScript declares itself, so a word naming an
        // inherited member finds nothing and the line is skipped.
        MethodInfo button = typeof(ButtonScript).GetMethod(last, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        KeyCode key;
        // Every accepted line runs one frame unless it is a frames line.
        int frames = 1;
        // A click calls the method whatever screen is shown; Enum.TryParse also takes numbers, so
        // key 13 means Return, while IsDefined refuses one naming no KeyCode, such as 7; dropdown
        // and frames values are truncated, so frames 2.5 runs 2 frames and frames 0.5 is refused;
        // any other line returns before a frame runs.
        if (words[0] == "click" && words.Length == 2 && button != null)
            button.Invoke(GameObject.Find("Buttons").GetComponent<ButtonScript>(), null);
        else if (words[0] == "key" && words.Length == 2 && Enum.TryParse(last, out key) && Enum.IsDefined(key))
            Host.PressKey(key);
        else if (words[0] == "slider" && isNumber && found != null && found.GetComponent<Slider>() != null)
            found.GetComponent<Slider>().value = number;
        else if (words[0] == "dropdown" && words.Length == 2 && isNumber && found != null)
            found.GetComponent<Dropdown>().value = (int)number;
        else if (words[0] == "frames" && words.Length == 2 && isNumber && number >= 1)
            frames = (int)number;
        else
            return "unknown line, skipped: " + line;
        string scene = SceneManager.GetActiveScene().name;
        for (int i = 0; i < frames; i++)
            Host.Frame();
        // Host builds a loaded scene only at the end of the frame that asked for it, so one more
        // frame gives its new scripts Awake and Start before Show reports it.
        if (SceneManager.GetActiveScene().name != scene)
            Host.Frame();
        return Show();
    }

    public static string Show()
    {
        // Menu screens report only their name; an animation screen is known by its Plane and a
        // parameter screen by its vehicle object, checked in that order because animation screens
        // hold a vehicle too.
        string text = "scene " + SceneManager.GetActiveScene().name;
        GameObject plane = GameObject.Find("Plane");
        GameObject vehicle = GameObject.Find("vehicle");
        if (plane != null)
        {
            Transform body = GameObject.Find("Body").transform;
            Vector3 toEnd = plane.GetComponent<TrajectoryAnimation>().end - body.position;
            GameObject camera = GameObject.Find("Main Camera");
            // The distance to the end counts only x and z, the square root taken as Pow 0.5;
            // cameraManagement 0 reads as fixed and any other value as behind.
            text += Invariant($" | vehicle at {body.position} heading {Heading(body):F1}, {Mathf.Pow(toEnd.x * toEnd.x + toEnd.z * toEnd.z, 0.5f):F2} from the end")
                + (camera.GetComponent<cameraController>().cameraManagement == 0 ? " | camera fixed" : " | camera behind") + " at " + camera.transform.position
                + (GameObject.Find("Audio").GetComponent<AudioSource>().isPlaying ? " | audio playing" : " | audio paused");
        }
        else if (vehicle != null)
        {
            GameData data = GameObject.Find("GameManager").GetComponent<GameData>();
            text += Invariant($" | x {data.xAxisVehicle} z {data.zAxisVehicle} rotation {data.vehicleRotation} look-ahead {data.lookAheadDistance} velocity {data.vehicleVelocity} gain {data.gain}")
                + Invariant($" | vehicle at {vehicle.transform.position} heading {Heading(vehicle.transform):F1}");
        }
        return text;
    }

    // degrees from +z toward +x, as the Y of the inspector's rotation
    public static float Heading(Transform transform)
    {
        Vector3 forward = transform.rotation * new Vector3(0, 0, 1);
        // Adding 360 before the remainder maps Atan2's -180 to 180 into 0 to 360: forward (-1, 0,
        // 0) gives -90, then 270.
        return (Mathf.Atan2(forward.x, forward.z) * 180 / Mathf.PI + 360) % 360;
    }

    private static string Invariant(FormattableString text)
    {
        // The invariant culture keeps decimal points as dots whatever the machine's culture.
        return FormattableString.Invariant(text);
    }

    private static void Buttons()
    {
        new GameObject("Buttons").AddComponent<ButtonScript>();
    }

    private static Slider Slider(string name, float value, UnityAction<float> changed)
    {
        Slider slider = new GameObject(name).AddComponent<Slider>();
        // The value is set before the listener is added, so the listener is not called with the
        // start value here.
        slider.value = value;
        slider.onValueChanged.AddListener(changed);
        return slider;
    }

    private static void ParameterScene()
    {
        Buttons();
        GameObject vehicle = new GameObject("vehicle");
        vehicle.AddComponent<Rigidbody>();
        // VehicleParametersAKM serves all three parameter screens; the Y Axis slider is wired to
        // ChangeZAxisVehicle, so its value becomes the z of the start, as ParameterTests checks
        // with -3.
        VehicleParametersAKM parameters = vehicle.AddComponent<VehicleParametersAKM>();
        Slider("X Axis Vehicle Slider", -5, parameters.ChangeXAxisVehicle);
        Slider("Y Axis Vehicle Slider", 5, parameters.ChangeZAxisVehicle);
        Slider("Vehicle Rotation Slider", 90, parameters.ChangeVehicleRotation);
        Slider("Look Ahead Distance Slider", 0.05f, parameters.ChangeLookAheadDistance);
        Slider("Vehicle Velocity Slider", 5, parameters.ChangeVehicleVelocity);
        Slider("Gain Slider", 0.5f, parameters.ChangeGain);
    }

    // returns the vehicle body, for its controller
    private static GameObject AnimationScene(params string[] wheelTags)
    {
        Buttons();
        GameObject body = new GameObject("Body");
        Rigidbody rigidbody = body.AddComponent<Rigidbody>();
        GameObject plane = new GameObject("Plane");
        plane.AddComponent<LineRenderer>();
        plane.AddComponent<CurvSpace>();
        plane.AddComponent<TrajectoryAnimation>();

        GameObject model = new GameObject("vehicle");
        // Three wheel tags mean the tricycle, which gets WheelUpdate2 and its body2 field; two
        // tags get WheelUpdate.
        if (wheelTags.Length == 3)
            model.AddComponent<WheelUpdate2>().body2 = rigidbody;
        else
            model.AddComponent<WheelUpdate>().body = rigidbody;
        // Each wheel is its own object, named after its tag and tagged with it, so tests find it
        // with FindGameObjectsWithTag.
        foreach (string tag in wheelTags)
            new GameObject("wheel " + tag).tag = tag;

        GameObject velocity = new GameObject("Velocity Slider");
        Slider velocitySlider = velocity.AddComponent<Slider>();
        velocitySlider.onValueChanged.AddListener(velocity.AddComponent<VelocityAnimation>().ChangeVehicleVelocity);

        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 30, -30);
        cameraController cameraControl = camera.AddComponent<cameraController>();
        cameraControl.height = 5;
        cameraControl.distance = 10;
        Slider("CamDistSlider", 10, cameraControl.Changedistance);
        Slider("CamHeigthSlider", 5, cameraControl.Changeheight);
        Slider("CamRotationSlider", 0, cameraControl.ChangecurrentY);
        foreach (string text in new[] { "Heigth Text", "Distance Text", "Rotation Text" })
            new GameObject(text).AddComponent<Text>();

        GameObject audio = new GameObject("Audio");
        AudioScript audioScript = audio.AddComponent<AudioScript>();
        audioScript.AudioSource = audio.AddComponent<AudioSource>();
        audioScript.AudioClip = new AudioClip();
        return body;
    }
}

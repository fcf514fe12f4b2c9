/*
 * Positions the camera relative to the object named "vehicle", in a mode picked from a dropdown.
 * Start caches the vehicle and the UI sliders and labels by scene name, and adds a Dropdown whose
 * changes set cameraManagement. LateUpdate then reads that mode every frame. Mode 0 only turns
 * toward the vehicle and hides the controls. Mode 1 shows the controls and places the camera at an
 * orbit offset built from height, distance and currentY, which the Change methods update.
 */
using UnityEngine;
using UnityEngine.UI;

public class cameraController : MonoBehaviour {
    private Transform vehiclePosition;
    private Transform cameraOrientation;
    public float height;
    public float distance;
    private float dist;
    public float currentY;
    private Slider CamDistSlider;
    private Slider CamHeigthSlider;
    private Slider CamRotationSlider;
    private Text HeigthText;
    private Text DistanceText;
    private Text RotationText;

    public int cameraManagement;
    private Dropdown myDropdown;

    // Use this for initialization
    void Start()
    {
        // GameObject.Find returns null when no active object has this exact name, and the
        // following .transform access would then throw. The same applies to the slider and text
        // lookups below.
        vehiclePosition = GameObject.Find("vehicle").transform;

        myDropdown = gameObject.AddComponent<Dropdown>();
        myDropdown.onValueChanged.AddListener(delegate {
            CameraContrChanged(myDropdown);
        });

        //se voglio una telecamera fissa   
        dist = 10f;

        // These are looked up once here, while still active. LateUpdate can deactivate them later
        // without losing the references, although Find would not locate them in that state.
        CamDistSlider = GameObject.Find("CamDistSlider").GetComponent<Slider>();
        CamHeigthSlider = GameObject.Find("CamHeigthSlider").GetComponent<Slider>();
        CamRotationSlider = GameObject.Find("CamRotationSlider").GetComponent<Slider>();

        HeigthText = GameObject.Find("Heigth Text").GetComponent<Text>();
        DistanceText = GameObject.Find("Distance Text").GetComponent<Text>();
        RotationText = GameObject.Find("Rotation Text").GetComponent<Text>();

    }
    //late update perfetto per le telecamere mobili
    // funzione chiamata alla fine di tutti gli update (fixed ed early)
    void LateUpdate()
    {
        Quaternion rotation = Quaternion.Euler(0, currentY, 0);

        // Any value other than 0 or 1 matches no case, so the camera and the controls stay as they
        // were last left.
        switch (cameraManagement)
        {
            case 0:
                CamDistSlider.gameObject.SetActive(false);
                CamHeigthSlider.gameObject.SetActive(false);
                CamRotationSlider.gameObject.SetActive(false);
                HeigthText.gameObject.SetActive(false);
                DistanceText.gameObject.SetActive(false);
                RotationText.gameObject.SetActive(false);
            
                transform.LookAt(vehiclePosition);
                break;
            // camera behind vehicle
            case 1:
                CamDistSlider.gameObject.SetActive(true);
                CamHeigthSlider.gameObject.SetActive(true);
                CamRotationSlider.gameObject.SetActive(true);
                HeigthText.gameObject.SetActive(true);
                DistanceText.gameObject.SetActive(true);
                RotationText.gameObject.SetActive(true);
                
                // Example: with currentY = 0, distance = 5 and height = 3, the offset is (5, 3,
                // -5), placing the camera beside, above and behind the vehicle. A nonzero currentY
                // rotates that offset around the vertical axis.
                transform.position = vehiclePosition.position + (rotation * new Vector3(distance, height, -distance));

                //ora la camera guarda il veicolo
                transform.LookAt(vehiclePosition);
                break;

        }

    }
        public void CameraContrChanged(Dropdown myDropdown)
        {
            cameraManagement = myDropdown.value;

        }

        public void Changeheight(float newheight)
        {
            // The cast truncates toward zero, so a slider value of 4.7 gives a height of 4, and
            // -2.5 gives -2.
            height = (int)newheight;
        }

        public void Changedistance(float newdistance)
        {
            distance = (int)newdistance;

        }

        /// <summary>
        /// Unlike height and distance, this angle in degrees is kept fractional.
        /// </summary>
        public void ChangecurrentY(float newcurrentY)
        {
            currentY = newcurrentY;

        }
}

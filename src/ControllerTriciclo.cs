using UnityEngine;
using System.Linq;

/// <summary>
/// Tricycle model. It pursues the look-ahead point from the rear point with one front steering
/// angle, integrates the rear point, and rebuilds the centre from it.
/// </summary>
public class ControllerTriciclo : MonoBehaviour
{
    private Rigidbody rb;
    private GameData gameDataRef;                                                                              //Reference to the custom class GameData                                                                         
    public float xAxisVehicle;                                                                                 //Variable used to save the position along x from the Custom class to this class
    public float zAxisVehicle;                                                                                 //Variable used to save the position along z from the Custom class to this class
    private float thetam;                                                                                      //Variable used to save the rotation angle from the Custom class to this class
    private float thetam1;
    private float omegam;                                                                                      //Variable used to store the angular velocity
    private float bheta;                                                                                       //Variabile che conterrà il valore dell'angolo tra il vettore che collega il centro dell'auto al punto target e la direzione dell'auto
    public static float thetaF;                                                                                     //Variabile dove salva il valore dell'angolo delle ruote che mando al controllo delle ruote (tengo come riferimento le ruote dell'anteriore)
    private Vector3 centerofvehicle;                                                                                         //Variabile che contiene la posizione attuale dell'auto
    private Vector3 centerRear;
    private TrajectoryAnimation path;                                                                                  //Variabile che contiene il riferimento al piano con lo script che gestisce la creazione della linea
    private float distCFsquare;                                                                                 //Squared distance between the vehicle and the final point
    private float distCF;                                                                                       //Distance between the vehicle and the final point
    private float mindistance;                                                                                  //Variabile che contiene il valore della minima distanza tra il retro della vettura e i punti nel piano                                               
    private float[] distances;                                                                                  //vettore che serve a salvare le distanze
    private int indexmindistance;                                                                               //Variabile dove viene salvato l'indice del punto a minima distanza dell'auto
    public float lookAheadDistance;                                                                             //Variabile che contiene la percentuale per il moltiplicatore
    public int j;                                                                                                //Funzione che restituisce il valore del moltiplicatore * i punti
    private Vector3 puntoTargetAssoluto;                                                                                     //punto target in global space
    private Vector3 targetmobile;                                                                                            //punto target dove l'auto vuole andare in moving frame 
    public float velocity;                                                                                      //variabile di velocità che uso nelle formule
    public float time;                                                                                          //per passaggio al tempo
    public int incrtime;                                                                                       //per passaggio al tempo
    private Vector3 T;                                                                                       //variabile verso il punto target dall'auto in moving frame
    private Vector3 ICR;                                                                                     //instantaneous center of rotation
    private Vector3 RdFm;                                                                                    //raggio corrente tra il ICR e il centro della ruota
    private Vector3 RdRm;
    private float[] slope;                                                                              //vettore che conterrà gli angoli formati da 2 punti successivi all'interno del path
    private Vector3 centermobile;
    private Vector3 target;
    private Vector3 rearMobile;
    private Vector3 rearFixed;
    private Vector3 Fm = new Vector3(2.53f, 0, 0);
    private Vector3 Rm = new Vector3(-2.5f, 0, 0);
    /// <summary>
    /// Distance between Fm and Rm: 2.53 + 2.5 = 5.03.
    /// </summary>
    private float interasse = 5.03f;


    // Start is called before the first frame update
    void Start()
    {
        gameDataRef = GameObject.Find("GameManager").GetComponent<GameData>();                               //To have a reference to the custom class GameData
        xAxisVehicle = gameDataRef.xAxisVehicle;                                                        //To set the position along x of the vehicle equal to the one in the custom class
        zAxisVehicle = gameDataRef.zAxisVehicle;                                                        //To set the position along z of the vehicle equal to the one in the custom class
        thetam = gameDataRef.vehicleRotation;                                                         //To set the rotation angle of the vehicle equal to the one in the custom class
        lookAheadDistance = gameDataRef.lookAheadDistance;
        velocity = gameDataRef.vehicleVelocity;
        rb = GetComponent<Rigidbody>();

        centerofvehicle = new Vector3(xAxisVehicle, 0f, zAxisVehicle);                                       //Setting the position of the vehicle
        thetam1 = (-thetam * 2 * Mathf.PI / 360) + Mathf.PI / 2;

        rearMobile = Rm;
        // Rear point in world space is Rm rotated by thetam1 and added to the centre. With thetam1
        // = π/2 at the origin, (-2.5,0,0) becomes (0,0,-2.5), behind a vehicle facing +z.
        rearFixed = new Vector3(rearMobile.x * Mathf.Cos(thetam1) - rearMobile.z * Mathf.Sin(thetam1) + centerofvehicle.x, rearMobile.y, rearMobile.x * Mathf.Sin(thetam1) + rearMobile.z * Mathf.Cos(thetam1) + centerofvehicle.z);//posizione del punto posteriore del trattore

        Debug.Log("rear mobile è: " + rearMobile);
        Debug.Log("rear fixed è : " + rearFixed.x + rearFixed.y + rearFixed.z);



        path = GameObject.Find("Plane").GetComponent<TrajectoryAnimation>();

        // Look-ahead in path points, truncated: 200 points with 0.1 gives 20.
        j = (int)(path.lr.positionCount * lookAheadDistance);

        distCFsquare = Mathf.Pow(centerofvehicle[0] - path.end[0], 2) + Mathf.Pow(centerofvehicle[2] - path.end[2], 2);          // Squared distance between the vehicle and the final point                                                           
        distCF = Mathf.Pow(distCFsquare, 0.5f);                                                                                     // Distance between the vehicle and the final point 



    }

    // Update is called once per frame
    public void FixedUpdate()
    {
        velocity = gameDataRef.vehicleVelocity;
        distances = new float[path.lr.positionCount];                                                          //contiene la distanza di ogni punto della traiettoria generata rispetto al retro del veicolo
        for (int i = 0; i < path.lr.positionCount; i++)
        {
            // Measured from the rear point, which is the point the pursuit steers.
            distances[i] = Mathf.Pow(Mathf.Pow(rearFixed.x - path.lr.GetPosition(i).x, 2) + Mathf.Pow(rearFixed.z - path.lr.GetPosition(i).z, 2), 0.5f);
        }
        mindistance = Mathf.Min(distances);                                                                 //variabile mindistance è la minima distanza tra il retro del veicolo e la traiettoria
        for (int i = 0; i < distances.Length; i++)
        {
            // On ties the last index wins, which is the point further along the path.
            if (distances[i] == mindistance)
            {
                indexmindistance = i;                                                                       //contiene l'indice del punto della traiettoria più vicino al retro del veicolo
            }
        }
        // Past the end of the usable path, rearFixed and the transform stop changing.
        if ((indexmindistance + j) < (path.lr.positionCount - 1))                                          //if statement per evitare di sforare l'indice del vettore che contiene i punti                                // 
        {
            puntoTargetAssoluto = new Vector3(path.lr.GetPosition(indexmindistance + j).x, 0, path.lr.GetPosition(indexmindistance + j).z);

            // Target relative to the rear point, rotated by -thetam1 into the vehicle frame, with
            // x ahead and z to the left.
            Vector3 vettoreTmob = new Vector3(puntoTargetAssoluto.x * Mathf.Cos(thetam1) + puntoTargetAssoluto.z * Mathf.Sin(thetam1) + (-rearFixed.x * Mathf.Cos(thetam1) - rearFixed.z * Mathf.Sin(thetam1)), puntoTargetAssoluto.y, -puntoTargetAssoluto.x * Mathf.Sin(thetam1) + puntoTargetAssoluto.z * Mathf.Cos(thetam1) + (rearFixed.x * Mathf.Sin(thetam1) - rearFixed.z * Mathf.Cos(thetam1)));
            bheta = Mathf.Atan2(vettoreTmob[2], vettoreTmob[0]);
            // Signed radius of the circle tangent to the heading at the rear point and passing
            // through the target. A target 10 m away at bheta = 30° gives 10/(2·0.5) = 10. bheta 0
            // with the target ahead gives an infinite radius and thetaF 0.
            float gamma = (Mathf.Pow(Mathf.Pow(vettoreTmob.x, 2) + Mathf.Pow(vettoreTmob.z, 2), 0.5f))/(2*Mathf.Sin(bheta));
            // Bicycle steering for that radius, tan thetaF = interasse/gamma: 5.03/10 gives about
            // 0.466 rad.
            thetaF = Mathf.Atan(interasse / gamma);

            // The rear point moves along the heading only, using the heading from before this
            // step's update.
            Vector3 T = new Vector3(Mathf.Cos(thetam1) * velocity, 0, Mathf.Sin(thetam1) * velocity);

            // Yaw rate v·tan(thetaF)/interasse, scaled by 3.2.
            omegam = Mathf.Tan(thetaF) / interasse * velocity*3.2f;

            thetam1 += omegam * time;

            // rearFixed is the integrated state; the centre is derived from it.
            rearFixed = new Vector3(rearFixed.x + T.x * time, 0, rearFixed.z + T.z * time );

            // The centre sits half of interasse (2.515) ahead of the rear point along the updated
            // heading.
            centerofvehicle = new Vector3(rearFixed.x + interasse * Mathf.Cos(thetam1) / 2, 0, rearFixed.z + interasse * Mathf.Sin(thetam1) / 2);

            rb.transform.position = centerofvehicle;
            rb.transform.rotation = Quaternion.Euler(0, (360 / (2 * Mathf.PI) * (-thetam1 + Mathf.PI / 2)), 0);

            distCFsquare = Mathf.Pow(centerofvehicle[0] - path.end[0], 2) + Mathf.Pow(centerofvehicle[2] - path.end[2], 2);          // Distance between the vehicle and the final point
            distCF = Mathf.Pow(distCFsquare, 0.5f);

        }
    }
}

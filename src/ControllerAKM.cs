using UnityEngine;
using System.Linq;

/// <summary>
/// Same path search as Controller, but the wheel angles come from the target bearing plus a
/// yaw-rate term built from the heading error and scaled by gain.
/// </summary>
public class ControllerAKM : MonoBehaviour
{
    private Rigidbody rb;
    private GameData gameDataRef;                                                                              //Reference to the custom class GameData                                                                         
    public float xAxisVehicle;                                                                                 //Variable used to save the position along x from the Custom class to this class
    public float zAxisVehicle;                                                                                 //Variable used to save the position along z from the Custom class to this class
    private float thetam;                                                                                      //Variable used to save the rotation angle from the Custom class to this class
    private float thetam1;
    private float omegam;                                                                                      //Variable used to store the angular velocity
    private float bheta;                                                                                       //Variable that stores the angle between the direction of the vehicle and the target point
    public static float thetaF;                                                                                     //Variable that stores the angle of the wheels of the front vehicle                                                       
    public static float thetaR;                                                                                     //Variable that stores the angle of the wheels of the rear vehicle
    private float thetad;                                                                                      //Variable that stores the angle of the vector that connects the next 2 points on the path
    private Vector3 centerofvehicle;                                                                                        //Variable used to store the position of the vehicle
    private TrajectoryAnimation path;                                                                                      //Variabile che contiene il riferimento al piano con lo script che gestisce la creazione della linea
    private float distCFsquare;                                                                                //Squared distance between the vehicle and the final point
    private float distCF;                                                                                      //Distance between the vehicle and the final point
    private float mindistance;                                                                                 //Variabile che contiene il valore della minima distanza tra il centro della vettura e i punti nel piano
    private float[] distances;                                                                                 //vettore che serve a salvare le distanze
    private int indexmindistance;                                                                              //Variabile dove viene salvato l'indice del punto a minima distanza dell'auto
    private Vector3 puntoTargetAssoluto;                                                                                    //punto target in global space
    public float lookAheadDistance;                                                                            //Variabile che contiene la percentuale per il moltiplicatore
    public int j;                                                                                              //Funzione che restituisce il valore del moltiplicatore * i punti
    public float velocity;                                                                                     //variabile di velocità che uso nelle formule
    private float time;                                                                                         //per passaggio al tempo
    public int incrtime;                                                                                       //per passaggio al tempo
    public float gain;                                                                                         //il gain del filtro passa basso
    public float kwm;                                                                                          //variabile che calcolo usando gain
    private float[] slope;                                                                                     //vettore che conterrà gli angoli formati da 2 punti successivi all'interno del path
    private Vector3 targetMobileNuovo;
    private Vector3 vettoreTabs;
    private Vector3 vettoreTmob;
    private Vector3 icrFisso;
    private Vector3 Fm = new Vector3(2.53f, 0, 0);
    private Vector3 Rm = new Vector3(-2.825f, 0, 0);
    /// <summary>
    /// Distance between Fm and Rm: 2.53 + 2.825 = 5.355.
    /// </summary>
    private float interasse = 5.355f;


    // Start is called before the first frame update
    void Start()
    {
        gameDataRef = GameObject.Find("GameManager").GetComponent<GameData>();                               //To have a reference to the custom class GameData
        xAxisVehicle = gameDataRef.xAxisVehicle;                                                        //To set the position along x of the vehicle equal to the one in the custom class
        zAxisVehicle = gameDataRef.zAxisVehicle;                                                        //To set the position along z of the vehicle equal to the one in the custom class
        thetam = gameDataRef.vehicleRotation;                                                         //To set the rotation angle of the vehicle equal to the one in the custom class
        lookAheadDistance = gameDataRef.lookAheadDistance;
        velocity = gameDataRef.vehicleVelocity;
        gain = gameDataRef.gain;
        rb = GetComponent<Rigidbody>();

        centerofvehicle = new Vector3(xAxisVehicle, 0f, zAxisVehicle);                                       //Setting the position of the vehicle
        // Yaw in degrees to radians counter-clockwise from +x; yaw 0 gives π/2.
        thetam1 = (-thetam * 2 * Mathf.PI / 360) + Mathf.PI / 2;

        path = GameObject.Find("Plane").GetComponent<TrajectoryAnimation>();


        distCFsquare = Mathf.Pow(centerofvehicle[0] - path.end[0], 2) + Mathf.Pow(centerofvehicle[2] - path.end[2], 2);          // Distance between the vehicle and the final point
        distCF = Mathf.Pow(distCFsquare, 0.5f);                                                                                     // Distance between the vehicle and the final point

        // Step length in seconds: fixedDeltaTime 0.02 with incrtime 5 gives 0.1. incrtime must be
        // set before Start; with 0, psi divides by zero.
        time = Time.fixedDeltaTime * incrtime;
        j = (int)(path.lr.positionCount * lookAheadDistance);
        // Maps gain in [0, 1] linearly onto [0.001, 0.1]; gain 0.5 gives 0.0505.
        kwm = 0.001f + gain * 0.099f;

        // slope[i] is the direction of segment i to i+1, in the thetam1 convention.
        slope = new float[path.lr.positionCount - 1];
        for (int i = 0; i < path.lr.positionCount - 1; i++)
        {
            float dy = path.lr.GetPosition(i + 1).z - path.lr.GetPosition(i).z;
            float dx = path.lr.GetPosition(i + 1).x - path.lr.GetPosition(i).x;
            slope[i] = Mathf.Atan2(dy, dx);
        }

    }

    // Update is called once per frame
    public void FixedUpdate()
    {
        // Read every step so runtime changes to vehicleVelocity apply.
        velocity = gameDataRef.vehicleVelocity;
        distances = new float[path.lr.positionCount];                                                          //contiene la distanza di ogni punto della traiettoria generata rispetto al centro del veicolo
        for (int i = 0; i < path.lr.positionCount; i++)
        {
            distances[i] = Mathf.Pow(Mathf.Pow(centerofvehicle[0] - path.lr.GetPosition(i).x, 2) + Mathf.Pow(centerofvehicle[2] - path.lr.GetPosition(i).z, 2), 0.5f);
        }
        mindistance = Mathf.Min(distances);                                                                 //variabile mindistance è la minima distanza tra il centro del veicolo e la traiettoria
        for (int i = 0; i < distances.Length; i++)
        {
            // On ties the last index wins, which is the point further along the path.
            if (distances[i] == mindistance)
            {
                indexmindistance = i;                                                                       //contiene l'indice del punto della traiettoria più vicino al centro del veicolo
            }
        }
        // Keeps the index inside slope; past that point the vehicle is no longer moved.
        if ((indexmindistance + j) < (path.lr.positionCount - 1))                                          //if statement per evitare di sforare l'indice del vettore che contiene i punti                                // 
        {
            puntoTargetAssoluto = new Vector3(path.lr.GetPosition(indexmindistance + j).x, 0, path.lr.GetPosition(indexmindistance + j).z);


            thetad = slope[indexmindistance + j];
            // Bearing of the target from the centre minus the heading. It is not wrapped, so it
            // can fall outside (-π, π].
            bheta = Mathf.Atan2(puntoTargetAssoluto[2] - centerofvehicle[2], puntoTargetAssoluto[0] - centerofvehicle[0]) - thetam1;

            // The heading error to the path tangent turned into a rate: 0.2 rad with kwm 0.0505
            // and time 0.1 gives 0.101 rad/s.
            float psi = (thetad - thetam1) * kwm / time;
            // Axle velocity in the vehicle frame: the centre velocity (v·cos bheta, v·sin bheta)
            // plus psi times the axle's x offset, applied sideways. Rm.x is negative, so the rear
            // term has the opposite sign.
            Vector3 vettoreF = new Vector3(Mathf.Cos(bheta) * velocity, 0, Mathf.Sin(bheta) * velocity + Fm[0] * psi);
            Vector3 vettoreR = new Vector3(Mathf.Cos(bheta) * velocity, 0, Mathf.Sin(bheta) * velocity + Rm[0] * psi);

            // Each wheel points along its axle velocity; Atan keeps the angle in (-π/2, π/2).
            thetaF = Mathf.Atan(vettoreF[2] / vettoreF[0]);
            thetaR = Mathf.Atan(vettoreR[2] / vettoreR[0]);


            Vector3 T = new Vector3((Mathf.Cos(thetam1 + bheta) * velocity), 0, (Mathf.Sin(thetam1 + bheta) * velocity));

            // Kinematic yaw rate v·cos(bheta)·(tan thetaF - tan thetaR)/interasse, unscaled.
            omegam = Mathf.Cos(bheta) * (Mathf.Tan(thetaF) - Mathf.Tan(thetaR)) / interasse * velocity;
            centerofvehicle = new Vector3(centerofvehicle[0] + T[0] * time, 0, centerofvehicle[2] + T[2] * time);
            // The heading advances after the position step, so T used the heading from the start
            // of this step.
            thetam1 += omegam * time;
            rb.transform.position = centerofvehicle;
            rb.transform.rotation = Quaternion.Euler(0, (360 / (2 * Mathf.PI) * (-thetam1 + Mathf.PI / 2)), 0);

            distCFsquare = Mathf.Pow(centerofvehicle[0] - path.end[0], 2) + Mathf.Pow(centerofvehicle[2] - path.end[2], 2);          // Distance between the vehicle and the final point
            distCF = Mathf.Pow(distCFsquare, 0.5f);

        }
    }
}

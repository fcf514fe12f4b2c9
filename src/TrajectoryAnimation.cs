using System.Collections.Generic;
using UnityEngine;

public class TrajectoryAnimation : MonoBehaviour
{
    public LineRenderer lr;                                                                             //Line that holds the points of the path
    public Vector3 end;                                                                                 //Last point of the path
    public List<Vector3> waypoints = new List<Vector3> { new Vector3(0, 0, 0), new Vector3(40, 0, 0), new Vector3(40, 0, 40), new Vector3(80, 0, 40) };
    public int pointsNumber = 200;                                                                      //Number of equispaced points of the path

    // Awake is called before any Start, so the path is ready for the controllers
    void Awake()
    {
        lr = GetComponent<LineRenderer>();
        List<Vector3> points = GetComponent<CurvSpace>().Calcola(waypoints, pointsNumber);
        lr.positionCount = points.Count;
        for (int i = 0; i < points.Count; i++)
        {
            lr.SetPosition(i, points[i]);
        }
        end = points[points.Count - 1];
    }
}

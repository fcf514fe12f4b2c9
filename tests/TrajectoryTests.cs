/*
 * Checks that CurvSpace.Calcola resamples a polyline into evenly spaced points, and that the
 * Plane's path is filled in Awake, before the controllers start.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class TrajectoryTests
{
    [Fact]
    public void CalcolaResamplesAPolylineIntoEquispacedPoints()
    {
        // The polyline is 20 long, so 5 points fall every 5 units, the corner included.
        List<Vector3> polyline = new List<Vector3> { new Vector3(0, 0, 0), new Vector3(10, 0, 0), new Vector3(10, 0, 10) };
        List<Vector3> points = new GameObject("Curve").AddComponent<CurvSpace>().Calcola(polyline, 5);
        Assert.Equal(new[] { new Vector3(0, 0, 0), new Vector3(5, 0, 0), new Vector3(10, 0, 0), new Vector3(10, 0, 5), new Vector3(10, 0, 10) }, points);
    }

    [Fact]
    public void CalcolaEndsWhenAPointFallsOnTheOrigin()
    {
        List<Vector3> polyline = new List<Vector3> { new Vector3(-10, 0, 0), new Vector3(10, 0, 0), new Vector3(0, 0, 0) };
        CurvSpace curve = new GameObject("Curve").AddComponent<CurvSpace>();
        // Run on a task with a two-second wait, so a Calcola that never returns fails the test
        // instead of hanging it; 30 long over 4 points gives a step of 10.
        Task<List<Vector3>> run = Task.Run(() => curve.Calcola(polyline, 4));
        Assert.True(run.Wait(2000));
        Assert.Equal(new[] { new Vector3(-10, 0, 0), new Vector3(0, 0, 0), new Vector3(10, 0, 0), new Vector3(0, 0, 0) }, run.Result);
    }

    [Fact]
    public void ThePlaneHoldsThePathBeforeTheControllersStart()
    {
        User.Go("click Inizia", "click AKMRLVController", "click AKMRLVParameters", "click AKMRLVAnimation");
        TrajectoryAnimation path = GameObject.Find("Plane").GetComponent<TrajectoryAnimation>();
        // 200 points from the origin to the last waypoint, (80, 0, 40).
        Assert.Equal(200, path.lr.positionCount);
        Assert.True(path.lr.GetPosition(0) == new Vector3(0, 0, 0));
        Assert.True(path.end == new Vector3(80, 0, 40));
        Assert.True(path.lr.GetPosition(199) == path.end);
        Assert.Equal(10, GameObject.Find("Body").GetComponent<ControllerAKM>().j);
    }
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Write a program that produces a set of interpolating points, for any given continuous piecewise linear spatial curve,
/// sampled while maintaining a constant chord-length measure.
/// 
///The spatial curve can be
///represented as three ordered lists of scalar values.
///  • xi, the x-coordinates
///  •yi, the y-coordinates
///  •zi, the z-coordinates
///for i = 0, . . . , n. Furthermore, the points
///   (xi, yi, zi)
///are the points interpolated in the sampled curve. 
///The user must be able to specify the number
///of sampled points desired.
/// </summary>

public class CurvSpace : MonoBehaviour 
{

    //list of 3D points
    public List<Vector3> q = new List<Vector3>();
    //list of all distances between points
    public List<float> distBetPts = new List<float>();

    /// <summary>
    /// Current point.
    /// </summary>
    public Vector3 currentPt;
    /// <summary>
    /// index of the first point in the original linear spatial curve to consider interpolating between.
    /// </summary>
    public int indFirst;

    /// <summary>
    /// Number of points in the input curve, set by Calcola.
    /// </summary>
    public int len;
    /// <summary>
    /// for loop counter
    /// </summary>
    public int k;
    /// <summary>
    /// Length of the input curve
    /// </summary>
    public float totalDist;
    /// <summary>
    /// Constant distance interval
    /// </summary>
    public float intV;

    /// <summary>
    /// Scratch fields shared by Distance and InterpIntV; each call overwrites them.
    /// </summary>
    public float l, m, n;

    /// <summary>
    /// Sum of distances between points
    /// </summary>
    public float distSum;
    /// <summary>
    /// New point created
    /// </summary>
    public Vector3 newPt;

    /// <summary>
    /// Main function of the class:
    /// Calculate positions of new 3D points that are equispaced on the linear spatial curve in input.
    /// </summary>
    /// <param name="p">original linear spatial curve</param>
    /// <param name="pointsNumber">number of new point that we want to create</param>
    /// <returns>new vector of equispaced points</returns>

    public List<Vector3> Calcola(List<Vector3> p, int pointsNumber)
    {

        // p must hold at least one point; an empty list throws here.
        currentPt = p[0];
        indFirst = 1;

        len = p.Count;
        // q, distBetPts and totalDist keep their contents across calls, so a second call on the
        // same instance appends to them.
        q.Add(currentPt);

        k = 0;

        for (int i = 0; i < len - 1; i++)
        {
            distBetPts.Add(Distance(p[i], p[i + 1]));
        }

        for (int i = 0; i < distBetPts.Count; i++)
        {
            totalDist += distBetPts[i];
        }


        // Spacing along the curve: a length of 12 with 5 points gives 3. With pointsNumber 1 this
        // divides by zero, the loop below never runs, and only p[0] is returned.
        intV = totalDist / (pointsNumber - 1);


        // Adds pointsNumber - 1 points after p[0].
        for (int i = 0; i < pointsNumber - 1; i++)
        {

            newPt = new Vector3(0, 0, 0);
            distSum = 0;
            Vector3 dist1Pt = currentPt;
            int indFromFirst = 0;
            Vector3 dist2Pt = p[indFirst];

            // Distance still to cover, measured from dist1Pt.
            float reqdDist = intV;
            bool found = false;

            while (!found)
            {

                float deltaDist = Distance(dist1Pt, dist2Pt);
                distSum += deltaDist;

                // With spacing 3 and segments of 2 then 4, the first segment falls short, reqdDist
                // drops to 1, and the point lands 1 along the second segment.
                if (distSum >= intV)
                {
                    newPt = InterpIntV(dist1Pt, dist2Pt, reqdDist);
                    found = true;
                }
                else
                {
                    reqdDist -= deltaDist;
                    dist1Pt = dist2Pt;
                    indFromFirst++;
                    // Walked past the last vertex, so the point is clamped to the curve's end.
                    if (indFirst + indFromFirst >= len)
                    {
                        newPt = p[len - 1];
                        found = true;
                    }

                    else
                    {
                        dist2Pt = p[indFirst + indFromFirst];
                    }
                }

            }

            q.Add(newPt);
            currentPt = newPt;
            // The new point lies on the segment ending at p[indFirst], so the next search starts
            // there.
            indFirst = indFirst + indFromFirst;
        }

        return q;


    }

    /// <summary>
    /// calculate the distance between 2 points
    /// </summary>
    /// <param name="a">first point</param>
    /// <param name="b">second point</param>
    /// <returns>distance in float</returns>

    public float Distance(Vector3 a, Vector3 b)
    {
        l = Mathf.Pow(Mathf.Pow(a.x - b.x, 2) + Mathf.Pow(a.y - b.y, 2) + Mathf.Pow(a.z - b.z, 2), 0.5f);

        return l;
    }


    /// <summary>
    /// Calculate the new point
    /// </summary>
    /// <param name="pt1">first point used to calculate the new point</param>
    /// <param name="pt2">second point used to calculate the new point</param>
    /// <param name="intv">remaining value of the intv used in this distance</param>
    /// <returns>new point in the correct interval</returns>

    public Vector3 InterpIntV(Vector3 pt1, Vector3 pt2, float intv)
    {
        Vector3 vett = pt2 - pt1;
        // Normalises the direction; identical points give zero length and NaN components.
        vett = vett / (Mathf.Pow(Mathf.Pow(vett.x, 2) + Mathf.Pow(vett.y, 2) + Mathf.Pow(vett.z, 2), 0.5f));

        l = vett.x;
        m = vett.y;
        n = vett.z;

        // pt1 plus intv along the unit direction.
        newPt = new Vector3((intv * l + pt1.x), (intv * m + pt1.y), (intv * n + pt1.z));

        return newPt;
    }

}

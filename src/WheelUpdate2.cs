/*
 * Each frame this object follows body2's x/z position and rotation at a fixed height of 1, and the
 * objects tagged w1, w2 and w3 are spun.
 */
using UnityEngine;

public class WheelUpdate2 : MonoBehaviour
{
    public Rigidbody body2;
    GameObject w1; 
    GameObject w2;
    GameObject w3;
    // Start is called before the first frame update
    void Start()
    {
        // Uses the first match for each tag; if no object has the tag, indexing the empty array
        // throws.
        w1 = GameObject.FindGameObjectsWithTag("w1")[0]; 
        w2 = GameObject.FindGameObjectsWithTag("w2")[0]; 
        w3 = GameObject.FindGameObjectsWithTag("w3")[0]; 
    }

    // Update is called once per frame
    void Update()
    {        
        transform.rotation = body2.rotation;
        transform.position = new Vector3(body2.position.x, 1f, body2.position.z);
        // Turns about the local x axis at 3000 degrees per second scaled by frame time, so at 60
        // fps each object turns about 50 degrees per frame.
        w1.transform.Rotate(Vector3.right * Time.deltaTime * 3000f);
        w2.transform.Rotate(Vector3.right * Time.deltaTime * 3000f);
        w3.transform.Rotate(Vector3.right * Time.deltaTime * 3000f);
    }
}

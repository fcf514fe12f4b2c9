using UnityEngine;

public class WheelUpdate : MonoBehaviour
{
    public Rigidbody body;
    GameObject front;
    GameObject rear;
    // Start is called before the first frame update
    void Start()
    {
        front = GameObject.FindGameObjectsWithTag("Front")[0]; 
        rear = GameObject.FindGameObjectsWithTag("Rear")[0]; 
    }         

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(body.position.x, 1f, body.position.z);
        transform.rotation = body.rotation;
        front.transform.Rotate(Vector3.right * Time.deltaTime * 1500f);
        rear.transform.Rotate(Vector3.right * Time.deltaTime * 1500f);
    }
}

using UnityEngine;
using UnityEngine.UI;

public class VelocityAnimation : MonoBehaviour
{
    GameData gameDataRef;
    public Slider Velocity;
    // Start is called before the first frame update
    void Start()
    {
        gameDataRef = GameObject.Find("GameManager").GetComponent<GameData>();

        Velocity = GameObject.Find("Velocity Slider").GetComponent<Slider>();
        Velocity.value = Mathf.MoveTowards(Velocity.value, gameDataRef.vehicleVelocity, 1000f);
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void ChangeVehicleVelocity(float newVehicleVelocity)
    {
        gameDataRef.ChangeVehicleVelocity(newVehicleVelocity);
    }
}

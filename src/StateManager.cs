using Assets.Code.Interfaces;
using Assets.Code.States;
using UnityEngine;

public class StateManager : MonoBehaviour
{
    private IStateBase activeState;                                                                     //State of the screen that is shown
    private static StateManager instanceRef;                                                            //The one StateManager kept across the scenes

    void Awake()
    {
        if (instanceRef == null)
        {
            instanceRef = this;
            DontDestroyOnLoad(gameObject);                                                              //GameManager (StateManager and GameData) stays when a scene is loaded
        }
        else
        {
            DestroyImmediate(gameObject);                                                               //The GameManager that a reloaded BeginScene brings is not needed
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        activeState = new BeginState(this);
    }

    // Update is called once per frame
    void Update()
    {
        if (activeState != null)
            activeState.StateUpdate();
    }

    void OnGUI()
    {
        if (activeState != null)
            activeState.ShowIt();
    }

    public void SwitchState(IStateBase newState)
    {
        activeState = newState;
        ButtonScript.j = "0";                                                                           //The button pressed on the last screen does not count on the new one
    }
}

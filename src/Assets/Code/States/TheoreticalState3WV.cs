/*
 * Each StateUpdate returns to BeginState, loading "BeginScene", when Space is released or
 * ButtonScript.j holds "CLVKinematicMenu"; nothing else happens here.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class TheoreticalState3WV : IStateBase
    {
        private StateManager manager;
        public TheoreticalState3WV(StateManager managerRef)
        {
            manager = managerRef;
        }
        public void StateUpdate()
        {

            if (Input.GetKeyUp(KeyCode.Space))
            {
                // BeginState's constructor resets ButtonScript.j to "0", so the menu name does not
                // stay set after returning.
                SceneManager.LoadScene("BeginScene");
                manager.SwitchState(new BeginState(manager));
            }
            if (ButtonScript.j == "CLVKinematicMenu")
            {
                SceneManager.LoadScene("BeginScene");
                manager.SwitchState(new BeginState(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

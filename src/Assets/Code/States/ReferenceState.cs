/*
 * Each StateUpdate returns to BeginState, loading "BeginScene", when Space is released or
 * ButtonScript.j holds "BackReference"; otherwise it does nothing.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class ReferenceState : IStateBase
    {
        private StateManager manager;
        public ReferenceState(StateManager managerRef)
        {
            manager = managerRef;
        }
        public void StateUpdate()
        {

            if (Input.GetKeyUp(KeyCode.Space))
            {
                // BeginState's constructor resets ButtonScript.j, so "BackReference" does not
                // linger after the move.
                SceneManager.LoadScene("BeginScene");
                manager.SwitchState(new BeginState(manager));
            }
            if (ButtonScript.j == "BackReference")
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

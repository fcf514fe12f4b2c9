/*
 * Each StateUpdate watches for a Space key release or a button name in ButtonScript.j. On a match
 * it loads the named scene and switches the StateManager to a new state for it. Space and
 * "APFCLVBack" return to APF_3WVContrState, and "APFCLVAnimation" moves on to
 * APF_3WVAnimationState.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class APF_3WVParameterState : IStateBase
    {
        /// <summary>
        /// This is passed unchanged to each successor so all states share one manager.
        /// </summary>
        private StateManager manager;
        public APF_3WVParameterState(StateManager managerRef)
        {
            manager = managerRef;
        }
        public void StateUpdate()
        {
            if (Input.GetKeyUp(KeyCode.Space))
            {
                SceneManager.LoadScene("APF_3WVContrScene");
                manager.SwitchState(new APF_3WVContrState(manager));
            }
            if (ButtonScript.j == "APFCLVBack")
            {
                SceneManager.LoadScene("APF_3WVContrScene");
                manager.SwitchState(new APF_3WVContrState(manager));
            }
            if (ButtonScript.j == "APFCLVAnimation")
            {
                SceneManager.LoadScene("APF_3WVAnimationScene");
                manager.SwitchState(new APF_3WVAnimationState(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

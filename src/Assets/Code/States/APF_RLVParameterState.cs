/*
 * Each StateUpdate watches for a Space key release or a button name in ButtonScript.j. On a match
 * it loads the named scene and switches the StateManager to a new state for it. Space and
 * "APFRLVBack" return to APF_RLVContrState, and "APFRLVAnimation" moves on to
 * APF_RLVAnimationState.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class APF_RLVParameterState : IStateBase
    {
        /// <summary>
        /// This is passed unchanged to each successor so all states share one manager.
        /// </summary>
        private StateManager manager;
        public APF_RLVParameterState(StateManager managerRef)
        {
            manager = managerRef;
        }
        public void StateUpdate()
        {
            if (Input.GetKeyUp(KeyCode.Space))
            {
                SceneManager.LoadScene("APF_RLVContrScene");
                manager.SwitchState(new APF_RLVContrState(manager));
            }
            if (ButtonScript.j == "APFRLVBack")
            {
                SceneManager.LoadScene("APF_RLVContrScene");
                manager.SwitchState(new APF_RLVContrState(manager));
            }
            if (ButtonScript.j == "APFRLVAnimation")
            {
                SceneManager.LoadScene("APF_RLVAnimationScene");
                manager.SwitchState(new APF_RLVAnimationState(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

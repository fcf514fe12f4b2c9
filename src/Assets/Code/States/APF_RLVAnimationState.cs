/*
 * Polls every StateUpdate for a Space key release or a button name in ButtonScript.j. On a match
 * it loads the named scene and gives the StateManager a new state for it. Space and
 * "APFRLVBackAnimation" return to APF_RLVParameterState, and "APFRLVChangeController" returns to
 * SettingState.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class APF_RLVAnimationState : IStateBase
    {
        /// <summary>
        /// This is only passed on to successors, so all states share one manager.
        /// </summary>
        private StateManager manager;
        public APF_RLVAnimationState(StateManager managerRef)
        {
            manager = managerRef;
        }
        public void StateUpdate()
        {

            if (Input.GetKeyUp(KeyCode.Space))
            {
                SceneManager.LoadScene("APF_RLVParameterScene");
                manager.SwitchState(new APF_RLVParameterState(manager));
            }
            if (ButtonScript.j == "APFRLVBackAnimation")
            {
                SceneManager.LoadScene("APF_RLVParameterScene");
                manager.SwitchState(new APF_RLVParameterState(manager));
            }
            if (ButtonScript.j == "APFRLVChangeController")
            {
                SceneManager.LoadScene("SettingScene");
                manager.SwitchState(new SettingState(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

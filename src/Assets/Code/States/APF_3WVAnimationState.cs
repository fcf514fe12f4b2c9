/*
 * Polls every StateUpdate for a Space key release or a button name in ButtonScript.j. On a match
 * it loads the named scene and gives the StateManager a new state for it. Space and
 * "APFCLVBackAnimation" return to APF_3WVParameterState, and "APFCLVChangeController" returns to
 * SettingState.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class APF_3WVAnimationState : IStateBase
    {
        /// <summary>
        /// This is only passed on to successors, so all states share one manager.
        /// </summary>
        private StateManager manager;
        public APF_3WVAnimationState(StateManager managerRef)
        {
            manager = managerRef;
        }
        public void StateUpdate()
        {

            if (Input.GetKeyUp(KeyCode.Space))
            {
                SceneManager.LoadScene("APF_3WVParameterScene");
                manager.SwitchState(new APF_3WVParameterState(manager));
            }
            if (ButtonScript.j == "APFCLVBackAnimation")
            {
                SceneManager.LoadScene("APF_3WVParameterScene");
                manager.SwitchState(new APF_3WVParameterState(manager));
            }
            if (ButtonScript.j == "APFCLVChangeController")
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

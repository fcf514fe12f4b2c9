/*
 * Polls every StateUpdate for a Space key release or a button name in ButtonScript.j. On a match
 * it loads the named scene and gives the StateManager a new state for that scene. Space and
 * "AKMRLVBackAnimation" return to AKM_RLVParameterState, and "AKMRLVChangeController" goes to
 * SettingState.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class AKM_RLVAnimationState : IStateBase
    {
        /// <summary>
        /// This is only passed on to each successor, so all states share one manager.
        /// </summary>
        private StateManager manager;
        public AKM_RLVAnimationState(StateManager managerRef)
        {
            manager = managerRef;
        }
        public void StateUpdate()
        {

            if (Input.GetKeyUp(KeyCode.Space))
            {
                SceneManager.LoadScene("AKM_RLVParameterScene");
                manager.SwitchState(new AKM_RLVParameterState(manager));
            }
            if (ButtonScript.j == "AKMRLVBackAnimation")
            {
                SceneManager.LoadScene("AKM_RLVParameterScene");
                manager.SwitchState(new AKM_RLVParameterState(manager));
            }
            if (ButtonScript.j == "AKMRLVChangeController")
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

/*
 * Each StateUpdate checks for a Space key release and for the button name held in ButtonScript.j.
 * A match loads a scene by name and switches the shared StateManager to that scene's state. Space
 * and "APFCLVSetting" lead to SettingState, "APFCLVTheory" leads to APF_3WVTheoryState and
 * "APFCLVParameters" leads to APF_3WVParameterState.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class APF_3WVContrState : IStateBase
    {
        private StateManager manager;
        public APF_3WVContrState(StateManager managerRef)
        {
            manager = managerRef;
        }
        /// <summary>
        /// ButtonScript.j is not reset on entry, so the names that lead into this state must differ
        /// from the three checked below.
        /// </summary>
        public void StateUpdate()
        {

            if (Input.GetKeyUp(KeyCode.Space))
            {
                SceneManager.LoadScene("SettingScene");
                manager.SwitchState(new SettingState(manager));
            }
            if (ButtonScript.j == "APFCLVSetting")
            {
                SceneManager.LoadScene("SettingScene");
                manager.SwitchState(new SettingState(manager));
            }
            if (ButtonScript.j == "APFCLVTheory")
            {
                SceneManager.LoadScene("APF_3WVTheoryScene");
                manager.SwitchState(new APF_3WVTheoryState(manager));
            }
            if (ButtonScript.j == "APFCLVParameters")
            {
                SceneManager.LoadScene("APF_3WVParameterScene");
                manager.SwitchState(new APF_3WVParameterState(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

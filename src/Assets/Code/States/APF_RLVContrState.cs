/*
 * Each StateUpdate checks for a Space key release and for the button name held in ButtonScript.j.
 * A match loads a scene by name and switches the shared StateManager to that scene's state. Space
 * and "APFRLVSetting" lead to SettingState, "APFRLVTheory" leads to APF_RLVTheoryState and
 * "APFRLVParameters" leads to APF_RLVParameterState.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class APF_RLVContrState : IStateBase
    {
        private StateManager manager;

        public APF_RLVContrState(StateManager managerRef)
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
            if (ButtonScript.j == "APFRLVSetting")
            {
                SceneManager.LoadScene("SettingScene");
                manager.SwitchState(new SettingState(manager));
            }
            if (ButtonScript.j == "APFRLVTheory")
            {
                SceneManager.LoadScene("APF_RLVTheoryScene");
                manager.SwitchState(new APF_RLVTheoryState(manager));
            }
            if (ButtonScript.j == "APFRLVParameters")
            {
                SceneManager.LoadScene("APF_RLVParameterScene");
                manager.SwitchState(new APF_RLVParameterState(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

/*
 * Each StateUpdate checks for a Space key release and for the button name held in ButtonScript.j.
 * A match loads a scene by name and switches the shared StateManager to that scene's state. Space
 * and "AKMRLVSetting" lead to SettingState, "AKMRLVTheory" leads to AKM_RLVTheoryState and
 * "AKMRLVParameters" leads to AKM_RLVParameterState.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class AKM_RLVContrState : IStateBase
    {
        private StateManager manager;

        public AKM_RLVContrState(StateManager managerRef)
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
            if (ButtonScript.j == "AKMRLVSetting")
            {
                SceneManager.LoadScene("SettingScene");
                manager.SwitchState(new SettingState(manager));
            }
            if (ButtonScript.j == "AKMRLVTheory")
            {
                SceneManager.LoadScene("AKM_RLVTheoryScene");
                manager.SwitchState(new AKM_RLVTheoryState(manager));
            }
            if (ButtonScript.j == "AKMRLVParameters")
            {
                SceneManager.LoadScene("AKM_RLVParameterScene");
                manager.SwitchState(new AKM_RLVParameterState(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

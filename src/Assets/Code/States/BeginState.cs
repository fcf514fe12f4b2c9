/*
 * Each StateUpdate checks for a Space key release and for the button name in ButtonScript.j, then
 * loads the matching scene and switches the StateManager to that scene's state. Space and "Start"
 * open SettingState. "RLVTheory" and "CLVTheory" open TheoreticalStateRLV and TheoreticalState3WV,
 * and "Reference" opens ReferenceState.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class BeginState : IStateBase
    {
        private StateManager manager;
        public BeginState(StateManager managerRef)
        {
            manager = managerRef;
            // Resets the shared button name to "0", which no shown state checks, so nothing left
            // from the previous screen can trigger a move before a new name is stored.
            ButtonScript.j = "0";
        }
        public void StateUpdate()
        {

            if (Input.GetKeyUp(KeyCode.Space))
            {
                SceneManager.LoadScene("SettingScene");
                manager.SwitchState(new SettingState(manager));
            }
            if (ButtonScript.j == "Start")
            {
                SceneManager.LoadScene("SettingScene");
                manager.SwitchState(new SettingState(manager));
            }
            if (ButtonScript.j == "RLVTheory")
            {
                SceneManager.LoadScene("TheoreticalSceneRLV");
                manager.SwitchState(new TheoreticalStateRLV(manager));
            }
            if (ButtonScript.j == "CLVTheory")
            {
                SceneManager.LoadScene("TheoreticalScene3WV");
                manager.SwitchState(new TheoreticalState3WV(manager));
            }
            if (ButtonScript.j == "Reference")
            {
                SceneManager.LoadScene("ReferenceScene");
                manager.SwitchState(new ReferenceState(manager));
            }

        }
        public void ShowIt()
        {

        }
    }
}

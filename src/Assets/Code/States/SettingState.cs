/*
 * Each StateUpdate checks for a Space key release and for the button name in ButtonScript.j, then
 * loads the matching scene and switches the StateManager to that scene's state. Space and
 * "ScenaIniziale" return to BeginState. "APFRLVController", "AKMRLVController" and
 * "APFCLVController" open APF_RLVContrState, AKM_RLVContrState and APF_3WVContrState.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class SettingState : IStateBase
    {
        private StateManager manager;
        public SettingState(StateManager managerRef)
        {
            manager = managerRef;
            // Clears the shared name to "0", which no shown state checks, so a move happens only
            // after a new name is stored or Space is released.
            ButtonScript.j = "0";
        }
        public void StateUpdate()
        {

            if (Input.GetKeyUp(KeyCode.Space))
            {
                SceneManager.LoadScene("BeginScene");
                manager.SwitchState(new BeginState(manager));
            }
            if (ButtonScript.j == "ScenaIniziale")
            {
                SceneManager.LoadScene("BeginScene");
                manager.SwitchState(new BeginState(manager));
            }
            if (ButtonScript.j == "APFRLVController")
            {
                SceneManager.LoadScene("APF_RLVContrScene");
                manager.SwitchState(new APF_RLVContrState(manager));
            }
            if (ButtonScript.j == "AKMRLVController")
            {
                SceneManager.LoadScene("AKM_RLVContrScene");
                manager.SwitchState(new AKM_RLVContrState(manager));
            }
            if (ButtonScript.j == "APFCLVController")
            {
                SceneManager.LoadScene("APF_3WVContrScene");
                manager.SwitchState(new APF_3WVContrState(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

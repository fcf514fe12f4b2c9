/*
 * Each StateUpdate reacts to a Space key release or a button name in ButtonScript.j by loading a
 * scene by name and switching the StateManager to that scene's state. Space and "APVCLVBack1"
 * return to APF_3WVContrState. "APVCLVKinematicDuplicate" opens TheoreticalState3WVDuplicateAPF,
 * whose back action returns here.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class APF_3WVTheoryState : IStateBase
    {
        /// <summary>
        /// This is handed to every new state so the whole chain runs on one manager.
        /// </summary>
        private StateManager manager;
        public APF_3WVTheoryState(StateManager managerRef)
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
            if (ButtonScript.j == "APVCLVBack1")
            {
                SceneManager.LoadScene("APF_3WVContrScene");
                manager.SwitchState(new APF_3WVContrState(manager));
            }
            if (ButtonScript.j == "APVCLVKinematicDuplicate")
            {
                SceneManager.LoadScene("TheoreticalScene3WVDuplicateAPF");
                manager.SwitchState(new TheoreticalState3WVDuplicateAPF(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

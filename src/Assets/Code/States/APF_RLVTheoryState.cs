/*
 * Each StateUpdate reacts to a Space key release or a button name in ButtonScript.j by loading a
 * scene by name and switching the StateManager to that scene's state. Space and "APFRLVBack1"
 * return to APF_RLVContrState. "APFRLVKinematicDuplicate" opens TheoreticalStateRLVDuplicateAPF,
 * whose back action returns here.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class APF_RLVTheoryState : IStateBase
    {
        /// <summary>
        /// This is handed to every new state so the whole chain runs on one manager.
        /// </summary>
        private StateManager manager;
        public APF_RLVTheoryState(StateManager managerRef)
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
            if (ButtonScript.j == "APFRLVBack1")
            {
                SceneManager.LoadScene("APF_RLVContrScene");
                manager.SwitchState(new APF_RLVContrState(manager));
            }
            if (ButtonScript.j == "APFRLVKinematicDuplicate")
            {
                SceneManager.LoadScene("TheoreticalSceneRLVDuplicateAPF");
                manager.SwitchState(new TheoreticalStateRLVDuplicateAPF(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

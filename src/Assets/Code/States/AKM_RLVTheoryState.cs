/*
 * Each StateUpdate reacts to a Space key release or a button name in ButtonScript.j by loading a
 * scene by name and switching the StateManager to that scene's state. Space and "AKMRLVBack1"
 * return to AKM_RLVContrState. "AKMRLVKinematicDuplicate" opens TheoreticalStateRLVDuplicateAKM,
 * whose own back action returns here.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class AKM_RLVTheoryState : IStateBase
    {
        /// <summary>
        /// This is handed to every new state so the whole chain runs on one manager.
        /// </summary>
        private StateManager manager;
        public AKM_RLVTheoryState(StateManager managerRef)
        {
            manager = managerRef;
        }
        public void StateUpdate()
        {

            if (Input.GetKeyUp(KeyCode.Space))
            {
                SceneManager.LoadScene("AKM_RLVContrScene");
                manager.SwitchState(new AKM_RLVContrState(manager));
            }
            if (ButtonScript.j == "AKMRLVBack1")
            {
                SceneManager.LoadScene("AKM_RLVContrScene");
                manager.SwitchState(new AKM_RLVContrState(manager));
            }
            if (ButtonScript.j == "AKMRLVKinematicDuplicate")
            {
                SceneManager.LoadScene("TheoreticalSceneRLVDuplicateAKM");
                manager.SwitchState(new TheoreticalStateRLVDuplicateAKM(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

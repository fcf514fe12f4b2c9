/*
 * Each StateUpdate watches for a Space key release or a button name in ButtonScript.j. On a match
 * it loads the named scene and switches the StateManager to a new state for it. Space and
 * "AKMRLVBack" return to AKM_RLVContrState, and "AKMRLVAnimation" moves on to
 * AKM_RLVAnimationState.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class AKM_RLVParameterState : IStateBase
    {
        /// <summary>
        /// This is passed unchanged to each successor so all states share one manager.
        /// </summary>
        private StateManager manager;
        public AKM_RLVParameterState(StateManager managerRef)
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
            if (ButtonScript.j == "AKMRLVBack")
            {
                SceneManager.LoadScene("AKM_RLVContrScene");
                manager.SwitchState(new AKM_RLVContrState(manager));
            }
            if (ButtonScript.j == "AKMRLVAnimation")
            {
                SceneManager.LoadScene("AKM_RLVAnimationScene");
                manager.SwitchState(new AKM_RLVAnimationState(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

/*
 * Each StateUpdate goes back to AKM_RLVTheoryState, loading "AKM_RLVTheoryScene", when Space is
 * released or ButtonScript.j holds "RLVDuplicateAKM"; no other move is possible from here.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class TheoreticalStateRLVDuplicateAKM : IStateBase
    {
        private StateManager manager;
        public TheoreticalStateRLVDuplicateAKM(StateManager managerRef)
        {
            manager = managerRef;
        }
        public void StateUpdate()
        {

            if (Input.GetKeyUp(KeyCode.Space))
            {
                SceneManager.LoadScene("AKM_RLVTheoryScene");
                manager.SwitchState(new AKM_RLVTheoryState(manager));
            }
            // AKM_RLVTheoryState does not reset ButtonScript.j, so this name stays stored after
            // the move and must not be one that state checks.
            if (ButtonScript.j == "RLVDuplicateAKM")
            {
                SceneManager.LoadScene("AKM_RLVTheoryScene");
                manager.SwitchState(new AKM_RLVTheoryState(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

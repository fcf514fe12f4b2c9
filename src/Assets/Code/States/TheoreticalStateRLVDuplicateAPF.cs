/*
 * Each StateUpdate goes back to APF_RLVTheoryState, loading "APF_RLVTheoryScene", when Space is
 * released or ButtonScript.j holds "RLVDuplicateAPF"; no other move is possible from here.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class TheoreticalStateRLVDuplicateAPF : IStateBase
    {
        private StateManager manager;
        public TheoreticalStateRLVDuplicateAPF(StateManager managerRef)
        {
            manager = managerRef;
        }
        public void StateUpdate()
        {

            if (Input.GetKeyUp(KeyCode.Space))
            {
                SceneManager.LoadScene("APF_RLVTheoryScene");
                manager.SwitchState(new APF_RLVTheoryState(manager));
            }
            // APF_RLVTheoryState does not reset ButtonScript.j, so this name stays stored after
            // the move and must not be one that state checks.
            if (ButtonScript.j == "RLVDuplicateAPF")
            {
                SceneManager.LoadScene("APF_RLVTheoryScene");
                manager.SwitchState(new APF_RLVTheoryState(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

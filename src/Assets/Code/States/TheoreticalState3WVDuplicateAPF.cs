/*
 * Each StateUpdate goes back to APF_3WVTheoryState, loading "APF_3WVTheoryScene", when Space is
 * released or ButtonScript.j holds "CLVDuplicateAPF"; no other move is possible from here.
 */
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    public class TheoreticalState3WVDuplicateAPF : IStateBase
    {
        private StateManager manager;
        public TheoreticalState3WVDuplicateAPF(StateManager managerRef)
        {
            manager = managerRef;
        }
        public void StateUpdate()
        {

            if (Input.GetKeyUp(KeyCode.Space))
            {
                SceneManager.LoadScene("APF_3WVTheoryScene");
                manager.SwitchState(new APF_3WVTheoryState(manager));
            }
            // APF_3WVTheoryState does not reset ButtonScript.j, so this name stays stored after
            // the move and must not be one that state checks.
            if (ButtonScript.j == "CLVDuplicateAPF")
            {
                SceneManager.LoadScene("APF_3WVTheoryScene");
                manager.SwitchState(new APF_3WVTheoryState(manager));
            }
        }
        public void ShowIt()
        {

        }
    }
}

/*
 * Records which UI button was pressed last. Each public, parameterless method writes one fixed
 * label into the shared static field j, so it can be wired directly as a Unity button click
 * target. No method reads j or changes anything else. Whatever code inspects j sees only the most
 * recent click, and earlier clicks are overwritten.
 */
using UnityEngine;

namespace Assets.Code.States
{
    public class ButtonScript : MonoBehaviour
    {

        /// <summary>
        /// Static, so one value is shared by every ButtonScript instance in the scene. It is null
        /// until the first button method runs.
        /// </summary>
        public static string j;

        /// <summary>
        /// Most methods store their own method name, but this one stores "Start" rather than
        /// "Inizia", so code comparing against j must use "Start".
        /// </summary>
        public void Inizia()
        {
            j = "Start";

        }

        public void RLVTheory()
        {
            j = "RLVTheory";

        }

        public void CLVTheory()
        {
            j = "CLVTheory";

        }

        public void ScenaIniziale()
        {
            j = "ScenaIniziale";

        }

        public void APFRLVController()
        {
            j = "APFRLVController";

        }
        public void AKMRLVController()
        {
            j = "AKMRLVController";

        }
        public void APFCLVController()
        {
            j = "APFCLVController";

        }
        public void APFRLVSetting()
        {
            j = "APFRLVSetting";
        }
        public void APFRLVTheory()
        {
            j = "APFRLVTheory";
        }
        public void APFRLVParameters()
        {
            j = "APFRLVParameters";
        }

        public void AKMRLVSetting()
        {
            j = "AKMRLVSetting";
        }
        public void AKMRLVTheory()
        {
            j = "AKMRLVTheory";
        }
        public void AKMRLVParameters()
        {
            j = "AKMRLVParameters";
        }

        public void APFCLVSetting()
        {
            j = "APFCLVSetting";
        }
        public void APFCLVTheory()
        {
            j = "APFCLVTheory";
        }
        public void APFCLVParameters()
        {
            j = "APFCLVParameters";
        }

        /// <summary>
        /// The Back, Back1, BackAnimation and ChangeController variants each store a distinct
        /// label, so a reader of j can tell every one of them apart even when they share a prefix.
        /// </summary>
        public void APFRLVBack()
        {
            j = "APFRLVBack";
        }
        public void APFRLVAnimation()
        {
            j = "APFRLVAnimation";
        }
        public void APFCLVBack()
        {
            j = "APFCLVBack";
        }
        public void APFCLVAnimation()
        {
            j = "APFCLVAnimation";
        }

        public void AKMRLVBack()
        {
            j = "AKMRLVBack";
        }
        public void AKMRLVAnimation()
        {
            j = "AKMRLVAnimation";
        }
        public void AKMRLVBackAnimation()
        {
            j = "AKMRLVBackAnimation";
        }
        public void AKMRLVChangeController()
        {
            j = "AKMRLVChangeController";
        }

        public void APFCLVBackAnimation()
        {
            j = "APFCLVBackAnimation";
        }
        public void APFCLVChangeController()
        {
            j = "APFCLVChangeController";
        }
        public void APFRLVBackAnimation()
        {
            j = "APFRLVBackAnimation";
        }
        public void APFRLVChangeController()
        {
            j = "APFRLVChangeController";
        }

        public void CLVKinematicMenu()
        {
            j = "CLVKinematicMenu";
        }
        public void RLVKinematicMenu()
        {
            j = "RLVKinematicMenu";
        }

        public void APFRLVBack1()
        {
            j = "APFRLVBack1";
        }
        public void APFRLVKinematicDuplicate()
        {
            j = "APFRLVKinematicDuplicate";
        }
        public void AKMRLVBack1()
        {
            j = "AKMRLVBack1";
        }
        public void AKMRLVKinematicDuplicate()
        {
            j = "AKMRLVKinematicDuplicate";
        }

        /// <summary>
        /// These two store labels beginning with "APV", not "APF", exactly as written; matching
        /// code must use the same spelling.
        /// </summary>
        public void APVCLVBack1()
        {
            j = "APVCLVBack1";
        }
        public void APVCLVKinematicDuplicate()
        {
            j = "APVCLVKinematicDuplicate";
        }
        public void CLVDuplicateAPF()
        {
            j = "CLVDuplicateAPF";
        }

        public void RLVDuplicateAKM()
        {
            j = "RLVDuplicateAKM";
        }
        public void RLVDuplicateAPF()
        {
            j = "RLVDuplicateAPF";
        }

        /// <summary>
        /// Reference and BackReference are the only labels without a technique prefix.
        /// </summary>
        public void Reference()
        {
            j = "Reference";
        }
        public void BackReference()
        {
            j = "BackReference";
        }

    }
}

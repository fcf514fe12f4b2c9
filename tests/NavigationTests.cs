/*
 * Checks movement between screens by typing clicks and Space keys into a new example and comparing
 * the active scene name after each. User gives every test the same start: Program.Start resets the
 * world, then each line runs as typed. One test walks a route over every screen's buttons, one
 * checks that Space goes back a single screen per press, and one that a button of another screen
 * leaves the current one unchanged.
 */
using UnityEngine.SceneManagement;
using Xunit;

// the engine stand-in keeps one world: the tests run one after another
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// a fresh start, then the typed lines, as a user gives them to the example
public static class User
{
    /// <summary>
    /// With no lines the world is only reset and left in BeginScene after its first frame.
    /// </summary>
    public static void Go(params string[] lines)
    {
        Program.Start();
        foreach (string line in lines)
            Program.Run(line);
    }

    public static string Scene { get { return SceneManager.GetActiveScene().name; } }
}

public class NavigationTests
{
    [Fact]
    public void EveryButtonLeadsToItsScreen()
    {
        // Pairs of a ButtonScript method name, typed exactly as it stands, and the scene expected
        // after clicking it.
        string[] route =
        {
            "Inizia", "SettingScene", "APFRLVController", "APF_RLVContrScene", "APFRLVTheory", "APF_RLVTheoryScene",
            "APFRLVKinematicDuplicate", "TheoreticalSceneRLVDuplicateAPF", "RLVDuplicateAPF", "APF_RLVTheoryScene", "APFRLVBack1", "APF_RLVContrScene",
            "APFRLVParameters", "APF_RLVParameterScene", "APFRLVAnimation", "APF_RLVAnimationScene", "APFRLVBackAnimation", "APF_RLVParameterScene",
            "APFRLVBack", "APF_RLVContrScene", "APFRLVParameters", "APF_RLVParameterScene", "APFRLVAnimation", "APF_RLVAnimationScene",
            "APFRLVChangeController", "SettingScene", "AKMRLVController", "AKM_RLVContrScene", "AKMRLVTheory", "AKM_RLVTheoryScene",
            "AKMRLVKinematicDuplicate", "TheoreticalSceneRLVDuplicateAKM", "RLVDuplicateAKM", "AKM_RLVTheoryScene", "AKMRLVBack1", "AKM_RLVContrScene",
            "AKMRLVParameters", "AKM_RLVParameterScene", "AKMRLVAnimation", "AKM_RLVAnimationScene", "AKMRLVBackAnimation", "AKM_RLVParameterScene",
            "AKMRLVAnimation", "AKM_RLVAnimationScene", "AKMRLVChangeController", "SettingScene", "AKMRLVController", "AKM_RLVContrScene",
            "AKMRLVParameters", "AKM_RLVParameterScene", "AKMRLVBack", "AKM_RLVContrScene", "AKMRLVSetting", "SettingScene",
            "APFCLVController", "APF_3WVContrScene", "APFCLVTheory", "APF_3WVTheoryScene", "APVCLVKinematicDuplicate", "TheoreticalScene3WVDuplicateAPF",
            "CLVDuplicateAPF", "APF_3WVTheoryScene", "APVCLVBack1", "APF_3WVContrScene", "APFCLVParameters", "APF_3WVParameterScene",
            "APFCLVAnimation", "APF_3WVAnimationScene", "APFCLVBackAnimation", "APF_3WVParameterScene", "APFCLVAnimation", "APF_3WVAnimationScene",
            "APFCLVChangeController", "SettingScene", "APFCLVController", "APF_3WVContrScene", "APFCLVParameters", "APF_3WVParameterScene",
            "APFCLVBack", "APF_3WVContrScene", "APFCLVSetting", "SettingScene", "APFRLVController", "APF_RLVContrScene",
            "APFRLVSetting", "SettingScene", "ScenaIniziale", "BeginScene", "RLVTheory", "TheoreticalSceneRLV", "RLVKinematicMenu", "BeginScene",
            "CLVTheory", "TheoreticalScene3WV", "CLVKinematicMenu", "BeginScene", "Reference", "ReferenceScene", "BackReference", "BeginScene",
        };
        User.Go();
        for (int i = 0; i < route.Length; i += 2)
        {
            // Run finishes the loading frame itself, so the new scene is already active when
            // checked.
            Program.Run("click " + route[i]);
            Assert.Equal(route[i + 1], User.Scene);
        }
    }

    [Fact]
    public void SpaceGoesBackOneScreenAndStaysThere()
    {
        // The frames 3 after Space check that one press goes back one screen and no further.
        User.Go("click Inizia", "click AKMRLVController", "click AKMRLVParameters", "key Space", "frames 3");
        Assert.Equal("AKM_RLVContrScene", User.Scene);
        User.Go("click Inizia", "click AKMRLVController", "click AKMRLVTheory", "click AKMRLVKinematicDuplicate", "key Space", "frames 3");
        Assert.Equal("AKM_RLVTheoryScene", User.Scene);
        // Three presses step back from AKM_RLVTheoryScene to AKM_RLVContrScene, then SettingScene,
        // then BeginScene.
        Program.Run("key Space");
        Program.Run("key Space");
        Program.Run("key Space");
        Assert.Equal("BeginScene", User.Scene);
    }

    [Fact]
    public void ButtonOfAnotherScreenDoesNothing()
    {
        // APFRLVTheory belongs to the controller screen, so clicked on SettingScene it changes
        // nothing, even after three more frames.
        User.Go("click Inizia", "click APFRLVTheory", "frames 3");
        Assert.Equal("SettingScene", User.Scene);
        User.Go("click Reference", "click Inizia", "frames 3");
        Assert.Equal("ReferenceScene", User.Scene);
    }
}

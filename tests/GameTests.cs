/*
 * Drives the game through Program.Start and Program.Do and checks what was printed. Load resets
 * the static flags, captures the console and starts from Home. It then queues the wanted scene and
 * runs one frame to load it, so its output includes Home's load as well. Do captures each later
 * batch of commands on its own. PlayerPrefs are never cleared, so any test that depends on the
 * lock keys writes them first.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's own commands. The engine's state is static, so the tests
/// run one at a time and each starts by loading its own scene.
/// </summary>
public class GameTests {

    /// <summary>
    /// Starts the example with the character controller's flags off, loads the scene, runs the
    /// commands and returns what was printed.
    /// </summary>
    static string Load(string scene, params string[] commands) {
        // These static flags outlive each test, so a set in one test would otherwise change the
        // frames of the next.
        InvectorJoystick.playWalkingSoundCheck = false;
        Invector.vCharacter.checkPublicHealth = false;
        CanvasController.buttonToShowcheck = false;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // Start registers the scenes again and loads Home in its own frame. LoadScene only queues
        // the tested scene, so the "wait 0.1" below runs the frame that loads it.
        Program.Start();
        SceneManager.LoadScene(scene);
        // Do switches the console to a fresh writer. This writer therefore holds only the output
        // of Start and LoadScene, and the later output is appended.
        return output + Do("wait 0.1") + Do(commands);
    }

    static string Do(params string[] commands) {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        foreach (string command in commands) {
            Program.Do(command);
        }
        return output.ToString();
    }

    static int Count(string output, string line) {
        // Counts whole lines only. Multiline makes ^ and $ match at each line, and Escape keeps
        // characters such as the dot literal.
        return Regex.Matches(output, "^" + Regex.Escape(line) + "$", RegexOptions.Multiline).Count;
    }

    static void AssertLocks(int lock2, int lock3, int lock4) {
        // Compares all three keys as one array, so a failure shows every value at once.
        Assert.Equal(new[] { lock2, lock3, lock4 }, new[] { PlayerPrefs.GetInt("Lock2"), PlayerPrefs.GetInt("Lock3"), PlayerPrefs.GetInt("Lock4") });
    }

    /// <summary>
    /// Only the Home scene has ExitPanel, so the exit buttons are tested here.
    /// </summary>
    [Fact]
    public void HomeMenuShowsAdsAndRunsItsButtons() {
        string output = Load("Home", "show");
        Assert.Contains("  ExitPanel off", output);
        Assert.Contains("Ads: showBanner banner", output);
        Assert.Contains("Ads: showAd interstitial-selection", output);
        Assert.Contains("  ExitPanel on", Do("click ExitButtonPressed", "show"));
        Assert.Contains("  ExitPanel off", Do("click ExitButtonNoPressed", "show"));
        Assert.Contains("Opening https://play.google.com/store/apps/developer?id=TelvaLor!", Do("click MoreApps"));
        Assert.Contains("Opening market://details?id=com.solsario.swat.army.training.school.game", Do("click FeedBack"));
        Assert.Contains("Application quits", Do("click ExitButtonYesPressed"));
        Assert.Contains("Scene: Level Selection", Do("click PlayButtonPressed"));
    }

    [Fact]
    public void LevelSelectionShowsTheFirstPageAndLoadsLevels() {
        // With these keys, page two expects Padlock2 off while Padlock3 and Padlock4 are on.
        PlayerPrefs.SetInt("Lock2", 0);
        PlayerPrefs.SetInt("Lock3", 1);
        PlayerPrefs.SetInt("Lock4", 1);
        string output = Load("Level Selection", "show");
        foreach (string line in new[] { "Group1 on", "Group2 off", "Group3 off", "Group4 off", "Padlock2 off", "Padlock3 off", "Padlock4 off" }) {
            // The trailing newline requires the whole line to end there, so no text or scale may
            // follow the name and state.
            Assert.Contains("  " + line + "\n", output);
        }
        output = Do("click NextButton", "show");
        foreach (string line in new[] { "Group1 off", "Group2 on", "Padlock2 off", "Padlock3 on", "Padlock4 on" }) {
            Assert.Contains("  " + line + "\n", output);
        }
        Assert.Contains("Scene: Level5", Do("click LoadLevel5", "wait 0.1"));
        // Passes "12" as the argument of a one-parameter LoadLevel; Receive passes no argument to
        // a method without parameters.
        Assert.Contains("Scene: Level12", Do("click LoadLevel 12", "wait 0.1"));
        Assert.Contains("Scene: Home", Do("click HomeButtonPressed", "wait 0.1"));
    }

    [Fact]
    public void PagingStopsAtTheFirstAndTheFourthPage() {
        Load("Level Selection");
        // Four clicks from page one would pass page four; paging has to stop at Group4, and four
        // Prev clicks have to stop at Group1.
        string output = Do("click NextButton", "click NextButton", "click NextButton", "click NextButton", "show");
        Assert.Contains("  Group3 off\n  Group4 on\n", output);
        output = Do("click PrevButton", "click PrevButton", "click PrevButton", "click PrevButton", "show");
        Assert.Contains("  Group1 on\n  Group2 off\n", output);
    }

    [Fact]
    public void LevelIntroFreezesTimeForFiveSeconds() {
        // 4.6 s after the load, the intro still has time stopped. "wait 1" below passes 5.6 s of
        // real time, by which point the intro has to be over.
        string output = Load("Level1", "wait 4.5", "show");
        Assert.Contains("Ads: hideBanner banner", output);
        Assert.Contains("Level1, timeScale 0", output);
        Assert.Contains("  PauseMenuPanel off", output);
        Assert.Contains("  Text on \"First Day Of Boot Camp!\\n Try not to get Killed...\"", output);
        Assert.Contains("  Climb Up off", output);
        Assert.Contains("  Weapon off", output);
        output = Do("wait 1", "show");
        Assert.Contains("Level1, timeScale 1", output);
        Assert.Contains("  Text off", output);
        // Level17 shows a different intro text from Level1; Level4 shows it again after its
        // restart.
        Assert.Contains("  Text on \"Boot Camp Over!\\n Get to Work...\"", Load("Level17", "show"));
    }

    [Fact]
    public void CountdownFollowsScaledTimeAndSkipsPauses() {
        // The intro stops time, so the countdown still shows 400 at 4.1 s. Eleven more seconds
        // leave about 10 s of scaled time after the intro's 5 s, so 400 becomes 390.
        Assert.Contains("  Time on \"400 Sec\"", Load("Level3", "wait 4", "show"));
        Assert.Contains("  Time on \"390 Sec\"", Do("wait 11", "show"));
        // A pause sets timeScale to 0, so deltaTime is 0 and twenty seconds of paused frames leave
        // the countdown where it was.
        Assert.Contains("  Time on \"390 Sec\"", Do("click PauseButtonPressed", "wait 20", "click ResumeButtonPressed", "show"));
    }

    [Fact]
    public void RunningOutOfTimeEndsTheLevelOnce() {
        // 410 s covers the intro and the 400 s countdown. Failed must be logged exactly once, and
        // two further seconds must add nothing.
        string output = Load("Level6", "wait 410", "show");
        Assert.Contains("  Time on \"0 Sec\"", output);
        Assert.Contains("  PausePanelText on \"Game Over\"", output);
        Assert.Equal(1, Count(output, "Analytics: Levels / Failed / Level 6 / 1"));
        Assert.Equal(0, Count(Do("wait 2"), "Analytics: Levels / Failed / Level 6 / 1"));
    }

    [Fact]
    public void ContextPromptShowsAndPulsesItsButton() {
        // buttonToShow and buttonToShowcheck are static fields of CanvasController. The pulse
        // makes the scale differ between 0.3 s and 0.8 s after the prompt.
        string output = Load("Level2", "wait 5.5", "set buttonToShow Climb up Ladder", "set buttonToShowcheck true", "wait 0.3", "show");
        Assert.Contains("  Climb up Ladder on scale 1.17", output);
        Assert.Contains("  Climb Up off", output);
        Assert.Contains("  Climb up Ladder on scale 1.13", Do("wait 0.5", "show"));
    }

    [Fact]
    public void UnknownPromptOrCheckOffHidesEveryContextButton() {
        Load("Level2", "wait 5.5", "set buttonToShow Weapon", "set buttonToShowcheck true", "wait 0.1");
        Assert.Contains("  Weapon off", Do("set buttonToShow Crawl", "wait 0.1", "show"));
        Assert.Contains("  Weapon on", Do("set buttonToShow Weapon", "wait 0.1", "show"));
        Assert.Contains("  Weapon off", Do("set buttonToShowcheck false", "wait 0.1", "show"));
    }

    [Fact]
    public void SimplePromptPulsesItsButtonUntilCleared() {
        // A simple prompt pulses only its own button. A name that isn't one of the simple buttons,
        // such as Walk, brings Roll back to 1.00.
        string output = Load("Level2", "wait 5.5", "set simpleShowButton Roll", "wait 0.3", "show");
        Assert.Contains("  Roll on scale 1.17", output);
        Assert.Contains("  Crouch on scale 1.00", output);
        Assert.Contains("  Roll on scale 1.00", Do("set simpleShowButton Walk", "wait 0.1", "show"));
    }

    [Fact]
    public void SoundsPlayForFlagsAndButtons() {
        // Loading these sounds needs foot, hurt, climb, jump and click WAV files in Resources
        // beside the tests. Without a file, Resources.Load gives null and AudioSource.Play throws.
        string output = Load("Level2", "set playWalkingSoundCheck true", "set checkPublicHealth true", "wait 0.1");
        Assert.Equal(1, Count(output, "Sound: foot"));
        Assert.Equal(0, Count(output, "Sound: hurt"));
        output = Do("set playWalkingSoundCheck false", "wait 0.6");
        Assert.Equal(1, Count(output, "Sound: hurt"));
        Assert.Equal(0, Count(output, "Sound: foot"));
        Assert.Contains("Sound: climb", Do("wait 1", "click ClimbupButtonSound"));
        Assert.Contains("Sound: foot", Do("click FootStepButtonSound"));
        Assert.Contains("Sound: jump", Do("click JumpButtonSound"));
        Assert.Contains("Sound: click", Do("click PauseButtonPressed"));
    }

    [Fact]
    public void PauseMenuPausesResumesRestartsAndGoesHome() {
        string output = Load("Level4", "wait 5.5", "click PauseButtonPressed", "show");
        Assert.Contains("Ads: showAd interstitial-gameplay-end", output);
        Assert.Contains("Level4, timeScale 0", output);
        Assert.Contains("  PauseMenuPanel on", output);
        Assert.Contains("  PausePanelText on \"Game Paused\"", output);
        output = Do("click ResumeButtonPressed", "show");
        Assert.Contains("Level4, timeScale 1", output);
        Assert.Contains("  PauseMenuPanel off", output);
        // The restart reloads Level4 with its countdown back at 400 and the intro text that Level4
        // shows.
        output = Do("wait 10", "click RestartButtonPressed", "show");
        Assert.Contains("Scene: Level4", output);
        Assert.Contains("  Time on \"400 Sec\"", output);
        Assert.Contains("  Text on \"Boot Camp Over!\\n Get to Work...\"", output);
        Assert.Contains("Scene: Home", Do("click HomeButtonPressed", "wait 0.1"));
    }

    [Fact]
    public void DeathEndsTheLevelAndLogsFailedOnce() {
        // Captured after the intro, so the check below can require that the countdown text is
        // unchanged once death is set.
        string before = Load("Level12", "wait 6", "show");
        string output = Do("set deathCheck true", "wait 1", "show");
        Assert.Contains("Level12, timeScale 0", output);
        Assert.Contains("  PauseMenuPanel on", output);
        Assert.Contains("  Resume off", output);
        Assert.Contains("  PausePanelText on \"Game Over\"", output);
        Assert.Contains("Ads: showAd interstitial-gameplay-end", output);
        Assert.Contains(Regex.Match(before, "  Time on .*").Value, output);
        Assert.Equal(1, Count(output, "Analytics: Levels / Failed / Level 12 / 1"));
    }

    [Fact]
    public void EnteringTheEndTriggerClearsTheLevel() {
        string output = Load("Level7", "wait 5.5", "enter", "wait 0.1", "show");
        Assert.Equal(1, Count(output, "Analytics: Levels / Cleared / Level 7 / 1"));
        Assert.Contains("Level7, timeScale 0", output);
        Assert.Contains("  Text on \"Welldone Soldier\\n Move On to the Next Stage...\"", output);
        Assert.Contains("  PausePanelText on \"Level Completed\"", output);
        Assert.Contains("Ads: showRewardVideo reward-video", output);
        Assert.Contains("Ads: showAd interstitial-gameplay-end", output);
        // Leaving and entering again must not log Cleared a second time. After 5.5 s the game has
        // to move on to Level Selection.
        output = Do("leave", "enter", "wait 5.5");
        Assert.Equal(0, Count(output, "Analytics: Levels / Cleared / Level 7 / 1"));
        Assert.Contains("Scene: Level Selection", output);
    }

    [Fact]
    public void ClearingLevelsFiveNineAndThirteenUnlocksTheirGroup() {
        // Level5, Level9 and Level13 each clear one key, Lock2, Lock3 and Lock4 in turn; Level8
        // clears none. For example, at i = 1 the expected keys are 1, 0, 1.
        string[] levels = { "Level5", "Level9", "Level13", "Level8" };
        for (int i = 0; i < levels.Length; i++) {
            PlayerPrefs.SetInt("Lock2", 1);
            PlayerPrefs.SetInt("Lock3", 1);
            PlayerPrefs.SetInt("Lock4", 1);
            Load(levels[i], "wait 5.5", "enter", "wait 0.1");
            AssertLocks(i == 0 ? 0 : 1, i == 1 ? 0 : 1, i == 2 ? 0 : 1);
        }
    }

    [Fact]
    public void AwakeSetsUpAdsAndStartConfiguresTheSdkOncePerProcess() {
        // Cleared so that this test sees the SDK set up again. Home and Level Selection each print
        // the ad lines once, giving counts of 2, while setConfig and init appear only once because
        // init sets this flag.
        GssAdSdk.TenlogixAds.tenlogixAdsSdk_initialized = false;
        string output = Load("Level Selection");
        foreach (string line in new[] { "initBanner banner TopLeft", "loadAd interstitial-gameplay-end", "loadAd interstitial-exit", "loadAd interstitial-selection", "initializeRewardVideo reward-video", "requestRewardVideo reward-video" }) {
            Assert.Equal(2, Count(output, "Ads: " + line));
        }
        Assert.Equal(1, Count(output, "Ad SDK: setConfig com.solsario.swat.army.training.school.game 1"));
        Assert.Equal(1, Count(output, "Ad SDK: init without remote config"));
        Assert.True(GssAdSdk.TenlogixAds.tenlogixAdsSdk_initialized);
    }

    [Fact]
    public void LockKeysAreWrittenTogetherWhenOneIsMissingAndKeptOtherwise() {
        // Lock3 is missing, so loading Home has to write all three keys as 1, overwriting the
        // zeros. Once all three exist, the values set afterwards must be kept.
        PlayerPrefs.SetInt("Lock2", 0);
        PlayerPrefs.SetInt("Lock4", 0);
        PlayerPrefs.DeleteKey("Lock3");
        Load("Home");
        AssertLocks(1, 1, 1);
        PlayerPrefs.SetInt("Lock2", 0);
        PlayerPrefs.SetInt("Lock3", 0);
        Load("Level Selection");
        AssertLocks(0, 0, 1);
    }
}

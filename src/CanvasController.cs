/*
 * Runs the menus, sounds, level countdown and ad calls for the home, level selection and level
 * scenes, and picks its behaviour in Awake, Start and Update by the active scene name. Other
 * scripts reach it through the static flags and strings, and Update polls them every frame. From
 * them it shows and pulses action buttons, plays footstep, hurt and breath sounds, ends the level
 * on death or timeout, and on a win logs the result and clears stored lock flags. Pause, game over
 * and win all freeze play through Time.timeScale, and the button handlers set it back to 1 before
 * changing panels or scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

/// <summary>
/// Also receives the ad SDK's network callbacks, because Start passes this instance to a
/// NetworkHandler.
/// </summary>
public class CanvasController : GssAdSdk.GSSNetworkHandlerDelegate {

    /// <summary>
    /// Static so other scripts can raise it. Update handles a true value once (game over panel, ad,
    /// analytics) and clears it. Awake resets it because static values outlive scene loads.
    /// </summary>
    public static bool deathCheck = false;
    /// <summary>
    /// Set true by EndLevelTigger. Update handles it once and then clears it.
    /// </summary>
    public static bool gameWonCheck;
    public static string buttonToShow;  //this button will be displayed when player gets close to the action
    public static bool buttonToShowcheck; //boolean to determine whether to display the button or not

    /// <summary>
    /// Name of the simple control to pulse: Sprint, Jump, Crouch and Roll map to simpleActionButton
    /// indices 0 to 3, and any other value leaves all of them at normal scale.
    /// </summary>
    public static string simpleShowButton;

    //All Panels
    public GameObject pauseButton;
    public GameObject pauseMenuPanel;
    public GameObject homeButton;
    public GameObject restartButton;
    public GameObject resumeButton;
    public GameObject text;
    public GameObject gameUI;
    public GameObject exitPanel;
    /// <summary>
    /// These three are found by name in Start only in level scenes, so they stay null in Home and
    /// Level Selection.
    /// </summary>
    private GameObject pausePanelText;
    private GameObject timeText;


    private GameObject pausePanelResumeButton;

    //All Action Buttons
    public GameObject[] actionButtons;
    /// <summary>
    /// Needs at least four entries, each carrying a Button and RectTransform, for the indices used
    /// in Update.
    /// </summary>
    public GameObject[] simpleActionButton;

    /// <summary>
    /// Level Selection pages. NextButton and PrevButton address indices 0 to 3, so at least four
    /// are needed.
    /// </summary>
    public GameObject[] armyToShow;
    /// <summary>
    /// Each lock icon is shown on page change while its matching Lock2, Lock3 or Lock4 pref equals
    /// 1.
    /// </summary>
    public GameObject lockToShow1;
    public GameObject lockToShow2;
    public GameObject lockToShow3;

    //buttons animation
    private Vector3 cur;
    /// <summary>
    /// cur is the normal button scale (1) and to is the pulse peak (1.3); both are assigned in
    /// Start.
    /// </summary>
    private Vector3 to;

    //All Sounds
    AudioSource audioSource;
    public AudioClip climbUpClip;
    public AudioClip footStepClip;
    public AudioClip sprintClip;
    public AudioClip jumpClip;
    public AudioClip buttonClickClip;

    /// <summary>
    /// Set by SprintButtonSound. While it is true and the player walks, Update plays the breath
    /// sound instead of footsteps.
    /// </summary>
    private bool sprintButtonCheck = false;

    /// <summary>
    /// Looked up by name in Awake; it must carry a GoogleAnalyticsV3 component for the win and fail
    /// logging.
    /// </summary>
    private GameObject gav3GO;

    private string strLevelName = string.Empty;

    /// <summary>
    /// Countdown length in seconds.
    /// </summary>
    private float timeLimit = 400f;
    /// <summary>
    /// Starts at 1 so the first Update enters the counting branch. After that it is timeLimit minus
    /// seconds since level load: at 150 s, 400 - 150 = 250, shown as "250 Sec".
    /// </summary>
    private float totalTime = 1f;

    /// <summary>
    /// Direction of the pulse: false grows toward to, true shrinks toward cur. One flag is shared
    /// by all action buttons, and another by all simple buttons.
    /// </summary>
    private bool lerpcheck=false;
    private bool simpleLerpCheck = false;


    private bool once;
    /// <summary>
    /// Set on death so the time display stops updating.
    /// </summary>
    private bool stopTimeClock;

	// Use this for initialization
	void Awake () {

        // A value of 1 means locked. If any of the three keys is missing, all three are written as
        // 1, so a first run starts with pages 2 to 4 locked. They only turn 0 when Update sees
        // Level5, Level9 or Level13 won.
        if(!PlayerPrefs.HasKey("Lock2") || !PlayerPrefs.HasKey("Lock3") || !PlayerPrefs.HasKey("Lock4")) {
            PlayerPrefs.SetInt("Lock2", 1);
            PlayerPrefs.SetInt("Lock3", 1);
            PlayerPrefs.SetInt("Lock4", 1);
        }

        // Clears requests left over from the previous scene, since these fields are static.
        buttonToShow = string.Empty;
        simpleShowButton = string.Empty;

        // Banner and interstitials are prepared here so Start and later handlers can show them.
        MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
        MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
        MoPubAds.loadAd(MoPubAds._interstitialOnExit);
        MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);

        MoPubAds.initializeRewardVideo(MoPubAds._interstitialOnVideo);
        MoPubAds.requestRewardVideo(MoPubAds._interstitialOnVideo);

        deathCheck = false;
        gameWonCheck = false;

        
        
        // Level1 begins with every contextual button hidden; Update shows one only when
        // buttonToShow asks for it.
        if (SceneManager.GetActiveScene().name == "Level1")
        {
            for(int i=0; i < actionButtons.Length; i++)
            {
                actionButtons[i].SetActive(false);
            }
        }

        // Locks stay hidden until NextButton or PrevButton checks the prefs.
        if (SceneManager.GetActiveScene().name == "Level Selection") {
            lockToShow1.SetActive(false);
            lockToShow2.SetActive(false);
            lockToShow3.SetActive(false);

        }



        // One AudioSource serves every sound, so assigning a new clip and playing it replaces
        // whatever was playing.
        audioSource = gameObject.AddComponent<AudioSource>();

        gav3GO = GameObject.Find("GAv3");
    }

	void Start () {

        // The ad SDK is configured once per run, and this instance is handed over so
        // NetworkCallSuccess or NetworkCallFailure is called back.
        if (!GssAdSdk.TenlogixAds.tenlogixAdsSdk_initialized)
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            GssAdSdk.TenlogixAds.setConfig(false, "com.solsario.swat.army.training.school.game", "SWAT Army Training School Game", "1", new GssAdSdk.NetworkHandler(this), GssAdSdk.TenlogixAds.ScreenOrientation_Landscape);
        }

        // Restores normal speed, since the previous scene may have been left at timeScale 0.
        Time.timeScale = 1;

        // Level scenes Level1 to Level17 get the intro text, the timer and the pause panel.
        if (SceneManager.GetActiveScene().name == "Level1" || SceneManager.GetActiveScene().name == "Level2" ||
            SceneManager.GetActiveScene().name == "Level3" || SceneManager.GetActiveScene().name == "Level4" ||
            SceneManager.GetActiveScene().name == "Level5" || SceneManager.GetActiveScene().name == "Level6" ||
            SceneManager.GetActiveScene().name == "Level7" || SceneManager.GetActiveScene().name == "Level8" ||
            SceneManager.GetActiveScene().name == "Level9" || SceneManager.GetActiveScene().name == "Level10" ||
            SceneManager.GetActiveScene().name == "Level11" || SceneManager.GetActiveScene().name == "Level12" ||
            SceneManager.GetActiveScene().name == "Level13" || SceneManager.GetActiveScene().name == "Level14" ||
            SceneManager.GetActiveScene().name == "Level15" || SceneManager.GetActiveScene().name == "Level16" ||
            SceneManager.GetActiveScene().name == "Level17" ) {

            MoPubAds.hideBanner();

            pausePanelResumeButton = GameObject.Find("Resume");
            pausePanelText = GameObject.Find("PausePanelText");
            timeText = GameObject.Find("Time");

            // Freezes play behind the intro text, and the invoked StartGameAfterText sets
            // timeScale back to 1. The pause panel starts hidden.
            Time.timeScale = 0;
            pauseMenuPanel.SetActive(false);

            text.SetActive(true);

            if(SceneManager.GetActiveScene().name == "Level1") {
                text.GetComponent<Text>().text = "First Day Of Boot Camp!\n Try not to get Killed...";
            } else {
                text.GetComponent<Text>().text = "Boot Camp Over!\n Get to Work...";
            }
            
            Invoke("StartGameAfterText", 5);
        } else if (SceneManager.GetActiveScene().name == "Home") {
            exitPanel.SetActive(false);

            MoPubAds.showBanner();
            MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
        } else if (SceneManager.GetActiveScene().name == "Level Selection") {

            MoPubAds.showBanner();
            MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);

            // armyCount is static, so it is reset here. With it at 0, page 0 stays visible and all
            // later pages are hidden.
            armyCount = 0;
            for (int i = 1; i < armyToShow.Length; i++) {
                armyToShow[i].SetActive(false);
            }
        }
        

        cur = new Vector3(1, 1, 1);
        to = new Vector3(1.3f, 1.3f, 1.3f);
    }

    // Update is called once per frame
    void Update() {

        //foot sound check
        if (InvectorJoystick.playWalkingSoundCheck == true && !sprintButtonCheck && !audioSource.isPlaying) {
            // Footsteps play only while walking without sprint and while nothing else is playing,
            // so a sound already playing is never cut off.
            audioSource.clip = Resources.Load("foot") as AudioClip;
            audioSource.Play();
        }
        

        //player hit sound check
        if (Invector.vCharacter.checkPublicHealth == true && !audioSource.isPlaying) {
            // Hurt sound plays whenever the character's health flag is set and the source is idle.
            audioSource.clip = Resources.Load("hurt") as AudioClip;
            audioSource.Play();
        }

        //sprint and holding breath sound check
        if (InvectorJoystick.playWalkingSoundCheck == true && sprintButtonCheck) {
            if (!audioSource.isPlaying) {
                audioSource.clip = Resources.Load("breath") as AudioClip;
                audioSource.Play();

            }
        } else {
            // Once walking stops the sprint flag is cleared, so SprintButtonSound must be pressed
            // again for the next sprint.
            sprintButtonCheck = false;
        }

        
        // The timer and the simple button pulse run only in level scenes, where timeText and those
        // buttons exist.
        if(SceneManager.GetActiveScene().name != "Home") {
            if (SceneManager.GetActiveScene().name != "Level Selection") {
                print(stopTimeClock);
                if (stopTimeClock) {
                } else if (totalTime > 0) {
                    // The "####" format rounds to a whole number, so 249.6 is shown as "250 Sec".
                    totalTime = timeLimit - Time.timeSinceLevelLoad;
                    timeText.GetComponent<Text>().text = totalTime.ToString("####") + " Sec";
                } else {
                    // When the count reaches zero or below, deathCheck is raised, and the death
                    // block further down handles it in the same frame.
                    totalTime = 0;
                    timeText.GetComponent<Text>().text = "0 Sec";
                    deathCheck = true;
                }

                if(simpleShowButton == "Sprint") {
                    lerpSimpleButtonScale(0);
                } else if (simpleShowButton == "Jump") {
                    lerpSimpleButtonScale(1);
                } else if (simpleShowButton == "Crouch") {
                    lerpSimpleButtonScale(2);
                } else if (simpleShowButton == "Roll") {
                    lerpSimpleButtonScale(3);
                } else {
                    // With no simple button requested, every simple button snaps back to normal
                    // scale.
                    for (int i = 0; i < simpleActionButton.Length; i++) {
                        simpleActionButton[i].GetComponent<Button>().GetComponent<RectTransform>().localScale = cur;
                    }
                }
            }
        }


        //Action buttons display 
        if (buttonToShow == "Climb Up" && buttonToShowcheck) {
            // Each name maps to a fixed actionButtons index from 0 to 6, and the button shows only
            // while buttonToShowcheck is true. Any other state hides every action button.
            print(buttonToShow);
            actionButtons[0].SetActive(true);
            
            lerpButtonScale(0);
        } else if (buttonToShow == "Step Up" && buttonToShowcheck) {
            print(buttonToShow);
            actionButtons[1].SetActive(true);

            lerpButtonScale(1);
        } else if (buttonToShow == "JumpOver" && buttonToShowcheck) {
            print(buttonToShow);
            actionButtons[2].SetActive(true);
            lerpButtonScale(2);
        } else if (buttonToShow == "Climb up Ladder" && buttonToShowcheck) {
            print(buttonToShow);
            actionButtons[3].SetActive(true);
            lerpButtonScale(3);
        } else if (buttonToShow == "Climb down Ladder" && buttonToShowcheck) {
            print(buttonToShow);
            actionButtons[4].SetActive(true);
            lerpButtonScale(4);
        } else if (buttonToShow == "AutoCrouch" && buttonToShowcheck) {
            print(buttonToShow);
            actionButtons[5].SetActive(true);
            lerpButtonScale(5);
        } else if (buttonToShow == "Weapon" && buttonToShowcheck) {
            print(buttonToShow);
            actionButtons[6].SetActive(true);
            lerpButtonScale(6);
        } else {
            for (int i = 0; i < actionButtons.Length; i++) {
                actionButtons[i].SetActive(false);
            }
        }
        

        if (deathCheck)
        {
            // Runs once per death because the flag is cleared at the end. Time stops, the panel
            // reads Game Over and Resume is hidden.
            stopTimeClock = true;
            Time.timeScale = 0;
            pauseMenuPanel.SetActive(true);
            pausePanelText.GetComponent<Text>().text = "Game Over";
            pausePanelResumeButton.SetActive(false);
            MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
            strLevelName = SceneManager.GetActiveScene().name;
            // Inserting a space at index 5 turns "Level12" into "Level 12" for the analytics
            // label, so the scene name must have at least five characters.
            strLevelName = strLevelName.Insert(5, " ");
            print(strLevelName + " failed");
            gav3GO.GetComponent<GoogleAnalyticsV3>().LogEvent("Levels", "Failed", strLevelName, 1);

            deathCheck = false;
        }
          

        if (gameWonCheck == true)
        {
            // A win is logged with the same spaced label format as a failure.
            strLevelName = SceneManager.GetActiveScene().name;
            strLevelName = strLevelName.Insert(5, " ");
            print(strLevelName + " cleared");
            gav3GO.GetComponent<GoogleAnalyticsV3>().LogEvent("Levels", "Cleared", strLevelName, 1);


            // Clearing Level5, Level9 or Level13 unlocks selection pages 2, 3 and 4 by writing 0
            // to the matching pref.
            if (SceneManager.GetActiveScene().name == "Level5") {
                PlayerPrefs.SetInt("Lock2", 0);
            }

            if (SceneManager.GetActiveScene().name ==  "Level9") {
                PlayerPrefs.SetInt("Lock3", 0);
            }

            if (SceneManager.GetActiveScene().name == "Level13") {
                PlayerPrefs.SetInt("Lock4", 0);
            }


            // Freezes play and shows the win text. PlayButtonPressed is invoked after 5 seconds to
            // move to Level Selection.
            Time.timeScale = 0;
            text.SetActive(true);

            pausePanelText.GetComponent<Text>().text = "Level Completed";
            text.GetComponent<Text>().text = "Welldone Soldier\n Move On to the Next Stage...";
            Invoke("PlayButtonPressed", 5);
            gameWonCheck = false;

            MoPubAds.showRewardVideo(MoPubAds._interstitialOnVideo);

            MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
            
        }
    }

    /// <summary>
    /// Invoked from Start to end the intro: resumes time and hides the text.
    /// </summary>
    void StartGameAfterText() {
        Time.timeScale = 1;
        text.SetActive(false);
    }

    /// <summary>
    /// Pulses one action button. MoveTowards with Time.deltaTime moves at most one scale unit per
    /// second, so growing from 1 to 1.3 takes about 0.3 s. Past x &gt; 1.29 the direction flips to
    /// shrinking, and below x &lt; 1.01 it flips back. Both blocks can run in the same frame right
    /// at a flip.
    /// </summary>
    void lerpButtonScale(int pos) {
        if (lerpcheck == false) {
            actionButtons[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale = Vector3.MoveTowards(actionButtons[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale, to, Time.deltaTime);
            if (actionButtons[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale.x > 1.29f) {
                lerpcheck = true;
            }
        }

        if (lerpcheck == true) {
            actionButtons[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale = Vector3.MoveTowards(actionButtons[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale, cur, Time.deltaTime);
            if (actionButtons[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale.x < 1.01f) {
                lerpcheck = false;
            }
        }
    }

    /// <summary>
    /// Same ping-pong as lerpButtonScale, but for simpleActionButton with its own direction flag.
    /// </summary>
    void lerpSimpleButtonScale(int pos) {
        if (simpleLerpCheck == false) {
            simpleActionButton[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale = Vector3.MoveTowards(simpleActionButton[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale, to, Time.deltaTime);
            if (simpleActionButton[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale.x > 1.29f) {
                simpleLerpCheck = true;
            }
        }

        if (simpleLerpCheck == true) {
            simpleActionButton[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale = Vector3.MoveTowards(simpleActionButton[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale, cur, Time.deltaTime);
            if (simpleActionButton[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale.x < 1.01f) {
                simpleLerpCheck = false;
            }
        }
    }


    /// <summary>
    /// UI callbacks load their clip from Resources by name on each press and interrupt any sound
    /// already playing.
    /// </summary>
    public void ClimbupButtonSound()
    {
        audioSource.clip = Resources.Load("climb") as AudioClip;
        audioSource.Play();
    }
    public void FootStepButtonSound()
    {
        audioSource.clip = Resources.Load("foot") as AudioClip;
        audioSource.Play();
    }
    /// <summary>
    /// Only raises the flag; Update plays the breath sound while walking continues.
    /// </summary>
    public void SprintButtonSound()
    {
        sprintButtonCheck = true;
    }
    public void JumpButtonSound()
    {
        audioSource.clip = Resources.Load("jump") as AudioClip;
        audioSource.Play();
    }

    /// <summary>
    /// Also invoked after a win. timeScale is restored before loading, because a win or a pause
    /// leaves it at 0.
    /// </summary>
    public void PlayButtonPressed() {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        SceneManager.LoadScene("Level Selection");
    }

    /// <summary>
    /// Shows the confirmation panel; the Yes and No handlers below quit or hide it.
    /// </summary>
    public void ExitButtonPressed() {
        Time.timeScale = 1;
        audioSource.clip = buttonClickClip;
        audioSource.Play();
        exitPanel.SetActive(true);
        
    }

    public void ExitButtonYesPressed() {
        Time.timeScale = 1;
        audioSource.clip = buttonClickClip;
        audioSource.Play();
        Application.Quit();
    }

    public void ExitButtonNoPressed() {
        Time.timeScale = 1;
        audioSource.clip = buttonClickClip;
        audioSource.Play();
        exitPanel.SetActive(false);
    }



    /// <summary>
    /// Shows an interstitial and the pause panel and stops game time. ResumeButtonPressed reverses
    /// this.
    /// </summary>
    public void PauseButtonPressed()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();
        MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
        pauseMenuPanel.SetActive(true);
        pausePanelText.GetComponent<Text>().text = "Game Paused";
        Time.timeScale = 0;
    }

    public void HomeButtonPressed()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();
        Time.timeScale = 1;
        SceneManager.LoadScene("Home");
        
    }

    /// <summary>
    /// Reloads the active scene by name, and Awake then resets the static flags.
    /// </summary>
    public void RestartButtonPressed()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void ResumeButtonPressed()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();
        Time.timeScale = 1;
        pauseMenuPanel.SetActive(false);
        
    }



    /*************Level Selection *******************/

    private static int armyCount;
    /// <summary>
    /// Hides pages 0 to 3, advances armyCount up to 3 (at 3 it stays), and shows that page. It then
    /// shows each lock whose pref is still 1; locks are never hidden again here.
    /// </summary>
    public void NextButton()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        armyToShow[0].SetActive(false);
        armyToShow[1].SetActive(false);
        armyToShow[2].SetActive(false);
        armyToShow[3].SetActive(false);

        if(armyCount <= 2) {
            armyCount++;
        }


        armyToShow[armyCount].SetActive(true);

        if (PlayerPrefs.GetInt("Lock2") == 1) {
            lockToShow1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lock3") == 1) {
            lockToShow2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lock4") == 1) {
            lockToShow3.SetActive(true);
        }
    }

    /// <summary>
    /// Mirror of NextButton: steps armyCount down to a minimum of 0.
    /// </summary>
    public void PrevButton()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        armyToShow[0].SetActive(false);
        armyToShow[1].SetActive(false);
        armyToShow[2].SetActive(false);
        armyToShow[3].SetActive(false);

        if (armyCount >= 1) {
            armyCount--;
        }


        armyToShow[armyCount].SetActive(true);

        if (PlayerPrefs.GetInt("Lock2") == 1) {
            lockToShow1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lock3") == 1) {
            lockToShow2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lock4") == 1) {
            lockToShow3.SetActive(true);
        }
    }

    /// <summary>
    /// Fixed level loaders; each plays a click, restores time and loads the named scene.
    /// </summary>
    public void LoadLevel1() {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        SceneManager.LoadScene("Level1");
    }

    public void LoadLevel2() {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        SceneManager.LoadScene("Level2");
    }

    public void LoadLevel3() {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        SceneManager.LoadScene("Level3");
    }

    public void LoadLevel4() {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        SceneManager.LoadScene("Level4");
    }

    public void LoadLevel5() {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        SceneManager.LoadScene("Level5");
    }


    /// <summary>
    /// Builds the scene name from the argument: "12" loads "Level12".
    /// </summary>
    public void LoadLevel(string levelNumber)
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        SceneManager.LoadScene("Level" + levelNumber);
    }


    /// <summary>
    /// Opens the developer's store page after the click sound.
    /// </summary>
    public void MoreApps()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=TelvaLor!");
    }

    /// <summary>
    /// Opens this game's store listing.
    /// </summary>
    public void FeedBack()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();
        Application.OpenURL("market://details?id=com.solsario.swat.army.training.school.game");
    }

    /// <summary>
    /// Initialises the ad SDK with null when the network call fails.
    /// </summary>
    public override void NetworkCallFailure(string errorMsg)
    {
        GssAdSdk.TenlogixAds.init(null);
    }
    /// <summary>
    /// Hands the received data to the ad SDK on success.
    /// </summary>
    public override void NetworkCallSuccess(string data)
    {
        GssAdSdk.TenlogixAds.init(data);
    }
}

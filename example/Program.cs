/*
 * Plays the game's scripts from a console. Start registers a layout for each scene and loads Home.
 * Main then feeds one line at a time from standard input to Do, until input ends or
 * Application.Quit raises quitting. Each layout only creates named objects and fills the canvas
 * script's fields; the engine stub then sends Awake and Start to their scripts. All of this state
 * is static, so the tests call Start and Do directly.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Does the Unity player's part for the game's scripts: lays out each scene with the objects and
/// inspector fields that the scripts read, runs frames of 0.1 s, and turns typed commands into what
/// the player does. It starts in Home.
/// </summary>
public static class Program {

    /// <summary>
    /// Length of one frame. wait turns seconds into frames with it, so "wait 4.5" runs 45 frames
    /// and "wait 0.04" runs none.
    /// </summary>
    const float frameTime = 0.1f;
    static readonly string[] actionButtonNames = { "Climb Up", "Step Up", "JumpOver", "Climb up Ladder", "Climb down Ladder", "AutoCrouch", "Weapon" };
    static readonly string[] simpleButtonNames = { "Sprint", "Jump", "Crouch", "Roll" };
    /// <summary>
    /// set looks for a public static field in these types in this order and writes the first match,
    /// so a name found in CanvasController hides the same name in the other two.
    /// </summary>
    static readonly Type[] flagOwners = { typeof(CanvasController), typeof(InvectorJoystick), typeof(Invector.vCharacter) };
    static bool quit;

    public static void Main() {
        // Subscribed before Start so that a quit raised while Home loads also ends the loop.
        Application.quitting += () => quit = true;
        Start();
        string line;
        while (!quit && (line = Console.ReadLine()) != null) {
            // Any exception that escapes a command only prints its message, and the loop goes on.
            // Examples are a wait argument that isn't a number, a set value that doesn't convert,
            // or a click when no Canvas is active.
            try {
                Do(line);
            } catch (Exception e) {
                Console.WriteLine(e.Message);
            }
        }
    }

    /// <summary>
    /// Registers how each scene of the game is laid out, then loads Home.
    /// </summary>
    public static void Start() {
        Engine.scenes["Home"] = LayOutHome;
        Engine.scenes["Level Selection"] = LayOutLevelSelection;
        // Level1 to Level17 share one layout. Any other name, such as Level18, isn't registered,
        // so LoadScene refuses it.
        for (int i = 1; i <= 17; i++) {
            Engine.scenes["Level" + i] = LayOutLevel;
        }
        // LoadScene only queues the scene. This frame lays it out and sends Awake, Start and one
        // Update before the first command is read.
        SceneManager.LoadScene("Home");
        Engine.RunFrame(frameTime);
    }

    public static void Do(string line) {
        // Splits off the command, then splits the rest once more. For example, "set buttonToShow
        // Climb up Ladder" gives rest[0] "buttonToShow" and value "Climb up Ladder", with its
        // spaces kept, while "click LoadLevel 12" gives value "12".
        string[] words = line.Trim().Split(' ', 2);
        string[] rest = words.Length > 1 ? words[1].Split(' ', 2) : new string[] { string.Empty };
        string value = rest.Length > 1 ? rest[1] : null;
        FieldInfo flag = words[0] != "set" ? null : flagOwners.Select(t => t.GetField(rest[0], BindingFlags.Public | BindingFlags.Static)).FirstOrDefault(f => f != null);
        // Receive is false only when the canvas script has no such method. In that case the chain
        // falls through and the command list is printed. A method that throws still counts as
        // received, and the following frame lets Update and any queued scene load react.
        if (words[0] == "click" && GameObject.Find("Canvas").GetComponent<CanvasController>().Receive(rest[0], value)) {
            Engine.RunFrame(frameTime);
        } else if (words[0] == "wait" && words.Length > 1) {
            for (int frame = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / frameTime); frame > 0; frame--) {
                Engine.RunFrame(frameTime);
            }
        } else if (flag != null) {
            // A set with no value converts the empty string. For a bool field that throws, and
            // Main prints the message.
            flag.SetValue(null, Convert.ChangeType(value ?? string.Empty, flag.FieldType, CultureInfo.InvariantCulture));
        } else if (words[0] == "enter") {
            TouchEndTrigger("OnTriggerEnter");
        } else if (words[0] == "leave") {
            TouchEndTrigger("OnTriggerExit");
        } else if (words[0] == "show") {
            Show();
        } else {
            Console.WriteLine("Commands: click METHOD [ARG], wait SECONDS, set NAME VALUE, enter, leave, show");
        }
    }

    /// <summary>
    /// As in physics, the contact reaches the end trigger's script only while its collider is a
    /// trigger.
    /// </summary>
    static void TouchEndTrigger(string message) {
        // Find skips inactive objects, so no message goes through once EndLevel is deactivated,
        // and none in Home or Level Selection, which have no EndLevel.
        GameObject end = GameObject.Find("EndLevel");
        if (end != null && end.GetComponent<Collider>().isTrigger) {
            end.GetComponent<EndLevelTigger>().Receive(message, GameObject.Find("Player").GetComponent<Collider>());
        }
    }

    static void Show() {
        Console.WriteLine(SceneManager.GetActiveScene().name + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
        // Lists every object of the scene in creation order, inactive ones included. Newlines in a
        // text are escaped so that each object stays on one line, which the tests match against.
        foreach (GameObject sceneObject in Engine.objects) {
            Text text = sceneObject.GetComponent<Text>();
            RectTransform rect = sceneObject.GetComponent<RectTransform>();
            Console.WriteLine("  " + sceneObject.name + (sceneObject.activeSelf ? " on" : " off")
                + (text == null ? string.Empty : " \"" + text.text.Replace("\n", "\\n") + "\"")
                + (rect == null ? string.Empty : " scale " + rect.localScale.x.ToString("0.00", CultureInfo.InvariantCulture)));
        }
    }

    /// <summary>
    /// Every scene holds the analytics object and the canvas. Arrays that a scene doesn't use are
    /// empty, as Unity's inspector gives them.
    /// </summary>
    static CanvasController LayOutCanvas() {
        // Created before the canvas, so its script gets Awake, Start and Update before the canvas
        // script in every frame.
        new GameObject("GAv3").AddComponent<GoogleAnalyticsV3>();
        CanvasController canvas = new GameObject("Canvas").AddComponent<CanvasController>();
        // Gives null when Resources has no click.wav beside the program.
        canvas.buttonClickClip = Resources.Load("click") as AudioClip;
        canvas.actionButtons = new GameObject[0];
        canvas.simpleActionButton = new GameObject[0];
        canvas.armyToShow = new GameObject[0];
        return canvas;
    }

    static void LayOutHome() {
        LayOutCanvas().exitPanel = new GameObject("ExitPanel");
    }

    static void LayOutLevelSelection() {
        CanvasController canvas = LayOutCanvas();
        canvas.armyToShow = Enumerable.Range(1, 4).Select(group => new GameObject("Group" + group)).ToArray();
        // The field numbers are one below the object names, so lockToShow1 is Padlock2. The tests
        // read Padlock2 to Padlock4 against the Lock2 to Lock4 keys.
        canvas.lockToShow1 = new GameObject("Padlock2");
        canvas.lockToShow2 = new GameObject("Padlock3");
        canvas.lockToShow3 = new GameObject("Padlock4");
    }

    static void LayOutLevel() {
        CanvasController canvas = LayOutCanvas();
        canvas.pauseMenuPanel = new GameObject("PauseMenuPanel");
        canvas.resumeButton = new GameObject("Resume");
        // PausePanelText and Time fill no field, so they can only be reached by GameObject.Find
        // with exactly these names.
        new GameObject("PausePanelText").AddComponent<Text>();
        new GameObject("Time").AddComponent<Text>();
        canvas.text = new GameObject("Text");
        canvas.text.AddComponent<Text>();
        canvas.actionButtons = actionButtonNames.Select(LayOutButton).ToArray();
        canvas.simpleActionButton = simpleButtonNames.Select(LayOutButton).ToArray();
        GameObject end = new GameObject("EndLevel");
        end.AddComponent<EndLevelTigger>();
        // Starts as a trigger so that enter and leave reach the end trigger's script. Once
        // isTrigger is cleared, TouchEndTrigger delivers nothing.
        end.AddComponent<Collider>().isTrigger = true;
        GameObject player = new GameObject("Player");
        // Tagged Player and given the Collider that TouchEndTrigger passes along with each
        // contact.
        player.tag = "Player";
        player.AddComponent<Collider>();
    }

    static GameObject LayOutButton(string name) {
        GameObject button = new GameObject(name);
        button.AddComponent<Button>();
        // The RectTransform makes show print the button's scale, which starts at 1.00.
        button.AddComponent<RectTransform>();
        return button;
    }
}

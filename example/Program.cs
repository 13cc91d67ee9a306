// The start: does the engine's part for the scripts in src/, on the stand-in in stubs/. It builds
// each scene that the scripts load by name, loads Title, then reads one command a line (see the
// README), running frames and turning the lines into taps, tilt, touches and trigger events.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
    /// <summary>
    /// The first argument must name a RuntimePlatform value exactly, and the second is the device
    /// model. Commands are then read until standard input ends.
    /// </summary>
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "Android", args.Length > 1 ? args[1] : "");
        string line;
        while ((line = Console.ReadLine()) != null) Command(line);
    }

    /// <summary>
    /// The platform, model and data path are set before the first frame, so every script that Title
    /// builds sees them from its Awake onward.
    /// </summary>
    public static void Start(string platform, string deviceModel)
    {
        Application.platform = Enum.Parse<RuntimePlatform>(platform);
        SystemInfo.deviceModel = deviceModel;
        // The trailing separator is cut off so that a path can be joined on with its own "/", as
        // the share test does with "{0}/Raw/socialimage.png".
        Application.dataPath = System.IO.Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory);
        // This must be set before the first Frame, which calls buildScene for each queued load
        // without a null check.
        Engine.buildScene = Build;
        // LoadLevel only queues Title, and the Frame below builds it. The Title scripts' Start
        // runs on the frame after that.
        Application.LoadLevel("Title");
        Engine.Frame();
    }

    /// <summary>
    /// Runs of spaces count as one separator. A missing argument throws IndexOutOfRangeException
    /// from w[1] and a bad number throws FormatException; both are printed as "error:" and reading
    /// goes on.
    /// </summary>
    public static void Command(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (w.Length == 0 ? "" : w[0])
            {
                case "tap":
                    var button = Find(w[1]);
                    // A missing UITouch_Title gives null, which the implicit bool of Object reads
                    // as false.
                    if (!button.GetComponent<UITouch_Title>()) throw new ArgumentException(w[1] + " is not a button");
                    // "tap btn03" sends "Stage03", while "tap START" sends "START" to every
                    // component that has that method.
                    button.SendMessage(w[1].StartsWith("btn") ? "Stage" + w[1].Substring(3) : w[1]);
                    break;
                case "wait":
                    // Frames run until the clock reaches now plus the seconds, with 1e-6 taken off
                    // for float rounding. At 30 fps, "wait 0.5" is 15 frames, and a zero or
                    // negative wait runs none.
                    for (double end = Engine.time + Number(w[1]) - 1e-6; Engine.time < end;) Engine.Frame();
                    break;
                case "tilt":
                    // Only x is set, and it stays until the next tilt.
                    Input.acceleration = new Vector3(Number(w[1]), 0, 0);
                    break;
                case "touch":
                    if (w[1] != "on" && w[1] != "off") throw new ArgumentException("touch takes on or off");
                    // "on" holds one stationary touch for every following frame until "off".
                    Input.touches = w[1] == "on" ? new[] { new Touch { phase = TouchPhase.Stationary } } : new Touch[0];
                    break;
                case "swipe":
                    // A swipe lasts exactly one frame; the held touches are then put back, so an
                    // earlier "touch on" survives it.
                    var held = Input.touches;
                    Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(Number(w[1]), 0) } };
                    Engine.Frame();
                    Input.touches = held;
                    break;
                case "move":
                    Find(w[1]).transform.localPosition = new Vector3(Number(w[2]), Number(w[3]), Number(w[4]));
                    break;
                case "enter":
                    // This works only while LORISUIT_RB is active, so in the stage scenes.
                    // Elsewhere Find throws, and the command prints "no active object".
                    Find(w[1]).SendMessage("OnTriggerEnter", Find("LORISUIT_RB").GetComponent<Collider>());
                    break;
                case "show":
                    Show();
                    break;
                case "":
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            Console.WriteLine("error: " + e.Message);
        }
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same on every locale.
    /// </summary>
    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    /// <summary>
    /// GameObject.Find skips inactive objects, so the hidden "transition" cannot be named in a
    /// command until it is switched on.
    /// </summary>
    static GameObject Find(string name)
    {
        return GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);
    }

    /// <summary>
    /// Only active objects are listed. Label text and animator speed are added only where the
    /// object has those components.
    /// </summary>
    static void Show()
    {
        Console.WriteLine("Scenes: " + string.Join(", ", Engine.scenes));
        foreach (var o in Engine.objects.Where(o => o.activeSelf))
        {
            var label = o.GetComponent<UILabel>();
            var animator = o.GetComponent<Animator>();
            Console.WriteLine("  " + o.name + " at " + o.transform.localPosition + " angles " + o.transform.localEulerAngles
                + (label ? " text \"" + label.text + "\"" : "")
                + (animator ? " speed " + animator.speed.ToString("0.###", CultureInfo.InvariantCulture) : ""));
        }
    }

    // The scenes, from objects named as the scripts look them up.
    static void Build(string scene)
    {
        // Any name not listed below, even a misspelled one, gets the stage layout.
        switch (scene)
        {
            case "Title":
                var commons = new GameObject("Commons");
                commons.AddComponent<Commonobjs>();
                commons.AddComponent<RankingUtility>();
                new GameObject("Background").AddComponent<BackMoved>();
                new GameObject("Decoration01").AddComponent<Rotation01>();
                new GameObject("Decoration02").AddComponent<Rotation02>();
                new GameObject("Decoration03").AddComponent<Rotation03>();
                new GameObject("Decoration04").AddComponent<Rotation04>();
                // All three info objects are built on every platform. The tests expect only the
                // platform's own to stay findable after the first frames.
                new GameObject("iphoneinfo");
                new GameObject("ipadinfo");
                new GameObject("Androidinfo");
                new GameObject("Info").AddComponent<TitleInfoBTN>();
                Buttons("START", "MoreInfo", "MoreApps", "Website");
                break;
            case "Information":
                var cube = new GameObject("Cube");
                cube.AddComponent<TouchRotateController>().Cube = cube;
                Buttons("Done");
                break;
            case "Stageselects":
                new GameObject("StageSelect").AddComponent<StageCLoad>();
                // These run from numb02 to numb09, with no numb01, which matches the Rules test
                // that counts one number fewer than the open buttons.
                for (int i = 2; i <= 9; i++) new GameObject("numb0" + i);
                Label("Totalscore").AddComponent<Totalscore>();
                // This builds btn01 to btn09 plus GameCenter, SocialCon and Done, all in one
                // transition group.
                Buttons(Enumerable.Range(1, 9).Select(i => "btn0" + i).Concat(new[] { "GameCenter", "SocialCon", "Done" }).ToArray());
                break;
            case "Stageclear":
                Label("LatestTime").AddComponent<ClearScore01>();
                Label("BestTime").AddComponent<ClearScore02>();
                Buttons("StageChoise", "Done");
                break;
            case "Gameover":
                Buttons("StageChoise", "Done");
                break;
            case "Ending":
                Label("Totalscore").AddComponent<Totalscore>();
                Buttons("Done");
                break;
            default: // Stage01 to Stage09 share one layout.
                Label("Labeltime").AddComponent<timer>();
                var runner = new GameObject("LORISUIT_RB");
                runner.AddComponent<Animator>();
                runner.AddComponent<Collider>();
                var camera = new GameObject("Main Camera");
                camera.AddComponent<CameraMoveing>();
                camera.transform.localEulerAngles = new Vector3(20, 0, 0);
                new GameObject("Goal").AddComponent<ClearTriger>();
                var trap = new GameObject("Switch");
                trap.AddComponent<switch01>();
                // The clip's name is what PlayOneShot prints, as "Sound: switch".
                trap.AddComponent<AudioSource>().clip = new AudioClip { name = "switch" };
                new GameObject("GameObjectKAI");
                new GameObject("Barrel01").AddComponent<taruBOKAN01>();
                new GameObject("Barrel02").AddComponent<taruBOKAN02>();
                break;
        }
    }

    /// <summary>
    /// The object is returned so that the caller can add the script that writes the label's text.
    /// </summary>
    static GameObject Label(string name)
    {
        var label = new GameObject(name);
        label.AddComponent<UILabel>();
        return label;
    }

    // Buttons as NGUI wires them in a scene: UITouch_Title, a sound and an inactive transition.
    static void Buttons(params string[] names)
    {
        // One transition is made per call and shared by every button of the scene. It starts
        // inactive, so Find cannot see it until a tap switches it on.
        var transition = new GameObject("transition").AddComponent<EMTransition>();
        transition.gameObject.SetActive(false);
        foreach (var name in names)
        {
            var button = new GameObject(name);
            button.AddComponent<UITouch_Title>().transition = transition;
            // Clicks print "Sound: button" through this clip's name.
            button.AddComponent<AudioSource>().clip = new AudioClip { name = "button" };
        }
    }
}

/*
 * The start: does Unity's part for the game's scripts, through the engine stand-in in stubs/.
 * It builds scene 0 out of the real scripts (blank objects stand in for the art and the segment
 * templates), reads commands from standard input, one a line, and prints what the screen shows.
 */
using System;
using System.Globalization;
using System.Linq;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public static class Scene0
{
    /// <summary>
    /// Run returns this text for an empty line, an unknown command, or a wait whose number does not
    /// parse. Each name here must match a case label in Run.
    /// </summary>
    public const string Commands = "commands: tap, swipe left|right|up|down, hit, fall, play, wait SECONDS";
    // GameManager's fields; the first five hold a Text.
    static readonly string[] uiNames = { "HeadingText", "Banner1", "Banner2", "HighScoreText", "YourScoreText", "CHeading", "fingerTap", "NewHighScore", "backgroundMusic" };

    public static void Main ()
    {
        // This sets the invariant culture as the default, so the numbers Describe prints do not
        // follow the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        Load ();
        Console.WriteLine (Describe ());
        string line;
        // ReadLine gives null at the end of input, which ends the program. Each command is echoed
        // after "> " and followed by the state it leaves.
        while ((line = Console.ReadLine ()) != null)
        {
            Console.WriteLine ("> " + line);
            Console.WriteLine (Run (line));
        }
    }

    /// <summary>Registers scene 0 with the engine and loads it.</summary>
    public static void Load ()
    {
        Screen.width = 1080;
        Screen.height = 1920;
        // Registering Build lets a SceneManager.LoadScene(0) call from the game rebuild the scene.
        // Engine.Frame runs the pending load after OnGUI, which clears every object and calls
        // Build again.
        Engine.scenes[0] = Build;
        Engine.LoadScene (0);
    }

    /// <summary>
    /// Behaviours run in the order they are added here, because Engine keeps them in a list. Awake
    /// runs inside each AddComponent, so it runs before the fields that are set after that call.
    /// </summary>
    static void Build ()
    {
        // Added first, so that it updates before Bounce and Generation.
        new GameObject ("SwipeManager").AddComponent<SwipeManager> ();

        var player = new GameObject ("Player");
        var emu = new GameObject ("emu");
        emu.transform.parent = player.transform;
        // The emu sits one unit above the player, so its height starts at 1; the fall command sets
        // it to 0.
        emu.transform.position = new Vector3 (0f, 1f, 0f);
        emu.AddComponent<Animation> ();
        player.AddComponent<AudioSource> ();
        var bounce = player.AddComponent<Bounce> ();
        bounce.jumpSound = new AudioClip { name = "jumpSound" };
        bounce.swipeSound = new AudioClip { name = "swipeSound" };
        bounce.ac = new AnimationCurve (new Keyframe (0f, 0f), new Keyframe (1f, 1f));
        var manager = player.AddComponent<GameManager> ();
        // The stub's GetStyle uses First, so asking for a style name not listed here throws.
        manager.skin = new GUISkin { customStyles = new[] { new GUIStyle { name = "Score" }, new GUIStyle { name = "PlayButton" } } };
        for (int i = 0; i < uiNames.Length; i++)
        {
            var ui = new GameObject (uiNames[i]);
            if (i < 5)
            {
                ui.AddComponent<Text> ();
            }
            // Only CHeading and fingerTap start active. GameObject.Find skips inactive objects, so
            // at first Describe lists only these two.
            ui.SetActive (uiNames[i] == "CHeading" || uiNames[i] == "fingerTap");
            // A name that is not a public field of GameManager makes GetField return null, and
            // SetValue then throws.
            typeof (GameManager).GetField (uiNames[i]).SetValue (manager, ui);
        }

        var camera = new GameObject ("Main Camera");
        camera.transform.position = new Vector3 (0f, 7f, -5f);
        camera.AddComponent<CameraFollow> ().myPlayer = player;

        var generation = new GameObject ("Generation").AddComponent<Generation> ();
        // Every public GameObject field of Generation gets a blank object named after the field,
        // except Player, which gets the real player. Clones of these blanks, named with "(Clone)",
        // are what Describe counts as track segments.
        foreach (var field in typeof (Generation).GetFields ().Where (f => f.FieldType == typeof (GameObject)))
        {
            field.SetValue (generation, field.Name == "Player" ? player : new GameObject (field.Name));
        }
    }

    /// <summary>Plays one command and tells what the screen shows after it.</summary>
    public static string Run (string line)
    {
        // Only the first two words form the command, so "swipe left" matches a case, while "wait
        // 2" falls to default, where the second word is parsed. Runs of spaces give no empty
        // words.
        string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length == 0 ? "" : words[0] + (words.Length > 1 ? " " + words[1] : "");
        // After each command, half a second for a hop to settle.
        float seconds = 0.5f;
        switch (command)
        {
            // A tap sends only Began and Ended. Its zero distance is under SwipeManager's
            // 100-pixel minimum, so it reads as no swipe.
            case "tap": Gesture (0f, 0f); break;
            case "swipe left": Gesture (-500f, 0f); break;
            case "swipe right": Gesture (500f, 0f); break;
            case "swipe up": Gesture (0f, 500f); break;
            case "swipe down": Gesture (0f, -500f); break;
            case "hit":
                // As physics would: the emu lands on a Score tile.
                GameObject.Find ("Player").SendMessage ("OnCollisionEnter", new Collision { gameObject = new GameObject ("Score tile") { tag = "Score" } });
                break;
            case "fall":
                // As physics would: the emu drops off the track.
                Transform emu = GameObject.Find ("emu").transform;
                emu.position = new Vector3 (emu.position.x, 0f, emu.position.z);
                break;
            case "play":
                // With no Play button drawn, FirstOrDefault yields the default tuple, whose button
                // flag is false.
                var button = Engine.drawn.FirstOrDefault (d => d.button && d.text == "Play");
                if (!button.button)
                {
                    return "no Play button is drawn";
                }
                // The press is at the button's centre and lasts one frame: GUI.Button reports it
                // in the next OnGUI pass, then Engine clears it.
                Engine.press = new Vector2 (button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
                break;
            default:
                // A parsed number replaces the default half second. "wait" with a bad number or no
                // number returns the command list and runs no frames.
                if (words.Length == 2 && words[0] == "wait" && float.TryParse (words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                {
                    break;
                }
                return Commands;
        }
        Wait (seconds);
        return Describe ();
    }

    /// <summary>A touch that begins, moves by (dx, dy) screen pixels and ends.</summary>
    static void Gesture (float dx, float dy)
    {
        // A swipe adds a Moved frame halfway, so it takes three frames, and SwipeManager decides
        // only in the Ended one.
        Engine.Frame (new Touch { phase = TouchPhase.Began, position = new Vector2 (540f, 900f) });
        if (dx != 0f || dy != 0f)
        {
            Engine.Frame (new Touch { phase = TouchPhase.Moved, position = new Vector2 (540f + dx / 2, 900f + dy / 2) });
        }
        Engine.Frame (new Touch { phase = TouchPhase.Ended, position = new Vector2 (540f + dx, 900f + dy) });
    }

    static void Wait (float seconds)
    {
        // This runs seconds × 60 frames, rounded up: 0.5 gives 30 frames, 1 gives 60 and 0.51
        // gives 31. Zero or a negative number runs none.
        for (int i = 0; i < seconds * 60f; i++)
        {
            Engine.Frame ();
        }
    }

    public static string Describe ()
    {
        // The first label drawn in the last frame is taken as the score. With none, the default
        // tuple's null text prints as none.
        var label = Engine.drawn.FirstOrDefault (d => !d.button);
        var button = Engine.drawn.FirstOrDefault (d => d.button);
        var shown = uiNames.Select (GameObject.Find).Where (o => o != null)
            .Select (o => o.name + (o.GetComponent<Text> () is Text t && !string.IsNullOrEmpty (t.text) ? " \"" + t.text + "\"" : ""));
        var player = GameObject.Find ("Player");
        var emu = GameObject.Find ("emu").transform;
        var segments = Engine.objects.Where (o => o.name.EndsWith ("(Clone)")).ToList ();
        // PlayerPrefs.GetInt gives 0 for a key never set. Both ad lists print none while they are
        // empty.
        return "score label: " + (label.text ?? "none") + "\n"
            + "on screen: " + string.Join (", ", shown) + "\n"
            + "Play button: " + (button.button ? "drawn at " + button.rect.x + ", " + button.rect.y + ", " + button.rect.width + " by " + button.rect.height : "none") + "\n"
            + "player " + player.transform.position + ", camera " + GameObject.Find ("Main Camera").transform.position
            + ", emu height " + emu.position.y.ToString ("0.00") + " scale " + emu.localScale + "\n"
            + "last animation: " + (emu.GetComponent<Animation> ().lastPlayed ?? "none")
            + ", last sound: " + (player.GetComponent<AudioSource> ().lastPlayed?.name ?? "none") + "\n"
            + "track: " + segments.Count + " segments" + (segments.Count > 0 ? ", last " + segments.Last ().name + " at z " + segments.Last ().transform.position.z : "") + "\n"
            + "ads shown: " + string.Join (", ", InterstitialAd.shown.Select (id => "Google " + id).Concat (Chartboost.shown.Select (l => "Chartboost " + l)).DefaultIfEmpty ("none")) + "\n"
            + "PlayerPrefs: High Score " + PlayerPrefs.GetInt ("High Score") + ", Last Score " + PlayerPrefs.GetInt ("Last Score");
    }
}

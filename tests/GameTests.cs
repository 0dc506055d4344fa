/*
 * Drives the game through the example's scene 0 and the engine stand-in's frame loop, by touches
 * and the host's commands, one test a job, then the rules the jobs rest on.
 */
using System.Collections.Generic;
using System.Linq;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
    static readonly string[] FirstBand = { "Platform", "YellowEasiestL", "YellowEasiestR", "YellowEasierL", "YellowEasierR", "OrangeEasyL", "OrangeEasyR", "OrangeMediumL", "OrangeMediumR" };

    /// <summary>
    /// PlayerPrefs and these statics outlive a scene load, so each test resets them before
    /// Scene0.Load rebuilds the scene.
    /// </summary>
    public GameTests ()
    {
        // Each test starts as a first launch of the game would.
        PlayerPrefs.SetInt ("High Score", 0);
        PlayerPrefs.SetInt ("Last Score", 0);
        GameManager.showScore = false;
        GameManager.showHighScore = false;
        Bounce.lastMove = "up";
        InterstitialAd.shown.Clear ();
        Chartboost.shown.Clear ();
        Scene0.Load ();
    }

    static void Touch (TouchPhase phase, float x = 540f, float y = 900f)
    {
        Engine.Frame (new Touch { phase = phase, position = new Vector2 (x, y) });
    }

    static Vector3 Player => GameObject.Find ("Player").transform.position;
    static GameManager Manager => GameObject.Find ("Player").GetComponent<GameManager> ();
    /// <summary>
    /// Find skips inactive objects, so Shown means active. ScoreLabel is null when no label was
    /// drawn in the last frame.
    /// </summary>
    static bool Shown (string name) => GameObject.Find (name) != null;
    static string ScoreLabel => Engine.drawn.Where (d => !d.button).Select (d => d.text).FirstOrDefault ();
    static List<GameObject> Segments => Engine.objects.Where (o => o.name.EndsWith ("(Clone)")).ToList ();

    /// <summary>
    /// Each Scene0.Run plays the command's own frames and then half a second more.
    /// </summary>
    static void Run (string command, int times = 1)
    {
        for (int i = 0; i < times; i++)
        {
            Scene0.Run (command);
        }
    }

    [Fact]
    public void TapHopsForwardOnceTheLastHopHasSettled ()
    {
        Run ("tap");
        // Assert.Equal on Vector3 uses its Equals, which accepts points less than 0.00001 apart,
        // so float drift over many frames still matches.
        Assert.Equal (new Vector3 (0f, 0f, 1.5f), Player);
        Assert.Equal ("Jump", GameObject.Find ("emu").GetComponent<Animation> ().lastPlayed);
        Assert.Equal ("jumpSound", GameObject.Find ("Player").GetComponent<AudioSource> ().lastPlayed.name);

        // These are two taps with no frames between them. After the wait the player is at z 3, one
        // hop of 1.5 past the first, not two.
        Touch (TouchPhase.Began);
        Touch (TouchPhase.Ended);
        Touch (TouchPhase.Began);
        Touch (TouchPhase.Ended);
        Run ("wait 1");
        Assert.Equal (new Vector3 (0f, 0f, 3f), Player);
    }

    [Fact]
    public void SwipesSlideSidewaysAndNeverHopForward ()
    {
        Run ("swipe left");
        // A left swipe moves the player to x +3. Two rights then reach -3, and up and down leave x
        // and z unchanged.
        Assert.Equal (new Vector3 (3f, 0f, 0f), Player);
        Assert.Equal ("swipeSound", GameObject.Find ("Player").GetComponent<AudioSource> ().lastPlayed.name);
        Run ("swipe right", 2);
        Run ("swipe up");
        Run ("swipe down");
        Assert.Equal (new Vector3 (-3f, 0f, 0f), Player);
    }

    [Fact]
    public void TouchStartSquashesTheEmu ()
    {
        // A Began touch alone, then 30 frames, is expected to squash the emu to 1.1 wide and 0.9
        // high.
        Touch (TouchPhase.Began);
        Run ("wait 0.5");
        Assert.Equal (new Vector3 (1.1f, 0.9f, 1f), GameObject.Find ("emu").transform.localScale);
    }

    [Fact]
    public void EmuAtHeightPointNineLosesAndTouchesAreThenIgnored ()
    {
        Run ("tap");
        Transform emu = GameObject.Find ("emu").transform;
        // A height of 0.95 does not lose, while 0.9 does. After losing, no score label is drawn
        // and taps and swipes leave the player at z 1.5.
        emu.position = new Vector3 (0f, 0.95f, 1.5f);
        Engine.Frame ();
        Assert.False (GameManager.showLoseScreen);
        Assert.Equal ("0", ScoreLabel);

        emu.position = new Vector3 (0f, 0.9f, 1.5f);
        Engine.Frame ();
        Assert.True (Shown ("HeadingText"));
        Assert.Null (ScoreLabel);
        Run ("tap");
        Run ("swipe left");
        Assert.Equal (new Vector3 (0f, 0f, 1.5f), Player);
        Assert.Null (ScoreLabel);
    }

    [Fact]
    public void ScoreTilesScoreHalfAPointAfterAForwardHopOnly ()
    {
        Engine.Frame ();
        Assert.Null (ScoreLabel);
        Assert.True (Shown ("fingerTap") && Shown ("CHeading") && !Shown ("backgroundMusic"));
        Run ("tap");
        Assert.False (Shown ("fingerTap") || Shown ("CHeading"));
        Assert.True (Shown ("backgroundMusic"));

        // Each Score hit adds 0.5, and the label reads 0 at 0.5 and 1 at 1.
        Run ("hit");
        Assert.Equal (0.5f, GameManager.scoreCount);
        Assert.Equal ("0", ScoreLabel);
        Run ("hit");
        Assert.Equal ("1", ScoreLabel);
        // After an untagged collision and a sideways swipe, the next hit is expected to score
        // nothing, so the score stays at 1.
        GameObject.Find ("Player").SendMessage ("OnCollisionEnter", new Collision { gameObject = new GameObject ("Rock") });
        Run ("swipe left");
        Run ("hit");
        Assert.Equal (1f, GameManager.scoreCount);
    }

    [Fact]
    public void TopScoreIsBeatenOnlyPastTheStoredBest ()
    {
        // With a stored best of 2, a score of 1 does not beat it, so SaveGame keeps 2. Four more
        // hits reach 3, which does beat it, and NewHighScore hides again within 0.6 seconds.
        PlayerPrefs.SetInt ("High Score", 2);
        Run ("tap");
        Run ("hit", 2);
        Assert.Equal ("Top Score : 2", Manager.HighScoreText.GetComponent<Text> ().text);
        Assert.False (Shown ("NewHighScore"));
        GameManager.SaveGame ();
        Assert.Equal (2, PlayerPrefs.GetInt ("High Score"));
        Assert.Equal (1, PlayerPrefs.GetInt ("Last Score"));

        Run ("hit", 4);
        Assert.Equal ("New Top Score : 3", Manager.HighScoreText.GetComponent<Text> ().text);
        Assert.True (Shown ("NewHighScore"));
        Run ("wait 0.6");
        Assert.False (Shown ("NewHighScore"));
        GameManager.SaveGame ();
        Assert.Equal (3, PlayerPrefs.GetInt ("High Score"));
    }

    [Fact]
    public void PlayOnTheLoseScreenShowsAnAdSavesAndRestarts ()
    {
        // Two hits give 1 and the fall shows the lose screen. Play then shows the Google ad, saves
        // 1 as both scores and rebuilds the scene at the start.
        Run ("tap");
        Run ("hit", 2);
        Run ("fall");
        Assert.Equal ("New Top Score : 1", Manager.HighScoreText.GetComponent<Text> ().text);
        Assert.Equal ("Your Score : 1", Manager.YourScoreText.GetComponent<Text> ().text);
        Assert.True (Shown ("Banner1") && !Shown ("backgroundMusic"));
        Assert.Contains (Engine.drawn, d => d.button && d.text == "Play");

        Run ("play");
        Assert.Equal (new[] { "YOUR_AD_UNIT_ID" }, InterstitialAd.shown);
        Assert.Empty (Chartboost.shown);
        Assert.Equal (1, PlayerPrefs.GetInt ("High Score"));
        Assert.Equal (1, PlayerPrefs.GetInt ("Last Score"));
        Assert.Equal (0f, GameManager.scoreCount);
        Assert.Equal (new Vector3 (0f, 0f, 0f), Player);
        Assert.False (GameManager.showLoseScreen || Shown ("HeadingText"));
    }

    [Fact]
    public void RestartShowsChartboostOnlyWhenGoogleHasNoAdAndElseNone ()
    {
        // Showing the loaded Google ad by hand uses it up, so the restart falls back to
        // Chartboost. In the second round both ads are used up first, so the restart shows none
        // and each count stays at 2.
        Run ("fall");
        Generation.interstitial.Show ();
        Run ("play");
        Assert.Equal (new[] { CBLocation.Default }, Chartboost.shown);

        Run ("fall");
        Generation.interstitial.Show ();
        Chartboost.showInterstitial (CBLocation.Default);
        Run ("play");
        Assert.Equal (2, InterstitialAd.shown.Count);
        Assert.Equal (2, Chartboost.shown.Count);
        Assert.False (GameManager.showLoseScreen);
        Assert.Equal ("no Play button is drawn", Scene0.Run ("play"));
    }

    [Fact]
    public void TrackGrowsFromTheTwelfthSwipeUpAndStartsAfreshAtRestart ()
    {
        // Eleven swipes up place nothing, and the twelfth to fourteenth place segments 3 apart
        // from z 28. After a restart, the first segment is again at z 28.
        Run ("swipe up", 11);
        Assert.Empty (Segments);
        Run ("swipe up", 3);
        Assert.Equal (new[] { 28f, 31f, 34f }, Segments.Select (s => s.transform.position.z));
        Assert.All (Segments, s => Assert.Contains (s.name.Replace ("(Clone)", ""), FirstBand));

        Run ("fall");
        Run ("play");
        Run ("swipe up", 12);
        Assert.Equal (28f, Assert.Single (Segments).transform.position.z);
    }

    [Fact]
    public void HalfPointScoresPlaceOneSegmentFromTheBandTheyShow ()
    {
        Run ("swipe up", 11);
        // Half-point scores from 10.5 to 40.5 still place exactly one segment per swipe.
        GameManager.scoreCount = 10.5f;
        Run ("swipe up");
        Assert.Contains (Assert.Single (Segments).name.Replace ("(Clone)", ""), FirstBand);
        foreach (float score in new[] { 20.5f, 30.5f, 40.5f })
        {
            GameManager.scoreCount = score;
            int before = Segments.Count;
            Run ("swipe up");
            Assert.Equal (before + 1, Segments.Count);
        }
    }

    [Fact]
    public void CameraKeepsHeightSevenAndClosesAFrameShareOfTheGap ()
    {
        Run ("swipe left");
        Transform camera = GameObject.Find ("Main Camera").transform;
        Vector3 before = camera.position;
        Engine.Frame ();
        // The player is at x 3, z 0. Each frame the camera closes one sixtieth of the gap in x and
        // z while y stays 7; for example, from x 0 it moves to 0.05.
        Assert.Equal (new Vector3 (before.x + (3f - before.x) / 60f, 7f, before.z - before.z / 60f), camera.position);
    }

    /// <summary>
    /// The direction must read None while the touch moves and again one frame after it ends, so a
    /// swipe is seen in one frame only.
    /// </summary>
    static Swipe SwipeBy (float dx, float dy)
    {
        Touch (TouchPhase.Began);
        Touch (TouchPhase.Moved, 540f + dx / 2, 900f + dy / 2);
        Assert.Equal (Swipe.None, SwipeManager.swipeDirection);
        Touch (TouchPhase.Ended, 540f + dx, 900f + dy);
        Swipe swipe = SwipeManager.swipeDirection;
        Engine.Frame ();
        Assert.Equal (Swipe.None, SwipeManager.swipeDirection);
        return swipe;
    }

    [Fact]
    public void SwipeManagerNamesTheMainDirectionOfATouchPastTheMinimum ()
    {
        // (60, 60) is about 84.9 long, under 100, so None. (90, 50) is about 103 long and |dx| is
        // larger, so Right. (-300, 400) is 500 long and |dy| is larger with dy positive, so Up.
        Assert.Equal (Swipe.None, SwipeBy (0f, 0f));
        Assert.Equal (Swipe.None, SwipeBy (60f, 60f));
        Assert.Equal (Swipe.Right, SwipeBy (90f, 50f));
        Assert.Equal (Swipe.Left, SwipeBy (-500f, 0f));
        Assert.Equal (Swipe.Up, SwipeBy (-300f, 400f));
        Assert.Equal (Swipe.Down, SwipeBy (0f, -500f));
    }
}

/*
 * Keeps score and drives the HUD and lose screen through static flags shared with other scripts;
 * Bounce reads showLoseScreen to stop input. Collisions with Score-tagged objects on forward hops
 * add half a point each. Update floors the total for display and compares it with the stored best.
 * The Play button on the lose screen calls Generation.LoadLevel, and SaveGame writes the best and
 * last scores to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public int currentScore;
    public static float highScore;
    public GUISkin skin;
    public Color scoreColour;
    public GUIText myText;
    public static float scoreCount;
    public static float scoreFinal;
    private string labelText;
    private string hsText;
    private string banner1Text;
    private string banner2text;
    public static bool showStartScreen = true;
    public static bool showHighScore;
    public static bool showLoseScreen;
    public static bool showScore;
    public int winScreenWidth;
    public int winScreenHeight;
    public float targetTime = 1.0f;
    public GameObject HeadingText;
    public GameObject Banner1;
    public GameObject Banner2;
    public GameObject HighScoreText;
    public GameObject YourScoreText;
    public GameObject CHeading;
    public GameObject fingerTap;
    public GameObject NewHighScore;
    public GameObject backgroundMusic;

    private Text NewHighScoreText;
    private Text NewYourScoreText;
    private new Collider collider;

    void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    void OnGUI()
    {
        GUI.skin = skin;

        Rect labelRect1 = new Rect (Screen.width-160, 40, 100, 100);

        Rect posRect = new Rect (0, 300, Screen.width, 100);

        if (showScore == true)
        {
            GUI.Label (labelRect1, labelText, skin.GetStyle ("Score"));

        }
        if(showLoseScreen == true)
        {
            // OnGUI can run several times a frame, so these toggles are reapplied on each call
            // while the lose screen shows.
            backgroundMusic.SetActive (false);
            NewHighScore.SetActive(false);
            HeadingText.SetActive (true);
            Banner1.SetActive (true);
            Banner2.SetActive (true);
            HighScoreText.SetActive (true);
            YourScoreText.SetActive (true);
            // A 450-pixel square Play button, centred horizontally, with its top 500 pixels above
            // the screen bottom.
            if(GUI.Button (new Rect (Screen.width / 2 - 225, Screen.height - 500, 450,450), "Play", skin.GetStyle ("PlayButton")))
            {
                showLoseScreen = false;
                HeadingText.SetActive (false);
                Banner1.SetActive (false);
                Banner2.SetActive (false);
                HighScoreText.SetActive (false);
                YourScoreText.SetActive (false);
                Generation.LoadLevel();
            }
        }
    }

    void Start()
    {
        fingerTap.SetActive (true);
        NewHighScore.SetActive (false);
        showLoseScreen = false;
        scoreCount = 0f;
        labelText = scoreFinal.ToString ();
        hsText = string.Empty;
        // GetInt gives 0 when nothing is stored. The +1 turns a stored 10 into 11, so only beating
        // the best, not tying it, shows "New Top Score" or is saved by SaveGame.
        highScore = PlayerPrefs.GetInt("High Score");
        highScore += 1;
    }

    void Update ()
    {
        // Two scoring hits make one shown point: 3 hits give 1.5, which floors to 1.
        scoreFinal = Mathf.Floor (scoreCount);
        labelText = scoreFinal.ToString ();

        NewHighScoreText = HighScoreText.GetComponent<Text> ();
        if (scoreFinal >= highScore)
        {
            NewHighScoreText.text = "New Top Score : " + scoreFinal;
        }
        if (scoreFinal < highScore)
        {
            NewHighScoreText.text = "Top Score : " + PlayerPrefs.GetInt ("High Score");
        }

        NewYourScoreText = YourScoreText.GetComponent<Text> ();
        NewYourScoreText.text = "Your Score : " + scoreFinal;

        if(showHighScore == true)
        {
            NewHighScore.SetActive (true);
            // The banner stays up for targetTime seconds, counting down from the inspector value
            // (1 by default).
            targetTime -= Time.deltaTime;
            if (targetTime <= 0.0f)
            {
                showHighScore = false;
                NewHighScore.SetActive (false);
            }
        }
        int fc = Input.touchCount;
        if(fc > 0)
        {
            for(int i = 0; i < fc; i++)
            {
                // The first touch outside the lose screen shows the score, hides the tap hint and
                // heading, and turns the music on.
                if(Input.GetTouch(i).phase == TouchPhase.Began && showLoseScreen == false)
                {
                    showScore = true;
                    fingerTap.SetActive (false);
                    CHeading.SetActive (false);
                    backgroundMusic.SetActive (true);
                }
            }
        }
    }

    void OnCollisionEnter(Collision collider)
    {
        // Sideways slides onto a Score tile never score; only a forward hop does.
        if(collider.gameObject.tag == "Score" && Bounce.lastMove == "up")
        {
            AddScore ();
        }
    }

    public static void SaveGame ()
    {
        if (scoreFinal >= highScore)
        {
            PlayerPrefs.SetInt ("High Score", Mathf.FloorToInt (scoreFinal));
        }
        PlayerPrefs.SetInt ("Last Score", Mathf.FloorToInt (scoreFinal));
    }

    public void AddScore ()
    {
        scoreCount += 0.5f;
        // An exact float match is reachable because the count moves in steps of 0.5 and highScore
        // is whole: a stored best of 4 gives 5, which is reached after 10 hits.
        if (scoreCount == highScore)
        {
            showHighScore = true;
        }
    }
}

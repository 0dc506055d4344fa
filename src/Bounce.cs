/*
 * Turns touches into hops: a touch start squashes the child model, and a touch end starts a tween
 * whose target comes from SwipeManager.swipeDirection. A swipe slides the character sideways by
 * slideDist, and a plain tap moves it forward by jumpDist. A new target is set only while the
 * object sits at its previous target. After the first touch, position and child scale ease along
 * the curve ac every frame. Input stops while GameManager.showLoseScreen is set.
 */
using UnityEngine;

public class Bounce : MonoBehaviour
{
    public float lerpSpeed = 5.0f;
    public float scaleSpeed = 3.0f;
    public float scaleChange = 0.1f;
    public float jumpDist = 1.5f;
    public float slideDist = 3.0f;
    /// <summary>
    /// Starts at 1 so the first touch end counts as a finished hop and may start one.
    /// </summary>
    private float perc = 1.0f;
    private float currentScaleTime;
    private float currentLerpTime;
    private float scalePerc;
    private float position;
    public float targetTime = 1.0f;
    public static bool idleTimer;
    private int adRand;
    private AudioSource source;
    private Vector3 startPos;
    private Vector3 endPos;
    private Vector3 startScale;
    private Vector3 endScale;
    private new Collider collider;
    public static string lastMove = "up";
    private bool firstInp;
    public Transform child;
    public AnimationCurve ac;
    public Animation anim;
    public AudioClip jumpSound;
    public AudioClip swipeSound;

    void Awake ()
    {
        source = GetComponent<AudioSource>();
    }

    void Start ()
    {
        anim = this.gameObject.transform.FindChild("emu").GetComponent<Animation>();
        child = this.gameObject.transform.FindChild("emu");
    }

    void Update ()
    {
        var player1 = GameObject.Find("emu");
        var pos = player1.transform;
        position = pos.position.y;

        if (GameManager.showLoseScreen == false)
        {
            // The "emu" object, found by name each frame, calls Generation.Die on every frame its
            // height stays at 0.9 or below.
            if (position <= 0.9)
            {
                Generation.Die ();
            }

            int tc = Input.touchCount;
            if (tc > 0)
            {
                for (int i = 0; i < tc; i++)
                {
                    Touch touch = Input.GetTouch (i);
                    if (touch.phase == TouchPhase.Began)
                    {
                        currentScaleTime = 0;
                        startScale = this.gameObject.transform.localScale;
                        // The squash target widens x and shortens y by scaleChange: a scale of
                        // (1,1,1) with 0.1 becomes (1.1,0.9,1). It is eased onto the child, not
                        // this object.
                        endScale = new Vector3 (transform.localScale.x + scaleChange, transform.localScale.y - scaleChange, transform.localScale.z);
                        firstInp = true;
                    }

                    if (touch.phase == TouchPhase.Ended)
                    {
                        if (SwipeManager.swipeDirection == Swipe.None || SwipeManager.swipeDirection == Swipe.Left || SwipeManager.swipeDirection == Swipe.Right || SwipeManager.swipeDirection == Swipe.Up || SwipeManager.swipeDirection == Swipe.Down)
                        {
                            // Restarts the tween only after the previous one reached perc 1;
                            // startPos is captured here before the branches below choose endPos.
                            if (perc >= 1.0f)
                            {
                                currentLerpTime = 0;
                                currentScaleTime = 0;
                                perc = 0f;
                                startPos = this.gameObject.transform.position;
                                startScale = child.transform.localScale;
                                endScale = new Vector3 (1f, 1f, 1f);
                            } 
                        }
                    }

                    // A move is taken only when the object is at its last target; Unity's Vector3
                    // == allows tiny float differences. Left adds slideDist to x, Right subtracts
                    // it.
                    if (SwipeManager.swipeDirection == Swipe.Left && this.gameObject.transform.position == endPos)
                    {
                        lastMove = "left";
                        anim.Play ("Jump");
                        source.PlayOneShot(swipeSound);
                        endPos = new Vector3 (transform.position.x + slideDist, transform.position.y, transform.position.z); 
                    }

                    if (SwipeManager.swipeDirection == Swipe.Right && this.gameObject.transform.position == endPos)
                    {
                        lastMove = "right";
                        anim.Play ("Jump");
                        source.PlayOneShot(swipeSound);
                        endPos = new Vector3 (transform.position.x - slideDist, transform.position.y, transform.position.z); 
                    }

                    else if (touch.phase == TouchPhase.Ended && SwipeManager.swipeDirection == Swipe.None && this.gameObject.transform.position == endPos)
                    {
                        anim.Play("Jump");
                        // The else binds only to the Right check; a released tap with no swipe
                        // moves forward along z.
                        endPos = new Vector3(transform.position.x, transform.position.y, transform.position.z + jumpDist); 
                        lastMove = "up"; 
                        source.PlayOneShot(jumpSound);
                    }
                }
            }

            if (firstInp == true)
            {
                // perc grows by lerpSpeed per second, so with the default 5 it passes 1 after 0.2
                // s, about 12 frames at 60 fps. Vector3.Lerp clamps the curve value to 0..1.
                currentLerpTime += Time.deltaTime*lerpSpeed;
                perc = currentLerpTime;
                this.gameObject.transform.position = Vector3.Lerp (startPos, endPos, ac.Evaluate(perc));

                // The squash runs on its own clock: a scaleSpeed of 3 reaches 1 in about 0.33 s.
                currentScaleTime += Time.deltaTime*scaleSpeed;
                scalePerc = currentScaleTime;
                child.transform.localScale = Vector3.Lerp (startScale, endScale, ac.Evaluate(scalePerc));
            }
        }
    }
}

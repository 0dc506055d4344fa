/*
 * Turns the touches of each frame into a swipe direction that Bounce and Generation read. A touch
 * that ends after moving at least minSwipeLength pixels names its main direction; a shorter one is
 * a tap and gives None. Every other frame reads None, so one swipe is seen once. It must update
 * before the scripts that read it.
 */
using UnityEngine;

public enum Swipe { None, Up, Down, Left, Right }

public class SwipeManager : MonoBehaviour
{
    public float minSwipeLength = 100f;
    public static Swipe swipeDirection;
    private Vector2 firstPressPos;

    void Update ()
    {
        swipeDirection = Swipe.None;
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch (0);
            if (touch.phase == TouchPhase.Began)
            {
                firstPressPos = touch.position;
            }
            if (touch.phase == TouchPhase.Ended)
            {
                float dx = touch.position.x - firstPressPos.x;
                float dy = touch.position.y - firstPressPos.y;
                if (dx * dx + dy * dy >= minSwipeLength * minSwipeLength)
                {
                    if (Mathf.Abs (dx) > Mathf.Abs (dy))
                    {
                        swipeDirection = dx < 0 ? Swipe.Left : Swipe.Right;
                    }
                    else
                    {
                        swipeDirection = dy > 0 ? Swipe.Up : Swipe.Down;
                    }
                }
            }
        }
    }
}

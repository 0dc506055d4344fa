/*
 * Each frame the camera closes a frame-time fraction of the x/z gap to the player, and its height
 * stays at 7.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    private float posZ;
    public GameObject myPlayer;
    private Vector3 shouldPos;

    void Update ()
    {
        shouldPos = Vector3.Lerp (gameObject.transform.position, myPlayer.transform.position, Time.deltaTime);
        gameObject.transform.position = new Vector3 (shouldPos.x, 7f, shouldPos.z);
    }
}

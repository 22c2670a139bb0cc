/*
 * Runs a one-time event. Once uiManager.powerUse exceeds 50 and onGround.longsj truncates to 4,
 * long1 is placed 10 units ahead of the player and brilong 2.1 units ahead, both are shown, and
 * the longCam animator starts. After that, long1 drifts left and brilong rises each frame. Both
 * are hidden and the animator is stopped once the player is more than 7 units past long1 or
 * onGround.isDie is set.
 */
using UnityEngine;

public class longset : MonoBehaviour
{
    public GameObject long1;
    public Animator longCam;
    public GameObject brilong;
    public GameObject player;
    /// <summary>
    /// Stays true until the event fires and is never set back, so the event runs once per component
    /// lifetime.
    /// </summary>
    bool longBool;
	// Use this for initialization
	void Start () {
        long1.SetActive(false);
        brilong.SetActive(false);
        longCam.speed = 0;
        longBool = true;
	}
	
	// Update is called once per frame
	void Update () {
        if (uiManager.powerUse > 50 && longBool == true && (int)onGround.longsj == 4)
        {
            show();
            longBool = false;
        }

        if (longBool == false)
        {
            float distance = player.transform.position.x - long1.transform.position.x;
            long1.transform.Translate(Vector3.left * 0.4f * Time.deltaTime);
            brilong.transform.Translate(Vector3.up * 4 * Time.deltaTime);
            if (distance > 7)
            {

                long1.SetActive(false);
                brilong.SetActive(false);
                longCam.speed = 0;
            }

            if (onGround.isDie==true)
            {

                longCam.speed = 0;
                long1.SetActive(false);
                brilong.SetActive(false);
            }
        
        }
    }
    void show()
    {

        long1.transform.position = new Vector3((player.transform.position.x+10), 1.93f, 15.38f);
        brilong.transform.position = new Vector3((player.transform.position.x + 2.1f), -1.72f, 16.93f);
        brilong.SetActive(true);
        long1.SetActive(true);
        longCam.speed = 1;
    }
}

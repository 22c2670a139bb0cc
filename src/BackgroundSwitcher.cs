/*
 * Keeps two backgrounds leapfrogging ahead of the player: each frame, once the player's x passes
 * one background's x, the other background is placed addX beyond it, with y and z set to addY and
 * addZ.
 */
using UnityEngine;

public class BackgroundSwitcher : MonoBehaviour {
    float backgroundOneX;
    float backgroundTwoX;
    float playerX;
    public GameObject backgroundOne;
    public GameObject backgroundTwo;
    public GameObject player;
    public float addX;
    public float addY;
    public float addZ;
    
    
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
       
        // Both x values are cached before either move, so both checks compare against this frame's
        // starting positions.
        backgroundOneX = backgroundOne.transform.position.x;
        backgroundTwoX = backgroundTwo.transform.position.x;

        playerX = player.transform.position.x;


        if (playerX > backgroundTwoX)
        {

            backgroundOne.transform.position = new Vector3((backgroundTwoX + addX), addY, addZ);
        }
        if (playerX > backgroundOneX)
        {

            backgroundTwo.transform.position = new Vector3(backgroundOneX + addX, addY, addZ);
           


        }
        
	}
}

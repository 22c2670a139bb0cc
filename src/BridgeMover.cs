/*
 * Drifts its object left at 0.2 units per second. Once the player is more than 20 units past the
 * object named "bri", it places this object 50 units ahead of the player at a fixed y and z.
 */
using UnityEngine;

public class BridgeMover : MonoBehaviour {
    float moveSpeed;
    float briX;
    float playerX;

	// Use this for initialization
	void Start () {
        moveSpeed = 0.2f;
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.left * moveSpeed * Time.deltaTime);
        playerX = GameObject.Find("Player").transform.position.x;
        briX = GameObject.Find("bri").transform.position.x;

        if (playerX>briX+20)
        {
            transform.position = new Vector3(playerX + 50, 3.07f, 25.0299f );    
        }
	}
}

/*
 * Leapfrogs the ground pieces named "cj" and "cj2" while drifting this object left at 0.5 units
 * per second. Once the player passes one piece's x, the other piece is set 18.73 units beyond it
 * at a fixed y of -2.51 and z of -3.5.
 */
using UnityEngine;

public class GroundMover : MonoBehaviour {
    float cjX;
    float cjX2;
    public float playerX;

    float moveSpeed;

	// Use this for initialization
	void Start () {
        moveSpeed = 0.5f;

	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.left * moveSpeed * Time.deltaTime);
        cjX = GameObject.Find("cj").transform.position.x;
        cjX2 = GameObject.Find("cj2").transform.position.x;
        playerX = GameObject.Find("Player").transform.position.x;

        if (playerX > cjX2)
        {

            GameObject.Find("cj").transform.position = new Vector3(cjX2 + 18.73f, -2.51f, -3.5f);
        }
        if (playerX > cjX)
        {

            GameObject.Find("cj2").transform.position = new Vector3(cjX + 18.73f, -2.51f, -3.5f);
        }
	}



}

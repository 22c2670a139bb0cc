using UnityEngine;

/// <summary>
/// Leapfrogs two backgrounds forward as the player passes them.
/// </summary>
public class BackgroundSwitcher : MonoBehaviour {
    float cloundX;
    float clound2X;
    float playerX;
    GameObject cjGround;
    public GameObject backgroundOne;
    public GameObject backgroundTwo;
    public GameObject player;
    public float addX;
    public float addY;
    public float addZ;
    
    
	// Use this for initialization
	void Start () {
        cjGround = new GameObject();
	}
	
	// Update is called once per frame
	void Update () {
       
        cloundX = backgroundOne.transform.position.x;
        clound2X = backgroundTwo.transform.position.x;

        playerX = player.transform.position.x;


        // Both x values are read before either background moves. The background passed is placed
        // addX past the other, with y and z set absolutely.
        if (playerX > clound2X)
        {

            cjGround = backgroundOne;

            cjGround.transform.position = new Vector3((clound2X + addX), addY, addZ);
        }
        if (playerX > cloundX)
        {

            cjGround = backgroundTwo;
            cjGround.transform.position = new Vector3(cloundX + addX, addY, addZ);
           


        }
        
	}
}

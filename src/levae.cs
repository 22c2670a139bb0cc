/*
 * Hands ground collision between two platform groups. Entering the trigger records the player's x.
 * While a collider stays inside and the player has moved more than 0.2 units right of that point,
 * the BoxColliders of Ground_01, bg1, Ground_02 and bg2 are all disabled. When the player leaves,
 * the group matching this object's parent tag, bg1 or bg2, is disabled and the other group is
 * enabled.
 */
using UnityEngine;

public class levae : MonoBehaviour
{
    public static bool leaveA;
    public static bool leaveB;
    public GameObject backgroundOneObject;
    public GameObject backgroundTwoObject;
    public GameObject player;
    float entryX;

    // Use this for initialization
    void Start()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        // The player's x is read from the player field, not from other, so any collider entering
        // the trigger resets entryX.
        entryX = player.transform.position.x;

       
        
    }
    void OnTriggerStay(Collider other)
    {
        // This check runs every physics step while any collider stays inside, so the colliders can
        // be disabled again on each step.
        if ((player.transform.position.x-entryX)>0.2f)
        {
            GameObject.Find("Ground_01").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("bg1").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Ground_02").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("bg2").GetComponent<BoxCollider>().enabled = false;

           
        }
      
    }
    void OnTriggerExit(Collider other)
    {
       
        if (other.CompareTag("player"))
        {
            if (gameObject.transform.parent.CompareTag("bg1"))
            {
                GameObject.Find("Ground_01").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("bg1").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Ground_02").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("bg2").GetComponent<BoxCollider>().enabled = true;


            }
            if (gameObject.transform.parent.CompareTag("bg2"))
            {
                GameObject.Find("Ground_02").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("bg2").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Ground_01").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("bg1").GetComponent<BoxCollider>().enabled = true;


            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}

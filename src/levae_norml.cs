/*
 * Turns off the starting-ground colliders as the player moves away. While a collider stays in the
 * trigger and the player is more than 0.2 units right of their x at Start, bgNull's BoxCollider is
 * disabled. When the player exits a trigger whose parent is tagged "jcao", the colliders of
 * Ground_null and bg_null are disabled.
 */
using UnityEngine;

public class levae_norml : MonoBehaviour
{
    public GameObject player;
    public GameObject bgNull;
    float startX;

    // Use this for initialization
    void Start()
    {
        startX = player.transform.position.x;

    }
    void OnTriggerEnter(Collider other)
    {


    }
    void OnTriggerExit(Collider other)
    {

        if (other.CompareTag("player"))
        {
            if (gameObject.transform.parent.CompareTag("jcao"))
            {

                GameObject.Find("Ground_null").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("bg_null").GetComponent<BoxCollider>().enabled = false;

            }
        }

    }
    void OnTriggerStay(Collider other)
    {
        if ((player.transform.position.x - startX) > 0.2f)
        {
            bgNull.GetComponent<BoxCollider>().enabled = false;

           

        }
    }
}

/*
 * Doubles the power animation's speed once uiManager.powerUse reaches 50 and pauses it on each
 * frame a touch is held. FixedUpdate stops it when onGround.isDie is set. The speed is set back to
 * 1 only in Start.
 */
using UnityEngine;

public class powerSpeed : MonoBehaviour
{
    public Animator power;
    public GameObject powerstop;


	void Start () {
        power = GetComponent<Animator>();
        power.speed = 1;
        powerstop.SetActive(false);
        powerstop.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
        if (uiManager.powerUse >= 50)
        {
            power.speed = 2;
            if (Input.touchCount>0)
            {
                power.speed = 0;
            }
            
        }
        
	}
    void FixedUpdate()
    {
        if (onGround.isDie)
        {
            power.speed = 0;
        }
    }
}

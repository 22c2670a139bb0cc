/*
 * Follows one of two targets horizontally, chosen by onGround.isOnA or isOnB, aiming 1.35 units
 * ahead of the target with y and z pinned at 1.5 and -10. When onGround.isDie is set, it snaps
 * once to a fixed start position and clears the flag.
 */
using UnityEngine;

public class camera : MonoBehaviour
{
    public Transform followTargetOne; 
    public Transform followTargetTwo; 

    // Use this for initialization
    void Start () {



       
	}
	
	// Update is called once per frame
	void Update () {

        if (onGround.isOnA)
        {
            CamFollow(followTargetOne, 0.08f, 0);
        }
        if (onGround.isOnB)
        {
            CamFollow(followTargetTwo, 0.08f, 0);
        }
        if (onGround.isDie)
        {
            transform.position = new Vector3(1.7f, 1.5f, -10);
            onGround.isDie = false;
        }
    }
    void CamFollow(Transform target, float smoothTime = 0.08f, float velocity = 0)
    {
        transform.position = new Vector3(Mathf.SmoothDamp(transform.position.x, target.position.x + 1.35f, ref velocity, smoothTime), 1.5f, -10);
    }
}

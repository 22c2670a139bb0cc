using UnityEngine;

public class ScrollingLayer : MonoBehaviour {

    float moveSpeed;

	// Use this for initialization
	void Start () {
        moveSpeed = 0.1f;
	}
	
	// Update is called once per frame
	void Update () {
        // Drifts right 0.1 per second along the object's own axes, against the grounds' leftward
        // drift.
        transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
        
	}
}

using UnityEngine;

public class longmove : MonoBehaviour {
    float moveSpeed;
	// Use this for initialization
	void Start () {
        moveSpeed = 0.3f;
	}
	
	// Update is called once per frame
	void Update () {
        // Moves left 0.3 per second along the object's own axes.
        transform.Translate(Vector3.left * moveSpeed * Time.deltaTime);
	}
}

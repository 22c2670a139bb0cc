using UnityEngine;
public class bgMove : MonoBehaviour
{

    public float ParallaxFactor;
    Vector3 PreviousCameraTransform;
    Camera camera;
	void Start()
	{
        camera = Camera.main;
        PreviousCameraTransform = camera.transform.position;
	}

	// Update is called once per frame  
	void Update()
	{
        Vector3 cameraDelterMovment = camera.transform.position - PreviousCameraTransform;
        cameraDelterMovment.y = 0;
        cameraDelterMovment.z = 0;
        // Follows only the camera's horizontal motion. A factor of 2 moves the layer half as far,
        // and the factor must be nonzero.
        transform.position+=cameraDelterMovment/ParallaxFactor;
        PreviousCameraTransform = camera.transform.position;

	}
}

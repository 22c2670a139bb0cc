/*
 * Gives a parallax effect. Each frame the object moves by the main camera's horizontal movement
 * since the last frame divided by ParallaxFactor, so a factor of 2 moves it half as far as the
 * camera.
 */
using UnityEngine;
public class bgMove : MonoBehaviour
{

    public float ParallaxFactor;
    Vector3 previousCameraPosition;
    Camera camera;
	void Start()
	{
        camera = Camera.main;
        previousCameraPosition = camera.transform.position;
	}

	// Update is called once per frame  
	void Update()
	{
        Vector3 cameraMovement = camera.transform.position - previousCameraPosition;
        cameraMovement.y = 0;
        cameraMovement.z = 0;
        transform.position+=cameraMovement/ParallaxFactor;
        previousCameraPosition = camera.transform.position;

	}
}

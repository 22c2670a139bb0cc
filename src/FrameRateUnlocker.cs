using UnityEngine;

public class FrameRateUnlocker : MonoBehaviour
{

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
    void Update()
    {

        // -1 selects the platform's default frame rate, and setting it every frame overrides any
        // other change.
        Application.targetFrameRate = -1;
        
	}
}

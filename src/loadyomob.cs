using UnityEngine;

public class loadyomob : MonoBehaviour
{

    public GameObject adlogo;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Mirrors AdState.adlogook every frame, so the logo follows any change at once.
        if (AdState.adlogook)
        {
            adlogo.SetActive(true);
        }
        if (!AdState.adlogook)
        {
            adlogo.SetActive(false);
        }
	}
}

/*
 * Loads scenes through the scene_loding scene. LoadLoadingLevel stores the target in a static
 * field, and the levelManager in that scene starts the load with activation held back. Activation
 * is released once the displayed progress passes 99%.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

public class levelManager : MonoBehaviour
{
    private static string nextLevel;
    AsyncOperation async;
    public Slider lodingSlider;
    public Text lodingText;
    public float lodingTime;

	// Use this for initialization
	void Start () {
        lodingTime = 0.0f;
        if (SceneManager.GetActiveScene().name == "scene_loding")
        {
            async = SceneManager.LoadSceneAsync(nextLevel);
            async.allowSceneActivation = false;
        }
	}
	
    public void LoadLoadingLevel(string nextLevelName)
    {
        nextLevel = nextLevelName;
        SceneManager.LoadScene("scene_loding");
       

    }
    void Update()
    {
        if (lodingText && lodingSlider)
        {
            lodingTime = Mathf.Lerp(lodingTime, async.progress, Time.deltaTime * 2);
            // While activation is held back, async progress stops at 0.9. Dividing by 9 and
            // multiplying by 10 maps 0.9 to 1.0, so a progress of 0.45 shows 50%.
            lodingText.text = (int)((lodingTime / 9 * 10 * 100)) + "%";
            lodingSlider.value = (lodingTime / 9 * 10);
            if ((lodingTime / 9 * 10) > 0.99)
            {
                lodingText.text = (100) + "%";
                lodingSlider.value = 1;
                async.allowSceneActivation = true;
               
            }
        }
    }
}

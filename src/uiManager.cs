using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game scene's score keeper: the score, the power score and the score text.
/// </summary>
public class uiManager : MonoBehaviour
{
	public static uiManager Instance;
	public static int zFen;
	public static float powerUse;
	public Text scoreText;

	void Awake ()
	{
		Instance = this;
		zFen = 0;
		powerUse = 0;
		// The best score saved earlier, which onGround compares with each new score.
		SaveData.LoadScore ();
	}

	public void AddScore (int point)
	{
		zFen += point;
		powerUse += point;
		scoreText.text = zFen.ToString ();
	}
}

using UnityEngine;

/// <summary>
/// Saves the player position, camera x and score every frame above the death line so restart can
/// put them back.
/// </summary>
public class restartData : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// These values are updated every frame until the Player falls below the death line (y -3), so
		// restart restores the last position above it.
		Vector3 playerPosition = GameObject.Find ("Player").transform.position;
		if (playerPosition.y < -3) {
			return;
		}
		playerDataX = playerPosition.x;
		playerDataY = playerPosition.y;

		CameraX = GameObject.Find ("Main Camera").transform.position.x;

		playerScore = uiManager.zFen;

	}

	public static float playerDataX;
	public static float playerDataY;

	public static float CameraX;

	public static int playerScore;

	public Transform restarPlayer;
	public Transform restarCamera;

	public void restart ()
	{
		restarPlayer.transform.position = new Vector3 (playerDataX, playerDataY, 0);
		// Camera y and z are fixed at 1.5 and -10; only x is restored.
		restarCamera.transform.position = new Vector3 (CameraX, 1.5f, -10);

		uiManager.zFen = playerScore;



	}


}

/*
 * Picks the player sprite from two skins per chosen entry. Start loads the chosen index into
 * chosenPet. huanpi sets the even pifu index 2×chosenPet and huanpi02 the odd index 2×chosenPet+1,
 * and Update applies pifu[pifuNumber] to playerPifu every frame.
 */
using UnityEngine;

public class pifuData : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{

		niu_data.readChoseNumber ();
		chosenPet = niu_data.getJsNow;

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Values 0–15 each pick the matching entry, so pifu needs 16 sprites. Any other value
		// leaves the sprite as it is.
		if (pifuNumber == 0) {
			playerPifu.sprite = pifu [0];
		}

		if (pifuNumber == 1) {
			playerPifu.sprite = pifu [1];
		}

		if (pifuNumber == 2) {
			playerPifu.sprite = pifu [2];
		}

		if (pifuNumber == 3) {
			playerPifu.sprite = pifu [3];
		}

		if (pifuNumber == 4) {
			playerPifu.sprite = pifu [4];
		}

		if (pifuNumber == 5) {
			playerPifu.sprite = pifu [5];
		}

		if (pifuNumber == 6) {
			playerPifu.sprite = pifu [6];
		}

		if (pifuNumber == 7) {
			playerPifu.sprite = pifu [7];
		}

		if (pifuNumber == 8) {
			playerPifu.sprite = pifu [8];
		}

		if (pifuNumber == 9) {
			playerPifu.sprite = pifu [9];
		}

		if (pifuNumber == 10) {
			playerPifu.sprite = pifu [10];
		}

		if (pifuNumber == 11) {
			playerPifu.sprite = pifu [11];
		}

		if (pifuNumber == 12) {
			playerPifu.sprite = pifu [12];
		}

		if (pifuNumber == 13) {
			playerPifu.sprite = pifu [13];
		}

		if (pifuNumber == 14) {
			playerPifu.sprite = pifu [14];
		}

		if (pifuNumber == 15) {
			playerPifu.sprite = pifu [15];
		}

		
	}

	/// <summary>
	/// Static, so it keeps its value across scene loads until huanpi or huanpi02 changes it. It
	/// starts at 0.
	/// </summary>
	public static int pifuNumber;

	public Sprite[] pifu;

	public SpriteRenderer playerPifu;


	/// <summary>
	/// Set in Start and read by huanpi and huanpi02. If those run before any pifuData Start, they
	/// see the default 0.
	/// </summary>
	public static int chosenPet;

	/// <summary>
	/// For example, chosenPet 3 gives pifuNumber 6. A value outside 0–7 leaves pifuNumber
	/// unchanged.
	/// </summary>
	public static void huanpi ()
	{
		if (chosenPet == 0) {
			pifuNumber = 0;
		}

		if (chosenPet == 1) {
			pifuNumber = 2;
		}

		if (chosenPet == 2) {
			pifuNumber = 4;
		}

		if (chosenPet == 3) {
			pifuNumber = 6;
		}

		if (chosenPet == 4) {
			pifuNumber = 8;
		}

		if (chosenPet == 5) {
			pifuNumber = 10;
		}

		if (chosenPet == 6) {
			pifuNumber = 12;
		}

		if (chosenPet == 7) {
			pifuNumber = 14;
		}


	}

	public static void huanpi02 ()
	{
		if (chosenPet == 0) {
			pifuNumber = 1;
		}
		
		if (chosenPet == 1) {
			pifuNumber = 3;
		}
		
		if (chosenPet == 2) {
			pifuNumber = 5;
		}
		
		if (chosenPet == 3) {
			pifuNumber = 7;
		}
		
		if (chosenPet == 4) {
			pifuNumber = 9;
		}
		
		if (chosenPet == 5) {
			pifuNumber = 11;
		}
		
		if (chosenPet == 6) {
			pifuNumber = 13;
		}
		
		if (chosenPet == 7) {
			pifuNumber = 15;
		}


	}
}

/*
 * Shows an ad through TGSDK, then immediately adds 30 gold through SaveData, calls yomob.readyAD2
 * and sets the static ad30show flag.
 */
using UnityEngine;
using Together; // 使用命名空间。
using UnityEngine.SceneManagement;

public class playad : MonoBehaviour
{
	public static bool ad30show;


	// Use this for initialization
	void Start ()
	{
	}

	public void playAD ()
	{
		TGSDK.ShowAd ("YOUR_AD_SCENE_ID"); 
		SaveData.readgold ();
		GoldDis.Gold = SaveData.getGold;
		GoldDis.Gold = GoldDis.Gold + 30;
		SaveData.goldsave ();

		yomob.readyAD2 ();

		ad30show = true;

		print (GoldDis.Gold);
	}




}

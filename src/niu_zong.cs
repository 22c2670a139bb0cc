/*
 * Controls the draw screen. A draw costs 100 gold, and the buy Button is enabled only while the
 * saved gold is at least 100. niuplay deducts the cost, calls js_chou.choudan, starts the
 * animation and sets jiangPinImg so js_chose shows the prize image. It then shows buy_later after
 * 3 seconds, and buyLaterClose restores the buy button. zong_right and zong_left swap the zong_z
 * and zong_y objects through Animator bools.
 */
using UnityEngine;

public class niu_zong : MonoBehaviour
{

	public Animator niu_zong_animator;

	public static bool jiangPinImg = false;

	public Animator niu_yuan; 

	public GameObject buy_later;
	public GameObject buy;
	public GameObject sp;

	public GameObject niuAdLogo;

	/// <summary>
	/// Cached copy of SaveData.getGold, re-read before each affordability check.
	/// </summary>
	int savedGold;

	public GameObject zong_z;
	public GameObject zong_y;

	// Use this for initialization
	void Start ()
	{
		readyNiuAD ();

		zong_z.SetActive (false);


		SaveData.readgold ();
		savedGold = SaveData.getGold;

		if (savedGold >= 100) {
			buy.GetComponent<UnityEngine.UI.Button> ().interactable = true;
			
		} else {
			buy.GetComponent<UnityEngine.UI.Button> ().interactable = false;
			
		}

	}

	public void readyNiuAD ()
	{
		// Checked only in Start, so the logo does not follow later changes in ad availability.
		if (Together.TGSDK.CouldShowAd ("YOUR_AD_SCENE_ID")) {
			niuAdLogo.SetActive (true);
			
		} else {
			niuAdLogo.SetActive (false);
		}
	}

	public void zong_right ()
	{
		niu_zong_animator.SetBool ("right", true);
		niu_zong_animator.SetBool ("left", false);

		zong_z.SetActive (true);
		zong_y.SetActive (false);

		// Reloads the gjs_ flags so js_chose shows prizes won since the scene loaded.
		niu_data.readJiangPin ();


	}

	public void zong_left ()
	{
		niu_zong_animator.SetBool ("right", false);
		niu_zong_animator.SetBool ("left", true);

		zong_z.SetActive (false);
		zong_y.SetActive (true);
	}


	public void ad_buy_show(){
		SaveData.readgold ();
		savedGold = SaveData.getGold;
		
		if (savedGold < 100) {
			buy.GetComponent<UnityEngine.UI.Button> ().interactable = false;
			
		} else {
			buy.GetComponent<UnityEngine.UI.Button> ().interactable = true;
			
		}
	}



	public void niuplay ()
	{
		
		// The cost is saved before choudan reads the gold again, so a gold result builds on the
		// reduced total. For example, 150 becomes 50 and then 120.
		SaveData.readgold ();
		GoldDis.Gold = SaveData.getGold;
		GoldDis.Gold = GoldDis.Gold - 100;
		SaveData.goldsave ();
		js_chou.choudan ();
		print (GoldDis.Gold);

		niu_yuan.SetBool ("yuan", true);

		buy.SetActive (false);
		sp.SetActive (true);

		jiangPinImg = true;

		// aaa runs after 3 seconds to show buy_later. buy stays hidden until buyLaterClose.
		Invoke ("aaa", 3);

		// Re-read after choudan so the button reflects any 70 gold that was just added.
		SaveData.readgold ();
		GoldDis.Gold = SaveData.getGold;
		if (GoldDis.Gold >= 100) {
			buy.GetComponent<UnityEngine.UI.Button> ().interactable = true;
		} else {
			buy.GetComponent<UnityEngine.UI.Button> ().interactable = false;
		}

	}


	public void aaa ()
	{
		buy_later.SetActive (true);
	}


	public void buyLaterClose ()
	{
		buy.SetActive (true);
		buy_later.SetActive (false);

		niu_yuan.SetBool ("yuan", false);


		sp.SetActive (false);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void niuGoHome(){
		UnityEngine.SceneManagement.SceneManager.LoadScene ("Scene_star");
	}
}

/*
 * Drives a selection panel for eight js entries. Each frame it copies the unlock flags that
 * niu_data has loaded into the static jsc_ fields, gives every unlocked Image a sprite and enables
 * only the Buttons whose flag is 1. It then applies the highlight for the entry matching
 * choseNumber. The button handlers write the chosen index to niu_data.js_number, persist it
 * through saveChoseNumber and reload the flags. Once niu_zong.jiangPinImg is true, img_buy is
 * refreshed from js_chou.jiangpin. All sprites come from js_data, which needs at least 18 entries
 * because indices up to 17 are read.
 */
using UnityEngine;
using UnityEngine.UI; // 加载UI程序集

public class js_chose : MonoBehaviour
{

	public GameObject jsk;

	/// <summary>
	/// Starts at 1, so the first entry (img_tu1) counts as unlocked and gets a sprite in jsShow
	/// without any PlayerPrefs flag.
	/// </summary>
	public static int jsc_00 = 1;
	/// <summary>
	/// Index 0–7 of the chosen entry. It is loaded from the jsNow key in Start and overwritten by
	/// each handler below. jsShow picks its branch from it, so any other value makes jsShow change
	/// no sprite.
	/// </summary>
	static int choseNumber;

	/// <summary>
	/// Copies of niu_data's gjs_ flags, refreshed every Update. Only 1 counts as unlocked; any
	/// other value leaves the Image untouched and disables its Button.
	/// </summary>
	public static int jsc_01;
	public static int jsc_02;
	public static int jsc_03;
	public static int jsc_04;

	public static int jsc_05;
	public static int jsc_06;
	public static int jsc_07;

	/// <summary>
	/// Sprite table indexed by literal numbers below. For each entry one index is used when it is
	/// not chosen (8–13, 15, and 16 for tu1) and another when it is chosen (0–5, 6, and 17 for
	/// tu1).
	/// </summary>
	public Sprite[] js_data;
	public Image img_tu1;
	public Image img_tu2;
	public Image img_tu3;
	public Image img_wa1;
	public Image img_wa2;
	public Image  img_shu; 
	public Image  img_xiong; 
	public Image  img_xianyu; 
	public GameObject Gtu2;
	public GameObject Gtu3;
	public GameObject Gwa1;
	public GameObject Gwa2;
	public GameObject Gshu;
	public GameObject Gxiong;
	public GameObject Gxiany;
	public Image img_buy;
	




	// Use this for initialization
	void Start ()
	{
		// Loading here means the first Update already has gjs_ values and the saved choseNumber.
		niu_data.readJiangPin ();

		niu_data.readChoseNumber ();
		choseNumber = niu_data.getJsNow;

	}

	/// <summary>
	/// Each prize number shows the sprite that jsShow uses for the chosen state of the entry
	/// niu_data.jiangPinSave unlocks for it. For example, prize 7 shows js_data[1] (tu3 chosen),
	/// prizes 1 and 2 both show js_data[0] (tu2 chosen), and the gold result 0 shows js_data[7].
	/// Any other value leaves img_buy unchanged.
	/// </summary>
	public void jiangPinShow(){
		
		if (js_chou.jiangpin == 0) {
			img_buy.sprite = js_data [7];
		}
		if (js_chou.jiangpin == 1) {
			img_buy .sprite = js_data [0];
		}
		if (js_chou.jiangpin == 2) {
			img_buy .sprite = js_data [0];
		}
		if (js_chou.jiangpin == 3) {
			img_buy .sprite = js_data [2];
		}
		if (js_chou.jiangpin == 4) {
			img_buy .sprite = js_data [3];
		}
		if (js_chou.jiangpin == 5) {
			img_buy .sprite = js_data [4];
		}
		if (js_chou.jiangpin == 6) {
			img_buy .sprite = js_data [5];
		}
		if (js_chou.jiangpin == 7) {
			img_buy .sprite = js_data [1];
		}
		if (js_chou.jiangpin == 8) {
			img_buy .sprite = js_data [6];
		}
	}



	// Update is called once per frame
	void Update ()
	{
		// niu_zong.niuplay sets this flag after a draw. Nothing here clears it, so from then on
		// the prize image is reassigned every frame.
		if (niu_zong.jiangPinImg) {
			jiangPinShow ();
		}


		// gjs_ values only change when niu_data.readJiangPin runs (in Start, in the handlers
		// below, and in niu_zong.zong_right). A fresh unlock written by jiangPinSave therefore
		// appears only after one of those calls.
		jsc_01 = niu_data.gjs_tu2;
		jsc_02 = niu_data.gjs_tu3;
		jsc_03 = niu_data.gjs_wa1;
		jsc_04 = niu_data.gjs_wa2;

		jsc_05 = niu_data.gjs_xiong;
		jsc_06 = niu_data.gjs_shu;

		jsc_07 = niu_data.gjs_xy;

		// Gives each unlocked entry its not-chosen sprite. xianyu gets js_data[6] here, but jsShow
		// runs later in the same frame and replaces it with 15 unless choseNumber is 7.
		if (jsc_01 == 1) {
			img_tu2.sprite = js_data [8];
		}
		if (jsc_02 == 1) {
			img_tu3.sprite = js_data [13];
		}
		if (jsc_03 == 1) {
			img_wa1.sprite = js_data [9];
		}
		if (jsc_04 == 1) {
			img_wa2.sprite = js_data [10];
		}
		if (jsc_05 == 1) {
			img_xiong.sprite = js_data [12];
		}
		if (jsc_06 == 1) {
			img_shu.sprite = js_data [11];
		}
		if (jsc_07 == 1) {
			img_xianyu.sprite = js_data [6];
		}



		// Order matters: jsShow must run after the block above so that the chosen entry's sprite
		// is the one that stays for the frame.
		jsH ();
		jsShow ();
	}

	/// <summary>
	/// Enables each Button exactly when its flag is 1 and disables it otherwise, so locked entries
	/// cannot be picked. No Button is toggled for tu1.
	/// </summary>
	public void jsH ()
	{

		if (jsc_01 == 1) {
			Gtu2.GetComponent<Button> ().interactable = true;
			
		} else {
			Gtu2.GetComponent<Button> ().interactable = false;
			
		}

		if (jsc_02 == 1) {
			Gtu3.GetComponent<Button> ().interactable = true;
			
		} else {
			Gtu3.GetComponent<Button> ().interactable = false;
			
		}

		if (jsc_03 == 1) {
			Gwa1.GetComponent<Button> ().interactable = true;
			
		} else {
			Gwa1.GetComponent<Button> ().interactable = false;
			
		}

		if (jsc_04 == 1) {
			Gwa2.GetComponent<Button> ().interactable = true;
			
		} else {
			Gwa2.GetComponent<Button> ().interactable = false;
			
		}

		if (jsc_05 == 1) {
			Gxiong.GetComponent<Button> ().interactable = true;
			
		} else {
			Gxiong.GetComponent<Button> ().interactable = false;
		
		}

		if (jsc_06 == 1) {
			Gshu.GetComponent<Button> ().interactable = true;
			
		} else {
			Gshu.GetComponent<Button> ().interactable = false;
			
		}

		if (jsc_07 == 1) {
			Gxiany.GetComponent<Button> ().interactable = true;

		} else {
			Gxiany.GetComponent<Button> ().interactable = false;

		}

	}




	/// <summary>
	/// Selects entry 0. Unlike the other handlers it reloads no flags, because its state comes from
	/// jsc_00 rather than a PlayerPrefs key.
	/// </summary>
	public void tu1 ()
	{
		niu_data.js_number = 0;
		choseNumber = niu_data.js_number;
		niu_data.saveChoseNumber ();

	}

	/// <summary>
	/// Every handler follows one pattern. It sets niu_data.js_number, mirrors it into choseNumber
	/// so jsShow switches on the next Update, and persists it under jsNow. It then reloads the
	/// flags so this entry's jsc_ value is current immediately.
	/// </summary>
	public void tu2 ()
	{
		niu_data.js_number = 1;
		choseNumber = niu_data.js_number;
		niu_data.saveChoseNumber ();
		niu_data.readJiangPin ();

		jsc_01 = niu_data.gjs_tu2;
	}

	public void tu3 ()
	{
		niu_data.js_number = 2;
		choseNumber = niu_data.js_number;
		niu_data.saveChoseNumber ();
		niu_data.readJiangPin ();

		jsc_02 = niu_data.gjs_tu3;
	}

	public void wa1 ()
	{
		niu_data.js_number = 3;
		choseNumber = niu_data.js_number;
		niu_data.saveChoseNumber ();
		niu_data.readJiangPin ();

		jsc_03 = niu_data.gjs_wa1;
	}

	public void wa2 ()
	{
		niu_data.js_number = 4;
		choseNumber = niu_data.js_number;
		niu_data.saveChoseNumber ();
		niu_data.readJiangPin ();

		jsc_04 = niu_data.gjs_wa2;

		
	}

	/// <summary>
	/// shu uses index 6 and xiong uses 5. This matches jsShow (5 highlights xiong, 6 highlights
	/// shu) and the chosenPet values that pifuData maps to skins.
	/// </summary>
	public void shu ()
	{
		niu_data.js_number = 6;
		choseNumber = niu_data.js_number;
		niu_data.saveChoseNumber ();
		niu_data.readJiangPin ();

		jsc_06 = niu_data.gjs_shu;

	}

	public void xiong ()
	{
		niu_data.js_number = 5;
		choseNumber = niu_data.js_number;
		niu_data.saveChoseNumber ();
		niu_data.readJiangPin ();

		jsc_05 = niu_data.gjs_xiong;
	}

	public void xianyu ()
	{
		niu_data.js_number = 7;
		choseNumber = niu_data.js_number;
		niu_data.saveChoseNumber ();
		niu_data.readJiangPin ();

		jsc_07 = niu_data.gjs_xy;
	}




	/// <summary>
	/// For the chosen index, the chosen entry gets its highlight sprite and every other unlocked
	/// entry its plain one. For example, with choseNumber 3, wa1 gets js_data[2], tu1 gets 16, tu2
	/// gets 8 and xianyu gets 15. Entries whose flag is not 1 keep whatever sprite they had.
	/// </summary>
	public void jsShow ()
	{
		if (choseNumber == 0) {
			if(jsc_00==1){
				img_tu1.sprite = js_data [17];
			}
			
			if (jsc_01 == 1) {
				img_tu2.sprite = js_data [8];
			}
			if (jsc_02 == 1) {
				img_tu3.sprite = js_data [13];
			}
			if (jsc_03 == 1) {
				img_wa1.sprite = js_data [9];
			}
			if (jsc_04 == 1) {
				img_wa2.sprite = js_data [10];
			}
			if (jsc_05 == 1) {
				img_xiong.sprite = js_data [12];
			}
			if (jsc_06 == 1) {
				img_shu.sprite = js_data [11];
			}
			if (jsc_07 == 1) {
				img_xianyu.sprite = js_data [15];
			}

		}

		if (choseNumber == 1) {
			if(jsc_00==1){
				img_tu1.sprite = js_data [16];
			}
			if (jsc_01 == 1) {
				img_tu2.sprite = js_data [0];
			}
			if (jsc_02 == 1) {
				img_tu3.sprite = js_data [13];
			}
			if (jsc_03 == 1) {
				img_wa1.sprite = js_data [9];
			}
			if (jsc_04 == 1) {
				img_wa2.sprite = js_data [10];
			}
			if (jsc_05 == 1) {
				img_xiong.sprite = js_data [12];
			}
			if (jsc_06 == 1) {
				img_shu.sprite = js_data [11];
			}	
			if (jsc_07 == 1) {
				img_xianyu.sprite = js_data [15];
			}
		}


		if (choseNumber == 2) {
			if(jsc_00==1){
				img_tu1.sprite = js_data [16];
			}
			if (jsc_01 == 1) {
				img_tu2.sprite = js_data [8];
			}
			if (jsc_02 == 1) {
				img_tu3.sprite = js_data [1];
			}
			if (jsc_03 == 1) {
				img_wa1.sprite = js_data [9];
			}
			if (jsc_04 == 1) {
				img_wa2.sprite = js_data [10];
			}
			if (jsc_05 == 1) {
				img_xiong.sprite = js_data [12];
			}
			if (jsc_06 == 1) {
				img_shu.sprite = js_data [11];
			}
			if (jsc_07 == 1) {
				img_xianyu.sprite = js_data [15];
			}
		}


		if (choseNumber == 3) {
			if(jsc_00==1){
				img_tu1.sprite = js_data [16];
			}
			if (jsc_01 == 1) {
				img_tu2.sprite = js_data [8];
			}
			if (jsc_02 == 1) {
				img_tu3.sprite = js_data [13];
			}
			if (jsc_03 == 1) {
				img_wa1.sprite = js_data [2];
			}
			if (jsc_04 == 1) {
				img_wa2.sprite = js_data [10];
			}
			if (jsc_05 == 1) {
				img_xiong.sprite = js_data [12];
			}
			if (jsc_06 == 1) {
				img_shu.sprite = js_data [11];
			}
			if (jsc_07 == 1) {
				img_xianyu.sprite = js_data [15];
			}
		}


		if (choseNumber == 4) {
			if(jsc_00==1){
				img_tu1.sprite = js_data [16];
			}
			if (jsc_01 == 1) {
				img_tu2.sprite = js_data [8];
			}
			if (jsc_02 == 1) {
				img_tu3.sprite = js_data [13];
			}
			if (jsc_03 == 1) {
				img_wa1.sprite = js_data [9];
			}
			if (jsc_04 == 1) {
				img_wa2.sprite = js_data [3];
			}
			if (jsc_05 == 1) {
				img_xiong.sprite = js_data [12];
			}
			if (jsc_06 == 1) {
				img_shu.sprite = js_data [11];
			}
			if (jsc_07 == 1) {
				img_xianyu.sprite = js_data [15];
			}
		}

		if (choseNumber == 5) {
			if(jsc_00==1){
				img_tu1.sprite = js_data [16];
			}
			if (jsc_01 == 1) {
				img_tu2.sprite = js_data [8];
			}
			if (jsc_02 == 1) {
				img_tu3.sprite = js_data [13];
			}
			if (jsc_03 == 1) {
				img_wa1.sprite = js_data [9];
			}
			if (jsc_04 == 1) {
				img_wa2.sprite = js_data [10];
			}
			if (jsc_05 == 1) {
				img_xiong.sprite = js_data [5];
			}
			if (jsc_06 == 1) {
				img_shu.sprite = js_data [11];
			}		
			if (jsc_07 == 1) {
				img_xianyu.sprite = js_data [15];
			}
		}


		if (choseNumber == 6) {
			if(jsc_00==1){
				img_tu1.sprite = js_data [16];
			}
			if (jsc_01 == 1) {
				img_tu2.sprite = js_data [8];
			}
			if (jsc_02 == 1) {
				img_tu3.sprite = js_data [13];
			}
			if (jsc_03 == 1) {
				img_wa1.sprite = js_data [9];
			}
			if (jsc_04 == 1) {
				img_wa2.sprite = js_data [10];
			}
			if (jsc_05 == 1) {
				img_xiong.sprite = js_data [12];
			}
			if (jsc_06 == 1) {
				img_shu.sprite = js_data [4];
			}
			if (jsc_07 == 1) {
				img_xianyu.sprite = js_data [15];
			}
		}


		if (choseNumber == 7) {
			if(jsc_00==1){
				img_tu1.sprite = js_data [16];
			}
			if (jsc_01 == 1) {
				img_tu2.sprite = js_data [8];
			}
			if (jsc_02 == 1) {
				img_tu3.sprite = js_data [13];
			}
			if (jsc_03 == 1) {
				img_wa1.sprite = js_data [9];
			}
			if (jsc_04 == 1) {
				img_wa2.sprite = js_data [10];
			}
			if (jsc_05 == 1) {
				img_xiong.sprite = js_data [12];
			}
			if (jsc_06 == 1) {
				img_shu.sprite = js_data [11];
			}
			if (jsc_07 == 1) {
				img_xianyu.sprite = js_data [6];
			}
		}


	}


}

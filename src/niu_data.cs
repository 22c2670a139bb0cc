/*
 * Static PlayerPrefs layer for the draw and selection screens. It stores unlock flags per prize
 * number and reads them back into the gjs_ copies, and it also keeps the chosen index under jsNow
 * and the two draw counters. Writes take their values from static fields that callers fill first
 * (js_chou.jiangpin, js_number, js_chou.bizhong and bizhong78). Reads fill fields such as getBz,
 * which callers copy out afterwards.
 */
using UnityEngine;

public class niu_data : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Must be set before saveChoseNumber, which persists it. The js_chose handlers use values 0–7.
	/// </summary>
	public static int js_number;
	public static int getJiangPin;
	public static int getJsNow;

	public static int getBz;
	public static int getBz78;

	public static int js_tu2;
	public static int js_tu3;
	public static int js_wa1;
	public static int js_wa2;
	public static int js_shu;
	public static int js_xiong;
	public static int js_xy;

	public static int gjs_tu2;
	public static int gjs_tu3;
	public static int gjs_wa1;
	public static int gjs_wa2;
	public static int gjs_shu;
	public static int gjs_xiong;
	public static int gjs_xy;

	/// <summary>
	/// Prizes 1 and 2 both set the tu2 key. Any value outside 1–8, including the gold result 0,
	/// writes nothing. Flags are only ever set to 1 here.
	/// </summary>
	public static void jiangPinSave ()
	{
		if (js_chou.jiangpin == 1) {
			js_tu2 = 1;
			PlayerPrefs.SetInt ("tu2", js_tu2);

		}

		if (js_chou.jiangpin == 2) {
			js_tu2 = 1;
			PlayerPrefs.SetInt ("tu2", js_tu2);
		}

		if (js_chou.jiangpin == 3) {
			js_wa1 = 1;
			PlayerPrefs.SetInt ("wa1", js_wa1);
		}

		if (js_chou.jiangpin == 4) {
			js_wa2 = 1;
			PlayerPrefs.SetInt ("wa2", js_wa2);
		}

		if (js_chou.jiangpin == 5) {
			js_shu = 1;
			PlayerPrefs.SetInt ("shu", js_shu);
		}

		if (js_chou.jiangpin == 6) {
			js_xiong = 1;
			PlayerPrefs.SetInt ("xiong", js_xiong);
		}

		if (js_chou.jiangpin == 7) {
			js_tu3 = 1;
			PlayerPrefs.SetInt ("tu3", js_tu3);
		}

		if (js_chou.jiangpin == 8) {
			js_xy = 1;
			PlayerPrefs.SetInt ("xy", js_xy);
		}
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so anything not yet won reads as locked.
	/// </summary>
	public static void readJiangPin ()
	{
		gjs_tu2 = PlayerPrefs.GetInt ("tu2");
		gjs_tu3 = PlayerPrefs.GetInt ("tu3");
		gjs_wa1 = PlayerPrefs.GetInt ("wa1");
		gjs_wa2 = PlayerPrefs.GetInt ("wa2");
		gjs_shu = PlayerPrefs.GetInt ("shu");
		gjs_xiong = PlayerPrefs.GetInt ("xiong");
		gjs_xy = PlayerPrefs.GetInt ("xy");
	}


	//选择的宠物

	public static void saveChoseNumber ()
	{
		PlayerPrefs.SetInt ("jsNow", js_number);
	}

	public static void readChoseNumber ()
	{
		// A missing key yields 0, so with no saved choice entry 0 is selected.
		getJsNow = PlayerPrefs.GetInt ("jsNow");
	}




	//存储和读取宠物历史的代码

	public static void savebiZhong ()
	{
		PlayerPrefs.SetInt ("nabZ", js_chou.bizhong);
	}

	public static void readbiZhong ()
	{
		
		// A missing key reads as 0, so the first draw starts with no gold results counted.
		getBz = PlayerPrefs.GetInt ("nabZ");
	}

	public static void savebiZhong78 ()
	{
		PlayerPrefs.SetInt ("nabZ78", js_chou.bizhong78);
	}

	public static void readbiZhong78 ()
	{
		
		getBz78 = PlayerPrefs.GetInt ("nabZ78");
	}



}

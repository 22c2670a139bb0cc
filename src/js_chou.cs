/*
 * Runs one prize draw and keeps two counters in PlayerPrefs through niu_data. choudan either
 * stores a prize number in jiangpin and unlocks it via niu_data.jiangPinSave, or falls back to
 * prize 0 and adds 70 gold through SaveData. bizhong counts gold results since the last prize and
 * forces a prize draw when it equals 8. bizhong78 keeps counting across ordinary prizes, and at 50
 * or more the forced draw gives prize 7.
 */
using UnityEngine;

public class js_chou : MonoBehaviour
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
	/// Last draw result: 0 for gold, otherwise the prize number read by niu_data.jiangPinSave and
	/// js_chose.jiangPinShow.
	/// </summary>
	public static int jiangpin;
	public static int rubygold;//通过抽奖解锁获得钻石的数量
	/// <summary>
	/// Gold results since the last prize. When it equals 8, choudan takes the guaranteed branch.
	/// </summary>
	public static int bizhong;
	/// <summary>
	/// Reset only by the guaranteed prize-7 branch, so ordinary prizes do not clear it.
	/// </summary>
	public static int bizhong78;//同款宠物出现时使用

	public static void choudan ()
	{
		niu_data.readbiZhong ();
		bizhong = niu_data.getBz;

		niu_data.readbiZhong78 ();
		bizhong78 = niu_data.getBz78;


		// Ordinary draw, taken whenever the saved count is not exactly 8.
		if (bizhong != 8) {
			// The upper bound is exclusive for ints, so tier is 0, 1, 2 or 3.
			int tier = UnityEngine.Random.Range (0, 4);
			print ("jp=" + tier);

			if (tier == 0) {
				jiangpin = 0;

				SaveData.readgold ();
				GoldDis.Gold = SaveData.getGold;
				// Gold result: adds 70 to the saved total and bumps both counters. For example,
				// bizhong 7 becomes 8, which makes the next call take the guaranteed branch.
				GoldDis.Gold = GoldDis.Gold + 70;
				SaveData.goldsave ();


				bizhong++;
				bizhong78++;

				niu_data.savebiZhong ();
				niu_data.savebiZhong78 ();


			}

			if (tier == 1) {
				int roll = UnityEngine.Random.Range (0, 100);
				// Matches roll from 1 to 29, about 29 percent; Range(1, 3) then gives prize 1 or 2.
				if (roll > 0 && roll < 30) {
					jiangpin = UnityEngine.Random.Range (1, 3);

					niu_data.jiangPinSave ();

					bizhong = 0;
					niu_data.savebiZhong ();

				} else {
					jiangpin = 0;
					SaveData.readgold ();
					GoldDis.Gold = SaveData.getGold;
					GoldDis.Gold = GoldDis.Gold + 70;
					SaveData.goldsave ();

					bizhong++;
					bizhong78++;

					niu_data.savebiZhong ();
					niu_data.savebiZhong78 ();
				}
	


			}
			if (tier == 2) {
				int roll = UnityEngine.Random.Range (0, 100);
				// Rolls 31–49 win (19 of 100 values), and the int Range(4, 6) yields prize 4 or 5.
				if (roll > 30 && roll < 50) {
					jiangpin = UnityEngine.Random.Range (4, 6);

					niu_data.jiangPinSave ();
				
					bizhong = 0;
					niu_data.savebiZhong ();

				} else {
					jiangpin = 0;
					SaveData.readgold ();
					GoldDis.Gold = SaveData.getGold;
					GoldDis.Gold = GoldDis.Gold + 70;
					SaveData.goldsave ();

					bizhong++;
					bizhong78++;

					niu_data.savebiZhong ();
					niu_data.savebiZhong78 ();
				}


			}


			if (tier == 3) {
				int roll = UnityEngine.Random.Range (0, 100);
				// Rolls 81–94 win (14 of 100 values), and Range(7, 8) can only return 7.
				if (roll > 80 && roll < 95) {
					jiangpin = UnityEngine.Random.Range (7, 8);

					niu_data.jiangPinSave ();
				
					bizhong = 0;
					niu_data.savebiZhong ();

				} else {
					jiangpin = 0;
					SaveData.readgold ();
					GoldDis.Gold = SaveData.getGold;
					GoldDis.Gold = GoldDis.Gold + 70;
					SaveData.goldsave ();

					bizhong++;
					bizhong78++;

					niu_data.savebiZhong ();
					niu_data.savebiZhong78 ();
				}


			}
	
			print ("jiangpin=" + jiangpin);
			



		} else {

			// After 50 or more gold results, the guaranteed draw gives prize 7.
			if (bizhong78 >= 50) {
				jiangpin = UnityEngine.Random.Range (7, 8);
				niu_data.jiangPinSave ();
				
				bizhong = 0;
				niu_data.savebiZhong ();
				bizhong78 = 0;
				niu_data.savebiZhong78 ();

			} else {
				bizhong = 0;
				niu_data.savebiZhong ();
				// The int Range(1, 7) gives prizes 1–6. bizhong78 is left as it is, so it keeps
				// counting toward the 50 threshold.
				jiangpin = UnityEngine.Random.Range (1, 7);
				niu_data.jiangPinSave ();
			}



		}

		print ("bizhong=" + bizhong);
		print ("bizhong78=" + bizhong78);


		
	}
}

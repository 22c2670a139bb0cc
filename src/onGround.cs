/*
 * Moves two alternating ground pieces ahead of the player as it passes trigger points, and handles
 * falling. A trigger whose parent is tagged bg2 moves Ground_01 ahead of Ground_02, and one tagged
 * bg1 does the reverse, each at a random gap and height. Each trigger also adds score and sets the
 * static isOnA, isOnB and isGold flags. Update treats y below -3 as death: it freezes the player
 * body, stops the music and counts the death into dieAD. It calls yomob.dieADready when that count
 * reaches 5.
 */
using UnityEngine;

public class onGround : MonoBehaviour
{

	/// <summary>
	/// Score added per trigger through uiManager.Instance.AddScore.
	/// </summary>
	public int m_point = 1;

	float nextGap;//新的地板随机值
	float nextHeight;//新的地板随机值
	public static bool isOnA = false;//是否在地板A
	public static bool isOnB;//是否在地板B
	GameObject ground;
	public static bool isDie;
	public static bool isGold;
	public static bool isDieManger;//是否停止以前的金币和障碍一下在次出现

	public Transform playerstop;

	/// <summary>
	/// Grows by 2 per trigger and resets to 0 on death. From 20, that is the tenth trigger on this
	/// component, narrower pieces can appear.
	/// </summary>
	int groundNumber;//脚下地板值

	Animator p2_anima;
	AudioSource bgm_m;

	public static int dieAD;

	public GameObject jianT;//减时长出现效果

	public static float longsj;//地板时长

	// Use this for initialization
	void Start ()
	{
		
		ground = new GameObject ();
		isDieManger = false;

		p2_anima = GameObject.Find ("tu").GetComponent<Animator> ();
		bgm_m = GameObject.Find ("bgMusic").GetComponent<AudioSource> ();
		SaveData.dieAdRead ();
		dieAD = SaveData.dieAdScore;



	}
	//物体穿过传送点开关
	void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag ("player")) {
			// The int overload gives 0–29, which is then stored as a float.
			longsj = Random.Range (0, 30);
			jianT.SetActive (true);


			groundNumber += 2;

			// The float overloads include both ends, so the gap is 2.5–3.5 and the height is
			// -1.4–3.1.
			nextGap = Random.Range (2.5f, 3.5f);
			nextHeight = Random.Range (-1.4f, 3.1f);
			// Saves the best score whenever the running score exceeds the stored one.
			if (uiManager.zFen > SaveData.getScore) {
				
				SaveData.SaveScore ();
			}




			// Both positions are read before either piece moves, so the new x is based on where
			// the other piece stood at trigger time.
			float groundTwoX = GameObject.Find ("Ground_02").transform.position.x;
			float groundOneX = GameObject.Find ("Ground_01").transform.position.x;

			//获得父物体标签
			if (gameObject.transform.parent.CompareTag ("bg2")) {
				//如果此点在B地板上，那么A地板将会随机生成
				uiManager.Instance.AddScore (m_point);
				ground = GameObject.Find ("Ground_01");
				ground.transform.position = new Vector3 (groundTwoX + nextGap, nextHeight, 0);

				//随机生成地板大小
				ground.transform.localScale = new Vector3 (1.5f, 0.2f, 1);
				if (groundNumber >= 20) {
					
					// Rolls run 1–999, and only even values up to 500 pass. That is 250 of 999,
					// about 25%, giving width 1 instead of 1.5.
					int roll = Random.Range (1, 1000);

					if (roll <= 500 && roll % 2 == 0) {
						ground.transform.localScale = new Vector3 (1f, 0.2f, 1);

					}


				}



				isOnB = true;
				isOnA = false;
				isGold = true;

			}

			if (gameObject.transform.parent.CompareTag ("bg1")) {
				//如果此点在A地板上，那么B地板将会随机生成
				uiManager.Instance.AddScore (m_point);
				ground = GameObject.Find ("Ground_02");
				ground.transform.position = new Vector3 (groundOneX + nextGap, nextHeight, 0);

				//随机生成地板大小
				ground.transform.localScale = new Vector3 (1.5f, 0.2f, 1);
				if (groundNumber >= 20) {
					
					int roll = Random.Range (1, 1000);
					if (roll <= 500 && roll % 2 == 0) {
						ground.transform.localScale = new Vector3 (1f, 0.2f, 1);
						
					}
					
					
				}


				isOnA = true;
				isOnB = false;
				isGold = true;

			}
		}
		
	} 

	// Update is called once per frame
	void Update ()
	{		
		
		if (GameObject.Find ("Player").transform.position.y < -3) {
			// The first frame of a fall counts one death.
			if (!isDieManger) {
				dieAD++;
				SaveData.dieAdSave ();
			}
			// Staying true while the player is below -3 stops later frames from counting again.
			// Start resets it when the scene loads.
			isDieManger = true;

			if (GameObject.Find ("Player").transform.position.y < -3) {
				playerstop.transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
			}


			// Exact match, so the call happens on the death frame where dieAD equals 5 and not on
			// later deaths as the count keeps rising.
			if (dieAD == 5) {
				yomob.dieADready ();
			}



			


			bgm_m.Stop ();//死亡停止播放音效
			isDie = true;
			isOnA = false;
			isOnB = false;
			groundNumber = 0;

		


		}


	}
}

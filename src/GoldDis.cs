/*
 * Collects a gold pickup. When a collider tagged "player" enters the trigger, it adds d_point to
 * the score, reloads the stored gold count, adds one, saves the count back and destroys itself.
 */
using UnityEngine;

public class GoldDis : MonoBehaviour
{
    public static int Gold;
    public static int zGold;
    public int d_point=3;
      
	// Use this for initialization
	void Start () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("player"))
        { 
            
            uiManager.Instance.AddScore(d_point);
            SaveData.readgold();
            Gold = SaveData.getGold;
            Gold += 1;
            SaveData.goldsave();
            Destroy(gameObject);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

/// <summary>
/// Spawns a gold pickup near the player when the player enters this trigger; the parent's tag sets
/// the odds.
/// </summary>
public class Gold : MonoBehaviour
{
    float playerX;
    float playerY;
   
    public GameObject gold;
    // Use this for initialization
   

    void Start()
    {
  
    }
    void OnTriggerEnter(Collider other)
    {

        playerX = GameObject.Find("Player").transform.position.x;
        playerY = GameObject.Find("Player").transform.position.y;
        if (  other.CompareTag("player") )
        {
            float offsetX= Random.Range(0.2f,2.5f);
            float offsetY= Random.Range(0f,4f);
            // roll is 1 to 999, so bg2 spawns on 250 values (even, at most 500) and bg1 on 500, half
            // as often.
            int roll = Random.Range(1,1000);
            if (gameObject.transform.parent.CompareTag("bg2")&&roll<=500&&roll%2==0 )
            {
                Instantiate(gold, new Vector3(playerX+offsetX, playerY+offsetY, 0), Quaternion.identity);
            }
            if (gameObject.transform.parent.CompareTag("bg1")&&roll>=1&&roll<=500)
            {
                Instantiate(gold, new Vector3(playerX+offsetX, playerY+offsetY, 0), Quaternion.identity);

            }
        }
    }
    // Update is called once per frame
    void Update()

    { 
		
    
	}
       
}

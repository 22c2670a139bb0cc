/*
 * Drives the cao animators and the jump effects for a trigger whose parent is tagged bg1 or bg2.
 * On player entry, it restarts the matching cao or cao2 animator from its first frame and plays
 * the sound. While the player stays, it calls pifuData.huanpi and hides both jump effects. On
 * exit, it calls pifuData.huanpi02 and shows and restarts the effect matching the parent tag.
 * Start looks up every animator and effect object by tag, so those tagged objects must exist when
 * the scene starts.
 */
using UnityEngine;

public class player_anima : MonoBehaviour
{
    Animator p_anima;
    Animator jumpeffs_anima;
    Animator jumpeffs_anima2;
    GameObject jumpEffs;
    GameObject jumpEffs2;
    Animator cao_1;
    Animator cao_2;
    GameObject cao1;
    GameObject cao2;
    public AudioSource caoAudio;

	// Use this for initialization
	void Start () {
        p_anima = GameObject.Find("tu").GetComponent<Animator>();
        jumpeffs_anima = GameObject.FindWithTag("efs").GetComponent<Animator>();
        jumpeffs_anima2 = GameObject.FindWithTag("efs2").GetComponent<Animator>();
        jumpEffs = GameObject.FindWithTag("efs");
        jumpEffs2 = GameObject.FindWithTag("efs2");
        cao_1 = GameObject.FindWithTag("cao").GetComponent<Animator>();
        cao_2 = GameObject.FindWithTag("cao2").GetComponent<Animator>();
        cao1 = GameObject.FindWithTag("cao");
        cao2 = GameObject.FindWithTag("cao2");
        // Both cao animators start frozen at speed 0 and run only after a player entry sets the
        // speed back to 1.
        cao_1.speed = 0;
        cao_2.speed = 0;
        caoAudio.Stop();
	}
	
	// Update is called once per frame
    void Update()
    {	
		
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("player"))
        {
            if (gameObject.transform.parent.CompareTag("bg2"))
            {
                cao_2.speed = 1;
                cao_2.Play("cao2", 0, 0f);
                caoAudio.Play();
            }

            if (gameObject.transform.parent.CompareTag("bg1"))
            {
                cao_1.speed = 1;
                cao_1.Play("cao", 0, 0f);
                caoAudio.Play();
            }

        }   
    }
    void OnTriggerStay(Collider other)
    {  
        if (other.CompareTag("player"))
        {
            pifuData.huanpi();
            jumpEffs.SetActive(false);
            jumpEffs2.SetActive(false);
        }
            
        
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("player") )
        {
            pifuData.huanpi02();
            if (gameObject.transform.parent.CompareTag("bg2"))
            {
                jumpEffs2.SetActive(true);
                jumpeffs_anima2.Play("jump_effs2", 0, 0f);
                // Update(0) applies the restarted state right away, so the reactivated effect
                // shows its first frame now and not an old pose.
                jumpeffs_anima2.Update(0);
            }

            if (gameObject.transform.parent.CompareTag("bg1") )
            {
                jumpEffs.SetActive(true);
                jumpeffs_anima.Play("jump_effs1", 0, 0f);
                jumpeffs_anima.Update(0);
            }
        }
    }
}

/*
 * Charges a jump while a touch is held and launches it on release, along the right direction of
 * the jiantou transform. Launching uses up the single jump, and standing in a "jcao" or "jcao2"
 * trigger restores it.
 */
using UnityEngine;
using UnityEngine.UI;

public class JumpController : MonoBehaviour
{

    public float JumpPower;
    public Transform jiantou;
    Rigidbody rbody;
    public Animator annim;
    Collision pz;
    public GameObject jiant;
    public float MaxJumpPower = 10f;
    public float MinJumpPower = 3f;
    public Image power;
    Animator p_anima;
    public AudioSource hold_m;
    public AudioSource jump_m;
    /// <summary>
    /// jumpsLeft is the remaining jump count: 1 while on grass, 0 after a launch, so there is no
    /// mid-air jump.
    /// </summary>
    int jumpsLeft;
    int holding;

    // Use this for initialization
    void Start()
    {
        power.type = Image.Type.Filled;
        power.fillAmount = 0;
        rbody = GetComponent<Rigidbody>();
        p_anima = GameObject.Find("tu").GetComponent<Animator>();
        jump_m.Stop();
        hold_m.Stop();
        jumpsLeft = 1;
        holding = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (jumpsLeft == 1)
        {
            if (Input.touchCount > 0 && jumpsLeft == 1)
            {
                holding = 1;
                annim.speed = 0;
                if (JumpPower < MaxJumpPower)
                {
                    // Power rises by 20 per second, so from 0 it reaches the default MaxJumpPower
                    // of 10 in about half a second. The cap is checked before adding, so the value
                    // can pass the max by one frame's step until the next frame clamps it.
                    JumpPower += Time.deltaTime * 20;
                    power.fillAmount += Time.deltaTime + 0.01f;
                }
                else
                {
                    JumpPower = MaxJumpPower;
                }

            }
            else if (JumpPower > 0)
            {
                // Launch speed is the charge plus the minimum, so a one-frame tap still launches
                // at just over 3, and a full charge gives 10 + 3 = 13.
                JumpPower += MinJumpPower;
                rbody.velocity = jiantou.right.normalized * JumpPower;
                holding = 0;
                power.fillAmount = 0;
                jump_m.Play();
                jumpsLeft = jumpsLeft - 1;
                JumpPower = 0f;
                jiant.SetActive(false);
                annim.speed = 1;

            }
        }
    }
    void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("jcao"))
        {
            jumpsLeft = 1;
        }

        if (other.CompareTag("jcao2"))
        {
            jumpsLeft = 1;
        }
    }




}

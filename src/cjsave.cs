/*
 * Switches the scene to a night look at startup when the local hour is 18 or later, or 7 or
 * earlier. It sets the night skybox and assigns entries of nightSprites to the listed renderers
 * and the game-over image. At other hours nothing is changed.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class cjsave : MonoBehaviour
{
    public int hour;
    public Sprite[] nightSprites;
    public SpriteRenderer cjsun_cj;
    public SpriteRenderer cjsun_cj2;
    public SpriteRenderer cjsun_clound;
    public SpriteRenderer cjsun_clound2;
    public SpriteRenderer cjsun_clound3;
    public SpriteRenderer cjsun_clound4;
    public SpriteRenderer cjsun_cao_1; 
    public SpriteRenderer cjsun_cao_2; 
    public SpriteRenderer cjsun_di_1; 
    public SpriteRenderer cjsun_di_2; 
    public SpriteRenderer cjsun_di_0; 
    public SpriteRenderer frontRendererOne; 
    public SpriteRenderer frontRendererTwo;
    public Image gameovernight;
    public Material night;
    public Text scoreclolr;

    // Use this for initialization
    void Start()
    {

        hour = DateTime.Now.Hour;
        // The hour is checked only once, in Start, so a session keeps its starting look. For
        // example, hour 7 counts as night and hour 8 as day.
        if (hour >= 18 || hour <= 7)
        {

            RenderSettings.skybox = night;
            // nightSprites needs at least seven entries, since indices up to 6 are used, and
            // paired renderers share one sprite.
            cjsun_cj.sprite = nightSprites[3];
            cjsun_cj2.sprite = nightSprites[3];
            cjsun_clound.sprite = nightSprites[0];
            cjsun_clound2.sprite = nightSprites[0];
            cjsun_clound3.sprite = nightSprites[4];
            cjsun_clound4.sprite = nightSprites[4];
            cjsun_cao_1.sprite = nightSprites[1];
            cjsun_cao_2.sprite = nightSprites[1];
            cjsun_di_1.sprite = nightSprites[2];
            cjsun_di_2.sprite = nightSprites[2];
            cjsun_di_0.sprite = nightSprites[2];
            frontRendererOne.sprite = nightSprites[6];
            frontRendererTwo.sprite = nightSprites[6];
            gameovernight.sprite = nightSprites[5];
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}

/*
 * Moves values between game state and PlayerPrefs. Each save method writes a static value owned by
 * another class under a fixed key, and each read method loads a key into a static field here for
 * callers to pick up. Skin ownership is stored under one key per skin, and pisave and readpi use
 * only the key picked by ShopState.shop_p_number, so callers set that number first. A read before
 * any save gives 0, the PlayerPrefs.GetInt default.
 */
using UnityEngine;

public class SaveData : MonoBehaviour
{
    /// <summary>
    /// Holds the last LoadScore result and stays zero until LoadScore runs.
    /// </summary>
    public static int getScore;
    public static int getGold;
    public static int dieAdScore;
    /// <summary>
    /// The OwnedSkin fields are filled by readpi, one per skin index from 0 to 7.
    /// </summary>
    public static int OwnedSkin00;
    public static int OwnedSkin01;
    public static int OwnedSkin02;
    public static int OwnedSkin03;
    public static int OwnedSkin04;
    public static int OwnedSkin05;
    public static int OwnedSkin06;
    public static int OwnedSkin07;
    /// <summary>
    /// Chosen skin index, loaded by readchose.
    /// </summary>
    public static int chosep;

    public static void dieAdSave()
    {
        PlayerPrefs.SetInt("dieScore", onGround.dieAD);

    }
    public static void dieAdRead()
    {
        dieAdScore = PlayerPrefs.GetInt("dieScore");
    }
    public static void SaveScore()
    {
        PlayerPrefs.SetInt("Score", uiManager.zFen);
    }
    public static void LoadScore()
    {
        getScore = PlayerPrefs.GetInt("Score");
    }
    public static void goldsave()
    {
        PlayerPrefs.SetInt("gold", GoldDis.Gold);
    }
    /// <summary>
    /// Callers read before they increment, so the count starts from the stored value. GoldDis calls
    /// readgold, adds one, then calls goldsave, in that order.
    /// </summary>
    public static void readgold()
    {
        getGold = PlayerPrefs.GetInt("gold");
    }
    public static void pisave()
    {
        // Only the key for the matching skin is written, so a number outside 0 to 7 writes
        // nothing.
        if (ShopState.shop_p_number==0)
        {
            PlayerPrefs.SetInt("pifu_00", ShopState.pi_00);
        }
        if (ShopState.shop_p_number==1)
        {
            PlayerPrefs.SetInt("pifu_01", ShopState.pi_01);
        }
        if (ShopState.shop_p_number == 2)
        {
            PlayerPrefs.SetInt("pifu_02", ShopState.pi_02);
        }
        if (ShopState.shop_p_number == 3)
        {
            PlayerPrefs.SetInt("pifu_03", ShopState.pi_03);
        }
        if (ShopState.shop_p_number == 4)
        {
            PlayerPrefs.SetInt("pifu_04", ShopState.pi_04);
        }
        if (ShopState.shop_p_number == 5)
        {
            PlayerPrefs.SetInt("pifu_05", ShopState.pi_05);
        }
        if (ShopState.shop_p_number == 6)
        {
            PlayerPrefs.SetInt("pifu_06", ShopState.pi_06);
        }
        if (ShopState.shop_p_number == 7)
        {
            PlayerPrefs.SetInt("pifu_07", ShopState.pi_07);
        }
    }
    /// <summary>
    /// Reads one skin key into its matching OwnedSkin field, and the other fields keep their
    /// earlier values.
    /// </summary>
    public static void readpi()
    {
        if (ShopState.shop_p_number==0)
        {
            OwnedSkin00 = PlayerPrefs.GetInt("pifu_00");
        }
        if (ShopState.shop_p_number == 1)
        {
            OwnedSkin01 = PlayerPrefs.GetInt("pifu_01");
        }
        if (ShopState.shop_p_number == 2)
        {
            OwnedSkin02 = PlayerPrefs.GetInt("pifu_02");
        }
        if (ShopState.shop_p_number == 3)
        {
            OwnedSkin03 = PlayerPrefs.GetInt("pifu_03");
        }
        if (ShopState.shop_p_number == 4)
        {
            OwnedSkin04 = PlayerPrefs.GetInt("pifu_04");
        }
        if (ShopState.shop_p_number == 5)
        {
            OwnedSkin05 = PlayerPrefs.GetInt("pifu_05");
        }
        if (ShopState.shop_p_number == 5)
        {
            OwnedSkin05 = PlayerPrefs.GetInt("pifu_05");
        }
        if (ShopState.shop_p_number == 6)
        {
            OwnedSkin06 = PlayerPrefs.GetInt("pifu_06");
        }
        if (ShopState.shop_p_number == 7)
        {
            OwnedSkin07 = PlayerPrefs.GetInt("pifu_07");
        }
    }
    public static void savechosepi()
    {
        PlayerPrefs.SetInt("chose_number", ShopState.chosepi);
    }
    public static void readchose()
    {
        chosep = PlayerPrefs.GetInt("chose_number");
    }
}
/// <summary>
/// best copies SaveData.getScore when gameData's static fields are initialized, so it does not
/// follow later changes to getScore.
/// </summary>
public static class gameData
{
    public static int best = SaveData.getScore;
}

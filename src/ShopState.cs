/// <summary>
/// The skin shop's state: the skin it names, each skin's owned flag and the chosen skin.
/// </summary>
public static class ShopState
{
	public static int shop_p_number;
	public static int pi_00;
	public static int pi_01;
	public static int pi_02;
	public static int pi_03;
	public static int pi_04;
	public static int pi_05;
	public static int pi_06;
	public static int pi_07;
	public static int chosepi;
}

/// <summary>
/// Whether an ad is ready; the ad logo follows it.
/// </summary>
public static class AdState
{
	public static bool adlogook;
}

using UnityEngine;

public class TotalEarnedCoins
{
	/// <summary>
	/// Adds to the total that AdCallingTest shows.
	/// </summary>
	public static void CoinsRewardedAfterAd(int coins)
	{
		PlayerPrefs.SetInt("TotalEarnedCoins", PlayerPrefs.GetInt("TotalEarnedCoins") + coins);
	}
}

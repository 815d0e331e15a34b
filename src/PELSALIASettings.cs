/// <summary>
/// This build's ids and identity, read by AdInitializer.
/// </summary>
public class PELSALIASettings
{
	public static string getFLURRY_API_ANDROID() { return "YOUR_FLURRY_API_KEY"; }
	public static string getFLURRY_API_IOS() { return "YOUR_FLURRY_API_KEY"; }
	public static string getUNITY_ADS_ANDROID() { return "YOUR_UNITY_ADS_GAME_ID"; }
	public static string getUNITY_PROJECT_ID_ANDROID() { return "YOUR_UNITY_PROJECT_ID"; }
	public static string getAD_UNIT_ID_ANDROID() { return "YOUR_ADMOB_BANNER_UNIT_ID"; }
	public static string getAD_UNIT_ID_INTERSTETIAL_ANDROID() { return "YOUR_ADMOB_INTERSTITIAL_UNIT_ID"; }
	public static Brand getAPPLICATION_UPLOAD_BRAND_ANDROID() { return Brand.PELSALIA; }
	public static string getANDROID_PACKAGE() { return "com.example.spiderhero"; }
	public static string getBUNDLE_VERSION() { return "1.0"; }
	public static string getNAME() { return "Example Spider Hero"; }
}

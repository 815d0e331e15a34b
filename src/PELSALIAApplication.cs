/*
 * Saves the target scene name under the PlayerPrefs key that PELSALIAInGameLoading reads, then
 * opens the loading scene.
 */
using UnityEngine;

public class PELSALIAApplication
{
	public static int MainMenuDisplayCount = 0;
	public static void LoadLevel(string name)
	{
		PlayerPrefs.SetString("PELSALIASceneToLoadName",name);
		Application.LoadLevel("PELSALIAInGameLoading");
	}
}

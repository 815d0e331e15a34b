using UnityEngine;

public class PELSALIAInGameLoading : MonoBehaviour 
{

	void Start () 
	{
		// Loads the scene stored by PELSALIAApplication.LoadLevel.
		Application.LoadLevel(PlayerPrefs.GetString("PELSALIASceneToLoadName"));
	}

	void Update () 
	{
	}
}

/*
 * Loads SceneToLoad once AnimationTime plus 0.2 seconds have passed, which is 1.2 seconds with the
 * default.
 */
using UnityEngine;

public class PELSALIAStartLoading : MonoBehaviour 
{
	public string SceneToLoad = "MainMenu";
	public float AnimationTime = 1.0f;
	
	void Start () 
	{
		Invoke("StartLoading",AnimationTime+0.2f);
	}

	void StartLoading()
	{
		Application.LoadLevel(SceneToLoad);
	}
	
	void Update () 
	{
	}
}

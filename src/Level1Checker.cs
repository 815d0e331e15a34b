using UnityEngine;

public class Level1Checker : MonoBehaviour 
{
	public GameSceneController gsc;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}



	void OnCollisionEnter(Collision coll)
	{
		if(coll.gameObject.tag == "Player")
		{
			// Reaching this object wins level 1; the minimap marker and the first child are
			// removed so it cannot be shown again.
			gsc.GameWin();
			GetComponent<bl_MiniMapItem>().DestroyItem(true);
			gameObject.transform.GetChild(0).gameObject.SetActive(false);
		}
	}

}

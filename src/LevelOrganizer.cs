/*
 * Holds one level's settings. HideObjects hides every listed object; on levels 3 and 4 it also
 * hides the dummy, and on other levels it moves the dummy to that level's DummyPos entry from
 * GameSceneController and shows it.
 */
using UnityEngine;

public class LevelOrganizer : MonoBehaviour
{
	public GameObject[] objects;
	public float LevelTime;
	public int LevelCash;
	public int numberOfEnemies;
	public GameObject Dummy;
	private GameSceneController gsc;
	// Use this for initialization
	public void Start () 
	{
		// HideObjects reads DummyPos through this reference, so Start must run before HideObjects
		// is called.
		gsc = FindObjectOfType<GameSceneController>();

	
	}

	public void HideObjects()
	{
		if(GameController.Instance.CurrentLevel == 3 || GameController.Instance.CurrentLevel == 4)
		{
			Dummy.SetActive(false);

		}else
		{
			Dummy.transform.position = gsc.DummyPos[GameController.Instance.CurrentLevel-1].transform.position;
			Dummy.transform.rotation = gsc.DummyPos[GameController.Instance.CurrentLevel-1].transform.rotation;
			Dummy.SetActive(true);

		}

		for(int i =0; i<objects.Length; i++)
		{
			objects[i].SetActive(false);

		}

		
	}
}

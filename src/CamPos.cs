/*
 * Places this camera at a per-level viewpoint, then after a timed fade hands control to gameplay
 * and switches itself off.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class CamPos : MonoBehaviour {
    public Transform[] pos;

    public GameObject fadeImage;

    public GameObject SpiderButton;

    public LevelOrganizer levelOrg;
    public GameSceneController gamescene;
    public GameObject[] Level9Objects;
	// Use this for initialization
	void Start () {
        levelOrg = FindObjectOfType(typeof(LevelOrganizer)) as LevelOrganizer; // for hiding objects in level editor
        gamescene =   FindObjectOfType(typeof(GameSceneController)) as GameSceneController;
        // Levels count from 1, so level 1 uses pos[0]; pos needs at least CurrentLevel entries.
        transform.position = pos[GameController.Instance.CurrentLevel - 1].transform.position;

        transform.rotation =  pos[GameController.Instance.CurrentLevel - 1].transform.rotation;
        StartCoroutine( WaitForDisable());

		
	}
	
	// Update is called once per frame
	void Update () {
        // Both references are looked up again every frame.
        levelOrg = FindObjectOfType(typeof(LevelOrganizer)) as LevelOrganizer; // for hiding objects in level editor
        gamescene = FindObjectOfType(typeof(GameSceneController)) as GameSceneController;
    }

    IEnumerator WaitForDisable()
    {
        levelOrg = FindObjectOfType(typeof(LevelOrganizer)) as LevelOrganizer; // for hiding objects in level editor
        // Sequence: wait 5 seconds and show the fade, then wait 2 more seconds. After that it
        // shows the spider button, hides the fade, starts the player objective, disables this
        // camera and hides the level objects.
        yield return new WaitForSeconds( 5f );
        fadeImage.SetActive( true );
        yield return new WaitForSeconds(2f );
        SpiderButton.SetActive( true );
        fadeImage.SetActive( false );
        gamescene.invokePlayerObjective();
        gameObject.GetComponent<Camera>().enabled = false;
        levelOrg.HideObjects();
       
        // Only level 9 turns on its extra objects at this point.
        if (GameController.Instance.CurrentLevel == 9)
        {
                for (int i = 0; i < Level9Objects.Length; i++)
                {
                    Level9Objects[i].SetActive(true);
                }
        }

        StopCoroutine("WaitForDisable");
    }
}

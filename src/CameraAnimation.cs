/*
 * Flies this object from a per-level start point to point2, then swaps to the main camera and asks
 * GameSceneController to show the brief. Start fixes both endpoints and delays the move by two
 * seconds, and Update interpolates while the start flag is set.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CameraAnimation : MonoBehaviour 
{

	public Transform point1;
	public Transform point2;
	public Transform mainCamera;
	public float time;
	private Vector3 pos1;
	private Vector3 pos2;
	public Transform[]  StartPoint;
	private LevelOrganizer levelOrg;
	private GameSceneController gamescene;
	private bool start = false;
	void Start()
	{
		gamescene = FindObjectOfType<GameSceneController>();
		levelOrg = FindObjectOfType<LevelOrganizer>();
		mainCamera.gameObject.SetActive(false);
		 // Level 1 uses StartPoint[0]. Both endpoints sit 5 units above their reference heights.
		 pos1 = new Vector3(StartPoint[GameController.Instance.CurrentLevel-1].position.x, transform.position.y+5, StartPoint[GameController.Instance.CurrentLevel-1].transform.position.z);
		 pos2 = new Vector3(point2.position.x,   mainCamera.transform.position.y+5, point2.transform.position.z);
		transform.position = pos1;
		Invoke("StartCamera", 2f);
	}

	void Update()
	{
		if(start)
		{
			time += Time.deltaTime;
			// Starting from a time of 0, the move takes eight seconds: at time 4 the position is
			// halfway between pos1 and pos2.
			transform.position = Vector3.Lerp(pos1, pos2, time/8);

			// == allows for float rounding, so the check passes once Lerp clamps at t >= 1, which
			// then hands control to the main camera and shows the brief.
			if(transform.position == pos2)
			{
				gameObject.SetActive(false);
				mainCamera.gameObject.SetActive(true);
				gamescene.StartObjective();
				print("mainss");
			}
		}
	}



	void StartCamera()
	{
		// Setting the flag lets Update begin moving the camera.
		start = true;
		CancelInvoke();
	}
}

/*
 * When the player touches this dummy, stops the player and hides the dummy, its minimap marker and
 * the joystick. Half a second later the player is moved onto the dummy's pose. On levels 2, 5, 8
 * and 10 it also shows the pick-up button and that level's final point; on level 6 it starts the
 * injured pickup wait and shows the third final point.
 */
using UnityEngine;
using UnityEngine.UI;

public class DummyCollision : MonoBehaviour 
{

	public GameObject PickUpButton;
	public GameObject finalPoint;
	public GameObject finalPoint2;
	public GameObject finalPoint3;
	public GameObject finalpoint8;
	public GameObject finalPoint10;
	public GameObject gameUI;
	public GameObject JoyesticOut;
	public GameObject JoyestickIn;
	public GameObject DummyMesh;
	public GameObject player;
	public bool playerPos = false;
	private PlayerAnims playerAnimsScript;
	void Start()
	{
		playerAnimsScript = FindObjectOfType<PlayerAnims>();
	}


	void Update()
	{

	}

	void OnCollisionEnter(Collision coll)
	{

		if(coll.gameObject.tag == "Player")
		{
			coll.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
			// Turning off the box collider stops further contacts on it from running this sequence
			// again.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			DummyMesh.SetActive(false);
			GetComponent<bl_MiniMapItem>().DestroyItem(true);
			JoyesticOut.GetComponent<Image>().enabled = false;
			JoyestickIn.GetComponent<Image>().enabled = false;


			// SetPlayerPos copies this object's position and rotation, so the player ends up in
			// the dummy's place.
			Invoke("SetPlayerPos", 0.5f);


			// Levels other than these five get no pick-up step here.
			if(GameController.Instance.CurrentLevel == 2)
			{
				PickUpButton.SetActive(true);
				PickUpButton.GetComponent<Animator>().enabled = true;
				finalPoint.SetActive(true);
			}

			if(GameController.Instance.CurrentLevel == 5)
			{
				PickUpButton.SetActive(true);
				PickUpButton.GetComponent<Animator>().enabled = true;
				finalPoint2.SetActive(true);
			}

			if(GameController.Instance.CurrentLevel == 6)
			{
				playerAnimsScript.WaitForPickInjured();
				finalPoint3.SetActive(true);
			}

			if(GameController.Instance.CurrentLevel == 8)
			{
				PickUpButton.SetActive(true);
				PickUpButton.GetComponent<Animator>().enabled =true;
				finalpoint8.SetActive(true);
			}

			if(GameController.Instance.CurrentLevel == 10)
			{
				PickUpButton.SetActive(true);
				PickUpButton.GetComponent<Animator>().enabled =true;
				finalPoint10.SetActive(true);
			}
		}

	}

	void SetPlayerPos()
	{
		player.transform.position = gameObject.transform.position;
		player.transform.rotation = gameObject.transform.rotation;
	}
}

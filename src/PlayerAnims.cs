/*
 * Turns button presses into Animator triggers and drives the player's change into the spider and
 * the pickup of a body. Timed steps are chained with Invoke: ChangeToSpider swaps the avatar and
 * mesh after 3 seconds and starts the objective 3 seconds later, while PickAnimation hands over
 * the level's object after 1.5 seconds. State is shared with the GameSceneController and
 * SpiderMovement found in Start, and with the ThirdPersonCharacter flags JoyeStickClick and
 * bodyPick.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Characters.ThirdPerson;

public class PlayerAnims : MonoBehaviour {
	public GameObject player;
	public Avatar playerAvtar,SpiderAvatr;
	public GameObject playerMesh,SpiderMesh,Particles;
	GameSceneController gsc;
	public GameObject SpiderButton;
	public GameObject SpiderButtontut;
	public GameObject level1object;
	public GameObject level1objectinHand;
	public GameObject level5object;
	public GameObject level5objectinHand;
	public GameObject level6object;
	public GameObject level6objectinHand;
	public GameObject level8object;
	public GameObject level8objectinHand;
	public GameObject[] level10object;
	public GameObject text;
	public GameObject Spidertext;
	public Animator PickUpAnimator;
	public GameObject playerHand1,playerHand2;
	public GameObject PickButton;
	SpiderMovement  spidermove;
	DummyCollision dummy;
	// Use this for initialization
	void Start () {
	 gsc=FindObjectOfType<GameSceneController>();
	 spidermove=FindObjectOfType<SpiderMovement>();
		this.GetComponent<Animator> ().avatar = playerAvtar;
		playerMesh.SetActive (true);
		SpiderMesh.SetActive (false);
	}
	void Update()
	{
		// The hand colliders stay enabled from a punch until JoyeStickClick turns true again.
		// PunchAnimation clears that flag first, so this check doesn't switch the colliders
		// straight back off.
		if(player.GetComponent<ThirdPersonCharacter>().JoyeStickClick)
		{
			playerHand1.GetComponent<BoxCollider>().enabled=false;
			playerHand2.GetComponent<BoxCollider>().enabled=false;
		}
	}
	public void PunchAnimation()
	{
		player.GetComponent<ThirdPersonCharacter> ().JoyeStickClick = false;
		playerHand1.GetComponent<BoxCollider>().enabled=true;
		playerHand2.GetComponent<BoxCollider>().enabled=true;
		player.GetComponent<Animator> ().SetTrigger ("punch");
	}
	public void PickAnimation()
	{
		player.GetComponent<Animator> ().SetTrigger ("PickUp");
		PickButton.SetActive (false);
		Invoke ("WaitForPickInjured", 1.5f);


	}
	public void KickAnimation()
	{
		player.GetComponent<Animator> ().SetTrigger ("fkick");
	}
	public void ChangeToSpider()
	{


		player.GetComponent<Animator> ().SetTrigger ("Spin");
		Particles.SetActive (true);
		Invoke ("waitForChange",3F);



	}
	/// <summary>
	/// Runs 3 seconds after ChangeToSpider. This object's Animator gets the spider avatar while the
	/// Spin1 trigger goes to the player's Animator, and the objective starts 3 seconds later, 6
	/// seconds after the button press.
	/// </summary>
	void waitForChange()
	{
		Particles.SetActive (false);
	this.GetComponent<Animator> ().avatar = SpiderAvatr;
		playerMesh.SetActive (false);
		SpiderMesh.SetActive (true);
		SpiderButton.SetActive (false);
		player.GetComponent<Animator> ().SetTrigger ("Spin1");
		gsc.gameUI.SetActive (true);

		Invoke ("WaitForObjective",3);
	}

	public void WaitForObjective()
	{
		gsc.StartObjective ();

		CancelInvoke ("WaitForObjective");
	}

	public void WaitForPickInjured()
	{
		// Each level that has a carryable object swaps its ground copy for the in-hand copy, and
		// level 10 hides level10object[0] and shows level1objectinHand. Other levels change no
		// objects but still run the pickup steps below.
		if (GameController.Instance.CurrentLevel==2) 
		{
			level1object.SetActive (false);
			level1objectinHand.SetActive (true);
		}
		if (GameController.Instance.CurrentLevel==5) 
		{
			level5object.SetActive (false);
			level5objectinHand.SetActive (true);
		}
		if (GameController.Instance.CurrentLevel==6) 
		{
			level6object.SetActive (false);
			level6objectinHand.SetActive (true);
		}
		if (GameController.Instance.CurrentLevel==8) 
		{
			level8object.SetActive (false);
			level8objectinHand.SetActive (true);
		}
		if (GameController.Instance.CurrentLevel==10) 
		{
			level10object[0].SetActive (false);
			level1objectinHand.SetActive (true);
		}
		PickButton.SetActive (false);
		gsc.isBodyPickUp = true;
		this.GetComponent<ThirdPersonCharacter>().bodyPick=true;
		gsc.flyBtn.SetActive (true);
		spidermove.i = 0;
		player.GetComponent<Animator> ().SetTrigger ("PickDone");
		this.gameObject.GetComponent<Animator> ().runtimeAnimatorController = PickUpAnimator.runtimeAnimatorController;
		CancelInvoke ("WaitForPickInjured");
	}
	public void ChangeToSpiderTutorial()
	{
		
		player.GetComponent<Animator> ().SetTrigger ("Spin");
		Particles.SetActive (true);
		Invoke ("waitForChangetTut",4F);
		


	}
	/// <summary>
	/// Tutorial version of waitForChange, run 4 seconds after ChangeToSpiderTutorial. Instead of
	/// showing gameUI and starting the objective, it hides the tutorial prompts, enables both
	/// joystick components and shows text.
	/// </summary>
	void waitForChangetTut()
	{
		Particles.SetActive (false);
		this.GetComponent<Animator> ().avatar = SpiderAvatr;
		playerMesh.SetActive (false);
		SpiderMesh.SetActive (true);
		SpiderButtontut.SetActive (false);
		Spidertext.SetActive (false);
		player.GetComponent<Animator> ().SetTrigger ("Spin1");
		gsc.joyestickIn.enabled = true;
		gsc.joystickout.enabled = true;
		text.SetActive (true);
	}
	void OnCollisionEnter(Collision coll)
	{
		if (coll.gameObject.tag == "Water") 
		{
			print ("Coll water");
			player.GetComponent<Animator> ().SetTrigger ("water");
		}

	}
}

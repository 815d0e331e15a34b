/*
 * Keeps health as a fill fraction counting down from 1, shown on healthImage. HealthDamage takes
 * 0.05 per hit, about 20 hits from full, and at 0 it plays the death animation and reports a level
 * failure after 5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlayerHealth : MonoBehaviour {
public Image healthImage;
public float Health=1;
	public Animator death;
	public bool playerDie;
	public GameObject helthParticle;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void HealthBar()
	{
		Health -= 0.01f;
		healthImage.fillAmount = Health;
		if (Health <= 0f) 
		{

		}
	}
	public void HealthDamage()
	{
		Health -= 0.05f;
		healthImage.fillAmount = Health;
		if (Health <= 0f) 
		{
			playerDie=true;
			GetComponent<Animator>().runtimeAnimatorController=death.runtimeAnimatorController;
			GetComponent<AudioSource>().enabled=true;
			Invoke("gameFailWait",5f);
		}
	}

	void gameFailWait()
	{
		FindObjectOfType<GameSceneController>().levelFailMethod();
		// With no arguments this cancels every pending Invoke on this component, so extra
		// gameFailWait calls queued by hits after death don't fire.
		CancelInvoke();
	}
}

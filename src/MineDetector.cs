/*
 * Sets off a mine 3 seconds after it spawns by finding every collider within radius. Each collider
 * tagged "bomber" makes it vibrate the device, enable this object's AudioSource, give the bomber
 * the death animator controller, spawn death particles and, 3 seconds later, swap the bomber for
 * its dummy. Every collider with a Rigidbody is pushed by AddExplosionForce, and a blast effect is
 * spawned and then destroyed after 3 seconds.
 */
using UnityEngine;

public class MineDetector : MonoBehaviour {
	public float radius = 1.0F;
	public float power = 10.0F;
	public GameObject prefab;
	public Animator DeathAinm;
	public GameObject player;

	public GameObject deathParticel;
	public GameObject pos;
	public GameObject bomberDummy;
	public GameObject bomber;
	float distance;
	void Start () {
		Invoke ("WaitForBlast", 3f);
	}
	
	// Update is called once per frame
	void Update () {


	}
		void OnCollisionEnter(Collision coll)
	{

	}
	public void WaitForBlast()
	{
		Collider[] coliders= Physics.OverlapSphere(this.transform.position, radius);
		foreach(Collider coll in coliders)
		{
			Rigidbody rb= coll.GetComponent<Rigidbody>();
			if(coll.gameObject.tag=="bomber")
			{

		
				Handheld.Vibrate();
				
				GetComponent<AudioSource>().enabled=true;
				GameObject.FindGameObjectWithTag("bomber").GetComponent<Animator>().runtimeAnimatorController=DeathAinm.runtimeAnimatorController;
				Instantiate (deathParticel, gameObject.transform.position, Quaternion.identity);
				Invoke("WaitForFail",3);
			}

			if(rb!=null)
			rb.AddExplosionForce(power,this.transform.position,radius,3.0f);
		}
		GameObject blast = Instantiate(prefab, this.transform.position, Quaternion.identity);
		Destroy (blast, 3f);
	}
	void WaitForFail()
	{

		bomberDummy.SetActive (true);
		bomber.SetActive (false);

	}
}

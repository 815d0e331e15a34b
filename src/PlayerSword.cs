using UnityEngine;

public class PlayerSword : MonoBehaviour {
	Transform player;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter(Collision coll)
	{
		// Anything tagged "Enemy" must carry an EnemyHealth component.
		if (coll.gameObject.tag == "Enemy")
		{
			print ("Enemy");
			coll.gameObject.GetComponent<EnemyHealth>().EnemyDamage();
		}

	}
}

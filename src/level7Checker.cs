using UnityEngine;

public class level7Checker : MonoBehaviour {
    public GameObject[] Civilians;
    bool busArrived;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider coll)
    {
        // busArrived limits this to the first "bus" entry: the bus is made kinematic so physics stops
        // moving it, and every civilian is shown.
        if(coll.gameObject.tag=="bus" && !busArrived)
        {
            coll.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            for(int i=0;i<Civilians.Length; i++)
            {
                Civilians[i].SetActive(true);
            }
            busArrived = true;
        }
    }
}

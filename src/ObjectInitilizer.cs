using UnityEngine;

/// <summary>
/// This holds only a cube reference; Start and Update are empty.
/// </summary>
public class ObjectInitilizer : MonoBehaviour {
    public GameObject cube;
	// Use this for initialization
	void Start () 
	{
			
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

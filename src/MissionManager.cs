using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Missions are set up in the inspector. Each MissionOrganizer lists its own levels.
/// </summary>
public class MissionManager : MonoBehaviour {

	// Use this for initialization
	public List<MissionOrganizer> gameMissions=new List<MissionOrganizer>(); 
	void Start () {
	
	}
		
	// Update is called once per frame
	void Update () {
	
	}
}

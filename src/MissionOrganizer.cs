using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds this mission's levels, filled in the inspector.
/// </summary>
public class MissionOrganizer : MonoBehaviour {

	// Use this for initialization
	public List<LevelOrganizer> gameLevels=new List<LevelOrganizer>(); 
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}

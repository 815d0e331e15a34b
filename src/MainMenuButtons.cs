/*
 * Each public method is a UI click target that forwards straight to one static AdInitializer
 * method, and the class keeps no state of its own.
 */
using UnityEngine;

public class MainMenuButtons : MonoBehaviour {

	public void MoreAppsButtonClick()
	{
		AdInitializer.MoreAppsButtonPress ();
	}
	public void RateUsButtonClick()
	{
		AdInitializer.RateUsButtonPress ();
	}

	public void MoreAppsCBButtonClick()
	{
		AdInitializer.ShowCBMoreApps ();
	}
	public void FBButtonClick()
	{
		AdInitializer.FBButtonClick ();
	}
	public void TwitterButtonClick()
	{
		AdInitializer.TwitterButtonClick ();
	}
	public void GPlusButtonClick()
	{
		AdInitializer.GPlusButtonClick ();
	}

	void Update ()
	{
	
	}
}

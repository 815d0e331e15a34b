/*
 * Persistent singleton that holds the current mission and level and reads and writes cash, gold
 * and unlock progress through PlayerPrefs. Unlock progress is one string under "GameMissions" in
 * the form mission_level, for example "1_3".
 */
using UnityEngine;

using UnityEngine.Advertisements;
public class GameController : MonoBehaviour 
{
	public int TotalCash;
	public int TotalGold;

	public int CurrentMission = 1;
	public int CurrentLevel = 1;

	public static GameController Instance
	{
		get
		{
			return _instance;
		}
	}

	void Awake()
	{
		// A second copy from a later scene load destroys itself, so Instance keeps pointing at the
		// first object across scene changes.
		if(_instance!=null && _instance != this)
		{
			Destroy(this.gameObject);
			return;
		}
		_instance = this;
		DontDestroyOnLoad(this.gameObject);
	}



	public void SetTotalCash(int cash)
	{
		PlayerPrefs.SetInt("TotalCash", cash);
	}

	public void SetTotalGold(int gold)
	{
		PlayerPrefs.SetInt("TotalGold", gold);
	}
	
	public int GetTotalCash()
	{
		TotalCash = PlayerPrefs.GetInt("TotalCash");
		return TotalCash;
	}

	public int GetTotalGold()
	{
		TotalGold = PlayerPrefs.GetInt("TotalGold");
		return TotalGold;
	}

	int UnlockMissions
	{
		get; set;
	}

	int UnlockLevels
	{
		get;set;

	}


    //// Reading  unlocked missions/levels from playerpref

	public int getUnlockedMissions()
	{

		// With nothing stored, the default is built from the current mission and level, so the
		// value read back equals CurrentMission.
		string TempString = PlayerPrefs.GetString("GameMissions",CurrentMission.ToString()+ "_"+CurrentLevel.ToString());
		string[] split = TempString.Split(new char[] {'_'});
		
		UnlockMissions = int.Parse(split[0]);
		return UnlockMissions;
		
	}
	public int getUnlockedLevels()
	{

		string TempString = PlayerPrefs.GetString("GameMissions",CurrentMission.ToString()+ "_"+CurrentLevel.ToString());
		string[] split = TempString.Split(new char[] {'_'});
		UnlockLevels = int.Parse(split[1]);
		return UnlockLevels;

	}


    ////Unlocking mission/levels

    public void Unlock_Levels()
    {
		print(CurrentLevel+ " Curr");

		// Advances only when playing the highest unlocked level: with "1_3" stored and
		// CurrentLevel 3, the level becomes 4 and "1_4" is saved. Level 10 is the cap.
		if (CurrentMission <= getUnlockedMissions() && CurrentLevel == getUnlockedLevels())
		{

			if (getUnlockedLevels() != 10)
            {
                CurrentLevel++;
                print(string.Empty);
				PlayerPrefs.SetString("GameMissions",CurrentMission.ToString()+ "_"+CurrentLevel.ToString());
                

			}
		}
    }



	//Singleton
	private static GameController _instance = null;
}

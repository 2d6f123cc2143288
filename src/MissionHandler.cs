/*
 * Picks which mission level is shown and where the player car starts. The 1-based CurrentMission
 * indexes the parallel Levels, PlayerPositions and PlayerRotations arrays. Next and Prev cycle
 * through missions and show Lock when a mission lies beyond the saved "MissionWon" progress. The
 * PlayThisMission variants save "Mission" and start GM's timer, and the _Win/_Lose variants first
 * swap in a fresh car prefab registered with GM.
 */
using UnityEngine;

public class MissionHandler : MonoBehaviour 
{
	public Vector3[]				PlayerPositions;
	public Vector3[]				PlayerRotations;

	public GameObject[]				Levels;

	public GameObject				Player;
	public GameManager				GM;
	public UILabel					CurrentMissLabel;
	int								CurrentMission;

	public GameObject				Lock;

	GameObject						ActiveLevel;

	public GameObject				PlayercarPrefab;
	public UILabel					CurrentLevel;

	// Use this for initialization
	void Start () 
	{
		// Defaults to 1; the saved value must lie in 1..Levels.Length because it is used minus one
		// as an index.
		CurrentMission = PlayerPrefs.GetInt("Mission", 1);
		CurrentMissLabel.text = "" + CurrentMission;
		
		Player.transform.position = PlayerPositions[CurrentMission - 1];
		Player.transform.localEulerAngles = PlayerRotations[CurrentMission - 1];

		Levels[CurrentMission - 1].SetActive(true);
		ActiveLevel = Levels[CurrentMission - 1];
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void NextMission ()
	{
		Levels[CurrentMission - 1].SetActive(false);
		// Wraps past the last mission: with 5 levels, 5 + 1 = 6 and 6 % 6 = 0, which the next line
		// turns into 1.
		CurrentMission = (CurrentMission + 1) % (Levels.Length + 1);
		if (CurrentMission <= 0)
			CurrentMission = 1;

		CurrentMissLabel.text = "" + CurrentMission;	

		Player.transform.position = PlayerPositions[CurrentMission - 1];
		// Zeroes the "Car" child's local offset and rotation so the parent's position and rotation
		// alone place the car.
		Player.transform.FindChild("Car").localPosition = Vector3.zero;
		Player.transform.localEulerAngles = PlayerRotations[CurrentMission - 1];
		Player.transform.FindChild("Car").localEulerAngles = Vector3.zero;
		
		Levels[CurrentMission - 1].SetActive(true);
		ActiveLevel = Levels[CurrentMission - 1];

		// Missions are open up to one past the highest won: with "MissionWon" 2, missions 1 to 3
		// are open and 4 shows Lock.
		if (PlayerPrefs.GetInt("MissionWon", 0) + 1 < CurrentMission)
		{
			Lock.SetActive(true);
		}
		else
		{
			Lock.SetActive(false);
		}
	}

	public void PrevMission ()
	{
		Levels[CurrentMission - 1].SetActive(false);
		CurrentMission = CurrentMission - 1;
		// Going back from mission 1 wraps to the last level.
		if (CurrentMission <= 0)
			CurrentMission = Levels.Length;

		CurrentMissLabel.text = "" + CurrentMission;	

		Player.transform.position = PlayerPositions[CurrentMission - 1];
		Player.transform.FindChild("Car").localPosition = Vector3.zero;
		Player.transform.localEulerAngles = PlayerRotations[CurrentMission - 1];
		Player.transform.FindChild("Car").localEulerAngles = Vector3.zero;
		
		Levels[CurrentMission - 1].SetActive(true);
		ActiveLevel = Levels[CurrentMission - 1];

		if (PlayerPrefs.GetInt("MissionWon", 0) + 1 < CurrentMission)
		{
			Lock.SetActive(true);
		}
		else
		{
			Lock.SetActive(false);
		}
	}

	public void SetNextMission ()
	{
		// Wraps on the PlayerPositions count and only moves the index, without showing anything.
		CurrentMission = (CurrentMission + 1) % (PlayerPositions.Length + 1);
		if (CurrentMission <= 0)
			CurrentMission = 1;
	}

	public void PlayThisMission_Win ()
	{
		Destroy(Player);

		// InputButtons looks the car up through GM.GetActiveCar on each press, so the new instance
		// must be registered there.
		Player = Instantiate(PlayercarPrefab) as GameObject;

		GM.SetActiveCar(Player);

		ActiveLevel.SetActive(false);

		Player.transform.position = PlayerPositions[CurrentMission - 1];
		Player.transform.FindChild("Car").localPosition = Vector3.zero;
		Player.transform.localEulerAngles = PlayerRotations[CurrentMission - 1];
		Player.transform.FindChild("Car").localEulerAngles = Vector3.zero;
		
		Levels[CurrentMission - 1].SetActive(true);

		CurrentLevel.text = "Level : " + CurrentMission;

		ActiveLevel = Levels[CurrentMission - 1];

		PlayerPrefs.SetInt("Mission", CurrentMission);
		
		GM.GT.Start();
		
		GM.CloseHElpPanel();
	}

	public void PlayThisMission_Lose ()
	{
		Destroy(Player);
		
		Player = Instantiate(PlayercarPrefab) as GameObject;
		
		GM.SetActiveCar(Player);
		
		Player.transform.position = PlayerPositions[CurrentMission - 1];
		Player.transform.FindChild("Car").localPosition = Vector3.zero;
		Player.transform.localEulerAngles = PlayerRotations[CurrentMission - 1];
		Player.transform.FindChild("Car").localEulerAngles = Vector3.zero;
		
		Levels[CurrentMission - 1].SetActive(true);
		// Returns this level's parking marker to yellow, since it may still be blue from the lost
		// attempt.
		Levels[CurrentMission - 1].transform.FindChild("park 1").FindChild("yellow aerrow").GetComponent<ParkingCollider>().ResetColors();
		ActiveLevel = Levels[CurrentMission - 1];
		
		PlayerPrefs.SetInt("Mission", CurrentMission);
		
		GM.GT.Start();
		
		GM.CloseHElpPanel();
	}

	public void PlayThisMission ()
	{
		// Uses the same unlock rule as NextMission; a locked mission does nothing.
		if (PlayerPrefs.GetInt("MissionWon", 0) + 1 >= CurrentMission)
		{
			PlayerPrefs.SetInt("Mission", CurrentMission);

			CurrentLevel.text = "Level : " + CurrentMission;
			GM.GT.Start();

			GM.CloseHElpPanel();
		}
	}
}

/*
 * Stores control settings in PlayerPrefs and shows the matching in-game controls. Start restores
 * the slider and gear toggle, and it skips the controls panel once "InputSet" is 1. The
 * InputOption_ handlers save "INPUT" and light one of three Offs markers. StartGameNow then reads
 * "INPUT" and "Gear" to switch the steering wheel, navigator buttons and gear or race buttons.
 * fromPause decides whether Cancel resumes a paused game or just returns to the HUD.
 */
using UnityEngine;

public class InputOptions : MonoBehaviour 
{
	public UISlider								SL;

	public UIToggle								UseG;
	
	/// <summary>
	/// True only between OpenInputControls and the next Cancel, so Cancel knows the game was paused
	/// through GM.
	/// </summary>
	private bool								fromPause = false;

	public GameObject							HUD;
	public GameObject[]							Navigators;
	public GameObject							SteeringWheel;
	public GameObject							Gear;
	public GameObject							NoGear;
	
	public GameObject							RaceBtn;

	public GameObject							Controls;
	public GameObject							Challenges;

	public GameObject[]							Offs;

	public GameManager							GM;
	public GameTimer							GT;

	// Use this for initialization
	void Start () 
	{
		SL.value = PlayerPrefs.GetFloat("Intensity", 1f);

		// "InputSet" defaults to 0, so on first run the controls panel stays up until a choice is
		// saved.
		if (PlayerPrefs.GetInt("InputSet") == 1)
		{
			HUD.SetActive(true);	
			Controls.SetActive(false);

			if (PlayerPrefs.GetInt("Gear", 1) == 1)
			{
				UseG.value = true;
			}
			else
			{
				UseG.value = false;
			}
		}
		else
		{
			Controls.SetActive(true);			
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void ChangeIntensity ()
	{
		PlayerPrefs.SetFloat("Intensity", SL.value);
	}

	public void ChangeGearOption ()
	{
		if (UseG.value)
		{
			PlayerPrefs.SetInt("Gear", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Gear", 0	);
		}
	}

	public void O ()
	{
		PlayerPrefs.SetInt("Challenge", 0);

		Challenges.SetActive(false);
		Controls.SetActive(true);
	}

	public void OpenInputControls ()
	{
		fromPause = true;

		GM.EnableDisable(false);
		Controls.SetActive(true);
	}

	public void Challenges_Solo ()
	{
		PlayerPrefs.SetInt("Challenge", 1);

		GM.HideEnemies();
		Challenges.SetActive(false);
		Controls.SetActive(true);
	}

	public void InputOption_steer ()
	{
		PlayerPrefs.SetInt("INPUT", 1);
		PlayerPrefs.SetInt("InputSet", 1);

		// Offs needs at least three entries: index 0 goes with "INPUT" 1, index 1 with 2 and index
		// 2 with 3.
		Offs[0].SetActive(true);
		Offs[1].SetActive(false);
		Offs[2].SetActive(false);
	}

	public void InputOption_buttons ()
	{		
		PlayerPrefs.SetInt("INPUT", 3);
		PlayerPrefs.SetInt("InputSet", 1);

		Offs[0].SetActive(false);
		Offs[1].SetActive(false);
		Offs[2].SetActive(true);
	}

	public void InputOption_Tilt ()
	{		
		PlayerPrefs.SetInt("INPUT", 2);
		PlayerPrefs.SetInt("InputSet", 1);

		Offs[0].SetActive(false);
		Offs[1].SetActive(true);
		Offs[2].SetActive(false);
	}

	public void Cancel ()
	{
		if (fromPause)
		{
			fromPause = false;

			GM.ResumeGame();
			Controls.SetActive(false);

			// Re-applies the saved layout after resuming, since the choice may have changed while
			// the panel was open.
			StartGameNow();
		}
		else
		{
			Controls.SetActive(false);
			HUD.SetActive(true);
		}
	}

	public void StartGameNow ()
	{
		// "INPUT" 1 shows the wheel, 2 shows neither wheel nor navigators, and any other value,
		// such as 3, shows the navigators.
		if (PlayerPrefs.GetInt("INPUT", 1) == 1)
		{
			for (int i = 0; i < Navigators.Length; i++)
			{
				Navigators[i].SetActive(false);
			}
			SteeringWheel.SetActive(true);
			
			Offs[0].SetActive(true);
			Offs[1].SetActive(false);
			Offs[2].SetActive(false);
		}
		else if (PlayerPrefs.GetInt("INPUT", 1) == 2)
		{
			for (int i = 0; i < Navigators.Length; i++)
			{
				Navigators[i].SetActive(false);
			}
			SteeringWheel.SetActive(false);

			Offs[0].SetActive(false);
			Offs[1].SetActive(true);
			Offs[2].SetActive(false);
		}
		else
		{
			for (int i = 0; i < Navigators.Length; i++)
			{
				Navigators[i].SetActive(true);
			}
			SteeringWheel.SetActive(false);
			
			Offs[0].SetActive(false);
			Offs[1].SetActive(false);
			Offs[2].SetActive(true);
		}

		// With "Gear" 1, the default, the gear control and race button appear; with 0 the NoGear
		// object replaces both.
		if (PlayerPrefs.GetInt("Gear", 1) == 1)
		{
			Gear.SetActive(true);
			NoGear.SetActive(false);

			RaceBtn.SetActive(true);
		}
		else
		{
			NoGear.SetActive(true);
			Gear.SetActive(false);

			RaceBtn.SetActive(false);
		}
	}
}

/*
 * Drives the track menu. The main panel opens one of two mission panels, each a row of mission
 * cards paged left and right with iTween slides. Mission buttons store the chosen mission number
 * in PlayerPrefs under "Mission" before loading that track's scene. The second track must first be
 * bought for 1000 cash, which is recorded as "Levels" 2. t1 and t2 hold the index of the card now
 * centred in each panel: the open method resets it, and the next and previous methods move it one
 * step while showing or hiding the arrow buttons at the ends.
 */
using UnityEngine;

public class TracksManager : MonoBehaviour {


	public GameObject Loading;
	public GameObject MissionsPanel1, MissionsPanel2;
	public GameObject MainPanel;

	/// <summary>
	/// Index of the centred track-1 card. Only the arrows keep it in range: NT1 is hidden at the
	/// last card and PT1 at the first.
	/// </summary>
	int t1;

	public GameObject[] T1Missions;
	public GameObject NT1,PT1;
	public GameObject LockLevel2;
	public Notification Notif;
	/// <summary>
	/// Same role as t1, for the track-2 cards.
	/// </summary>
	int t2;
	public GameObject[] T2Missions;
	public GameObject NT2,PT2;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Track1()
	{
		// Resets paging so the first card sits at the centre and the rest are parked 850 to the
		// right, where the slide tweens expect them, with the arrows as they are on the first card.
		t1 = 0;
		PT1.SetActive(false);
		NT1.SetActive(true);
		T1Missions[t1].transform.localPosition = new Vector3(0,0,0);

		for(int i=1;i<T1Missions.Length;i++)
		{
			T1Missions[i].transform.localPosition = new Vector3(850,0,0);
		}
		MissionsPanel1.SetActive(true);
		MainPanel.SetActive(false);
	}

	/// <summary>
	/// Slides the current card to -850 and the next one in from +850 to 0 over 0.3 s. Example with
	/// five cards: from t1 = 3 it becomes 4, the last index, so the next arrow is hidden. Call only
	/// while a later card exists.
	/// </summary>
	public void NextTrack1()
	{
		PT1.SetActive(true);
		iTween.MoveTo(T1Missions[t1].gameObject,iTween.Hash("x",-850,"islocal",true,"easetype"
		                                                    ,iTween.EaseType.easeInOutExpo,"time",0.3f));
		t1++;
		
		iTween.MoveTo(T1Missions[t1].gameObject,iTween.Hash("x",0,"islocal",true
		                                                    ,"easetype",iTween.EaseType.easeInOutExpo,"time",0.3f));
		if(t1 == T1Missions.Length - 1)
		{
			NT1.SetActive(false);
		}
	}

	/// <summary>
	/// Mirror of NextTrack1: the current card leaves to +850, where Track1 parks the unseen cards,
	/// and the earlier card returns from -850 to the centre.
	/// </summary>
	public void PrevTrack1()
	{
		NT1.SetActive(true);
		iTween.MoveTo(T1Missions[t1].gameObject,iTween.Hash("x",850,"islocal",true,"easetype"
		                                                    ,iTween.EaseType.easeInOutExpo,"time",0.3f));
		t1--;
		if(t1 == 0)
		{
			PT1.SetActive(false);
		}
		iTween.MoveTo(T1Missions[t1].gameObject,iTween.Hash("x",0,"islocal",true
		                                                    ,"easetype",iTween.EaseType.easeInOutExpo,"time",0.3f));
	}

	/// <summary>
	/// Each mission button stores its number for the loaded scene to read, shows the loading
	/// overlay and loads the track-1 scene.
	/// </summary>
	public void Mission1Track1()
	{
		Loading.SetActive(true);
		PlayerPrefs.SetInt("Mission",1);
		Application.LoadLevel("Jungle");
	}
	public void Mission2Track1()
	{
		Loading.SetActive(true);
		PlayerPrefs.SetInt("Mission",2);
		Application.LoadLevel("Jungle");
	}
	public void Mission3Track1()
	{
		Loading.SetActive(true);
		PlayerPrefs.SetInt("Mission",3);
		Application.LoadLevel("Jungle");
	}


	public void Mission4Track1()
	{
		Loading.SetActive(true);
		PlayerPrefs.SetInt("Mission",4);
		Application.LoadLevel("Jungle");
	}

	public void Mission5Track1()
	{
		Loading.SetActive(true);
		PlayerPrefs.SetInt("Mission",5);
		Application.LoadLevel("Jungle");
	}

	/// <summary>
	/// The first two branches sell track 2 or refuse the sale, then return without opening its
	/// panel, so the player must tap again to enter. Example: Levels 1 and cash 1500 leaves cash
	/// 500 and Levels 2; cash 800 only shows the shortage notice. Once Levels is 2 or more, both
	/// tests fail and paging is reset as in Track1.
	/// </summary>
	public void Track2()
	{
		if(PlayerPrefs.GetInt("Levels", 1) < 2 && PlayerPrefs.GetInt("TotalCash", 0) >= 1000)
		{
			int val = PlayerPrefs.GetInt("TotalCash", 0);
			val = val - 1000;
			PlayerPrefs.SetInt("TotalCash", val);
			LockLevel2.SetActive(false);
			PlayerPrefs.SetInt("Levels",2);
			Notif.gameObject.SetActive(true);
			Notif.MyText("Unlocked");
			return;
		}
		else if(PlayerPrefs.GetInt("Levels", 1) < 2 && PlayerPrefs.GetInt("TotalCash", 0) < 1000)
		{
			Notif.gameObject.SetActive(true);
			Notif.MyText("Less Cash");
			return;
		}
		t2 = 0;
		PT2.SetActive(false);
		NT2.SetActive(true);
		T2Missions[t2].transform.localPosition = new Vector3(0,0,0);
		
		for(int i=1;i<T2Missions.Length;i++)
		{
			T2Missions[i].transform.localPosition = new Vector3(850,0,0);
		}
		MissionsPanel2.SetActive(true);
		MainPanel.SetActive(false);
	}
	
	/// <summary>
	/// Same paging as NextTrack1, over the track-2 cards.
	/// </summary>
	public void NextTrack2()
	{
		PT2.SetActive(true);
		iTween.MoveTo(T2Missions[t2].gameObject,iTween.Hash("x",-850,"islocal",true,"easetype"
		                                                    ,iTween.EaseType.easeInOutExpo,"time",0.3f));
		t2++;
		
		iTween.MoveTo(T2Missions[t2].gameObject,iTween.Hash("x",0,"islocal",true
		                                                    ,"easetype",iTween.EaseType.easeInOutExpo,"time",0.3f));
		if(t2 == T2Missions.Length - 1)
		{
			NT2.SetActive(false);
		}
	}
	
	/// <summary>
	/// Same paging as PrevTrack1, over the track-2 cards.
	/// </summary>
	public void PrevTrack2()
	{
		NT2.SetActive(true);
		iTween.MoveTo(T2Missions[t2].gameObject,iTween.Hash("x",850,"islocal",true,"easetype"
		                                                    ,iTween.EaseType.easeInOutExpo,"time",0.3f));
		t2--;
		if(t2 == 0)
		{
			PT2.SetActive(false);
		}
		iTween.MoveTo(T2Missions[t2].gameObject,iTween.Hash("x",0,"islocal",true
		                                                    ,"easetype",iTween.EaseType.easeInOutExpo,"time",0.3f));
	}
	
	/// <summary>
	/// Track-2 mission buttons store the mission number and load the track-2 scene.
	/// </summary>
	public void Mission1Track2()
	{
		Loading.SetActive(true);
		PlayerPrefs.SetInt("Mission",1);
		Application.LoadLevel("Snow");
	}
	public void Mission2Track2()
	{
		Loading.SetActive(true);
		PlayerPrefs.SetInt("Mission",2);
		Application.LoadLevel("Snow");
	}
	public void Mission3Track2()
	{
		Loading.SetActive(true);
		PlayerPrefs.SetInt("Mission",3);
		Application.LoadLevel("Snow");
	}
	
	
	public void Mission4Track2()
	{
		Loading.SetActive(true);
		PlayerPrefs.SetInt("Mission",4);
		Application.LoadLevel("Snow");
	}
	
	public void Mission5Track2()
	{
		Loading.SetActive(true);
		PlayerPrefs.SetInt("Mission",5);
		Application.LoadLevel("Snow");
	}
	public void BackToStore()
	{
		Loading.SetActive(true);
		Application.LoadLevel("Store");
	}
	/// <summary>
	/// Closes both mission panels, whichever is open; their card positions are reset the next time
	/// Track1 or Track2 runs.
	/// </summary>
	public void BackToMainPanel()
	{
		MainPanel.SetActive(true);
		MissionsPanel1.SetActive(false);
		MissionsPanel2.SetActive(false);
	}


	/// <summary>
	/// Each LevelN button stores mission N, from 1 to 20, and then loads one shared scene through
	/// StartScene.
	/// </summary>
	public void Level1()
	{
		PlayerPrefs.SetInt("Mission",1);
		StartScene();
	}
	public void Level2()
	{
		PlayerPrefs.SetInt("Mission",2);
		StartScene();
	}
	public void Level3()
	{
		PlayerPrefs.SetInt("Mission",3);
		StartScene();
	}
	public void Level4()
	{
		PlayerPrefs.SetInt("Mission",4);
		StartScene();
	}
	public void Level5()
	{
		PlayerPrefs.SetInt("Mission",5);
		StartScene();
	}
	public void Level6()
	{
		PlayerPrefs.SetInt("Mission",6);
		StartScene();
	}
	public void Level7()
	{
		PlayerPrefs.SetInt("Mission",7);
		StartScene();
	}
	public void Level8()
	{
		PlayerPrefs.SetInt("Mission",8);
		StartScene();
	}
	public void Level9()
	{
		PlayerPrefs.SetInt("Mission",9);
		StartScene();
	}
	public void Level10()
	{
		PlayerPrefs.SetInt("Mission",10);
		StartScene();
	}
	public void Level11()
	{
		PlayerPrefs.SetInt("Mission",11);
		StartScene();
	}
	public void Level12()
	{
		PlayerPrefs.SetInt("Mission",12);
		StartScene();
	}
	public void Level13()
	{
		PlayerPrefs.SetInt("Mission",13);
		StartScene();
	}
	public void Level14()
	{
		PlayerPrefs.SetInt("Mission",14);
		StartScene();
	}
	public void Level15()
	{
		PlayerPrefs.SetInt("Mission",15);
		StartScene();
	}
	public void Level16()
	{
		PlayerPrefs.SetInt("Mission",16);
		StartScene();
	}
	public void Level17()
	{
		PlayerPrefs.SetInt("Mission",17);
		StartScene();
	}
	public void Level18()
	{
		PlayerPrefs.SetInt("Mission",18);
		StartScene();
	}
	public void Level19()
	{
		PlayerPrefs.SetInt("Mission",19);
		StartScene();
	}
	public void Level20()
	{
		PlayerPrefs.SetInt("Mission",20);
		StartScene();
	}

	/// <summary>
	/// Shared by every LevelN button; unlike the mission methods, it loads the same scene whatever
	/// the mission number.
	/// </summary>
	void StartScene()
	{
		Loading.SetActive(true);
		Application.LoadLevel("City Test scaled");
	}

}

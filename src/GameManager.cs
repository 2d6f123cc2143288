/*
 * Runs a mission scene. In Awake it picks the saved car and camera. It then pauses or resumes play
 * by toggling HUD buttons and car physics, and takes win and lose events from the timer, enemies
 * and collision scripts. The static Paused flag is shared state: EnableDisable sets it to the
 * opposite of its argument, and the timer and other scripts skip their per-frame work while it is
 * true. Winning writes progress to PlayerPrefs before the win panel shows.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Static, so the value survives scene reloads. Awake sets it back to true.
    /// </summary>
    public static bool Paused = true;
    public UIPanel pause;
    public UIPanel LoseGame;
    public UIPanel Wingame;
    public UIPanel MainPanel;
    public UILabel MainScore;

    /// <summary>
    /// EnableDisable treats index 8 specially, so at least nine elements are expected.
    /// </summary>
    public GameObject [] HudElements;
    public Sounds S;
    public GameObject [] CarsToDisplay;
    public GameObject [] EnemyCarsToDisplay;
    GameObject ActiveCar;
    GameObject EnemyCar;
    public GameObject[] BackMirrorCamera;
    public GameObject[] BackMirror;
    public GameObject [] CarCameras;
    public GameObject ParkingBtn;

    public GameObject IntroCamera;
    public string Gear = "N";
    public GameObject[] Gear_InputButtons;
    public Transform SpeedNeedle;

    public UITexture[] Lives;
    public GameObject DashBoardVector;

    int EnemiesKilled;
    int Scores;
    public GameObject Lading;
    public UILabel ReasonMissionFail;
    public InputOptions IOP;
    public GameObject BlastParticles;
    void Awake()
    {
        // The saved car is a 1-based string, so "2" activates CarsToDisplay[1].
        int carNumber = int.Parse(PlayerPrefs.GetString("SelectedCar", "1"));
        CarsToDisplay[carNumber - 1].SetActive(true);
        ActiveCar = CarsToDisplay[carNumber - 1];
        Paused = true;
        int I = PlayerPrefs.GetInt("CarCamera", 0);
        // The camera index is persisted, so the last chosen view comes back on reload.
        CarCameras[I].SetActive(true);
        MainScore.text = "" + PlayerPrefs.GetInt("TotalCash", 0);
    }
    
    void Start()
    {
        Time.timeScale = 1.0f;
        
    }

    public GameTimer GT;

    public MissionHandler MH;
    
    

    public void SwitchCameras()
    {
        int I = PlayerPrefs.GetInt("CarCamera",0);
        CarCameras[I].SetActive(false);
        // With three cameras, the index cycles 0, 1, 2, 0. The last one also shows the dashboard.
        I = (I + 1) % CarCameras.Length;
        PlayerPrefs.SetInt("CarCamera", I);
        CarCameras[I].SetActive(true);
        if (I == CarCameras.Length - 1)
        {
            DashBoardVector.SetActive(true);
        }
        else
        {
            DashBoardVector.SetActive(false);
        }
    }

    public void ReduceLife(int index)
    {
        // index is 0 or 1 from CarObstacleCollider. Graying marks a life as lost.
        Lives[index].color = Color.gray;   
    }
    public void ResetLives()
    {
        // Assumes exactly three life icons.
        Lives[0].color = Color.white;
        Lives[1].color = Color.white;
        Lives[2].color = Color.white;  
    }
    
    public void CarParked()
    {
        // Ignored while paused, so the park button cannot show on menus.
        if (Paused == true)
            return;
        ParkingBtn.SetActive(true);
    }

    public void CarUnParked()
    {
        if (Paused == true)
            return;
        ParkingBtn.SetActive(false);
    }
    

    public void ParekedSuccesfully()
    {
        ParkingBtn.SetActive(false);
        WinGame();
    }

    public void AssignEnemies(GameObject[] E)
    {
        // Copies into a new array, so later changes to the caller's array do not affect the enemy
        // count.
        EnemyCarsToDisplay = new GameObject[E.Length];
        for (int i = 0; i < E.Length; i++)
        {
            EnemyCarsToDisplay[i] = E[i];
        }
    }
    
    public void KillEnemies()
    {
        EnemiesKilled++;
        ScoreUpdate();
        // Win comes when the kill count equals the number of assigned enemies. Assigning three
        // means the third kill wins.
        if (EnemiesKilled == EnemyCarsToDisplay.Length)
        {
            WinGame();
        }
    }
    public void HideEnemies()
    {
        for (int i = 0; i < EnemyCarsToDisplay.Length; i++)
        {
            EnemyCarsToDisplay[i].SetActive(false);
        }
    }
    public GameObject GetActiveCar()
    {
        return ActiveCar;   
    }
    public void SetActiveCar(GameObject Car)
    {
        ActiveCar = Car;
        // The three camera slots are filled from fixed child names. CarCameras must therefore hold
        // at least three entries.
        CarCameras[0] = ActiveCar.transform.FindChild("Cameras").FindChild("Car Camera Rig").gameObject;
        CarCameras[1] = ActiveCar.transform.FindChild("Cameras").FindChild("Car Camera Rig TopDown").gameObject;
        CarCameras[2] = ActiveCar.transform.FindChild("Cameras").FindChild("Car Camera Rig Driver").gameObject;

        int I = PlayerPrefs.GetInt("CarCamera",0);
        if(I == CarCameras.Length - 1)
        {
            DashBoardVector.SetActive(true);
        }
        else
        {
            DashBoardVector.SetActive(false);
        }
        CarCameras[I].SetActive(true);
    }
    public void CloseHElpPanel()
    {
        IntroCamera.SetActive(false);
        MainPanel.gameObject.SetActive(false);
        Wingame.gameObject.SetActive(false);
        LoseGame.gameObject.SetActive(false);
        // Input setup and the timer's countdown start only after the help panel closes.
        IOP.StartGameNow();
        GT.GotIt();
    }
    public void NextMission()
    {
        Lading.SetActive(true);
        // Mission stops rising at 15, and a reload replays the same scene with the new number.
        if(PlayerPrefs.GetInt("Mission") < 15)
            PlayerPrefs.SetInt("Mission", PlayerPrefs.GetInt("Mission")+1 );
        Application.LoadLevel(Application.loadedLevel);
    }
    public void Refresh()
    {
        ActiveCar.transform.FindChild("Car").localEulerAngles = new Vector3(0, 0, 0);
    }

    void Update()
    {

    }

    public void ScoreUpdate()
    {
        // Scores counts this session only, while TotalCash is the saved running total. Each call
        // adds 50 to both.
        Scores += 50;
        int prev = PlayerPrefs.GetInt("TotalCash", 0);
        prev += 50;
        PlayerPrefs.SetInt("TotalCash", prev);
        MainScore.text = "" + prev;
    }

    public void PauseGame()
    {
        Paused = true;
        EnableDisable(false);
        pause.gameObject.SetActive(true);
        // Setting the car kinematic freezes it in place.
        ActivateCars(false);
    }

    public void TakeControls()
    {
        // Same as PauseGame but without the pause panel. EnableDisable(false) still sets Paused.
        EnableDisable(false);
        ActivateCars(false);
    }

    public void ResumeGame()
    {
        ActivateCars(true);
        Paused = false;
        EnableDisable(true);
        pause.gameObject.SetActive(false);
    }

    public void MainMenu()
    {
        Lading.SetActive(true);
        // Cleared before loading, though Awake in the new scene sets it true again.
        Paused = false;
        EnableDisable(true);
        LoseGame.gameObject.SetActive(false);
        pause.gameObject.SetActive(false);
        Application.LoadLevel("Store");
    }

    public void Restart()
    {
        Lading.SetActive(true);
        Paused = false;
        EnableDisable(true);
        pause.gameObject.SetActive(false);
        LoseGame.gameObject.SetActive(false);
        Application.LoadLevel(Application.loadedLevel);
    }

    public void Endgame(string reason)
    {
        // The park button is hidden explicitly because EnableDisable skips it.
        ParkingBtn.SetActive(false);
        Paused = true;
        ReasonMissionFail.text = reason;
        S.Play_GameLose();
        EnableDisable(false);
        IntroCamera.SetActive(true);
        Gear = "N";
        ActivateCars(false);
        LoseGame.gameObject.SetActive(true);
    }
    public void BlastTheCar()
    {
        BlastParticles.SetActive(true);
        // The 3 s delay lets the blast effect play before the lose panel appears.
        Invoke("BlastEndgame",3.0f);
    }
    void BlastEndgame()
    {
        Endgame("Car Blasted");
    }
    public void WinGame()
    {
        TalroDor.VSRATE.RateUsManager.ShowRateUsWindows();
        // MissionWon only ever rises. An achievement flag is set when it lands exactly on 3, 6, 9,
        // 12 or 15.
        if (PlayerPrefs.GetInt("MissionWon", 0) < PlayerPrefs.GetInt("Mission", 1))
        {
            PlayerPrefs.SetInt("MissionWon", PlayerPrefs.GetInt("Mission", 1));
            if (PlayerPrefs.GetInt("MissionWon") == 3)
            {
                PlayerPrefs.SetInt("Ach1",1);
            }
            if (PlayerPrefs.GetInt("MissionWon") == 6)
            {
                PlayerPrefs.SetInt("Ach2",1);
            }
            if (PlayerPrefs.GetInt("MissionWon") == 9)
            {
                PlayerPrefs.SetInt("Ach3", 1);
            }
            if (PlayerPrefs.GetInt("MissionWon") == 12)
            {
                PlayerPrefs.SetInt("Ach4", 1);
            }
            if (PlayerPrefs.GetInt("MissionWon") == 15)
            {
                PlayerPrefs.SetInt("Ach5", 1);
            }
        }
        // Only the "Jungle" and "Snow" scenes track per-track mission progress. Other scenes skip
        // this step.
        string trackMissions = Application.loadedLevelName == "Jungle" ? "Levels1Missions" : Application.loadedLevelName == "Snow" ? "Levels2Missions" : null;
        // Winning mission 2 in Jungle raises Levels1Missions to 3, which unlocks ButtonLock's
        // button "3".
        if (trackMissions != null && PlayerPrefs.GetInt(trackMissions, 1) < PlayerPrefs.GetInt("Mission", 1) + 1)
        {
            PlayerPrefs.SetInt(trackMissions, PlayerPrefs.GetInt("Mission", 1) + 1);
        }
        Gear = "N";
        ScoreUpdate();
        // ScoreUpdate runs first, so Scores already includes this win's 50.
        GT.GameWin(Scores);
        Paused = true;
        EnableDisable(false);
        MH.SetNextMission();
        IntroCamera.SetActive(true);
        ActivateCars(false);
        Wingame.gameObject.SetActive(true);
    }

    public void EnableDisable(bool val)
    {
        // Paused is always the inverse of whether controls are enabled.
        Paused = !val;
        for (int i = 0; i < HudElements.Length; i++)
        {
            HudElements[i].GetComponent<UIButton>().enabled = val;
            // With the "Gear" preference at 0, HUD element 8 is hidden on every pass. This holds
            // even when the controls are being enabled.
            if(PlayerPrefs.GetInt("Gear",1) == 0)
            {
                HudElements[8].SetActive(false);
            }
            // Park keeps its active state here. CarParked, CarUnParked and the end handlers
            // control it.
            if (HudElements[i].name != "Park")
            {
                HudElements[i].SetActive(val);
            }
        }
    }

    public void ActivateCars(bool val)
    {
        // Expects a child named "Car" with a Rigidbody. Kinematic while inactive so physics cannot
        // move it.
        ActiveCar.transform.FindChild("Car").GetComponent<Rigidbody>().isKinematic = !val;

        foreach (GameObject B in BackMirror)
        {
            B.SetActive(val);
        }

        if (PlayerPrefs.GetInt("CarCamera",0) == CarCameras.Length - 1)
        {
            DashBoardVector.SetActive(true);
        }
        else
        {
            DashBoardVector.SetActive(false);
        }
    }

    public void Open_BikeGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.jalvolio.superfastbikeracer3d");
    }

    public void Open_Panda()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.jalvolio.pandarunshdfree");
    }
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.parking.superparkingmania3d");
    }
}

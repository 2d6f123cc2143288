/*
 * Sets a mission time limit from the saved mission number. After the help panel closes, it runs a
 * 3-2-1-0 countdown and then ticks the limit down in FixedUpdate until timeout. It also counts
 * checkpoints toward a win and fills the win panel with score and times.
 */
using UnityEngine;

public class GameTimer : MonoBehaviour
{
    public GameManager GM;
    public float timer;
    public UILabel ScoreLabel;
    public UILabel CountDownLabel;

    float startTime;
    public float CurrentTime;
    public UILabel CurrentTimeLabel;

    public EnergyBar Parkingtime;
    public Sounds S;
    int Counts = 3;
    public UILabel FinalL;

    float Scores;
    int CPNumber;
    public int TotalCPs;

    public UILabel ScoreWin;
    public UILabel ScoreBestWin;
    public UILabel TimerWin;
    public UILabel TimerBestWin;

    public void Start()
    {
        // Three minutes per mission, capped at 15. Mission 2 gives 360 s and shows "00:06:00", and
        // mission 6 or higher gives 900 s.
        int M = PlayerPrefs.GetInt("Mission") * 3;
        if (M > 15)
        {
            M = 15;
        }
        timer = M * 60;

        float minutes = Mathf.Floor(timer / 60);
        float seconds = timer % 60;
        CurrentTimeLabel.text = string.Format("{0:00}:{1:00}:{2:00}", 0, minutes,seconds);
    }

    public void StartGame()
    {
    }

    public void GotIt()
    {
        // The first tick is after 0.5 s, then one per second.
        InvokeRepeating("CountDown", 0.5f, 1.0f);
    }
    void CountDown()
    {
        CountDownLabel.text = ""+Counts;
        S.Play_Go(Counts);
        Counts--;
        // Labels read 3, 2, 1, 0, and play starts on the tick after 0 is shown. Counts is reset so
        // the countdown can run again.
        if (Counts < 0)
        {
            Counts = 3;
            startTime = Time.time;
            GM.ActivateCars(true);
            GM.EnableDisable(true); // Enable all controls
            S.gameObject.SetActive(false);
            CountDownLabel.text = "";
            CancelInvoke("CountDown");
        }
    }
    void Update()
    {


    }

    void FixedUpdate()
    {
        if (GameManager.Paused == true) return;

        // Elapsed time comes from Time.time since the countdown ended. Spans spent paused are
        // therefore included once play resumes.
        CurrentTime = Time.time - startTime;
        // Inside FixedUpdate, Time.deltaTime is the fixed step.
        timer -= Time.deltaTime;
        
        float minutes = Mathf.Floor(timer / 60);
        float seconds = timer % 60;
        CurrentTimeLabel.text = string.Format("{0:00}:{1:00}:{2:00}", 0, minutes, seconds);
        if (timer <= 0)
        {
            // Endgame sets Paused, so this check stops after the first timeout.
            GM.Endgame("Time Out");
        }
	}

    public void INCTimer()
    {
        // Each checkpoint calls this once. The win fires when the count reaches TotalCPs.
        CPNumber++;
        if (CPNumber == TotalCPs)
        {
            GM.WinGame();
        }
    }
    public void GameWin(int scores)
    {
        // The win score is remaining seconds times 10, so 125.4 s left gives 1254.
        Scores = timer * 10;
        ScoreWin.text = Scores.ToString("F0");
        float hours = Mathf.Floor(CurrentTime / 3600);
        // Minutes are total minutes, not taken modulo 60.
        float minutes = Mathf.Floor(CurrentTime / 60);
        float seconds = CurrentTime % 60;
        TimerWin.text = string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds);


        float BestTime = PlayerPrefs.GetFloat("BestTime",0);
        // A stored 0 means no best time yet, so the first win always records.
        if (CurrentTime < BestTime || BestTime == 0)
        {
            PlayerPrefs.SetFloat("BestTime", CurrentTime);
            BestTime = CurrentTime;
        }

        hours = Mathf.Floor(BestTime / 3600);
        minutes = Mathf.Floor(BestTime / 60);
        seconds = BestTime % 60;
        TimerBestWin.text = string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds);
    }
    public int TotalCP()
    {
        return TotalCPs;
    }
}

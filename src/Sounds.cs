/*
 * Plays the countdown, engine and lose sounds. Countdown and lose clips play at the main camera's
 * position, only while the "Sound" preference is 1, the default. The engine uses this object's own
 * AudioSource.
 */
using UnityEngine;
public class Sounds : MonoBehaviour 
{
	public AudioClip			GameLose;

	public AudioClip			Three;
	public AudioClip			Two;
	public AudioClip			One;

	public AudioClip			Go;

	public AudioClip 	EngineSound; // Engine Sound track
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void Play_Go (int g)
	{
		if (PlayerPrefs.GetInt("Sound", 1) == 1)
		{
		// Values 3, 2 and 1 pick the matching clip; any other value, such as 0, plays Go.
		if (g == 3)
		{
			AudioSource.PlayClipAtPoint(Three, Camera.main.transform.position);
		}
		else if (g == 2)
		{
			AudioSource.PlayClipAtPoint(Two, Camera.main.transform.position);
		}
		else if (g == 1)
		{
			AudioSource.PlayClipAtPoint(One, Camera.main.transform.position);
		}

		else
		{
			AudioSource.PlayClipAtPoint(Go, Camera.main.transform.position);
			}
		}
	}
	
	public void StopAllAudios ()
	{
		GetComponent<AudioSource>().clip = null;
	}
	
	public void Play_Engine ()
	{
		// Unlike the other sounds, the engine ignores the "Sound" preference.
		GetComponent<AudioSource>().clip = EngineSound;
		GetComponent<AudioSource>().Play();
	}
	
	public void Play_GameLose ()
	{
		if (PlayerPrefs.GetInt("Sound", 1) == 1)
		{
			AudioSource.PlayClipAtPoint(GameLose, Camera.main.transform.position);
		}
	}
}

using UnityEngine;

public class Main : MonoBehaviour 
{
	public GameObject				Adds;
	public GameObject				Moregame;

	void Awake ()
	{
		
	}

	// Use this for initialization
	void Start () 
	{
		if (PlayerPrefs.GetString("ProVersion") == "OFF" && Application.loadedLevelName == "MainMenu")
		{
			Moregame.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void Moregames()
	{		
	}
}

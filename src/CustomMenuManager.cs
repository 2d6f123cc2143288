using UnityEngine;

public class CustomMenuManager : MonoBehaviour 
{
	public UILabel L;

	// Use this for initialization
	void Start () 
	{
		PlayerPrefs.SetString("InCollection1", "Collected");
	}

	// Update is called once per frame
	void Update () 
	{

	}

	public void play ()
	{
		L.text = "Loading...";

		Application.LoadLevel("Store");
	}

	public void MoreGames ()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
	}
}

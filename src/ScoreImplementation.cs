using UnityEngine;

public class ScoreImplementation : MonoBehaviour {

	bool once = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnTriggerEnter (Collider Col)
	{
		Debug.Log(Col.transform.name);
		if (Col.transform.name == "Car" && !once)
		{
			Debug.Log("..."); 
			once = true;
			GameObject.Find("GameManager").GetComponent<GameManager>().ScoreUpdate();
		}
	}
}

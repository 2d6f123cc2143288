using UnityEngine;

public class Notification : MonoBehaviour 
{
	bool				Move;
	public UILabel	MyLabel;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void MyText (string text)
	{
		this.gameObject.SetActive(true);
		MyLabel.text = text;
		Move = true;

		Invoke("Disapear", 1f);
	}

	void Disapear ()
	{
		this.gameObject.SetActive(false);
	}
}

/*
 * Paints a showroom car with one of the MyTexts materials. The material goes on every child of
 * "Body" whose name lacks "wheel". The choice is saved in "MyColour" so that Awake restores it.
 */
using UnityEngine;

public class ShowRoomDisplay : MonoBehaviour 
{
	public Material[]			MyTexts;

	int							ind;

	public int					MyPrice;

	// Use this for initialization
	void Awake ()
	{
		ind = PlayerPrefs.GetInt("MyColour", 0);

		foreach (Transform G in transform.FindChild("Body").transform)
		{
			if (!G.name.Contains("wheel"))
				G.transform.GetComponent<Renderer>().material = MyTexts[ind];
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void NextColour ()
	{
		// Wraps forward: with 3 materials, index 2 becomes 0.
		ind = (ind + 1) % MyTexts.Length;

		foreach (Transform G in transform.FindChild("Body").transform)
		{
			if (!G.name.Contains("wheel"))
				G.transform.GetComponent<Renderer>().material = MyTexts[ind];
		}

		PlayerPrefs.SetInt("MyColour", ind);
	}

	public void PrevColour ()
	{
		ind = ind - 1;

		// Wraps backward from 0 to the last material.
		if (ind < 0)
			ind = MyTexts.Length-1;

		foreach (Transform G in transform.FindChild("Body").transform)
		{
			if (!G.name.Contains("wheel"))
				G.transform.GetComponent<Renderer>().material = MyTexts[ind];
		}
		PlayerPrefs.SetInt("MyColour", ind);
	}


}

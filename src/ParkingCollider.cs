/*
 * While the player's box collider sits fully inside this trigger's box, turns the child markers
 * blue and reports a park to GM. After that, once the car is no longer fully inside, turns them
 * yellow and reports an unpark.
 */
using UnityEngine;

public class ParkingCollider : MonoBehaviour 
{
	public GameManager	GM;
	bool						wasparkedbefore;

	public Material		Blue;
	public Material		Yellow;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	public void OnTriggerStay (Collider Col)
	{
		if (Col.gameObject.tag == "Player")
		{
			// Testing both the min and max corners of the player's bounds means full containment;
			// a car only partly inside counts as not parked.
			if(GetComponent<BoxCollider>().bounds.Contains(Col.GetComponent<BoxCollider>().bounds.min) &&
			        GetComponent<BoxCollider>().bounds.Contains(Col.GetComponent<BoxCollider>().bounds.max)) 
			{
				wasparkedbefore = true;
				foreach (Transform child in transform)
				{
					child.GetComponent<MeshRenderer>().material = Blue;
				}
						
				GM.CarParked();
			} 
			else if (wasparkedbefore)
			{						
				// wasparkedbefore makes the unpark report fire only after a park, not on every
				// step the car overlaps partly.
				foreach (Transform child in transform)
				{
					child.GetComponent<MeshRenderer>().material = Yellow;
				}

				wasparkedbefore = false;
					
				GM.CarUnParked();
			}
		}
	}

	public void ResetColors ()
	{
		foreach (Transform child in transform)
		{
			child.GetComponent<MeshRenderer>().material = Yellow;
		}
	}
}

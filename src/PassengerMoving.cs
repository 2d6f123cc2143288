using UnityEngine;

public class PassengerMoving : MonoBehaviour 
{
	Vector3					Target;
	bool					MoveNow;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (MoveNow && transform.position != Target)
		{
			transform.position = Vector3.Lerp(transform.position, Target, Time.deltaTime);
		}
		else
		{
			if (transform.position == Target)
			{
				MoveNow = false;
			}
		}
	}

	public void MoveTo (Vector3 T)
	{
		MoveNow = true;
		Target = T;
	}
}

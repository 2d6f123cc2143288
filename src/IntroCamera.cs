using UnityEngine;

public class IntroCamera : MonoBehaviour 
{
	public Transform				Center;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		this.transform.LookAt(Center);
		this.transform.Translate(Vector3.right * Time.deltaTime * 2);
	}
}

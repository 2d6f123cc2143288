using UnityEngine;

public class ScreenAdjust : MonoBehaviour
{
	public Camera				Cam;

	// Use this for initialization
	void Awake ()
	{
		Cam.aspect = 960f/600f;
	}
}

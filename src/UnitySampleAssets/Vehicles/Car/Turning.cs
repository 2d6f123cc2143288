using UnityEngine;

namespace UnitySampleAssets.Vehicles.Car
{
    public class Turning : MonoBehaviour {
	
		public GameManager GM;
		CarUserControl car;
	// Use this for initialization
	void Start () {
		   // The active car must have a child named "Car" with a CarUserControl.
		   car = GM.GetActiveCar().transform.FindChild("Car").GetComponent<CarUserControl>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only the sign matters: negative steers -1 and positive steers 1. Zero makes no call.
	/// </summary>
	public void Trun(int Val)
	{
		Debug.Log("Val: " + Val); 
		if(Val < 0)
		{
			car.Horizontal(-1);
		}
		else if (Val > 0)
		{
			car.Horizontal(1);
		}
	}
	}
}

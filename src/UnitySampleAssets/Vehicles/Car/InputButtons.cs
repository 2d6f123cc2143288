/*
 * Turns button presses into car input; isDown is true on press and false on release. One component
 * sits on several buttons, and OnPress branches on the button's GameObject name to drive, brake or
 * steer the active car. GM.Gear holds "F", "R" or "N" and sets the throttle's sign. Forward,
 * Reverse and Nutural also move the GBtn gear marker.
 */
namespace UnitySampleAssets.Vehicles.Car
{
	using System.Collections.Generic;
	using UnityEngine;

	public class InputButtons : MonoBehaviour
	{
		public GameManager 			GM;
		private CarUserControl 		car;		
		public AudioClip			EngineSound;
		private float 				h;
		private float 				v;
		public Sounds 				S;
		public ParticleManagement	PM;
		public bool					RESET;
		public Transform							GBtn;
		
		static Dictionary<string, int>				da;
		bool StartParticle = true;
		/// <summary>
		/// Allows one particle burst per press, reset on release; brake and steer cases on this
		/// component share it.
		/// </summary>
		bool once = true;
		// Use this for initialization
		void Start ()
		{
			car = GM.GetActiveCar().transform.FindChild("Car").GetComponent<CarUserControl>();
		}
		
		// Update is called once per frame
		void Update ()
		{
		}

		void OnPress (bool isDown)
		{
			// Fetched on every press because GM's active car can be replaced between presses.
			car = GM.GetActiveCar().transform.FindChild("Car").GetComponent<CarUserControl>();
			switch (this.transform.name)
			{
			case "Race":
				if (isDown)
				{
					// Throttle follows the gear: "F" gives 1, "R" gives -1 and anything else 0;
					// release always sets 0.
					if (GM.Gear == "F")
					{
						car.Verticle(1);
					}
					else if (GM.Gear == "R")
					{
						car.Verticle(-1);
					}
					else
					{
						car.Verticle(0);
					}
				}
				else
				{
					car.Verticle(0);
				}
				break;
			case "For":
				if (isDown)
				{
					GM.Gear = "F";
				if (GM.Gear == "F")
				{
					car.Verticle(1);
				}
				else if (GM.Gear == "R")
				{
					car.Verticle(-1);
				}
				else
				{
					car.Verticle(0);
				}
				}
				else
				{
					car.Verticle(0);
				}
				break;
			case "Rev":
				if (isDown)
				{
					GM.Gear = "R";

					if (GM.Gear == "F")
				{
					car.Verticle(1);
				}
				else if (GM.Gear == "R")
				{
					car.Verticle(-1);
				}
				else
				{
					car.Verticle(0);
				}
				}
				else
				{
					car.Verticle(0);
				}
				break;
			case "Break":
				if (isDown)
				{
					if (once)
					{
						once = false;
						PM.BrakeParticles();
					}

					// Braking pushes against the gear's direction: -1 in "F" and 1 in "R".
					if (GM.Gear == "F")
				{
					car.Verticle(-1);
				}
				else if (GM.Gear == "R")
				{
					car.Verticle(1);
				}
				else
				{
					car.Verticle(0);
				}
				}
				else
				{
					once = true;
					
					car.Verticle(0);
				}
				break;
			case "Left":
				if (isDown)
				{
					if (once)
					{
						once = false;
						// Passing true makes ParticleManagement use its higher speed threshold.
						PM.BrakeParticles(true);
					}
					
					car.Horizontal(-1);
				}
				else
				{
					once = true;
					
					car.Horizontal(0);
				}
				break;
			case "Right":
				if (isDown)
				{
					if (once)
					{
						once = false;
						PM.BrakeParticles(true);
					}
					
					car.Horizontal(1);
				}
				else
				{
					once = true;
					
					car.Horizontal(0);
				}
				break;
			case "Nitro":
				break;
			}
		}

		public void Forward()
		{
			if (GBtn != null)
			GBtn.transform.localPosition = new Vector3(GBtn.localPosition.x, 195.43f, 0);
			GM.Gear = "F";
		}
		
		public void Reverse()
		{
			if (GBtn != null)
			GBtn.transform.localPosition = new Vector3(GBtn.localPosition.x, -180.4f, 0);
			GM.Gear = "R";

			// GM.BackMirror and GM.BackMirrorCamera need at least three entries, since reverse
			// turns on all three rear views.
			GM.BackMirror[0].GetComponent<RearCamerasClick>().TurnON();
			GM.BackMirrorCamera[0].SetActive(true);

			GM.BackMirror[1].GetComponent<RearCamerasClick>().TurnON();
			GM.BackMirrorCamera[1].SetActive(true);

			GM.BackMirror[2].GetComponent<RearCamerasClick>().TurnON();
			GM.BackMirrorCamera[2].SetActive(true);
		}

		public void Nutural()
		{
			GM.Gear = "N";
			if (GBtn != null)
			GBtn.transform.localPosition = new Vector3(GBtn.localPosition.x, 0, 0);
		}
		
		public void ResetGear()
		{
			// Without a GBtn the gear stays unchanged, unlike in Nutural.
			if (GBtn != null)
			{
				GM.Gear = "N";
				GBtn.transform.localPosition = new Vector3(GBtn.localPosition.x, 0, 0);
			}
		}

		public void CameraInput()
		{
		}
	}
}

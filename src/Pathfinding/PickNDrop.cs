/*
 * Animates a passenger getting in or out. OpenDoor opens the door nearer the passenger, parents
 * them to the car and sends them toward an inner or outer point. One second later Update calls
 * Disable to shut the door. Disable ends a pick-up by hiding the passenger and resuming the game.
 * It ends a drop-off by destroying the passenger and winning.
 */
using UnityEngine;

namespace Pathfinding
{
	public class PickNDrop : MonoBehaviour 
	{
		public GameObject			LeftDoor;
		public GameObject			RightDoor;

		bool						MoveNow;

		GameObject					MyPassenger;
		GameObject					MyOpenDoor;

		public GameManager			GM;

		bool						Drop;

		float						Timer;

		// Use this for initialization
		void Start () 
		{
			
		}
		
		// Update is called once per frame
		void Update () 
		{
			if (MoveNow)
			{
				Timer += Time.deltaTime;

				if (Timer >= 1)
				{
					Disable();
				}
			}
		}

		// Depending upon which one has less distance with passenger, whether RHS or LHS, depending upon weater its for pick or drop , open and shut the door , accordingly
		public void OpenDoor (int Val, GameObject Passenger, bool isPicking)
		{
			Drop = !isPicking;

			float DistRight = Vector3.Distance(Passenger.transform.position, RightDoor.transform.position);
			float DistLeft = Vector3.Distance(Passenger.transform.position, LeftDoor.transform.position);
			Transform t;
			// The right door swings to -70 degrees and the left to 70, replacing the Val passed
			// in.
			if (DistRight < DistLeft)
			{
				Val = -70;
				MyOpenDoor = RightDoor;

				if (isPicking)
				{
					t = transform.FindChild("InternalPointRight");
				}
				else
				{
					t = transform.FindChild("ExternalPointRight");
					// For a drop-off the passenger turns 180 degrees about y to face out of the
					// car.
					Passenger.transform.localEulerAngles = new Vector3(0, Passenger.transform.localEulerAngles.y - 180, 0);
				}
			}
			else
			{
				Val = 70;
				MyOpenDoor = LeftDoor;

				if (isPicking)
				{
					t = transform.FindChild("InternalPointLeft");
				}
				else
				{
					t = transform.FindChild("ExternalPointLeft");
					Passenger.transform.localEulerAngles = new Vector3(0, Passenger.transform.localEulerAngles.y - 180, 0);
				}
			}

			MoveNow = true;
			Timer = 0;

			MyOpenDoor.transform.localEulerAngles = new Vector3(MyOpenDoor.transform.localEulerAngles.x, Val, MyOpenDoor.transform.localEulerAngles.z);

			MyPassenger = Passenger;
			MyPassenger.SetActive(true);

			// Parenting keeps the passenger moving with the car while PassengerMoving carries them
			// to the target point.
			Passenger.transform.parent = this.transform;
			Passenger.GetComponent<PassengerMoving>().MoveTo(t.transform.position);
		}

		public void Disable ()
		{
			Timer = 0;
			MyOpenDoor.transform.localEulerAngles = new Vector3(MyOpenDoor.transform.localEulerAngles.x, 0, MyOpenDoor.transform.localEulerAngles.z);

			// A passenger just picked up is active and gets hidden inside the car; OpenDoor
			// reactivates them for the drop-off.
			if (MyPassenger.activeInHierarchy)
				MyPassenger.SetActive(false);
			else
				MyPassenger.SetActive(true);


			if (Drop)
			{
				Destroy(MyPassenger);
				GM.WinGame();
			}
			else
			{
				GM.ResumeGame();
				MoveNow = false;
			}
		}
	}
}

/*
 * Runs the pick-up and then the drop-off for the current mission. The first CarParked call swaps
 * the pick-up point for the drop point and has PickNDrop take the passenger in. The next call lets
 * the passenger out. The arrays are indexed by the 1-based "Mission" preference.
 */
using UnityEngine;

namespace Pathfinding
{
	public class ParkingStretagy : MonoBehaviour 
	{
		public GameManager			GM;
		public PickNDrop			PD;

		public GameObject[]			Passengers;
		public RuntimeAnimatorController[]	Anims;

		public GameObject[]					PickingPoints;
		public GameObject[]					DroppingPoints;

		int							Mission = 1;
		bool						Picking = true;

		// Use this for initialization
		void Start () 
		{
			Mission = PlayerPrefs.GetInt("Mission");
			PickingPoints[Mission - 1].SetActive(true);
		}
		
		// Update is called once per frame
		void Update () 
		{
			
		}

		public void CarParked ()
		{
			// Takes the controls before the door sequence; PickNDrop later resumes the game or
			// wins it.
			GM.TakeControls();

			Passengers[Mission - 1].GetComponent<Animator>().runtimeAnimatorController = Anims[1];
			if (Picking)
			{
				Picking = false;
				PickingPoints[Mission - 1].SetActive(false);
				DroppingPoints[Mission - 1].SetActive(true);
				PD.OpenDoor(-50, Passengers[Mission - 1], true);
			}
			else
			{
				DroppingPoints[Mission - 1].SetActive(false);
				PD.OpenDoor(50, Passengers[Mission - 1], false);
			}
		}
	}
}

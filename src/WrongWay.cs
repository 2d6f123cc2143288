/*
 * Warns the driver when heading away from the next checkpoint. Checkpoints are sibling objects
 * named 1, 2, 3 and so on. Only the active one, starting with 1, measures the car's distance to
 * itself once a second, and it shows RightWay if the distance shrank below the best so far, else
 * WrongWay. When the car enters a checkpoint's trigger, every sibling stops and the next-numbered
 * one takes over.
 */
using UnityEngine;

public class WrongWay : MonoBehaviour {
	int MyNumber;
	public static int CPCrossed = 0;
	public UILabel Way;
	public GameManager GM;
	Transform ActiveCar;
	Vector3 PrevPos;
	Vector3 ThisPos;
	float CheckTimer;
	float distance;
	bool canDo;
	public float ZRot;
	public DirectionArrow DA;
	void Start () {

		// The object's name must parse as an integer, or Start throws.
		MyNumber = int.Parse(name);
		if(MyNumber == 1)
		{
			canDo = true;
			ActiveCar = GM.GetActiveCar().transform.FindChild("Car");
			PrevPos = ActiveCar.position - transform.position;
			distance = PrevPos.magnitude;
			DA.Rotate(transform);
		}
	}

	public void MeasureInitialDiatance()
	{
		canDo = true;
		ActiveCar = GM.GetActiveCar().transform.FindChild("Car");
		PrevPos = ActiveCar.position - transform.position;
		distance = PrevPos.magnitude;
		DA.Rotate(transform);
	}

	public void DontMeasureDiatance()
	{
		canDo = false;
	}
	// Update is called once per frame
	void Update () {

		if(GameManager.Paused || !canDo)
		{
			return;
		}
		CheckTimer += Time.deltaTime;
		if(CheckTimer > 1.0f)
		{
			CheckTimer = 0;

			ThisPos = ActiveCar.position - transform.position;

			// Example: best 40 and now 35 gives RightWay and a new best of 35; then 36 gives
			// WrongWay, with the best still 35. An unchanged distance also counts as wrong.
			if(distance > ThisPos.magnitude)
			{
				Debug.Log("Moving Closer To " + MyNumber);
				distance = ThisPos.magnitude;
				Way.text = "RightWay";
			}
			else
			{

				Debug.Log("Moving Far From "+ MyNumber);
				Way.text = "WrongWay";
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{

		if(other.name == "Car")
		{
			Debug.Log("Entered in:  "+MyNumber);
			canDo = false;
			// Stops every sibling, then hands measuring to the sibling named MyNumber + 1, if there is
			// one: the last checkpoint has none. Every child must carry a WrongWay.
			foreach(Transform child in transform.parent)
			{
				child.GetComponent<WrongWay>().DontMeasureDiatance();
			}
			Transform next = transform.parent.FindChild("" + (MyNumber + 1));
			if(next != null)
			{
				next.GetComponent<WrongWay>().MeasureInitialDiatance();
			}
		}
	}
}

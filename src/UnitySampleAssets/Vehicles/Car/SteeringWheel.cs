using UnityEngine;

namespace UnitySampleAssets.Vehicles.Car
{
	/// <summary>
	/// The on-screen steering wheel. Pressed and dragged, it turns within maxAngle either way; let
	/// go, it turns back to the centre. Each frame it steers the active car by its angle.
	/// </summary>
	public class SteeringWheel : MonoBehaviour
	{
		public GameManager GM;
		public float maxAngle = 180f;
		public float returnSpeed = 360f;	// degrees each second back to the centre

		private float angle;
		private bool pressed;

		private void OnPress (bool isDown)
		{
			pressed = isDown;
		}

		// A drag to the right turns the wheel clockwise, a degree for each pixel.
		private void OnDrag (Vector2 delta)
		{
			if (pressed)
				angle = Mathf.Clamp (angle + delta.x, -maxAngle, maxAngle);
		}

		private void Update ()
		{
			if (!pressed)
				angle = Mathf.MoveTowards (angle, 0, returnSpeed * Time.deltaTime);

			transform.localEulerAngles = new Vector3 (0, 0, -angle);
			GM.GetActiveCar ().transform.FindChild ("Car").GetComponent<CarUserControl> ().Horizontal (GetInput ());
		}

		/// <summary>
		/// The angle as a steer from -1 to 1.
		/// </summary>
		public float GetInput ()
		{
			return angle / maxAngle;
		}

		public float GetAngle ()
		{
			return angle;
		}

		public bool isPressed ()
		{
			return pressed;
		}
	}
}

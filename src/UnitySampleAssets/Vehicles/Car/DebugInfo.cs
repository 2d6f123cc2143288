/*
 * Each frame, writes the steering wheel's current input, angle and pressed state into a label for
 * on-screen debugging.
 */
using UnityEngine;

namespace UnitySampleAssets.Vehicles.Car
{
	public class DebugInfo : MonoBehaviour
	{
		public UILabel debugLabel;
		public SteeringWheel steeringWheelController;
		

		private void Update ()
		{
			debugLabel.text = "Input value: " + steeringWheelController.GetInput () + " Angle value: " + steeringWheelController.GetAngle () + " Pressed: " + steeringWheelController.isPressed ();
		}
	}
}

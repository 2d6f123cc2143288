using UnityEngine;

namespace UnitySampleAssets.Vehicles.Car
{
    public class BrakeLight : MonoBehaviour
    {
        public CarController car; // reference to the car controller, must be dragged in inspector

        // this script enables and disables the renderer of the game object that it is attached to based on the brake input of the car
        private void Update()
        {
            // The light is lit only while brake input is positive; zero or negative input switches
            // it off.
            GetComponent<Renderer>().enabled = car.BrakeInput > 0;
        }
    }
}

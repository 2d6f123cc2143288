/*
 * Holds steering and throttle values pushed in from outside through Horizontal and Verticle, and
 * passes them to the CarController each physics step. If PlayerPrefs "INPUT" is 2, steering comes
 * from device tilt instead. Any collision zeroes both inputs, resets every gear button and freezes
 * the rigidbody; Reseting clears input and unfreezes it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnitySampleAssets.Vehicles.Car
{
    [RequireComponent(typeof (CarController))]
    public class CarUserControl : MonoBehaviour
    {
        public InputButtons[] IB;
        private CarController car; // the car controller we want to use
        private float h, v;
        private bool Crashed;
        public GameManager GM;


        private void Awake()
        {
            car = GetComponent<CarController>();
            // GameObject.Find matches by exact name and returns null if no such object exists, so
            // the GetComponent call would then throw.
            GM = GameObject.Find("GameManager").GetComponent<GameManager>();
            foreach (GameObject G in GM.Gear_InputButtons)
            {
                G.GetComponent<InputButtons>().ResetGear();
            }
        }

        private void FixedUpdate()
        {
            if (Crashed)
            {
                v = h = 0;
                return;
            }

            //Taking New Hori Value if On Tilt Mode
            if ( PlayerPrefs.GetInt("INPUT") == 2) { h = Input.acceleration.x; }

            car.Move(h, v);
        }

        public void Verticle(float val)
        {
            v = val;
        }

        public void Horizontal(float val)
        {
            h = val;
        }
        public float CurrentSpeed()
        {
            return car.CurrentSpeed;
        }
        public void OnCollisionEnter (Collision Col)
        {

            h = v = 0;
            foreach (GameObject G in GM.Gear_InputButtons)
            {
                G.GetComponent<InputButtons>().ResetGear();
            }
            // Making the body kinematic stops the physics engine from moving it, so the car stays
            // where it hit.
            GetComponent<Rigidbody>().isKinematic = true;
            GetComponent<AudioSource>().enabled = false;
        }

        public void Reseting()
        {
            h = v = 0;
            foreach (GameObject G in GM.Gear_InputButtons)
            {
                G.GetComponent<InputButtons>().ResetGear();
            }
            GetComponent<Rigidbody>().isKinematic = false;
        }
    }
}

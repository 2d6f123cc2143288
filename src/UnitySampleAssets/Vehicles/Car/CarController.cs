using UnityEngine;

namespace UnitySampleAssets.Vehicles.Car
{
    public class CarController : MonoBehaviour
    {
        [SerializeField]
        private float maxSpeed = 40;   // the top speed forward
        [SerializeField]
        private float maxReverseSpeed = 10;   // the top speed in reverse
        [SerializeField]
        private float acceleration = 10;   // speed gained each second at full input
        [SerializeField]
        private float brakeForce = 20;   // speed lost each second when the input works against the motion
        [SerializeField]
        private float rollingDrag = 10;   // speed lost each second with no input
        [SerializeField]
        private float turnRate = 3;   // degrees turned each second for each unit of speed, at full steer

        public float CurrentSpeed { get; private set; }   // signed: below zero is reverse
        public float BrakeInput { get; private set; }   // how hard the input works against the motion

        // steer and accel run from -1 to 1, as CarUserControl passes them each physics step
        public void Move(float steer, float accel)
        {
            steer = Mathf.Clamp(steer, -1, 1);
            accel = Mathf.Clamp(accel, -1, 1);
            BrakeInput = CurrentSpeed * accel < 0 ? Mathf.Abs(accel) : 0;

            // a kinematic body is frozen, and so is the car
            if (GetComponent<Rigidbody>().isKinematic)
            {
                CurrentSpeed = 0;
                return;
            }

            if (accel == 0)
            {
                CurrentSpeed = Mathf.MoveTowards(CurrentSpeed, 0, rollingDrag * Time.deltaTime);
            }
            else
            {
                float force = BrakeInput > 0 ? brakeForce : acceleration;
                CurrentSpeed = Mathf.Clamp(CurrentSpeed + accel * force * Time.deltaTime, -maxReverseSpeed, maxSpeed);
            }

            // the faster the car goes, the sharper a steer turns it
            transform.rotation = transform.rotation * Quaternion.Euler(0, steer * turnRate * CurrentSpeed * Time.deltaTime, 0);
            transform.position += transform.forward * CurrentSpeed * Time.deltaTime;
            GetComponent<Rigidbody>().velocity = transform.forward * CurrentSpeed;
        }
    }
}

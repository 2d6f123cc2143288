using UnityEngine;

namespace UnitySampleAssets.Vehicles.Car
{
    public class CarSelfRighting : MonoBehaviour
    {
        [SerializeField]
        private float waitTime = 3;   // the time after which the car should be turned upright if it's still stucj
        [SerializeField]
        private float velocityThreshold = 1;  // the car speed must be below this value in order to consider it stuck

        private float lastOkTime = 0;    // the time since last time the car satisfied conditions to be 'upright'

        void Update()
        {
            // if the car is upright...
            if (transform.up.y > 0 || GetComponent<Rigidbody>().velocity.magnitude > velocityThreshold)
            {
                // Being upright or moving above the threshold restarts the wait, so only a slow
                // car on its side or roof counts as stuck.
                lastOkTime = Time.time;  // record the current time
            }
            // otherwise...
            if (Time.time > lastOkTime + waitTime)
            {
                // With lastOkTime 10 and waitTime 3, righting starts after 13 seconds.
                RightCar();     // turn the car upright
            }
        }

        private void RightCar()
        {
            transform.position += Vector3.up;
            // Keeps heading, aligns roll to world up; the lift above avoids ground clipping.
            transform.rotation = Quaternion.LookRotation (transform.forward);
        }
    }
}

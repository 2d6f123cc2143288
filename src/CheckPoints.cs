/*
 * A blinking checkpoint that, when the car enters it, reveals the next numbered checkpoint and
 * reports to GameTimer.
 */
using UnityEngine;

public class CheckPoints : MonoBehaviour
{
    public GameTimer GT;
    float CheckTimer = 0.0f;
    float distance; int i;
    bool once = true;

    void Start()
    {
        // Every half second it swaps which of the children "0" and "1" is active, so the marker
        // flashes.
        InvokeRepeating("change", 0.1f, 0.5f);
    }

    void change()
    {
        transform.FindChild("" + i).gameObject.SetActive(false);
        // i alternates 0, 1, 0, and so on.
        i = (i + 1) % 2;
        transform.FindChild("" + i).gameObject.SetActive(true);
    }


    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        // once keeps a single checkpoint from being counted twice.
        if (other.name == "Car" && once == true)
        {
            // The object's own name must be its number. Reaching "3" of 5 activates sibling "4".
            int current = int.Parse(transform.name);
            if (current < GT.TotalCP())
            {
                transform.parent.FindChild("" + (current + 1)).gameObject.SetActive(true);
            }
            once = false;
            GT.INCTimer();
            gameObject.SetActive(false);
        }
    }
}

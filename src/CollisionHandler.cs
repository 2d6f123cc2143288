/*
 * Tracks the player car's damage from collisions and ends the game on a passenger hit or when
 * damage runs out.
 */
using UnityEngine;

public class CollisionHandler : MonoBehaviour
{
    public GameManager GM;
    public EnergyBar Health;

    bool once = true;
    /// <summary>
    /// Ten non-road hits bring the bar down 9, 8 … 0, and the tenth ends the game.
    /// </summary>
    int hit = 10;
    void Start()
    {

    }

    void Update()
    {
	}

    void OnCollisionEnter(Collision Coll)
    {
        Debug.Log("hit: " + Coll.transform.name);
        // once allows one strength loss per enemy contact and is cleared in OnCollisionExit.
        if (Coll.transform.root.name.Contains("Enemy") && once)
        {
            once = false;
            Coll.transform.root.GetComponent<EnemyHealth>().DecStrength();
        }
        // An enemy collision still falls through to the damage branch unless its tag is "Road".
        if (Coll.transform.tag == "Passenger")
        {
            GM.Endgame("Civilian Casuality");
            Destroy(Coll.gameObject, 4.0f);
        }
        else if (Coll.transform.tag != "Road")
        {
            hit--;
            Health.SetValueCurrent(hit);
            if (hit == 0)
            {
                GM.Endgame("Car Crashed");
            }
        }
    }
    void OnCollisionExit(Collision Coll)
    {
        if (Coll.transform.root.name.Contains("Enemy"))
        {
            once = true;
        }
    }
}

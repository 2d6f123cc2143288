/*
 * Counts the player car's crashes with obstacles. Each crash plays a sound. The first two gray out
 * a life, and the third resets the lives and ends the game.
 */
using UnityEngine;

namespace Pathfinding
{
public class CarObstacleCollider : MonoBehaviour {

    public GameManager GM;
    public AudioClip CrashSound;
    int collisionCount;
	void Start () 
    {
        // Relies on a scene object named "GameManager".
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	void Update () 
    {

	
	}

    public void OnCollisionEnter(Collision Col)
    {
        AudioSource.PlayClipAtPoint(CrashSound, Camera.main.transform.position);

        collisionCount++;
        // Count 1 grays life 0 and count 2 grays life 1. Count 3 resets the count to 0 and ends
        // the game.
        if (collisionCount <= 2)
        {
            GM.ReduceLife(collisionCount - 1);
        }
        else
        {
            collisionCount = 0;
            GM.ResetLives();
            GM.Gear = "N";
            GM.Endgame("You Crashed!");
        }
    }
}
}

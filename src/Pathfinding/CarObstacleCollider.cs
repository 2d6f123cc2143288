using UnityEngine;

namespace Pathfinding
{
public class CarObstacleCollider : MonoBehaviour {

    public GameManager GM;
    public AudioClip CrashSound;
    int collisiontimer;
	void Start () 
    {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	void Update () 
    {

	
	}

    public void OnCollisionEnter(Collision Col)
    {
        AudioSource.PlayClipAtPoint(CrashSound, Camera.main.transform.position);

        collisiontimer++;
        if (collisiontimer <= 2)
        {
            GM.ReduceLife(collisiontimer - 1);
        }
        else
        {
            collisiontimer = 0;
            GM.ResetLives();
            GM.Gear = "N";
            GM.Endgame("You Crashed!");
        }
    }
}
}

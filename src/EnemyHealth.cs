/*
 * Holds an enemy's remaining strength, shows it on a bar, and on reaching zero reports the kill
 * and destroys itself.
 */
using UnityEngine;

public class EnemyHealth : MonoBehaviour
{
    public EnergyBar EB;
    public int MyStrength;
    public AudioClip Crash;
    public GameManager GM;

    public GameObject MyParticle;
    void Start()
    {
        // The bar's maximum is the strength set in the inspector.
        EB.SetValueMax(MyStrength);
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Called by CollisionHandler once per contact. Strength 2 takes two calls to reach zero.
    /// </summary>
    public void DecStrength()
    {
        AudioSource.PlayClipAtPoint(Crash, transform.position);
        MyStrength--;
        EB.SetValueCurrent(MyStrength);
        if (MyStrength == 0)
        {
            // Reported before the object is destroyed, so GameManager's kill count can trigger a
            // win.
            GM.KillEnemies();
            GameObject tempParticle = (GameObject)Instantiate(MyParticle, transform.position, Quaternion.identity);
            tempParticle.transform.parent = transform;
            tempParticle.transform.localScale = new Vector3(5.78f,3.5f,1.69f);
            tempParticle.transform.localPosition = new Vector3(0, 1.65f, 0);
            GetComponent<Rigidbody>().isKinematic = true;
            // The 5 s delay leaves the parented particle time to play before both are removed.
            Destroy(gameObject, 5.0f);
        }
    }
}

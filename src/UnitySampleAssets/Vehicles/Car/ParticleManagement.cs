/*
 * Spawns particle emitters at the active car's two front wheel hubs. They emit for three seconds
 * when braking or steering above a speed threshold.
 */
using UnityEngine;

namespace UnitySampleAssets.Vehicles.Car
{
public class ParticleManagement : MonoBehaviour
{
	public GameObject brakeParticle;
	public GameObject NormParticle;
	
	public GameObject[] brakePos;
	
	ParticleEmitter[] PC;
	ParticleEmitter[] NormPC;
	
	CarUserControl car;
	
	public GameManager GM;
	
	bool once = true;
	
	// Use this for initialization
	void Start () 
	{
		car = GM.GetActiveCar().transform.FindChild("Car").GetComponent<CarUserControl>();
		
		PC = new ParticleEmitter[4];
		NormPC = new ParticleEmitter[2];
		
		
		// Overwrites the first two brakePos entries with the car's front hubs, so brakePos needs
		// at least two slots.
		brakePos[0] = car.transform.FindChild("WheelHubFrontRight").gameObject;
		brakePos[1] = car.transform.FindChild("WheelHubFrontLeft").gameObject;
		for (int i = 0; i < 2; i++)
		{
			GameObject G = Instantiate(NormParticle, brakePos[i].transform.position, Quaternion.identity) as GameObject;
			G.name = "WheelParticle";
			G.transform.parent = brakePos[i].transform.parent;
			PC[i] = G.GetComponent<ParticleEmitter>();
			PC[i].emit = false;
		}
	}

	// Update is called once per frame
	void Update () 
	{

	}
	
	public void BrakeParticles (bool LeftRight = false)
	{
		float cursp = car.CurrentSpeed();
		// Uses the magnitude so reversing counts too. A speed of -15 becomes 15, which clears the
		// brake threshold of 10 but not the steer threshold of 20.
		if (cursp < 0)
			cursp = -cursp;

		if (LeftRight)
		{
			if (cursp < 20)
				return;
		}
		else
		{
			if (cursp < 10)
				return;
		}

		// IN 3 seconds Particle off
		for (int i = 0; i < 2; i++)
		{
			PC[i].emit = true;	
		}

		Invoke("DisableParticle", 3f);
	}

	void DisableParticle ()
	{
		for (int i = 0; i < 2; i++)
		{
			PC[i].emit = false;	
		}
	}
}
}

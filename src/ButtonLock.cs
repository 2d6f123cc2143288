/*
 * Unlocks a level or mission button at scene start by reading saved progress from PlayerPrefs:
 * hides its "Lock" child and enables its button.
 */
using UnityEngine;

public class ButtonLock : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        // A saved "Levels" value above 1 unlocks every button that carries this script, whatever
        // its name.
        if (PlayerPrefs.GetInt("Levels", 1) > 1)
        {
            UnLock();
        }
 
		// Buttons under "Missions1" read the first track's progress and all others read the
		// second's. Button "N" opens once the stored count is at least N, so a stored 3 opens "2"
		// and "3".
		if(transform.parent.name == "Missions1")
		{
	
        	if (transform.name == "2" && PlayerPrefs.GetInt("Levels1Missions", 1) > 1)
        	{
            	UnLock();
        	}
        	if (transform.name == "3" && PlayerPrefs.GetInt("Levels1Missions", 1) > 2)
        	{
            	UnLock();
        	}
        	if (transform.name == "4" && PlayerPrefs.GetInt("Levels1Missions", 1) > 3)
        	{
            	UnLock();
        	}
        	if (transform.name == "5" && PlayerPrefs.GetInt("Levels1Missions", 1) > 4)
        	{
            	UnLock();
        	}
		}else
		{
			if (transform.name == "2" && PlayerPrefs.GetInt("Levels2Missions", 1) > 1)
        	{
            	UnLock();
        	}
        	if (transform.name == "3" && PlayerPrefs.GetInt("Levels2Missions", 1) > 2)
        	{
            	UnLock();
        	}
        	if (transform.name == "4" && PlayerPrefs.GetInt("Levels2Missions", 1) > 3)
        	{
            	UnLock();
        	}
        	if (transform.name == "5" && PlayerPrefs.GetInt("Levels2Missions", 1) > 4)
        	{
            	UnLock();
        	}
		}
	}

    /// <summary>
    /// Assumes a child named "Lock" and a UIButton on this object.
    /// </summary>
    void UnLock()
    {
        transform.FindChild("Lock").gameObject.SetActive(false);
        GetComponent<UIButton>().enabled = true;
    }
	// Update is called once per frame
	void Update () 
    {
	}
}

using UnityEngine;

public class ApplovinAds : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        if (PlayerPrefs.GetInt("RemoveAds", 0) == 0)
        {
            AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
            AppLovin.InitializeSdk();
            AppLovin.ShowInterstitial();
        }

	}
	




	// Update is called once per frame
	void Update () 
    {

	}
}

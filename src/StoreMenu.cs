/*
 * Runs the car showroom: shows the first display car, tracks a colour index, and lets the player
 * buy that car with cash kept in PlayerPrefs under "TotalCash". Ownership is a PlayerPrefs string
 * keyed "InCollection" plus the car object's name, and any non-empty value counts as owned.
 * setLockNText reads that key to swap the race and buy buttons and the price tag. Buy writes the
 * key and refreshes the buttons, and Update also writes it for the last selected car when the
 * static purchase flag is raised.
 */
using UnityEngine;
using UnitySampleAssets.Vehicles.Car;

public class StoreMenu : MonoBehaviour {


	int ind;
	public UIButton RaceBtn, BuyBtn;

	public GameObject[] CarsToDisplay;
	GameObject ActiveCar;

	public AudioClip MainSound;
	public static bool CarPurchaseSuccesfully = false;
	string selectedCarForPurchase;
	public Notification Notify;
	public GameObject PriceTag;
	public UILabel Price,TotalPrice;
	public GameObject Loading;
	void Start () {
		
		// Marks the car named 1 as owned on every visit, so it can always race.
		PlayerPrefs.SetString("InCollection1","Collected");
		ActiveCar = CarsToDisplay[0];
		// The colour index resumes from the colour saved at the last purchase.
		colourInd = PlayerPrefs.GetInt("MyColour", 0);
		AudioSource.PlayClipAtPoint(MainSound,Camera.main.transform.position);
		TotalPrice.text = "" + PlayerPrefs.GetInt("TotalCash", 0).ToString("F0");
		setLockNText();
	}
	
	// Update is called once per frame
	void Update () {

		// The flag is static, so code outside this instance can raise it; it is reset before the
		// write, so each raise stores the key once.
		if(CarPurchaseSuccesfully)
		{
			CarPurchaseSuccesfully = false;
			UnlockSpecificCar();
		}
	}
	public void Back()
	{
		Loading.SetActive(true);
		Application.LoadLevel("MainMenu");
	}

	public GameObject GetActiveCar()
	{
		return ActiveCar;
	}
	public void Buy()
	{
		selectedCarForPurchase = "InCollection"+ActiveCar.name;
		// Example: cash 5000 and price 3000 leaves 2000 saved, with the car keyed as owned and the
		// current colour index saved.
		if(PlayerPrefs.GetInt("TotalCash", 0) >= ActiveCar.GetComponent<ShowRoomDisplay>().MyPrice)
		{
			int val = PlayerPrefs.GetInt("TotalCash", 0);
			val -= ActiveCar.GetComponent<ShowRoomDisplay>().MyPrice;
			PlayerPrefs.SetInt("TotalCash", val);
			TotalPrice.text = "" + PlayerPrefs.GetInt("TotalCash", 0).ToString("F0");
			PlayerPrefs.SetString(selectedCarForPurchase, "True");
			PlayerPrefs.SetInt("MyColour",colourInd);
			Notify.gameObject.SetActive(true);
			Notify.MyText("Purchased");
		}
		else
		{
			Notify.MyText("Less   Cash");
		}
		setLockNText();
	}

	public void NextLevel()
	{
		Loading.SetActive(true);
		Application.LoadLevel(1);
	}

	void UnlockSpecificCar()
	{
		PlayerPrefs.SetString(selectedCarForPurchase, "True");
	}

	void setLockNText()
	{
		string key = "InCollection"+ActiveCar.name;
		if(PlayerPrefs.GetString(key, string.Empty) == string.Empty)
		{
			RaceBtn.enabled = false;
			RaceBtn.transform.FindChild("Locked").gameObject.SetActive(true);
			BuyBtn.enabled = true;
			BuyBtn.transform.FindChild("Locked").gameObject.SetActive(false);
			PriceTag.SetActive(true);
			Price.gameObject.SetActive(true);
			Price.text = "" + ActiveCar.GetComponent<ShowRoomDisplay>().MyPrice;
		}
		else
		{
			RaceBtn.enabled = true;
			RaceBtn.transform.FindChild("Locked").gameObject.SetActive(false);
			PriceTag.SetActive(false);
			Price.gameObject.SetActive(false);
			BuyBtn.enabled = false;
			BuyBtn.transform.FindChild("Locked").gameObject.SetActive(true);
		}
	}
	int colourInd;
	public void Next()
	{
		NextColour();
	}
	
	public void Previous()
	{
		colourInd--;
		if(colourInd < 0)
		{
			// Keeps colourInd in 0 to 3, the same range NextColour wraps to with % 4.
			colourInd = 3;
		}
		ActiveCar.GetComponent<ShowRoomDisplay>().PrevColour();
	}
	
	public void NextColour()
	{
		colourInd = (colourInd + 1)%4;
		ActiveCar.GetComponent<ShowRoomDisplay>().NextColour();
	}
	
	public void RateUs()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
	}
}

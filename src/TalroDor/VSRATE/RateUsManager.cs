using UnityEngine;

namespace TalroDor.VSRATE
{
	/// <summary>
	/// The scene object behind the rating windows. The buttons and the game reach it through static
	/// calls, so none of them needs a reference to it.
	/// </summary>
	public class RateUsManager : MonoBehaviour
	{
		public GameObject rateUsWindows;
		public string rateUsURL;
		public string email;

		private static RateUsManager instance;

		private void Awake ()
		{
			instance = this;
		}

		public static void ShowRateUsWindows ()
		{
			ShowRateUs (true);
		}

		public static void HideRateUsWindows ()
		{
			ShowRateUs (false);
		}

		public static void ShowRateUs (bool show)
		{
			instance.rateUsWindows.SetActive (show);
		}

		public static bool RateUsIsVisible ()
		{
			return instance.rateUsWindows.activeSelf;
		}

		/// <summary>
		/// Opens the game's page in the store, where the player can rate it.
		/// </summary>
		public static void OpenRateUsURL ()
		{
			Application.OpenURL (instance.rateUsURL);
		}

		/// <summary>
		/// Opens a new e-mail to the feedback address in the player's mail program.
		/// </summary>
		public static void SendEmail ()
		{
			Application.OpenURL ("mailto:" + instance.email);
		}
	}
}

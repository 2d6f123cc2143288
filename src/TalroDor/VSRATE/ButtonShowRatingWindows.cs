using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.VSRATE
{
	/// <summary>
	/// This class will update it self the GUI text every frame, allowing the player to
	/// see if Rating Windows is active or not.
	/// </summary>
	public class ButtonShowRatingWindows : MonoBehaviour
	{
		public Text text;

		/// <summary>
		/// Polled every frame so the label follows visibility changes made elsewhere, such as by
		/// the close button.
		/// </summary>
		private void Update ()
		{
			SetText ();
		}

		public void OnClicked ()
		{
			// Toggles by passing the opposite of the current visibility.
			RateUsManager.ShowRateUs (!RateUsManager.RateUsIsVisible ());
		}

		private void SetText ()
		{
			if (RateUsManager.RateUsIsVisible ())
				text.text = "Hide Rating Windows";
			else
				text.text = "Show Rating Windows";
		}
	}
}

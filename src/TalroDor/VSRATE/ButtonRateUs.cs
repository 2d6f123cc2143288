using UnityEngine;

namespace TalroDor.VSRATE
{
	/// <summary>
	/// This class trigger the RateUs link from the current platform.
	/// This method is called by the OnClick event from the RateUs button.
	/// </summary>
	public class ButtonRateUs : MonoBehaviour
	{
		/// <summary>
		/// Uses a static call, so no scene object has to be linked to this button.
		/// </summary>
		public void OnClikedRateUs ()
		{
			RateUsManager.OpenRateUsURL ();
		}
	}
}

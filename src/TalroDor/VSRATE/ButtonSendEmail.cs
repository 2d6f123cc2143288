using UnityEngine;

namespace TalroDor.VSRATE
{
	/// <summary>
	/// This class will call a built-in method which will create a new email.
	/// </summary>
	public class ButtonSendEmail : MonoBehaviour
	{
		/// <summary>
		/// Uses a static call, so no scene object has to be linked to this button.
		/// </summary>
		public void OnClikedSendEmail ()
		{
			RateUsManager.SendEmail ();
		}
	}
}

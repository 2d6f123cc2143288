using UnityEngine;

namespace TalroDor.VSRATE
{
	/// <summary>
	/// This class is called from the close button. When it's clicked, this will hide away the Rating windows.
	/// </summary>
	public class ButtonClose : MonoBehaviour
	{
		/// <summary>
		/// Uses a static call, so the button needs no reference to a manager object.
		/// </summary>
		public void OnClickedClose ()
		{
			RateUsManager.HideRateUsWindows ();
		}
	}
}

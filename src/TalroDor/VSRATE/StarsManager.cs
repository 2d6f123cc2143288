using UnityEngine;
using UnityEngine.UI;
namespace TalroDor.VSRATE
{
		/// <summary>
		/// This class coordinate all stars and inform if the player has clicked in a new case.
		/// </summary>
	public class StarsManager : MonoBehaviour
	{
		public GameObject[] stars;
		public delegate void OnNewratingEventHandler (int index);
		
		public static event OnNewratingEventHandler onNewratingEvent; 

		/// <summary>
		/// Every star starts transparent, so no rating shows before a click.
		/// </summary>
		private void Awake ()
		{
			for (int i=0; i<stars.Length; i++) {
				SetColorAlpha (stars [i], 0);
			}
		}

		/// <summary>
		/// num is zero-based, so num 2 lights stars 0 to 2 and clears the rest. num must be below
		/// stars.Length. Listeners receive the same zero-based index.
		/// </summary>
		public void OnClicked (int num)
		{
			for (int i = 0; i<=num; i++) {
				SetColorAlpha (stars [i], 1);
			}

			for (int i = num+1; i<stars.Length; i++) {
				SetColorAlpha (stars [i], 0);
			}

			if (onNewratingEvent != null)
				onNewratingEvent (num);

		}

		private void SetColorAlpha (GameObject obj, float alpha)
		{
			Color aux = obj.GetComponent<Image> ().color;
			aux.a = alpha;
			// Color is a struct, so the edited copy must be assigned back.
			obj.GetComponent<Image> ().color = aux;
		}
	}
}

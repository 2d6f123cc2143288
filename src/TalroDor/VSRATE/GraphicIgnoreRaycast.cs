/*
 * Rejects every raycast on this graphic and logs the screen point, so clicks pass through to what
 * lies behind it.
 */
using UnityEngine;
namespace TalroDor.VSRATE
{
	public class GraphicIgnoreRaycast : MonoBehaviour, ICanvasRaycastFilter
	{
		
		public bool IsRaycastLocationValid (Vector2 screenPoint, Camera eventCamera)
		{
			print ("screenPoint = " + screenPoint);
			return false;
		}

	}
}

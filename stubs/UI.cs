// Stand-in for Unity's UI package (UnityEngine.UI): Text and Image keep their text and colour,
// which the example's `show` prints. Nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";

		internal override string Describe ()
		{
			return "\"" + text + "\"";
		}
	}

	public class Image : MonoBehaviour
	{
		public Color color = Color.white;

		internal override string Describe ()
		{
			return "image " + color;
		}
	}
}

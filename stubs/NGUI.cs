// Stand-in for NGUI, the UI package of the screens: UILabel, UIButton, UIPanel, UISlider, UIToggle
// and UITexture keep their state, which the example's `show` prints. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";

	internal override string Describe ()
	{
		return "\"" + text + "\"";
	}
}

public class UIButton : MonoBehaviour
{
	internal override string Describe ()
	{
		return "button " + (enabled ? "on" : "off");
	}
}

public class UIPanel : MonoBehaviour
{
}

public class UISlider : MonoBehaviour
{
	public float value = 1f;
}

public class UIToggle : MonoBehaviour
{
	public bool value = true;
}

public class UITexture : MonoBehaviour
{
	public Color color = Color.white;

	internal override string Describe ()
	{
		return (enabled ? "texture " : "hidden texture ") + color;
	}
}

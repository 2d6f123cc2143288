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

	// Dragging the thumb along a slider 100 pixels long.
	void OnDrag (Vector2 delta)
	{
		value = Mathf.Clamp(value + delta.x / 100f, 0f, 1f);
	}

	internal override string Describe ()
	{
		return "slider " + value;
	}
}

public class UIToggle : MonoBehaviour
{
	public bool value = true;

	void OnClick ()
	{
		value = !value;
	}

	internal override string Describe ()
	{
		return "toggle " + (value ? "on" : "off");
	}
}

public class UITexture : MonoBehaviour
{
	public Color color = Color.white;

	internal override string Describe ()
	{
		return (enabled ? "texture " : "hidden texture ") + color;
	}
}

/*
 * Toggles the UITexture on every child of this object when clicked, or forces them all back on.
 */
using UnityEngine;

public class RearCamerasClick : MonoBehaviour {

    private bool Activate = true;

	void Start ()
    {
	}

    void Update()
    {

    }

    public void OnClick()
    {
        // One flag drives all children, so they always switch together.
        Activate = !Activate;
        foreach(Transform images in transform)
        {
            images.GetComponent<UITexture>().enabled = Activate;
        }
    }

    public void TurnON()
    {
        // Also resets the flag, so the next click hides them.
        Activate = true;
        foreach (Transform images in transform)
        {
            images.GetComponent<UITexture>().enabled = Activate;
        }
    }
}

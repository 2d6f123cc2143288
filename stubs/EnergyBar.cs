// Stand-in for the Energy Bar asset's bar: it keeps its current and maximum value, which the
// example's `show` prints. Nothing is drawn.
using UnityEngine;

public class EnergyBar : MonoBehaviour
{
	public int valueCurrent = 100;
	public int valueMax = 100;

	public void SetValueCurrent (int value)
	{
		valueCurrent = value;
	}

	public void SetValueMax (int value)
	{
		valueMax = value;
	}

	internal override string Describe ()
	{
		return "bar " + valueCurrent + "/" + valueMax;
	}
}

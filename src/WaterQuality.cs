/// <summary>
/// Three water quality levels, with higher numbers meaning higher quality.
/// </summary>
public enum WaterQuality
{
	High = 2,
	Medium = 1,
	Low = 0,
}

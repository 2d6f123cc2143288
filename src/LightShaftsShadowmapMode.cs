/// <summary>
/// Two values choosing a dynamic or static shadow-map mode for light shafts.
/// </summary>
public enum LightShaftsShadowmapMode
{
	Dynamic = 0,
	Static = 1,
}

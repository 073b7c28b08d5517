/// <summary>
/// Chooses whether the light shafts shadow map is dynamic or static.
/// </summary>
public enum LightShaftsShadowmapMode
{
	Dynamic,
	Static
}

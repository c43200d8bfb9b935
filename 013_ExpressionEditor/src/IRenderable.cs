#pragma warning disable 1591

/// <summary>
/// Callers pair each BeginRender with a later EndRender.
/// </summary>
internal interface IRenderable
{
	void BeginRender();
	void EndRender();
}

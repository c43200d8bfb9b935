#pragma warning disable 1591

/// <summary>
/// BeginRender undoes the edit, Redo does it again; callers pair each BeginRender with a later Redo.
/// </summary>
internal interface IRenderable
{
	void BeginRender();
	void Redo();
}

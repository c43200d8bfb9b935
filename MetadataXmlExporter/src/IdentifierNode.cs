/// <summary>
/// Text node that renders its text through generator.WriteLine; CloneIdentifier copies it for
/// another session through the shared CloneNode path.
/// </summary>
class IdentifierNode : TextNode2
{
	public IdentifierNode (DataSession context) : base (context)
	{
	}

	public IdentifierNode (DataSession container, string val) : base (container, val)
	{
	}

	#region Copies-------------------------------------
	internal IdentifierNode CloneIdentifier (DataSession container)
	{
		return (IdentifierNode)this.CloneNode (container);
	}
	#endregion
	
	internal override void RenderCore (TextEmitter generator, RunnerOptions generatorSettings)
	{
		generator.WriteLine (Text);
	}
}

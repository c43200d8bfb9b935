/// <summary>
/// Text node that renders its text through generator.WriteSpan; NodeCollection2 creates it for
/// separator text, and CloneSeparator copies it for a session.
/// </summary>
class SeparatorNode : TextNode2
{
	public SeparatorNode (DataSession context) : base (context)
	{
	}

	public SeparatorNode (DataSession context, string val) : base (context, val)
	{
	}

	#region Copies-------------------------------------
	internal SeparatorNode CloneSeparator (DataSession container)
	{
		return (SeparatorNode)this.CloneNode (container);
	}
	#endregion
	
	internal override void RenderCore (TextEmitter generator, RunnerOptions generatorSettings)
	{
		generator.WriteSpan (Text);
	}
}

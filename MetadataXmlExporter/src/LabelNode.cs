/// <summary>
/// Text node that renders its text through generator.WriteText, with CloneLabel returning a copy
/// made by CloneNode for the given session.
/// </summary>
class LabelNode : TextNode2
{
	public LabelNode (DataSession context) : base (context)
	{
	}

	public LabelNode (DataSession container, string val) : base (container, val)
	{
	}

	#region Copies-------------------------------------

	internal LabelNode CloneLabel (DataSession container)
	{
		return (LabelNode)CloneNode (container);
	}
	#endregion

	internal override void RenderCore (TextEmitter generator, RunnerOptions generatorSettings)
	{
		generator.WriteText (Text);
	}
}

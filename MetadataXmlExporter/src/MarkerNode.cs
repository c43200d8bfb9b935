/// <summary>
/// Text node that renders its text as a block through generator.WriteBlock; CloneMarker copies it
/// for a session.
/// </summary>
class MarkerNode : TextNode2
{
	public MarkerNode (DataSession context) : base (context)
	{
	}

	public MarkerNode (DataSession container, string val) : base (container, val)
	{
	}

	internal MarkerNode CloneMarker (DataSession container)
	{
		return (MarkerNode)this.CloneNode (container);
	}
	
	internal override void RenderCore (TextEmitter generator, RunnerOptions generatorSettings)
	{
		generator.WriteBlock (Text);
	}
}

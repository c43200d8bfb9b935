/// <summary>
/// Text node that renders its text through generator.WriteToken; NodeCollection2 creates it for
/// symbols and tokens, and CloneToken copies it.
/// </summary>
class TokenNode : TextNode2
{
	public TokenNode (DataSession context) : base (context)
	{
	}

	public TokenNode (DataSession container, string val) : base (container, val)
	{
	}

	internal TokenNode CloneToken(DataSession container)
	{
		return (TokenNode)this.CloneNode (container);
	}
	
	internal override void RenderCore (TextEmitter generator, RunnerOptions generatorSettings)
	{
		generator.WriteToken (Text);
	}
}

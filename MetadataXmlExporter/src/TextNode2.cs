/// <summary>
/// A typed string
/// </summary>
class TextNode2 : ExtendableComponent
{
	string _value = "";

	public TextNode2 (DataSession container) : base (container)
	{
	}

	public TextNode2 (DataSession container, string val) : base (container)
	{
		Text = val;
	}

	internal string Text
	{
		get
		{
			return _value;
		}
		set
		{
			SetText (value);
		}
	}

	internal void ClearText()
	{
		_value = null;
		Detach();
	}

	#region Copies

	internal override void CopyFrom(object source)
	{
		base.CopyFrom(source);

		if (source is TextNode2)
			_value = ((TextNode2)source).Text;
	}
	#endregion

	#region Handles

	/// <summary>
	/// Creates a copy of this node for the given session.
	/// </summary>
	internal TextNode2 CloneNode (DataSession container)
	{
		return (TextNode2)CloneFor(container);
	}

	/// <summary>
	/// Returns a value indicating whether the node has no text.
	/// </summary>
	/// <returns>True if there is no text, false if it has a value that can be retrieved with <see cref="Text"/>.</returns>
	internal bool IsEmpty()
	{
		return string.IsNullOrEmpty(Text);
	}

	#endregion

	/// <summary>
	/// Sets the value.
	/// </summary>
	protected virtual void SetText(string value)
	{
		_value = value;
	}

	internal override void RenderCore (TextEmitter generator, RunnerOptions generatorSettings)
	{
		generator.WriteSegment (Text);
	}

	/// <summary>
	/// Returns the text.
	/// </summary>
	public override string ToString() 
	{
		return Text;
	}
}

/*
 * Holds a name that is written either as is or between connection.GetTitle() and
 * connection.GetCaption(), with its case folded or kept. Each text change and each change
 * notification asks the session again whether the name is known. IsKnown, KeepCase and the format
 * together decide both quoting and output. XML stores the text and KeepCase as two attributes.
 */
using System;
using System.Text;

class CasedTextNode : TextNode2
{
	bool _keepCase = false;
	bool _isKnown = false;

	public CasedTextNode (DataSession context) : base (context)
	{
		KeepCase = false;
	}

	public CasedTextNode (DataSession container, string val) : base (container)
	{
		// Resolves val through the session lookup, so Text, KeepCase and IsKnown are taken from
		// the node the lookup returns.
		AssignText(val);
	}

	public CasedTextNode (DataSession container, string val, bool keepCase) : base (container, val)
	{
		KeepCase = keepCase;
	}

	#region Copies-------------------------------------

	internal CasedTextNode CloneCasedText (DataSession session)
	{
		return (CasedTextNode)this.CloneNode (session);
	}
	#endregion

	#region Get/Set------------------------------------

	internal bool KeepCase
	{
		get 
		{
			return _keepCase;
		}
		set  
		{
			_keepCase = value;
		}
	}

	internal bool IsKnown
	{
		get
		{
			return _isKnown;
		}
	}

	protected override void SetText (string value)
	{
		base.SetText (value);
		UpdateIsKnown ();
	}

	internal void AssignText (string value)
	{
		if (string.IsNullOrEmpty (value))
		{
			Text = "";
			KeepCase = false;
			return;
		}

		CasedTextNode newspan = Context.LookupObjectNameOrQualified (value);

		CopyFrom (newspan);

		// After the copy, the looked-up node has its text set to null and is detached.
		newspan.ClearText ();
	}
	#endregion

	internal System.Xml.XmlElement CreateXmlElement (System.Xml.XmlDocument doc, string name)
	{
		System.Xml.XmlElement el = doc.CreateElement (name);

		el.SetAttribute (SqlHelpers.ValueAttribute, Text);
		// KeepCase is stored as one of two decoded strings; ReadXmlElement sets KeepCase true only
		// when the attribute equals the first of them.
		el.SetAttribute (SqlHelpers.FlagAttribute, KeepCase ? StringDecoder.Decode ("", 58735) : StringDecoder.Decode ("", 63470));
		
		return el;
	}

	internal void ReadXmlElement (System.Xml.XmlElement el)
	{
		string name = el.GetAttribute (SqlHelpers.ValueAttribute);

		if (name != null)
			Text = name;

		name = el.GetAttribute (SqlHelpers.FlagAttribute);
		if (name != null)
			KeepCase = name == StringDecoder.Decode ("", 58735);
	}

	internal override void CopyFrom (object source)
	{
		base.CopyFrom (source);

		CasedTextNode other = source as CasedTextNode;

		if (other == null)
			return;

		_keepCase = other.KeepCase;

		// The base copy writes the text field without going through SetText, so IsKnown is taken
		// over within one session and checked again against this session otherwise.
		if (Context == other.Context)
			_isKnown = other.IsKnown;
		else
			UpdateIsKnown ();
	}

	internal override void RenderCore (TextEmitter generator, RunnerOptions generatorSettings)
	{
		if (!string.IsNullOrEmpty (Text))
			WriteWithCase (generator, generatorSettings, generator.Unit);
	}

	internal void ResetText()
	{
		Text = "";
		KeepCase = false;
	}

	bool RequiresQuoting (Format format)
	{
		switch (format)
		{
			case Format.Always:
				return true;

			case Format.Never:
				return false;

			// Auto quotes every unknown name, but a known one only when KeepCase is set, a mode is
			// active and the text differs from its folded form. For example, default mode folds
			// Orders to ORDERS, so Orders is quoted and ORDERS is not.
			case Format.Auto:
				if (!IsKnown)
					return true;

				if (!KeepCase || !Context.Connection.HasActiveMode ())
					return false;

				string cased = Context.Connection.IsDefaultMode () ? Text.ToUpper () : Text.ToLower ();

				return cased != Text;

			default:
				return false;
		}
	}

	internal void WriteWithCase (TextEmitter generator, RunnerOptions generatorSettings, Format format)
	{
		if (string.IsNullOrEmpty (Text))
			return;

		string value;
		ControlBase connection = Context.Connection;

		if (connection != null && RequiresQuoting (format))
		{
			if (!KeepCase && connection.HasActiveMode ())
				value = connection.IsDefaultMode () ? Text.ToUpper () : Text.ToLower ();
			else
				value = Text;

			string closing = connection.GetCaption ();
			StringBuilder builder = new StringBuilder ();

			// Only unknown names with a one-character closing string are escaped, by doubling that
			// character: with ] the text a]b becomes a]]b.
			if (IsKnown || closing.Length != 1)
				builder.Append (value);
			else
				foreach (char c in value)
				{
					if (c.ToString () == closing)
						builder.Append (c);

					builder.Append (c);
				}

			value = connection.GetTitle () + builder.ToString () + closing;
		}
		else
			value = Text;

		generator.WriteSegment (value);
	}

	internal void WriteWithDefaultCase (TextEmitter generator, RunnerOptions generatorSettings)
	{
		WriteWithCase (generator, generatorSettings, Format.Auto);
	}

	void UpdateIsKnown ()
	{
		if (Context != null && Context.Connection != null)
			_isKnown = Context.ObjectExists (Text);
		else
			_isKnown = false;
	}

	internal override void OnChanged (object sender)
	{
		base.OnChanged (sender);
		UpdateIsKnown ();
	}
}

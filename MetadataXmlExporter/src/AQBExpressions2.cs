/// <summary>
/// Small expression nodes that each write themselves to a TextEmitter and register their persistent
/// fields by decoded name. AliasExpression and ColumnReference write a single child node.
/// NullCheckExpression and ValueCheckExpression first decide whether to write a decoded leading
/// word, based on connection state, a border setting of the writer and their own negation flag.
/// CaseExpression writes a test and a result separated by decoded words. DerivedAliasNode adds
/// nothing to AliasExpression.
/// </summary>
internal class DerivedAliasNode : AliasExpression
{
	internal DerivedAliasNode(DataSession ASession): base(ASession){}
}

internal class AliasExpression : ExtendableComponent
{
	public TextNode2 Alias;
	internal AliasExpression(DataSession ASession): base(ASession){}

	protected override void RegisterFields(FieldRegistry PersistentClass) 
	{
		base.RegisterFields(PersistentClass);
		PersistentClass.AddField(typeof(AliasExpression).GetField(StringDecoder.Decode("", 60661), SqlHelpers.InstanceMembers));
	}

	/// <summary>
	/// Writes only Alias; subclasses add their leading word before calling this.
	/// </summary>
	internal override void RenderCore(TextEmitter Writer, RunnerOptions Opts)
	{
		RenderChainDefault(Alias, Writer, Opts);
	}

}

internal class NullCheckExpression : AliasExpression
{
	internal bool Negated;
	internal NullCheckExpression(DataSession ASession): base(ASession){}

	internal override void CopyFrom(object ASource)
	{
		base.CopyFrom(ASource);
		if(ASource is NullCheckExpression)
			this.Negated = ((NullCheckExpression)ASource).Negated;
	}

	internal override void RenderCore(TextEmitter Writer, RunnerOptions Opts)
	{
		ControlBase connection = Context.Connection;
		// The word is written only when a connection exists and it is busy, or when RightBorder is
		// Always, or when RightBorder is Default and Negated is set.
		if(connection != null && (connection.IsBusy() || Writer.RightBorder == Shift.Always || (Writer.RightBorder == Shift.Default && this.Negated)))
		{
			Writer.WriteText(StringDecoder.Decode("", 59930));
			Writer.HoldDefaultIndent();
		}
		base.RenderCore(Writer, Opts);
	}
}

internal class ValueCheckExpression : ExtendableComponent
{
	/// <summary>
	/// Copied in CopyFrom; together with BottomBorder, it decides whether the leading word is
	/// written.
	/// </summary>
	internal bool Inverted;
	public CasedTextNode Alias;
	internal ValueCheckExpression(DataSession ASession): base(ASession){}

	internal override void CopyFrom(object ASource)
	{
		base.CopyFrom(ASource);
		if(ASource is ValueCheckExpression)
			this.Inverted = ((ValueCheckExpression)ASource).Inverted;
	}

	protected override void RegisterFields(FieldRegistry PersistentClass) 
	{
		base.RegisterFields(PersistentClass);
		PersistentClass.AddField(typeof(ValueCheckExpression).GetField(StringDecoder.Decode("", 60661), SqlHelpers.InstanceMembers));
	}

	internal override void RenderCore(TextEmitter Writer, RunnerOptions Opts)
	{
		// Same rule as NullCheckExpression, but it is driven by cancellation and BottomBorder, and
		// Context.Connection is read without a null test.
		if(Context.Connection.IsCancelled() || Writer.BottomBorder == Shift.Always || (Writer.BottomBorder == Shift.Default && this.Inverted))
		{
			Writer.WriteText(StringDecoder.Decode("", 59930));
			Writer.HoldDefaultIndent();
		}
		RenderChainDefault(Alias, Writer, Opts);
	}

	/// <summary>
	/// Writes the alias alone and never the leading word, whatever the flags or border setting.
	/// </summary>
	internal void WriteAliasTarget(TextEmitter Writer, RunnerOptions Opts)
	{
		RenderChainDefault(Alias, Writer, Opts);
	}
}

internal class CaseExpression : ExtendableComponent
{
	internal SqlExpression Test;
	internal SqlExpression Result;
	internal CaseExpression(DataSession ASession): base(ASession){}

	protected override void RegisterFields(FieldRegistry PersistentClass) 
	{
		base.RegisterFields(PersistentClass);
		PersistentClass.AddField(typeof(CaseExpression).GetField(StringDecoder.Decode("", 60034), SqlHelpers.InstanceMembers));
		PersistentClass.AddField(typeof(CaseExpression).GetField(StringDecoder.Decode("", 61710), SqlHelpers.InstanceMembers));
	}

	/// <summary>
	/// Writes a decoded word, Test, a second word, then Result, with default indent hints between
	/// them.
	/// </summary>
	internal override void RenderCore(TextEmitter Writer, RunnerOptions Opts)
	{
		Writer.WriteText(StringDecoder.Decode("", 59463));
		Writer.HoldDefaultIndent();
		RenderChainDefault(Test, Writer, Opts);
		Writer.HoldDefaultIndent();
		Writer.WriteText(StringDecoder.Decode("", 58897));
		Writer.HoldDefaultIndent();
		RenderChainDefault(Result, Writer, Opts);
	}
}

internal class ColumnReference : SqlExpression
{
	internal LinkItem Column;
	
	internal ColumnReference(DataSession ASession): base(ASession){}

	protected override void RegisterFields(FieldRegistry PersistentClass) 
	{
		base.RegisterFields(PersistentClass);

		PersistentClass.AddField(typeof(ColumnReference).GetField(StringDecoder.Decode("", 58845), SqlHelpers.InstanceMembers));
	}

	/// <summary>
	/// Writes only the Column link item.
	/// </summary>
	internal override void RenderCore(TextEmitter Writer, RunnerOptions Opts)
	{
		RenderChainDefault(this.Column, Writer, Opts);
	}
}

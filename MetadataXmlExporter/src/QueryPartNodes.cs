/// <summary>
/// Defines tree nodes for SQL-like expressions and how each one writes itself to a TextEmitter.
/// Each RenderCore writes fixed tokens from StringDecoder and hands child nodes to Render,
/// RenderChainDefault or RenderChain. Most subclasses call base.RenderCore first, so inherited
/// parts such as the left operand and operator come out before their own. RegisterFields overrides
/// add the subclass's own fields to a FieldRegistry by reflection, after the base registration.
/// CopyFrom overrides copy plain value fields, ClauseCollection builds flat sequences of leaf nodes
/// with optional LeveledExtender entries, and ExpressionList2 is a list typed to SqlExpression.
/// </summary>
internal class QueryPartBase : OperatorNode
{
	/// <summary>
	/// Picks which of three decoded tokens RenderCore writes last; any Stage value other than
	/// First, Second or Third writes nothing.
	/// </summary>
	internal Stage Operator;

	internal QueryPartBase(DataSession session) : base(session)
	{
	}

	internal QueryPartBase(DataSession session, SqlExpression left, TextNode operatorNode) : base(session, left, operatorNode)
	{
	}

	/// <summary>
	/// The base copies first; Operator is taken only when the source is a QueryPartBase, so any
	/// other source type leaves the current Operator unchanged.
	/// </summary>
	internal override void CopyFrom(object source)
	{
		base.CopyFrom(source);
		if (source is QueryPartBase)
		{
			Operator = ((QueryPartBase)source).Operator;
		}
	}

	/// <summary>
	/// Output order is the inherited rendering, then OperatorObj with a HoldDefaultIndent call on
	/// each side, then the token for the Operator stage; a null OperatorObj skips the middle step
	/// and its two indent calls.
	/// </summary>
	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		base.RenderCore(emitter, options);
		if (OperatorObj != null)
		{
			emitter.HoldDefaultIndent();
			OperatorObj.Render(emitter, options);
			emitter.HoldDefaultIndent();
		}
		switch (Operator)
		{
			case Stage.First:
				emitter.WriteText(StringDecoder.Decode("", 60247));
				break;
			case Stage.Second:
				emitter.WriteText(StringDecoder.Decode("", 62151));
				break;
			case Stage.Third:
				emitter.WriteText(StringDecoder.Decode("", 61032));
				break;
		}
	}
}
/// <summary>
/// Writes the inherited parts and then RExpression between the same opening and closing decoded
/// tokens that the other bracketed nodes in this file use.
/// </summary>
internal class ParenthesizedNode : QueryPartBase
{
	internal SqlExpression RExpression;

	internal ParenthesizedNode(DataSession session) : base(session)
	{
	}

	internal ParenthesizedNode(DataSession session, SqlExpression left, TextNode operatorNode) : base(session, left, operatorNode)
	{
	}

	protected override void RegisterFields(FieldRegistry registry)
	{
		base.RegisterFields(registry);
		// Type.GetField returns null when no field matches the decoded name, so that name must
		// match a field declared on this type.
		registry.AddField(typeof(ParenthesizedNode).GetField(StringDecoder.Decode("", 60808), SqlHelpers.InstanceMembers));
	}

	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		base.RenderCore(emitter, options);
		emitter.WriteToken(StringDecoder.Decode("", 60317));
		RenderChainDefault(RExpression, emitter, options);
		emitter.WriteToken(StringDecoder.Decode("", 58385));
	}
}
internal class InListNode : QueryPartBase
{
	/// <summary>
	/// Rendered between brackets with a separator between entries; when null, only the empty
	/// brackets are written.
	/// </summary>
	internal NodeSequence Items;

	internal InListNode(DataSession session) : base(session)
	{
	}

	internal InListNode(DataSession session, SqlExpression left, TextNode operatorNode) : base(session, left, operatorNode)
	{
	}

	protected override void RegisterFields(FieldRegistry registry)
	{
		base.RegisterFields(registry);
		registry.AddField(typeof(InListNode).GetField(StringDecoder.Decode("", 63434), SqlHelpers.InstanceMembers));
	}

	/// <summary>
	/// Unlike its siblings this override does not call base.RenderCore, so the inherited left
	/// operand, OperatorObj and Operator token are not written here, only the bracketed list.
	/// </summary>
	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		emitter.WriteToken(StringDecoder.Decode("", 60317));
		if (Items != null)
		{
			// The separator is a temporary NodeCollection2 holding one decoded token followed by
			// two breaks, and WriteWithSeparator writes it between items.
			NodeCollection2 separator = new NodeCollection2(Context);
			try
			{
				separator.AddToken(StringDecoder.Decode("", 62727));
				separator.AddTwoBreaks();
				Items.WriteWithSeparator(emitter, options, separator);
			}
			finally
			{
				// Runs even if writing throws, so the temporary separator's items are always
				// released.
				separator.ReleaseItems();
			}
		}
		emitter.WriteToken(StringDecoder.Decode("", 58385));
	}
}
internal class SubQueryNode : QueryPartBase
{
	internal BlockNode SubQuery;

	internal SubQueryNode(DataSession session) : base(session)
	{
	}

	internal SubQueryNode(DataSession session, SqlExpression left, TextNode operatorNode) : base(session, left, operatorNode)
	{
	}

	protected override void RegisterFields(FieldRegistry registry)
	{
		base.RegisterFields(registry);
		registry.AddField(typeof(SubQueryNode).GetField(StringDecoder.Decode("", 63741), SqlHelpers.InstanceMembers));
	}

	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		base.RenderCore(emitter, options);
		emitter.WriteToken(StringDecoder.Decode("", 60317));
		// Passes emitter.Body where the other nodes pass the caller's options, so the subquery is
		// rendered with the emitter's own settings.
		RenderChainDefault(SubQuery, emitter, emitter.Body);
		emitter.WriteToken(StringDecoder.Decode("", 58385));
	}
}
/// <summary>
/// A flat run of nodes rendered back to back; any spacing comes from LeveledExtender entries that
/// the Add methods insert. Each *WithCount method inserts LeveledExtender(count) before its node
/// only when separated is true, the Flagged forms fix count at 2, and the plain forms never
/// separate. For example, AddTextFlagged("x", true) adds two items, a LeveledExtender at level 2
/// and then a LabelNode for "x".
/// </summary>
internal class ClauseCollection : NodeList
{
	internal ClauseCollection(DataSession session) : base(session)
	{
	}

	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		// Items are rendered in index order with the same options and no separator of this class's
		// own.
		for (int index = 0; index < Count; index++)
		{
			ExtendableComponent item = Items[index];
			item.Render(emitter, options);
		}
	}

	internal void AddNumber(int level)
	{
		AddNode(new LeveledExtender(Context, level));
	}

	internal void AddDefaultNumber()
	{
		// The default level is 2, the same count that every Flagged and plain Add method passes.
		AddNumber(2);
	}

	internal void AddNodeWithCount(ExtendableComponent node, bool separated, int count)
	{
		if (separated)
		{
			AddNumber(count);
		}
		AddNode(node);
	}

	internal void AddNodeFlagged(ExtendableComponent node, bool separated)
	{
		AddNodeWithCount(node, separated, 2);
	}

	internal void AddNode2(ExtendableComponent node)
	{
		AddNodeWithCount(node, false, 2);
	}

	internal void AddTextWithCount(string text, bool separated, int count)
	{
		if (separated)
		{
			AddNumber(count);
		}
		AddNode(new LabelNode(Context, text));
	}

	internal void AddTextFlagged(string text, bool separated)
	{
		AddTextWithCount(text, separated, 2);
	}

	internal void AddText(string text)
	{
		AddTextWithCount(text, false, 2);
	}

	internal void AddAliasWithCount(string text, bool separated, int count)
	{
		if (separated)
		{
			AddNumber(count);
		}
		AddNode(new CasedTextNode(Context, text));
	}

	internal void AddAliasFlagged(string text, bool separated)
	{
		AddAliasWithCount(text, separated, 2);
	}

	internal void AddAlias(string text)
	{
		AddAliasWithCount(text, false, 2);
	}

	internal void AddIdentifierWithCount(string text, bool separated, int count)
	{
		if (separated)
		{
			AddNumber(count);
		}
		AddNode(new IdentifierNode(Context, text));
	}

	internal void AddIdentifierFlagged(string text, bool separated)
	{
		AddIdentifierWithCount(text, separated, 2);
	}

	internal void AddIdentifier(string text)
	{
		AddIdentifierWithCount(text, false, 2);
	}

	internal void AddNameWithCount(string text, bool separated, int count)
	{
		if (separated)
		{
			AddNumber(count);
		}
		AddNode(new TokenNode(Context, text));
	}

	internal void AddNameFlagged(string text, bool separated)
	{
		AddNameWithCount(text, separated, 2);
	}

	internal void AddName(string text)
	{
		AddNameWithCount(text, false, 2);
	}

	internal void AddReferenceWithCount(string text, bool separated, int count)
	{
		if (separated)
		{
			AddNumber(count);
		}
		AddNode(new MarkerNode(Context, text));
	}

	internal void AddReferenceFlagged(string text, bool separated)
	{
		AddReferenceWithCount(text, separated, 2);
	}

	internal void AddReference(string text)
	{
		AddReferenceWithCount(text, false, 2);
	}

	internal void AddLiteralWithCount(string text, bool separated, int count)
	{
		if (separated)
		{
			AddNumber(count);
		}
		AddNode(new SeparatorNode(Context, text));
	}

	internal void AddLiteralFlagged(string text, bool separated)
	{
		AddLiteralWithCount(text, separated, 2);
	}

	internal void AddLiteral(string text)
	{
		AddLiteralWithCount(text, false, 2);
	}
}
internal class ConvertNode : CastNode
{
	/// <summary>
	/// Optional; when null, no separator and no style are written.
	/// </summary>
	public MarkerNode Style;

	internal ConvertNode(DataSession session) : base(session)
	{
	}

	protected override void RegisterFields(FieldRegistry registry)
	{
		base.RegisterFields(registry);
		registry.AddField(typeof(ConvertNode).GetField(StringDecoder.Decode("", 62845), SqlHelpers.InstanceMembers));
	}

	/// <summary>
	/// Order is a decoded keyword, the opening token, the target type, the separator token, the
	/// inherited CastNode rendering, then the separator and Style if present, and finally the
	/// closing token.
	/// </summary>
	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		emitter.WriteText(StringDecoder.Decode("", 60625));
		emitter.WriteToken(StringDecoder.Decode("", 60317));
		CyviNix.SyveVio.v1.SQLType targetType = CastToType;
		RenderChainDefault(targetType, emitter, options);
		emitter.WriteToken(StringDecoder.Decode("", 62727));
		// The base call sits in the middle rather than first, so the inherited output lands after
		// the target type inside the brackets.
		base.RenderCore(emitter, options);
		if (Style != null)
		{
			emitter.WriteToken(StringDecoder.Decode("", 62727));
			Style.Render(emitter, options);
		}
		emitter.WriteToken(StringDecoder.Decode("", 58385));
	}
}
internal class ExistsSubQueryNode : QueryNode
{
	internal ExistsSubQueryNode(DataSession session) : base(session)
	{
	}

	/// <summary>
	/// Does not call base.RenderCore: it writes a decoded keyword and then the inherited SubQuery
	/// in brackets, using emitter.Body as its options.
	/// </summary>
	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		emitter.WriteText(StringDecoder.Decode("", 58597));
		emitter.WriteToken(StringDecoder.Decode("", 60317));
		RenderChainDefault(SubQuery, emitter, emitter.Body);
		emitter.WriteToken(StringDecoder.Decode("", 58385));
	}
}
/// <summary>
/// Holds a single operand; RenderCore writes the inherited output followed by LExpression.
/// </summary>
internal class OperandExpressionNode : SqlExpression
{
	internal SqlExpression LExpression;

	internal OperandExpressionNode(DataSession session) : base(session)
	{
	}

	internal OperandExpressionNode(DataSession session, SqlExpression operand) : base(session)
	{
		LExpression = operand;
	}

	protected override void RegisterFields(FieldRegistry registry)
	{
		base.RegisterFields(registry);
		registry.AddField(typeof(OperandExpressionNode).GetField(StringDecoder.Decode("", 62358), SqlHelpers.InstanceMembers));
	}

	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		base.RenderCore(emitter, options);
		RenderChainDefault(LExpression, emitter, options);
	}

	/// <summary>
	/// Writes only LExpression and skips base.RenderCore, unlike RenderCore.
	/// </summary>
	internal void WriteOperand(TextEmitter emitter, RunnerOptions options)
	{
		RenderChainDefault(LExpression, emitter, options);
	}
}
internal class ArgumentListNode : SqlExpression
{
	internal NodeSequence Items;

	internal ArgumentListNode(DataSession session) : base(session)
	{
	}

	protected override void RegisterFields(FieldRegistry registry)
	{
		base.RegisterFields(registry);
		registry.AddField(typeof(ArgumentListNode).GetField(StringDecoder.Decode("", 63434), SqlHelpers.InstanceMembers));
	}

	/// <summary>
	/// Same bracketed, separator-joined list as InListNode; a null Items writes just the two
	/// bracket tokens.
	/// </summary>
	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		emitter.WriteToken(StringDecoder.Decode("", 60317));
		if (Items != null)
		{
			NodeCollection2 separator = new NodeCollection2(Context);
			try
			{
				separator.AddToken(StringDecoder.Decode("", 62727));
				separator.AddTwoBreaks();
				Items.WriteWithSeparator(emitter, options, separator);
			}
			finally
			{
				separator.ReleaseItems();
			}
		}
		emitter.WriteToken(StringDecoder.Decode("", 58385));
	}
}
internal class FieldReferenceNode : OperandExpressionNode
{
	public TextNode2 FieldName;

	internal FieldReferenceNode(DataSession session) : base(session)
	{
	}

	internal FieldReferenceNode(DataSession session, SqlExpression operand) : base(session, operand)
	{
	}

	protected override void RegisterFields(FieldRegistry registry)
	{
		base.RegisterFields(registry);
		registry.AddField(typeof(FieldReferenceNode).GetField(StringDecoder.Decode("", 62454), SqlHelpers.InstanceMembers));
	}

	/// <summary>
	/// After the operand, a set FieldName is written behind a joining token and the method returns
	/// early. When FieldName is null, a different decoded token is written in its place, so some
	/// name-position token always follows the operand.
	/// </summary>
	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		base.RenderCore(emitter, options);
		if (FieldName != null)
		{
			emitter.WriteToken(StringDecoder.Decode("", 62546));
			FieldName.Render(emitter, options);
			return;
		}
		emitter.WriteToken(StringDecoder.Decode("", 59430));
	}
}
internal class FunctionCallNode : SqlExpression
{
	internal ClauseList2 Name;

	public NodeCollection2 Params;

	internal FunctionCallNode(DataSession session) : base(session)
	{
	}

	protected override void RegisterFields(FieldRegistry registry)
	{
		base.RegisterFields(registry);
		registry.AddField(typeof(FunctionCallNode).GetField(StringDecoder.Decode("", 60186), SqlHelpers.InstanceMembers));
		registry.AddField(typeof(FunctionCallNode).GetField(StringDecoder.Decode("", 63296), SqlHelpers.InstanceMembers));
	}

	/// <summary>
	/// The refresh items are attached to the value returned by CastClause rather than to Name, and
	/// the finally block releases that value's items even if rendering throws.
	/// </summary>
	private void RenderRefreshedName(TextEmitter emitter, RunnerOptions options, ClauseList2 name)
	{
		ClauseList2 copy = name.CastClause(Context);
		try
		{
			Context.AttachRefreshItems(copy);
			copy.Render(emitter, options);
		}
		finally
		{
			copy.ReleaseItems();
		}
	}

	/// <summary>
	/// The refreshed path is used only when Context lists Name for refresh; a null Name writes no
	/// name, but the brackets and parameters are still written.
	/// </summary>
	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		if (Name != null)
		{
			if (Context.IsInRefreshList(Name))
			{
				RenderRefreshedName(emitter, options, Name);
			}
			else
			{
				Name.Render(emitter, options);
			}
		}
		emitter.WriteToken(StringDecoder.Decode("", 60317));
		if (Params != null)
		{
			NodeCollection2 separator = new NodeCollection2(Context);
			try
			{
				separator.AddToken(StringDecoder.Decode("", 62727));
				separator.AddTwoBreaks();
				Params.WriteWithSeparator(emitter, options, separator);
			}
			finally
			{
				separator.ReleaseItems();
			}
		}
		emitter.WriteToken(StringDecoder.Decode("", 58385));
	}
}
internal class SubstringCallNode : FunctionCallNode
{
	internal SubstringCallNode(DataSession session) : base(session)
	{
	}

	/// <summary>
	/// Parameters are positional: Params[0] is rendered with RenderChain's flag set, then a decoded
	/// word, then Params[1], then a second word and Params[2]. The first word is always written,
	/// even with no parameters. With two parameters the output is name, bracket, P0, word, P1,
	/// bracket; the second word appears only when a third parameter exists.
	/// </summary>
	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		if (Name != null)
		{
			RenderChainDefault(Name, emitter, options);
		}
		else
		{
			// With no Name, a decoded default name is written through WriteLine instead of
			// WriteToken.
			emitter.WriteLine(StringDecoder.Decode("", 61707));
		}
		emitter.WriteToken(StringDecoder.Decode("", 60317));
		if (Params != null && Params.Count > 0)
		{
			RenderChain(Params[0], emitter, options, true);
		}
		emitter.WriteText(StringDecoder.Decode("", 62453));
		emitter.HoldDefaultIndent();
		if (Params != null && Params.Count > 1)
		{
			RenderChainDefault(Params[1], emitter, options);
		}
		if (Params != null && Params.Count > 2)
		{
			emitter.HoldDefaultIndent();
			emitter.WriteText(StringDecoder.Decode("", 57517));
			emitter.HoldDefaultIndent();
			RenderChainDefault(Params[2], emitter, options);
		}
		emitter.WriteToken(StringDecoder.Decode("", 58385));
	}
}
internal class ConditionalNode : SqlExpression
{
	internal SqlExpression Condition;

	internal SqlExpression ThenExpression;

	internal SqlExpression ElseExpression;

	internal ConditionalNode(DataSession session) : base(session)
	{
	}

	protected override void RegisterFields(FieldRegistry registry)
	{
		base.RegisterFields(registry);
		// Looks the fields up on GetType() rather than typeof(ConditionalNode), unlike the other
		// classes here, so the lookup runs against the runtime type of a subclass.
		registry.AddField(GetType().GetField(StringDecoder.Decode("", 62161), SqlHelpers.InstanceMembers));
		registry.AddField(GetType().GetField(StringDecoder.Decode("", 62548), SqlHelpers.InstanceMembers));
		registry.AddField(GetType().GetField(StringDecoder.Decode("", 60578), SqlHelpers.InstanceMembers));
	}

	/// <summary>
	/// Writes a keyword, Condition, a second keyword, ThenExpression, the optional else part and a
	/// closing keyword. Condition and ThenExpression are rendered even when null, while a null
	/// ElseExpression drops both its keyword and the expression.
	/// </summary>
	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		emitter.WriteText(StringDecoder.Decode("", 62636));
		emitter.HoldDefaultIndent();
		RenderChain(Condition, emitter, options, true);
		emitter.WriteText(StringDecoder.Decode("", 58897));
		emitter.HoldDefaultIndent();
		RenderChain(ThenExpression, emitter, options, true);
		if (ElseExpression != null)
		{
			emitter.WriteText(StringDecoder.Decode("", 59436));
			emitter.HoldDefaultIndent();
			RenderChain(ElseExpression, emitter, options, true);
		}
		emitter.WriteText(StringDecoder.Decode("", 62710));
	}
}
internal class NegatableNode : GroupedNode
{
	/// <summary>
	/// When true, an extra decoded token is written before the node's fixed token; CopyFrom carries
	/// it over only from another NegatableNode.
	/// </summary>
	internal bool Negated;

	internal NegatableNode(DataSession session) : base(session)
	{
	}

	internal NegatableNode(DataSession session, SqlExpression operand) : base(session, operand)
	{
	}

	internal override void CopyFrom(object source)
	{
		base.CopyFrom(source);
		if (source is NegatableNode)
		{
			Negated = ((NegatableNode)source).Negated;
		}
	}

	/// <summary>
	/// The optional negation token comes before the fixed token here, whereas OptionalSuffixNode
	/// writes the same key-58743 token after its fixed one.
	/// </summary>
	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		base.RenderCore(emitter, options);
		if (Negated)
		{
			emitter.HoldDefaultIndent();
			emitter.WriteText(StringDecoder.Decode("", 58743));
		}
		emitter.HoldDefaultIndent();
		emitter.WriteText(StringDecoder.Decode("", 63181));
	}
}
internal class NegatableInListNode : NegatableNode
{
	internal NodeSequence SetItems;

	internal NegatableInListNode(DataSession session) : base(session)
	{
	}

	internal NegatableInListNode(DataSession session, SqlExpression operand) : base(session, operand)
	{
	}

	protected override void RegisterFields(FieldRegistry registry)
	{
		base.RegisterFields(registry);
		registry.AddField(typeof(NegatableInListNode).GetField(StringDecoder.Decode("", 63042), SqlHelpers.InstanceMembers));
	}

	/// <summary>
	/// SetItems is rendered as one node inside the brackets; unlike InListNode, no separator is
	/// built here, so any spacing between entries comes from SetItems itself.
	/// </summary>
	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		base.RenderCore(emitter, options);
		emitter.HoldDefaultIndent();
		emitter.WriteToken(StringDecoder.Decode("", 60317));
		RenderChainDefault(SetItems, emitter, options);
		emitter.WriteToken(StringDecoder.Decode("", 58385));
	}
}
internal class NegatableSubQueryNode : NegatableNode
{
	internal BlockNode SubQuery;

	internal NegatableSubQueryNode(DataSession session) : base(session)
	{
	}

	internal NegatableSubQueryNode(DataSession session, SqlExpression operand) : base(session, operand)
	{
	}

	protected override void RegisterFields(FieldRegistry registry)
	{
		base.RegisterFields(registry);
		registry.AddField(typeof(NegatableSubQueryNode).GetField(StringDecoder.Decode("", 63741), SqlHelpers.InstanceMembers));
	}

	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		base.RenderCore(emitter, options);
		emitter.HoldDefaultIndent();
		emitter.WriteToken(StringDecoder.Decode("", 60317));
		// Like SubQueryNode, renders the subquery with emitter.Body rather than the caller's
		// options.
		RenderChainDefault(SubQuery, emitter, emitter.Body);
		emitter.WriteToken(StringDecoder.Decode("", 58385));
	}
}
internal class OptionalSuffixNode : GroupedNode
{
	/// <summary>
	/// When true, the extra key-58743 token is written after the fixed token; CopyFrom carries it
	/// over only from another OptionalSuffixNode.
	/// </summary>
	internal bool Spaced;

	internal OptionalSuffixNode(DataSession session) : base(session)
	{
	}

	internal OptionalSuffixNode(DataSession session, SqlExpression operand) : base(session, operand)
	{
	}

	internal override void CopyFrom(object source)
	{
		base.CopyFrom(source);
		if (source is OptionalSuffixNode)
		{
			Spaced = ((OptionalSuffixNode)source).Spaced;
		}
	}

	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		base.RenderCore(emitter, options);
		emitter.HoldDefaultIndent();
		emitter.WriteText(StringDecoder.Decode("", 59852));
		if (Spaced)
		{
			emitter.HoldDefaultIndent();
			emitter.WriteText(StringDecoder.Decode("", 58743));
		}
	}
}
internal class OrderedSuffixNode : OptionalSuffixNode
{
	internal OrderedSuffixNode(DataSession session) : base(session)
	{
	}

	internal OrderedSuffixNode(DataSession session, SqlExpression operand) : base(session, operand)
	{
	}

	/// <summary>
	/// Appends one more decoded token after everything OptionalSuffixNode writes, including its
	/// optional Spaced token.
	/// </summary>
	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		base.RenderCore(emitter, options);
		emitter.HoldDefaultIndent();
		emitter.WriteText(StringDecoder.Decode("", 62679));
	}
}
internal class GroupedSuffixNode : OptionalSuffixNode
{
	internal GroupedSuffixNode(DataSession session) : base(session)
	{
	}

	internal GroupedSuffixNode(DataSession session, SqlExpression operand) : base(session, operand)
	{
	}

	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		base.RenderCore(emitter, options);
		emitter.HoldDefaultIndent();
		// Same pattern as OrderedSuffixNode with a different trailing token.
		emitter.WriteText(StringDecoder.Decode("", 61448));
	}
}
/// <summary>
/// Derives from UnaryOperandNode rather than OptionalSuffixNode, so it has no Spaced token and only
/// appends its own token to the base output.
/// </summary>
internal class ExpressionSuffixNode : UnaryOperandNode
{
	internal ExpressionSuffixNode(DataSession session) : base(session)
	{
	}

	internal ExpressionSuffixNode(DataSession session, SqlExpression operand) : base(session, operand)
	{
	}

	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		base.RenderCore(emitter, options);
		emitter.HoldDefaultIndent();
		emitter.WriteText(StringDecoder.Decode("", 58307));
	}
}
internal class CollateSuffixNode : OptionalSuffixNode
{
	internal CollateSuffixNode(DataSession session) : base(session)
	{
	}

	internal CollateSuffixNode(DataSession session, SqlExpression operand) : base(session, operand)
	{
	}

	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		base.RenderCore(emitter, options);
		emitter.HoldDefaultIndent();
		// Its token uses key 63420, the same key as the text that WrapWithAlias places on the
		// right of its wrapper.
		emitter.WriteText(StringDecoder.Decode("", 63420));
	}
}
internal class EscapeSuffixNode : OptionalSuffixNode
{
	internal EscapeSuffixNode(DataSession session) : base(session)
	{
	}

	internal EscapeSuffixNode(DataSession session, SqlExpression operand) : base(session, operand)
	{
	}

	internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
	{
		base.RenderCore(emitter, options);
		emitter.HoldDefaultIndent();
		// Appends its own decoded token after the OptionalSuffixNode output.
		emitter.WriteText(StringDecoder.Decode("", 61137));
	}
}
/// <summary>
/// Base for every expression node here; the operand hooks do nothing and IsConstant returns false
/// unless a subclass overrides them.
/// </summary>
internal class SqlExpression : ExtendableComponent
{
	internal SqlExpression(DataSession session) : base(session)
	{
	}

	internal SqlExpression Duplicate(DataSession session)
	{
		// The cast throws InvalidCastException if CloneFor returns an object that is not a
		// SqlExpression.
		return (SqlExpression)CloneFor(session);
	}

	internal virtual void OnOperandAttached(SqlExpression operand)
	{
	}

	internal virtual void OnOperandChanged(SqlExpression operand)
	{
	}

	internal virtual void RemoveOperand(SqlExpression operand)
	{
	}

	internal virtual bool IsConstant()
	{
		return false;
	}

	/// <summary>
	/// Builds an InfixOperatorNode with this node on the left, a decoded operator text, and on the
	/// right a ClauseCollection holding a single LabelNode. That node has no LeveledExtender, since
	/// separated is false. The out parameter returns this node, so callers keep both the wrapper
	/// and the original.
	/// </summary>
	internal virtual SqlExpression WrapWithAlias(out SqlExpression inner)
	{
		InfixOperatorNode wrapper = new InfixOperatorNode(Context, this, StringDecoder.Decode("", 58430));
		ClauseCollection clause = new ClauseCollection(Context);
		clause.AddTextWithCount(StringDecoder.Decode("", 63420), false, 2);
		wrapper.RExpression = clause;
		inner = this;
		return wrapper;
	}

	/// <summary>
	/// The base version ignores layout and level and simply renders with the given options.
	/// </summary>
	internal virtual void WriteWithOptions(TextEmitter emitter, RunnerOptions options, LayoutOptions layout, int level)
	{
		Render(emitter, options);
	}

	/// <summary>
	/// Empty because SqlExpression declares no fields of its own to detach.
	/// </summary>
	protected override void DetachFields(SqlNode node)
	{
	}
}
internal class ExpressionList2 : NodeList
{
	internal ExpressionList2(DataSession session) : base(session)
	{
	}

	/// <summary>
	/// IndexerName makes the indexer's underlying property visible to reflection and other
	/// languages as Expression rather than Item.
	/// </summary>
	[System.Runtime.CompilerServices.IndexerName("Expression")]
	internal SqlExpression this[int index]
	{
		get
		{
			// Throws InvalidCastException if an item that is not a SqlExpression was stored in the
			// list by other means.
			return (SqlExpression)Items[index];
		}
		set
		{
			Items[index] = value;
		}
	}

	internal int AddExpression(SqlExpression item)
	{
		// Returns whatever int AddNode produces for the newly added item.
		return AddNode(item);
	}

	internal SqlExpression DetachExpression(ExtendableComponent item)
	{
		return (SqlExpression)DetachNode(item);
	}

	/// <summary>
	/// Casts the node TakeAt removes at the given index.
	/// </summary>
	internal SqlExpression TakeExpressionAt(int index)
	{
		return (SqlExpression)TakeAt(index);
	}
}

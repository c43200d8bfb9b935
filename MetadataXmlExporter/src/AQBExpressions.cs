/*
 * Builds SQL-style text from a tree of expression nodes, each of which writes itself and its
 * children to a TextEmitter through RenderCore or WriteWithOptions, with indent hints placed
 * between decoded tokens and words. TableReference names a table either through a linked Source
 * node or through its own list of name parts, and picks a qualified form from the connection's
 * read/write flags and the configuration. FunctionCall writes a possibly qualified name and then
 * its parameters; the other nodes wrap operands, ranges, branches or casts. Several classes
 * register named fields with a FieldRegistry and copy their own flags in CopyFrom after the base
 * copy.
 */
using System;
using System.Collections;

/// <summary>
/// A table name held as name parts in the inherited items, or taken from Source while Source is
/// set; OnInitialize moves Source's alias or parts into the items and then detaches Source.
/// </summary>
internal class TableReference : ClauseList2
{
	/// <summary>
	/// While non-null, RenderCore, WriteParts and CollectItems read this node instead of the items;
	/// null means the items are the name.
	/// </summary>
	internal SqlNode Source;

	internal TableReference(DataSession ASession): base(ASession){}

	/// <summary>
	/// Assigns the same Source reference rather than a clone, so both references point at one node.
	/// </summary>
	internal override void CopyFrom(object ASource)
	{
		base.CopyFrom(ASource);
		if(ASource is TableReference)
			this.Source = ((TableReference)ASource).Source;
	}

	/// <summary>
	/// The IndexOf guard keeps Source from being added twice when several children share it.
	/// </summary>
	internal override void PrepareChildren(ArrayList AList)
	{
		base.PrepareChildren(AList);
		if(Source != null && AList.IndexOf(Source) == -1)
			AList.Add(Source);
	}

	/// <summary>
	/// With a Source, the alias form and Source's link are written and the base item rendering is
	/// skipped.
	/// </summary>
	internal override void RenderCore(TextEmitter Writer, RunnerOptions Opts)
	{
		if(Source != null)
		{
			Source.EmitWithAlias(Writer, Opts);
			Source.WriteSourceLink(Writer, Opts);
			return;
		}
		base.RenderCore(Writer, Opts);
	}

	/// <summary>
	/// Writes every prefix part and then one decoded separator token, so the next part follows
	/// directly.
	/// </summary>
	private void WritePrefix(TextEmitter Writer, RunnerOptions Opts, ClauseList2 APrefix)
	{
		APrefix.WriteParts(Writer, Opts);
		Writer.WriteToken(StringDecoder.Decode("", 62546));
	}

	/// <summary>
	/// The qualifier is followed by the connection's default format token rather than the separator
	/// that WritePrefix uses.
	/// </summary>
	private void WriteQualifier(TextEmitter Writer, RunnerOptions Opts, TextNode2 AQualifier)
	{
		AQualifier.Render(Writer, Opts);
		Writer.WriteToken(Context.Connection.GetDefaultFormat());
	}

	/// <summary>
	/// The two type checks skip a Source whose name list is this object, which would otherwise copy
	/// this list into itself. An alias wins over name parts, and Source is cleared in every case so
	/// that later rendering uses only the items.
	/// </summary>
	protected override void OnInitialize()
	{
		if(Source != null
			&& !(Source is ObjectReference && ((ObjectReference)Source).FromObj == this)
			&& !(Source is FunctionCall2 && ((FunctionCall2)Source).Name == this))
		{
			if(Source.Alias != null)
			{
				// An alias contributes one cloned item, whatever the parts of the Source are.
				AppendItem(Source.Alias.Alias.CloneCasedText(Context));
			}
			else if(Source is ObjectReference)
			{
				ObjectReference objectRef = (ObjectReference)Source;
				for(int i = 0; i < objectRef.FromObj.Count; i++)
					AppendItem(objectRef.FromObj[i].CloneNode(Context));
				// The DBLink is cast into this context, so this reference does not share the
				// Source's link object.
				if(objectRef.FromObj.DBLink != null)
					DBLink = objectRef.FromObj.DBLink.CastClause(Context);
			}
		}
		Source = null;
	}

	/// <summary>
	/// Unlike RenderCore, the Source path here writes no source link.
	/// </summary>
	internal override void WriteParts(TextEmitter Writer, RunnerOptions Opts)
	{
		if(Source != null)
		{
			Source.EmitWithAlias(Writer, Opts);
			return;
		}
		WriteExpanded(Writer, Opts);
	}

	/// <summary>
	/// Tries three forms in order, and each of the first two returns once it has written: a
	/// selection built from Source.Source, a name split by connection flags, and finally the plain
	/// items from last to first.
	/// </summary>
	internal void WriteExpanded(TextEmitter Writer, RunnerOptions Opts)
	{
		if(Context.Configuration != null && Source != null && Source.Source != null)
		{
			// The selection's first item is taken out as the name, so Count at the next check
			// counts only the parts that precede it; the finally block releases the selection even
			// if rendering throws.
			ClauseList2 selection = Source.Source.BuildSelection(true, true, true, Writer.Wrap);
			try
			{
				TextNode2 item = selection.TakeFirstItem();
				try
				{
					// An empty chain writes only the name; otherwise the leftover parts, then the
					// default format token, the name and the link, if there is one.
					if(!SqlHelpers.IsEmptyChain(selection))
					{
						if(selection.Count > 0)
						{
							selection.WriteParts(Writer, Opts);
							Writer.WriteToken(Context.Connection.GetDefaultFormat());
						}
						item.Render(Writer, Opts);
						if(selection.DBLink != null)
							selection.WriteLink(Writer, Opts);
					}
					else
						item.Render(Writer, Opts);
					return;
				}
				finally
				{
					item.ClearText();
				}
			}
			finally
			{
				selection.ReleaseItems();
			}
		}

		if(Context.Configuration != null && Context.Connection != null)
		{
			ControlBase connection = Context.Connection;
			// Both flags need at least three items (name, qualifier, prefix); one flag alone needs
			// two. Example: read only with two items gives name Items[0] and prefix Items[1], with
			// no qualifier.
			if((connection.AllowsWrite() && connection.AllowsRead() && Count >= 3)
				|| (!connection.AllowsWrite() && connection.AllowsRead() && Count >= 2)
				|| (connection.AllowsWrite() && !connection.AllowsRead() && Count >= 2))
			{
				ClauseList2 copy = new ClauseList2(Context);
				try
				{
					// Works on a copy so that TakeFirstItem does not remove parts from this
					// reference.
					copy.CopyFrom(this);
					TextNode2 name = copy.TakeFirstItem();
					try
					{
						// A qualifier is taken only when writing is allowed, which matches the
						// three-item threshold above.
						TextNode2 qualifier = connection.AllowsWrite() ? copy.TakeFirstItem() : null;
						try
						{
							// Becomes true when the prefix matches the configuration Attributes
							// under Default or Short wrap, or when no prefix is left and reading
							// is not allowed.
							bool prefixOmitted = false;
							if(copy.Count > 0)
							{
								if(Writer.Wrap == Region.Default || Writer.Wrap == Region.Short)
								{
									if(SqlHelpers.IsEmptyChain(Context.Configuration.Attributes) || !Context.ItemsEqual(copy, Context.Configuration.Attributes))
										WritePrefix(Writer, Opts, copy);
									else
										prefixOmitted = true;
								}
								else
									WritePrefix(Writer, Opts, copy);
							}
							else
								prefixOmitted = !connection.AllowsRead();

							if(qualifier != null)
							{
								if(Writer.Wrap == Region.Default)
								{
									// Under Default wrap, the qualifier is dropped only when the
									// prefix was omitted and the qualifier appears in a non-empty
									// Keywords list.
									if(!(prefixOmitted && Context.Configuration.Keywords.Count != 0 && Context.Configuration.Keywords.ContainsItem((CasedTextNode)qualifier)))
										WriteQualifier(Writer, Opts, qualifier);
								}
								else
									WriteQualifier(Writer, Opts, qualifier);
							}
						}
						finally
						{
							SqlHelpers.DisposeAndClear(ref qualifier);
						}
						name.Render(Writer, Opts);
						return;
					}
					finally
					{
						SqlHelpers.DisposeAndClear(ref name);
					}
				}
				finally
				{
					SqlHelpers.DisposeAndClear(ref copy);
				}
			}
		}

		// Fallback for three items: Items[2], the separator, Items[1], the default format token,
		// then Items[0]. Index 0 is the innermost name and is written last.
		for(int index = Count - 1; index >= 0; index--)
		{
			Items[index].Render(Writer, Opts);
			if(index > 1)
				Writer.WriteToken(StringDecoder.Decode("", 62546));
			else if(index == 1)
				Writer.WriteToken(Context.Connection.GetDefaultFormat());
		}
	}

	/// <summary>
	/// Uses the same branch order as OnInitialize: the items when there is no Source or the Source
	/// is self-referencing, then the alias node, then the ObjectReference parts. Any other Source
	/// type adds nothing.
	/// </summary>
	internal override void CollectItems(ArrayList AList)
	{
		if(Source == null
			|| (Source is ObjectReference && ((ObjectReference)Source).FromObj == this)
			|| (Source is FunctionCall2 && ((FunctionCall2)Source).Name == this))
		{
			base.CollectItems(AList);
			return;
		}
		if(Source.Alias != null)
		{
			AList.Add(Source.Alias.Alias);
			return;
		}
		if(Source is ObjectReference)
			((ObjectReference)Source).FromObj.CollectItems(AList);
	}

	/// <summary>
	/// Replaces only an identical Source reference and reports whether it matched; the items are
	/// never changed here.
	/// </summary>
	protected override bool ReplaceObject(SqlNode AOld, SqlNode ANew)
	{
		bool found = Source == AOld;
		if(found)
			Source = ANew;
		return found;
	}
}

/// <summary>
/// Creates name lists for table sources inside the same session.
/// </summary>
internal class TableSourceBuilder : ClauseCollection2
{
	internal TableSourceBuilder(DataSession ASession): base(ASession){}

	/// <summary>
	/// The new empty list is registered through AddClause before it is returned, so the caller
	/// fills a list this collection already holds.
	/// </summary>
	internal ClauseList2 BuildSource()
	{
		ClauseList2 clause = new ClauseList2(Context);
		AddClause(clause);
		return clause;
	}
}

/// <summary>
/// A call node with name parts, a Kind that can add a Distinct or All word, and a parameter
/// sequence.
/// </summary>
internal class FunctionCall : SqlExpression
{
	internal ClauseList2 Name;
	internal Phase Kind;
	internal NodeSequence Params;

	internal FunctionCall(DataSession ASession): base(ASession){}

	/// <summary>
	/// A null Name writes nothing. A one-part name with no DBLink that is listed in the insert,
	/// update or delete list is written as raw text through WriteLine. Any other name is split into
	/// root, second alias and label.
	/// </summary>
	internal void WriteQualifiedName(TextEmitter Writer, RunnerOptions Opts)
	{
		if(Name == null)
			return;

		if(Name.Count == 1 && Name.DBLink == null
			&& (Context.IsInInsertList(Name) || Context.IsInUpdateList(Name) || Context.IsInDeleteList(Name)))
		{
			for(int i = Name.Count - 1; i > 0; i--)
			{
				Writer.WriteLine(Name[i].Text);
				Writer.WriteToken(StringDecoder.Decode("", 62546));
			}
			Writer.WriteLine(Name[0].Text);
			return;
		}

		ClauseList2 root = SqlHelpers.ExtractRoot(Name);
		try
		{
			TextNode2 secondAlias = SqlHelpers.GetSecondAlias(Name);
			try
			{
				TextNode2 label = SqlHelpers.GetLeadingLabel(Name);
				try
				{
					// The root is written only when it is non-empty and either the wrap is Full or
					// it differs from the configuration Attributes; the link after the label
					// follows the same decision.
					bool qualify = !SqlHelpers.IsEmptyChain(root) && (Writer.Wrap == Region.Full || !Context.AreItemListsEqual(Context.Configuration.Attributes, root));
					if(qualify)
					{
						root.WriteParts(Writer, Opts);
						Writer.WriteToken(StringDecoder.Decode("", 62546));
					}
					if(secondAlias != null)
					{
						secondAlias.Render(Writer, Opts);
						Writer.WriteToken(StringDecoder.Decode("", 62546));
					}
					label.Render(Writer, Opts);
					if(qualify)
						root.WriteLink(Writer, Opts);
				}
				finally
				{
					if(label != null)
						label.ClearText();
				}
			}
			finally
			{
				if(secondAlias != null)
					secondAlias.ClearText();
			}
		}
		finally
		{
			root.ReleaseItems();
		}
	}

	protected override void RegisterFields(FieldRegistry PersistentClass) 
	{
		base.RegisterFields(PersistentClass);
		// Fields are looked up by decoded names among instance members, so renaming a field breaks
		// the lookup.
		PersistentClass.AddField(typeof(FunctionCall).GetField(StringDecoder.Decode("", 60186), SqlHelpers.InstanceMembers));
		PersistentClass.AddField(typeof(FunctionCall).GetField(StringDecoder.Decode("", 63296), SqlHelpers.InstanceMembers));
	}

	internal override void RenderCore(TextEmitter Writer, RunnerOptions Opts)
	{
		WriteQualifiedName(Writer, Opts);
		Writer.WriteToken(StringDecoder.Decode("", 60317));
		// Without Params, a single decoded token is written between the opening and closing
		// tokens, in place of any arguments.
		if(Params == null)
		{
			Writer.WriteToken(StringDecoder.Decode("", 57777));
		}
		else
		{
			// Only Distinct and All write a word before the parameters; every other Kind writes
			// the parameters directly.
			switch(this.Kind)
			{
				case Phase.Distinct:
					Writer.WriteText(StringDecoder.Decode("", 58005));
					Writer.HoldDefaultIndent();
					break;
				case Phase.All:
					Writer.WriteText(StringDecoder.Decode("", 59537));
					Writer.HoldDefaultIndent();
					break;
			}
			Params.Render(Writer, Opts);
		}
		Writer.WriteToken(StringDecoder.Decode("", 58385));
	}

	/// <summary>
	/// Only Kind is copied here; Name and Params are left to the base copy.
	/// </summary>
	internal override void CopyFrom(object ASource)
	{
		base.CopyFrom(ASource);
		if(ASource is FunctionCall)
			this.Kind = ((FunctionCall)ASource).Kind;
	}
}

internal class ExpressionList : CompositeNode
{
	internal ExpressionList(DataSession ASession): base(ASession){}

	/// <summary>
	/// Items are joined by one decoded word, with single-step indent hints on both sides of it.
	/// </summary>
	internal override void RenderCore(TextEmitter Writer, RunnerOptions Opts)
	{
		if(Count > 0)
			Items[0].Render(Writer, Opts);
		for(int i = 1; i < Count; i++)
		{
			Writer.HoldIndent(1);
			Writer.WriteText(StringDecoder.Decode("", 63515));
			Writer.HoldIndent(1);
			this[i].Render(Writer, Opts);
		}
	}

	internal override void WriteWithOptions(TextEmitter Writer, RunnerOptions Opts, LayoutOptions ALayout, int Depth)
	{
		if(Count > 0)
			WriteItem(this[0], Writer, Opts, ALayout, Depth + 1);
		for(int i = 1; i < Count; i++)
		{
			Writer.HoldIndent(1);
			Writer.WriteText(StringDecoder.Decode("", 63515));
			// A line break follows the separator under BreakAll, or under BreakTopLevel only at
			// depth 0; nested lists reach here with Depth above 0 and stay on one line.
			if(ALayout.Mode == Channel.BreakAll || (ALayout.Mode == Channel.BreakTopLevel && Depth == 0))
				Writer.NewLine();
			else
				Writer.HoldIndent(1);
			WriteItem(this[i], Writer, Opts, ALayout, Depth + 1);
		}
	}

	private void WriteItem(SqlExpression AExpression, TextEmitter Writer, RunnerOptions Opts, LayoutOptions ALayout, int Depth)
	{
		// NegatedExpression is excluded because it writes the same enclosing tokens itself, so
		// wrapping it here would double them.
		bool parenthesize = (Writer.Trimmed || AExpression is CompositeNode) && !(AExpression is NegatedExpression);
		if(parenthesize)
			Writer.WriteToken(StringDecoder.Decode("", 60317));
		AExpression.WriteWithOptions(Writer, Opts, ALayout, Depth);
		if(parenthesize)
			Writer.WriteToken(StringDecoder.Decode("", 58385));
	}
}

/// <summary>
/// Writes the base operand, an optional negation word, a word, then Min, the separator word that
/// ExpressionList also uses, and Max.
/// </summary>
internal class BetweenExpression : GroupedNode
{
	internal bool IsNegated;
	internal SqlExpression Min;
	internal SqlExpression Max;

	internal BetweenExpression(DataSession ASession): base(ASession){}
	internal BetweenExpression(DataSession ASession, SqlExpression AOperand): base(ASession, AOperand){}

	protected override void RegisterFields(FieldRegistry PersistentClass) 
	{
		base.RegisterFields(PersistentClass);
		PersistentClass.AddField(typeof(BetweenExpression).GetField(StringDecoder.Decode("", 60320), SqlHelpers.InstanceMembers));
		PersistentClass.AddField(typeof(BetweenExpression).GetField(StringDecoder.Decode("", 59396), SqlHelpers.InstanceMembers));
	}

	/// <summary>
	/// IsNegated is copied here; Min and Max are left to the base copy.
	/// </summary>
	internal override void CopyFrom(object ASource)
	{
		base.CopyFrom(ASource);
		if(ASource is BetweenExpression)
			this.IsNegated = ((BetweenExpression)ASource).IsNegated;
	}

	internal override void RenderCore(TextEmitter Writer, RunnerOptions Opts)
	{
		base.RenderCore(Writer, Opts);
		if(this.IsNegated)
		{
			Writer.HoldDefaultIndent();
			Writer.WriteText(StringDecoder.Decode("", 58743));
		}
		Writer.HoldDefaultIndent();
		Writer.WriteText(StringDecoder.Decode("", 58708));
		Writer.HoldDefaultIndent();
		RenderChain(Min, Writer, Opts, false);
		Writer.HoldDefaultIndent();
		Writer.WriteText(StringDecoder.Decode("", 63515));
		Writer.HoldDefaultIndent();
		RenderChain(Max, Writer, Opts, false);
	}

	internal override bool IsConstant()
	{
		return true;
	}
}

/// <summary>
/// Writes its single operand LExpression between two decoded tokens and passes operand
/// notifications and alias wrapping through to it.
/// </summary>
internal class NegatedExpression : OperandExpressionNode
{
	internal NegatedExpression(DataSession ASession): base(ASession){}
	internal NegatedExpression(DataSession ASession, SqlExpression AOperand): base(ASession, AOperand){}

	internal override void RenderCore(TextEmitter Writer, RunnerOptions Opts)
	{
		Writer.WriteToken(StringDecoder.Decode("", 60317));
		base.RenderCore(Writer, Opts);
		Writer.WriteToken(StringDecoder.Decode("", 58385));
	}

	internal override void OnOperandAttached(SqlExpression AExpression)
	{
		if(LExpression != null)
			LExpression.OnOperandAttached(AExpression);
	}

	internal override void OnOperandChanged(SqlExpression AExpression)
	{
		if(LExpression != null)
			LExpression.OnOperandChanged(AExpression);
	}

	/// <summary>
	/// LExpression is replaced by whatever its own wrapping returns, while this node stays the
	/// result, so the outer tokens remain around the aliased operand.
	/// </summary>
	internal override SqlExpression WrapWithAlias(out SqlExpression AAlias)
	{
		if(LExpression != null)
			LExpression = LExpression.WrapWithAlias(out AAlias);
		else
			AAlias = null;
		return this;
	}

	internal override void WriteWithOptions(TextEmitter Writer, RunnerOptions Opts, LayoutOptions ALayout, int Depth)
	{
		Writer.WriteToken(StringDecoder.Decode("", 60317));
		// Spacing is pushed only when it is positive, and the matching Pop has the same condition,
		// which keeps the emitter stack balanced.
		if(ALayout.Spacing > 0)
			Writer.PushValue(ALayout.Spacing);
		if(LExpression != null)
			LExpression.WriteWithOptions(Writer, Opts, ALayout, Depth + 1);
		if(ALayout.Spacing > 0)
			Writer.Pop();
		Writer.WriteToken(StringDecoder.Decode("", 58385));
	}

	internal override bool IsConstant()
	{
		// A missing operand counts as not constant.
		return LExpression != null && LExpression.IsConstant();
	}
}

/// <summary>
/// Writes a leading word, the optional Value, each branch item on its own indent, an optional else
/// part and a closing word.
/// </summary>
internal class CaseWhenExpression : NodeList
{
	internal SqlExpression Value;
	internal SqlExpression ElseExpression;

	internal CaseWhenExpression(DataSession ASession): base(ASession){}

	protected override void RegisterFields(FieldRegistry PersistentClass) 
	{
		base.RegisterFields(PersistentClass);
		PersistentClass.AddField(typeof(CaseWhenExpression).GetField(StringDecoder.Decode("", 62920), SqlHelpers.InstanceMembers));
		PersistentClass.AddField(typeof(CaseWhenExpression).GetField(StringDecoder.Decode("", 60578), SqlHelpers.InstanceMembers));
	}

	internal override void RenderCore(TextEmitter Writer, RunnerOptions Opts)
	{
		Writer.WriteText(StringDecoder.Decode("", 61381));
		Writer.HoldDefaultIndent();
		// The pushed Priority lasts for the whole body and is removed by the Pop just before the
		// closing word.
		Writer.PushValue(Opts.Priority);
		RenderChainDefault(Value, Writer, Opts);
		for(int i = 0; i < Count; i++)
		{
			Writer.HoldIndent(0);
			Items[i].Render(Writer, Opts);
			Writer.NotifyIndent(0);
		}
		if(ElseExpression != null)
		{
			Writer.HoldIndent(0);
			Writer.WriteText(StringDecoder.Decode("", 59436));
			Writer.HoldDefaultIndent();
			ElseExpression.Render(Writer, Opts);
			Writer.NotifyIndent(0);
		}
		Writer.HoldIndent(0);
		Writer.Pop();
		Writer.WriteText(StringDecoder.Decode("", 58650));
	}
}

/// <summary>
/// Writes a decoded word and an opening token, the operand, a second word, the target type and a
/// closing token.
/// </summary>
internal class TypeCastExpression : CastNode
{
	internal TypeCastExpression(DataSession ASession): base(ASession){}
	internal TypeCastExpression(DataSession ASession, SqlExpression AOperand): base(ASession, AOperand){}

	internal override void RenderCore(TextEmitter Writer, RunnerOptions Opts)
	{
		Writer.WriteText(StringDecoder.Decode("", 59668));
		Writer.WriteToken(StringDecoder.Decode("", 60317));
		base.RenderCore(Writer, Opts);
		Writer.HoldDefaultIndent();
		Writer.WriteText(StringDecoder.Decode("", 59930));
		Writer.HoldDefaultIndent();
		RenderChainDefault(CastToType, Writer, Opts);
		Writer.WriteToken(StringDecoder.Decode("", 58385));
	}
}

/// <summary>
/// Unlike TypeCastExpression, writes no enclosing tokens: only the operand, one decoded token and
/// the target type.
/// </summary>
internal class ConvertExpression : CastNode
{
	internal ConvertExpression(DataSession ASession): base(ASession){}
	internal ConvertExpression(DataSession ASession, SqlExpression AOperand): base(ASession, AOperand){}

	internal override void RenderCore(TextEmitter Writer, RunnerOptions Opts)
	{
		WriteOperand(Writer, Opts);
		Writer.WriteToken(StringDecoder.Decode("", 62332));
		RenderChainDefault(CastToType, Writer, Opts);
	}
}

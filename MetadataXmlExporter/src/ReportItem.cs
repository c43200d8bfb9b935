/*
 * Holds one reported item's link, target, alias, name, expression, flags, conditions and sort
 * rules, and writes them to and reads them from XML. Setters for link, target, alias and name load
 * the item's own sub-objects and then call RefreshNames, which rebuilds the derived display and
 * reference chains and notifies the owner. Expression text is parsed into a formula node. Update
 * either derives the conditions from that formula or hands off to the subclass through
 * CommitChanges. Exporting through CreateXmlElement can run that update first, so writing XML may
 * change the item's state.
 */
using System;
using System.Collections;
using System.Xml;

internal abstract class ReportItem : ConfigNode
{
	/// <summary>
	/// Set only when the constructor gets a non-null owner; the cast means a non-EmitInfo owner
	/// throws InvalidCastException.
	/// </summary>
	private EmitInfo owner;

	/// <summary>
	/// Dispose removes this item from this bucket when it is set, and likewise from Parents.
	/// </summary>
	public Bucket Children;

	public Bucket Parents;

	private ClauseList2 dbLink;

	private ClauseList2 target;

	private CasedTextNode alias;

	private CasedTextNode name;

	/// <summary>
	/// Derived chain with no setter: RefreshNames rebuilds it from name and alias each time either
	/// changes.
	/// </summary>
	private ClauseList2 display;

	/// <summary>
	/// Derived chain built by RefreshNames from name, alias, the target items and the link.
	/// </summary>
	private ClauseList2 reference;

	/// <summary>
	/// Kept in step with formula by SetExpression: an empty expression means a null formula.
	/// </summary>
	private string expression;

	private SqlNode formula;

	private bool isReadOnly;

	private bool isEnabled;

	private string comment = "";

	private string note = "";

	private string label = "";

	private FieldDefinitionList conditions;

	private RuleCollection sorts;

	/// <summary>
	/// Reached only from Update, when there is no formula, conditions are not dirty, a connection
	/// and database exist, and the owner is not suspended or the call is safe.
	/// </summary>
	protected abstract void CommitChanges();

	public EmitInfo Owner
	{
		get
		{
			return this.owner;
		}
	}

	internal ClauseList2 DBLink
	{
		get
		{
			return this.dbLink;
		}
		set
		{
			this.SetDBLink(value);
		}
	}

	internal ClauseList2 Target
	{
		get
		{
			return this.target;
		}
		set
		{
			this.SetTarget(value);
		}
	}

	public CasedTextNode Alias
	{
		get
		{
			return this.alias;
		}
		set
		{
			this.SetAlias(value);
		}
	}

	public CasedTextNode Name
	{
		get
		{
			return this.name;
		}
		set
		{
			this.SetName(value);
		}
	}

	internal ClauseList2 Display
	{
		get
		{
			return this.display;
		}
	}

	internal ClauseList2 Reference
	{
		get
		{
			return this.reference;
		}
	}

	internal string LinkText
	{
		get
		{
			return this.GetLinkText();
		}
		set
		{
			this.SetLinkText(value);
		}
	}

	internal string TargetText
	{
		get
		{
			return this.GetTargetText();
		}
		set
		{
			this.SetTargetText(value);
		}
	}

	internal string AliasText
	{
		get
		{
			return this.GetAliasText();
		}
		set
		{
			this.SetAliasText(value);
		}
	}

	internal string NameText
	{
		get
		{
			return this.GetNameText();
		}
		set
		{
			this.SetNameText(value);
		}
	}

	internal string DisplayText
	{
		get
		{
			return this.GetDisplayText();
		}
	}

	internal string ReferenceText
	{
		get
		{
			return this.GetReferenceText();
		}
	}

	internal string TargetKey
	{
		get
		{
			return this.GetTargetKey();
		}
	}

	internal string AliasKey
	{
		get
		{
			return this.GetAliasKey();
		}
	}

	internal string NameKey
	{
		get
		{
			return this.GetNameKey();
		}
	}

	internal string DisplayKey
	{
		get
		{
			return this.GetDisplayKey();
		}
	}

	internal string ReferenceKey
	{
		get
		{
			return this.GetReferenceKey();
		}
	}

	internal bool IsReadOnly
	{
		get
		{
			return this.isReadOnly;
		}
		set
		{
			this.isReadOnly = value;
		}
	}

	internal bool IsEnabled
	{
		get
		{
			return this.isEnabled;
		}
		set
		{
			this.isEnabled = value;
		}
	}

	internal string Comment
	{
		get
		{
			return this.comment;
		}
		set
		{
			this.SetComment(value);
		}
	}

	internal string Label
	{
		get
		{
			return this.label;
		}
		set
		{
			this.label = value;
		}
	}

	internal string Note
	{
		get
		{
			return this.note;
		}
		set
		{
			this.note = value;
		}
	}

	public FieldDefinitionList Conditions
	{
		get
		{
			return this.GetConditions();
		}
		set
		{
			this.SetConditions(value);
		}
	}

	public RuleCollection Sorts
	{
		get
		{
			return this.GetSorts();
		}
		set
		{
			this.SetSorts(value);
		}
	}

	internal string Expression
	{
		get
		{
			return this.expression;
		}
		set
		{
			this.SetExpression(value);
		}
	}

	internal SqlNode Formula
	{
		get
		{
			return this.formula;
		}
	}

	public ReportItem(ConfigNode owner, DataSession query) : base(owner, query)
	{
		if (owner != null)
		{
			this.owner = (EmitInfo)owner;
		}
		// Items start enabled; LoadXml and OnSourceChanged may later override this.
		this.isEnabled = true;
		// Every sub-object is created here against the same context, so the getters return
		// non-null values until Dispose.
		this.dbLink = new ClauseList2(base.Context);
		this.target = new ClauseList2(base.Context);
		this.alias = new CasedTextNode(base.Context);
		this.name = new CasedTextNode(base.Context);
		this.display = new ClauseList2(base.Context);
		this.reference = new ClauseList2(base.Context);
		this.conditions = new FieldDefinitionList(this, base.Context);
		this.sorts = new RuleCollection(this, base.Context);
	}

	/// <summary>
	/// Detaches from both buckets first, then releases and nulls each owned part; the setters
	/// dereference these fields, so the item must not be used after Dispose.
	/// </summary>
	public override void Dispose()
	{
		if (this.Children != null)
		{
			this.Children.RemoveItem(this);
		}
		if (this.Parents != null)
		{
			this.Parents.RemoveItem(this);
		}
		if (this.formula != null)
		{
			this.formula.ReleaseAll();
			this.formula = null;
		}
		if (this.dbLink != null)
		{
			this.dbLink.ReleaseItems();
			this.dbLink = null;
		}
		if (this.target != null)
		{
			this.target.ReleaseItems();
			this.target = null;
		}
		if (this.alias != null)
		{
			this.alias.ClearText();
			this.alias = null;
		}
		if (this.name != null)
		{
			this.name.ClearText();
			this.name = null;
		}
		if (this.display != null)
		{
			this.display.ReleaseItems();
			this.display = null;
		}
		if (this.reference != null)
		{
			this.reference.ReleaseItems();
			this.reference = null;
		}
		if (this.conditions != null)
		{
			this.conditions.Dispose();
			this.conditions = null;
		}
		if (this.sorts != null)
		{
			this.sorts.Dispose();
			this.sorts = null;
		}
		base.Dispose();
	}

	/// <summary>
	/// The field keeps its own instance: value's contents go through CopyFrom and null clears it,
	/// and RefreshNames then rebuilds the derived chains before Suspend.
	/// </summary>
	private void SetDBLink(ClauseList2 value)
	{
		if (value != null)
		{
			this.dbLink.CopyFrom(value);
		}
		else
		{
			this.dbLink.ClearItems();
		}
		this.RefreshNames();
		this.Suspend();
	}

	private void SetTarget(ClauseList2 value)
	{
		if (value != null)
		{
			this.target.CopyFrom(value);
		}
		else
		{
			this.target.ClearItems();
		}
		this.RefreshNames();
		this.Suspend();
	}

	private void SetAlias(CasedTextNode value)
	{
		if (value != null)
		{
			this.alias.CopyFrom(value);
		}
		else
		{
			this.alias.ResetText();
		}
		this.RefreshNames();
		this.Suspend();
	}

	private void SetName(CasedTextNode value)
	{
		if (value != null)
		{
			this.name.CopyFrom(value);
		}
		else
		{
			this.name.ResetText();
		}
		this.RefreshNames();
		this.Suspend();
	}

	/// <summary>
	/// Does nothing when the text is unchanged; otherwise it refreshes the owner's cache by name
	/// rather than through the full Refresh used by RefreshNames.
	/// </summary>
	private void SetComment(string value)
	{
		if (this.comment != value)
		{
			this.comment = value;
			if (this.Owner != null)
			{
				this.Owner.Cache.RefreshByName(this);
			}
			if (this.Owner != null)
			{
				this.Owner.SignalChange();
			}
			this.Suspend();
		}
	}

	/// <summary>
	/// Forwards value to the existing list's OnSourceChanged, so the field instance is kept; Update
	/// assigns the formula's results through this path.
	/// </summary>
	protected virtual void SetConditions(FieldDefinitionList value)
	{
		if (this.Conditions != value)
		{
			this.conditions.OnSourceChanged(value);
		}
	}

	/// <summary>
	/// Insertion is at index 0, so the alias goes in first and the name then lands before it.
	/// Example: name Orders and alias o give display [Orders, o], and reference becomes [Orders, o,
	/// then the target items].
	/// </summary>
	private void RefreshNames()
	{
		this.display.ClearItems();
		if (!this.alias.IsEmpty())
		{
			this.display.InsertText(0, this.alias.CloneCasedText(base.Context));
		}
		this.display.InsertText(0, this.name.CloneCasedText(base.Context));
		this.reference.ClearItems();
		this.reference.CopyFrom(this.target);
		if (!this.alias.IsEmpty())
		{
			this.reference.InsertText(0, this.alias.CloneCasedText(base.Context));
		}
		this.reference.InsertText(0, this.name.CloneCasedText(base.Context));
		// The link is attached to the reference only when it has items; any earlier link object on
		// the reference is released before being replaced.
		if (this.DBLink.Count > 0)
		{
			if (this.reference.DBLink != null)
			{
				this.reference.DBLink.ReleaseItems();
			}
			this.reference.DBLink = this.DBLink.CastClause(base.Context);
		}
		if (this.Owner != null)
		{
			this.Owner.Cache.Refresh(this);
		}
		if (this.Owner != null)
		{
			this.Owner.SignalChange();
		}
	}

	protected virtual void SetSorts(RuleCollection value)
	{
		if (this.sorts != value)
		{
			this.sorts.OnSourceChanged(value);
		}
	}

	private string GetLinkText()
	{
		// Text forms render through the context's primary slot, while the Key getters below return
		// the chains' MiddleText or raw Text.
		return this.DBLink.RenderToString(base.Context.PrimarySlot);
	}

	private string GetTargetText()
	{
		return this.Target.HeadText;
	}

	private string GetReferenceText()
	{
		return this.Reference.HeadText;
	}

	private string GetNameText()
	{
		return this.Name.RenderToString(base.Context.PrimarySlot);
	}

	private string GetAliasText()
	{
		return this.Alias.RenderToString(base.Context.PrimarySlot);
	}

	/// <summary>
	/// Compares against the currently rendered link and returns early when equal. Empty input
	/// clears the link. A failed lookup throws before dbLink changes. The lookup result is released
	/// in finally, even if the copy fails.
	/// </summary>
	private void SetLinkText(string value)
	{
		if (value != this.LinkText)
		{
			if (!string.IsNullOrEmpty(value))
			{
				ClauseList2 found = base.Context.LookupTableOrQualified(value);
				if (found == null)
				{
					throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 58018), SqlHelpers.InvalidNameError));
				}
				try
				{
					this.dbLink.CopyFrom(found);
				}
				finally
				{
					found.ReleaseItems();
				}
			}
			else
			{
				this.dbLink.ClearItems();
			}
			this.RefreshNames();
			this.Suspend();
		}
	}

	/// <summary>
	/// Follows the same steps as SetLinkText, but compares against the target's HeadText.
	/// </summary>
	private void SetTargetText(string value)
	{
		if (value != this.TargetText)
		{
			if (!string.IsNullOrEmpty(value))
			{
				ClauseList2 found = base.Context.LookupTableOrQualified(value);
				if (found == null)
				{
					throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 58018), SqlHelpers.InvalidNameError));
				}
				this.target.CopyFrom(found);
			}
			else
			{
				this.target.ClearItems();
			}
			this.RefreshNames();
			this.Suspend();
		}
	}

	/// <summary>
	/// Unlike the text setters above, this has no equality check, so every call rebuilds the
	/// derived chains and suspends.
	/// </summary>
	private void SetNameText(string value)
	{
		this.name.AssignText(value);
		this.RefreshNames();
		this.Suspend();
	}

	private void SetAliasText(string value)
	{
		this.alias.AssignText(value);
		this.RefreshNames();
		this.Suspend();
	}

	private string GetTargetKey()
	{
		return this.Target.MiddleText;
	}

	private string GetReferenceKey()
	{
		return this.Reference.MiddleText;
	}

	private string GetNameKey()
	{
		return this.Name.Text;
	}

	private string GetAliasKey()
	{
		return this.Alias.Text;
	}

	private string GetDisplayText()
	{
		return this.Display.HeadText;
	}

	private string GetDisplayKey()
	{
		return this.Display.MiddleText;
	}

	protected virtual string GetDefaultText()
	{
		return "";
	}

	/// <summary>
	/// Subclasses override this; the base returns a decoded constant.
	/// </summary>
	internal virtual string GetKind()
	{
		return StringDecoder.Decode("", 58099);
	}

	/// <summary>
	/// Name, ReadOnly and Enabled are always written. The link, target, alias, comment, expression,
	/// label, note and sorts are written only when non-empty. Owner is dereferenced here, so an
	/// item without an owner cannot be exported.
	/// </summary>
	internal override XmlElement CreateXmlElement(XmlDocument document, string nodeName)
	{
		XmlElement xmlElement = base.CreateXmlElement(document, nodeName);
		if (this.DBLink.Count > 0)
		{
			xmlElement.AppendChild(this.DBLink.BuildElement(document, SqlHelpers.DbLinkElement, SqlHelpers.ItemElement));
		}
		if (this.Target.Count > 0)
		{
			xmlElement.AppendChild(this.Target.BuildElement(document, SqlHelpers.TargetElement, SqlHelpers.ItemElement));
		}
		if (!this.Alias.IsEmpty())
		{
			xmlElement.AppendChild(this.Alias.CreateXmlElement(document, SqlHelpers.AliasElement));
		}
		xmlElement.AppendChild(this.Name.CreateXmlElement(document, SqlHelpers.NameElement));
		if (!string.IsNullOrEmpty(this.Comment))
		{
			xmlElement.AppendChild(SqlHelpers.CreateXmlElement(document, SqlHelpers.CommentElement, this.Comment));
		}
		if (this.HasFormula())
		{
			xmlElement.AppendChild(SqlHelpers.CreateXmlElement(document, SqlHelpers.ExpressionElement, this.Expression));
		}
		xmlElement.AppendChild(SqlHelpers.CreateXmlElement(document, SqlHelpers.ReadOnlyElement, this.IsReadOnly));
		xmlElement.AppendChild(SqlHelpers.CreateXmlElement(document, SqlHelpers.EnabledElement, this.IsEnabled));
		if (!string.IsNullOrEmpty(this.Label))
		{
			xmlElement.AppendChild(SqlHelpers.CreateXmlElement(document, SqlHelpers.LabelElement, this.Label));
		}
		if (!string.IsNullOrEmpty(this.Note))
		{
			xmlElement.AppendChild(SqlHelpers.CreateXmlElement(document, SqlHelpers.NoteElement, this.Note));
		}
		// When the conditions are not yet dirty and the owner is not suspended, they are
		// recomputed first. They are then written only if that left them dirty.
		if (!this.Conditions.IsDirty && !this.Owner.IsSuspended)
		{
			this.UpdateAll();
		}
		if (this.Conditions.IsDirty)
		{
			xmlElement.AppendChild(this.Conditions.CreateXmlElement(document, SqlHelpers.ConditionsElement));
		}
		if (this.Sorts.Count > 0)
		{
			xmlElement.AppendChild(this.Sorts.CreateXmlElement(document, SqlHelpers.SortsElement));
		}
		return xmlElement;
	}

	/// <summary>
	/// All four name parts are read before a single RefreshNames call. Missing elements leave the
	/// current values as they are, except Conditions, which is cleared.
	/// </summary>
	internal virtual void LoadXml(XmlElement element)
	{
		XmlElement xmlElement = SqlHelpers.FindChildElement(SqlHelpers.DbLinkElement, element);
		if (xmlElement != null)
		{
			this.DBLink.ReadChildren(xmlElement, SqlHelpers.ItemElement);
		}
		xmlElement = SqlHelpers.FindChildElement(SqlHelpers.TargetElement, element);
		if (xmlElement != null)
		{
			this.Target.ReadChildren(xmlElement, SqlHelpers.ItemElement);
		}
		xmlElement = SqlHelpers.FindChildElement(SqlHelpers.AliasElement, element);
		if (xmlElement != null)
		{
			this.Alias.ReadXmlElement(xmlElement);
		}
		xmlElement = SqlHelpers.FindChildElement(SqlHelpers.NameElement, element);
		if (xmlElement != null)
		{
			this.Name.ReadXmlElement(xmlElement);
		}
		this.RefreshNames();
		object value = SqlHelpers.GetXmlValue(element, SqlHelpers.CommentElement);
		if (value != null)
		{
			// Comment and Expression go through their setters, so the owner is notified and the
			// expression is parsed; label and note are assigned directly.
			this.Comment = value.ToString();
		}
		value = SqlHelpers.GetXmlValue(element, SqlHelpers.ExpressionElement);
		if (value != null)
		{
			this.Expression = value.ToString();
		}
		value = SqlHelpers.GetXmlValue(element, SqlHelpers.ReadOnlyElement);
		if (value != null)
		{
			// The flag is true only when the stored text equals the decoded token exactly; any
			// other text makes it false.
			this.isReadOnly = (value.ToString() == StringDecoder.Decode("", 58735));
		}
		value = SqlHelpers.GetXmlValue(element, SqlHelpers.EnabledElement);
		if (value != null)
		{
			this.isEnabled = (value.ToString() == StringDecoder.Decode("", 58735));
		}
		value = SqlHelpers.GetXmlValue(element, SqlHelpers.LabelElement);
		if (value != null)
		{
			this.label = (string)value;
		}
		value = SqlHelpers.GetXmlValue(element, SqlHelpers.NoteElement);
		if (value != null)
		{
			this.note = (string)value;
		}
		xmlElement = SqlHelpers.FindChildElement(SqlHelpers.ConditionsElement, element);
		if (xmlElement != null)
		{
			this.Conditions.LoadItems(xmlElement);
			// Loaded conditions count as dirty only when at least one item was read, which is what
			// CreateXmlElement uses to decide whether to write them.
			this.Conditions.IsDirty = (this.Conditions.Count > 0);
		}
		else
		{
			this.Conditions.ClearItems();
		}
		xmlElement = SqlHelpers.FindChildElement(SqlHelpers.SortsElement, element);
		if (xmlElement != null)
		{
			this.Sorts.LoadItems(xmlElement);
		}
	}

	/// <summary>
	/// The whole copy runs inside AddSuspension and Resume, and Resume sits in finally so it is
	/// balanced even if a copy throws. Sources that are not ReportItem only reach the base class.
	/// </summary>
	internal override void OnSourceChanged(object source)
	{
		this.AddSuspension();
		try
		{
			base.OnSourceChanged(source);
			if (source is ReportItem)
			{
				this.dbLink.CopyFrom(((ReportItem)source).DBLink);
				this.target.CopyFrom(((ReportItem)source).Target);
				this.alias.CopyFrom(((ReportItem)source).Alias);
				this.name.CopyFrom(((ReportItem)source).Name);
				this.RefreshNames();
				// The expression is assigned without re-parsing. The formula is cloned into this
				// context rather than shared, so releasing it later does not touch the source.
				this.expression = ((ReportItem)source).Expression;
				if (this.formula != null)
				{
					this.formula.ReleaseAll();
				}
				if (((ReportItem)source).HasFormula())
				{
					this.formula = ((ReportItem)source).Formula.CloneNode(base.Context);
				}
				else
				{
					this.formula = null;
				}
				this.IsReadOnly = ((ReportItem)source).IsReadOnly;
				this.IsEnabled = ((ReportItem)source).IsEnabled;
				this.Comment = ((ReportItem)source).Comment;
				this.Label = ((ReportItem)source).Label;
				this.Note = ((ReportItem)source).Note;
				this.Conditions.OnSourceChanged(((ReportItem)source).Conditions);
				this.Sorts.OnSourceChanged(((ReportItem)source).Sorts);
				this.Suspend();
			}
		}
		finally
		{
			this.Resume();
		}
	}

	internal void UpdateAll()
	{
		this.Update(true);
	}

	internal void UpdateWith(bool safe)
	{
		this.Update(safe);
	}

	/// <summary>
	/// The temporary selection is disposed by the using block once it has been rendered to text.
	/// </summary>
	internal string SelectText(bool isDDL, bool unpackDBSchema, bool unpackTableName, TextEmitter context)
	{
		string result;
		using (ClauseList2 selection = this.BuildSelection(isDDL, unpackDBSchema, unpackTableName, context.Wrap))
		{
			result = selection.RenderToString(context);
		}
		return result;
	}

	/// <summary>
	/// Parts are prepended in the order target, alias, name, so the name ends up first. Example: a
	/// non-DDL call with both unpack flags and alias o gives [Name, o], unless o is skipped.
	/// </summary>
	internal ClauseList2 BuildSelection(bool isDDL, bool unpackDBSchema, bool unpackTableName, Region unpackOption)
	{
		ClauseList2 result = new ClauseList2(base.Context);
		bool isDefaultTarget;
		// For non-DDL calls, or when the target is empty, the target counts as the default and is
		// never prefixed.
		if (!isDDL || SqlHelpers.IsEmptyChain(this.Target))
		{
			isDefaultTarget = true;
		}
		else
		{
			// With no link and a Default or Partial option, the target counts as the default only
			// when it equals the owner's attributes. With a link, or any other option, it is
			// always written out.
			if (this.DBLink.Count == 0 && (unpackOption == Region.Default || unpackOption == Region.Partial))
			{
				isDefaultTarget = base.Context.ItemsEqual(this.Target, this.Owner.Attributes);
			}
			else
			{
				isDefaultTarget = false;
			}
			if (!isDefaultTarget && !SqlHelpers.IsEmptyChain(this.Target))
			{
				result.PrependAll(this.Target);
			}
		}
		if (unpackDBSchema && !this.Alias.IsEmpty())
		{
			// The alias is dropped only when there is no link, the option is Default, the target
			// is the default, and the owner's keywords contain the alias.
			bool skipAlias = this.DBLink.Count == 0 && unpackOption == Region.Default && isDefaultTarget && this.Owner.Keywords.ContainsItem(this.Alias);
			if (!skipAlias && !this.Alias.IsEmpty())
			{
				result.PrependItem(this.Alias.CloneCasedText(base.Context));
			}
		}
		if (unpackTableName)
		{
			result.PrependItem(this.Name.CloneCasedText(base.Context));
		}
		// The link is attached only for DDL output.
		if (isDDL && this.DBLink.Count > 0)
		{
			result.DBLink = this.DBLink.CastClause(((TreeNode2)result).Context);
		}
		return result;
	}

	protected virtual FieldDefinitionList GetConditions()
	{
		return this.conditions;
	}

	protected virtual RuleCollection GetSorts()
	{
		return this.sorts;
	}

	/// <summary>
	/// All three must match: name against Name, qualifier against Alias, and reference against
	/// Target, each compared by the context.
	/// </summary>
	internal bool Matches(CasedTextNode name, CasedTextNode qualifier, ClauseList2 reference)
	{
		return base.Context.AreNamesEqual(name, this.Name) && base.Context.AreNamesEqual(qualifier, this.Alias) && base.Context.ItemsEqual(reference, this.Target);
	}

	internal bool IsSameReference(ClauseList2 reference)
	{
		return base.Context.ItemsEqual(reference, this.Reference);
	}

	/// <summary>
	/// Passes the old name and the reference's label text to the connection's FormatLabel.
	/// </summary>
	internal virtual string GetReferenceName(string OldName)
	{
		return base.Context.Connection.FormatLabel(OldName, this.Reference.LabelText);
	}

	/// <summary>
	/// Parsing runs before any field changes, so if SelectScalar throws, the expression and formula
	/// stay as they were. Empty input stores string.Empty and releases the formula.
	/// </summary>
	private void SetExpression(string value)
	{
		if (value != this.Expression)
		{
			if (!string.IsNullOrEmpty(value))
			{
				SqlNode parsed = base.Context.SelectScalar(value);
				this.expression = value;
				if (this.formula != null)
				{
					this.formula.ReleaseAll();
					this.formula = null;
				}
				this.formula = parsed;
			}
			else
			{
				this.expression = string.Empty;
				if (this.formula != null)
				{
					this.formula.ReleaseAll();
					this.formula = null;
				}
			}
		}
	}

	internal bool HasFormula()
	{
		return this.Formula != null;
	}

	public override string ToString()
	{
		return this.ReferenceText;
	}

	/// <summary>
	/// Runs only while the conditions are not dirty, so conditions loaded from XML or set by hand
	/// are never overwritten. UpdateAll passes safe as true and UpdateQuietly passes false.
	/// </summary>
	private void Update(bool safe)
	{
		if (!this.Conditions.IsDirty)
		{
			this.AddSuspension();
			try
			{
				this.Owner.MarkModified();
				if (this.HasFormula())
				{
					// The formula is resolved with two empty lists, and its results then become
					// the conditions.
					this.Formula.Resolve(new ArrayList(), new ArrayList());
					this.Conditions = this.Formula.Results;
					// Redundant conditions are removed from the back of the list, so removing one
					// does not shift the indices still to be checked.
					for (int i = this.Conditions.Count - 1; i >= 0; i--)
					{
						if (this.Conditions[i].IsRedundant())
						{
							this.Conditions.RemoveItemAt(i);
						}
					}
				}
				else if (!this.Conditions.IsDirty)
				{
					// A connection is required on this path whether or not CommitChanges then
					// runs; the database is checked only just before the commit.
					if (base.Context.Connection == null)
					{
						throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60987), SqlHelpers.NoConnectionError));
					}
					if (!this.Owner.IsSuspended || safe)
					{
						if (base.Context.Database == null)
						{
							throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 61838), SqlHelpers.DatabaseMissing));
						}
						this.CommitChanges();
					}
				}
				// Raised on both paths before the finally block's Resume balances the earlier
				// AddSuspension.
				this.Owner.RaiseItemChanged(this);
			}
			finally
			{
				this.Resume();
			}
		}
	}

	internal void UpdateQuietly()
	{
		this.Update(false);
	}
}

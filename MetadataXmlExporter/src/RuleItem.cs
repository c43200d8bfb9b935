/*
 * Keeps an ordered list of rules and each rule's parts, and moves those parts to and from XML.
 * RuleCollection is a typed view over NodeCollection. Its CreateItem adds a rule and fills it
 * between AddSuspension and Resume, and its FindMatch looks for a rule with equal parts. Each
 * RuleItem owns two record collections, a data clause list, two cased text values and a document
 * list. UpdateDocument rebuilds the document from the data and the values, and every setter of
 * those three parts calls it. LoadFromXml and OnSourceChanged write those parts directly, so they
 * call UpdateDocument themselves.
 */
using System;
using System.Xml;

/// <summary>
/// Holds a collection of rule items.
/// </summary>
internal class RuleCollection : NodeCollection {
	/// <summary>
	/// Retrieves the rule item specified by the given index value.
	/// In C#, this property is the indexer for the RuleCollection class.
	/// </summary>
	[System.Runtime.CompilerServices.IndexerName("Rule")]
	internal RuleItem this[int index] {
		// The IndexerName attribute exposes this indexer to other .NET languages as a property
		// named Rule instead of Item. The getter casts the stored entry, so an entry that is not a
		// RuleItem throws InvalidCastException.
		get { return GetItem(index); }
		set { SetItem(index, value); }
	}

	/// <summary>
	/// Initializes a new RuleCollection instance.
	/// </summary>
	public RuleCollection(ConfigNode owner, DataSession context)
		: base(owner, context, typeof(RuleItem)) {
	}

	private RuleItem GetItem(int index) {
		return (RuleItem)Items[index];
	}

	private void SetItem(int index, RuleItem item) {
		Items[index] = item;
	}

	/// <summary>
	/// Gets the name of the element that holds an item.
	/// </summary>
	protected override string ItemElementName() {
		return SqlHelpers.RuleTag;
	}

	/// <summary>
	/// Adds a new rule item to the collection.
	/// </summary>
	internal RuleItem NewItem() {
		// The cast relies on the base creating entries of RuleItem type; typeof(RuleItem) is what
		// this class hands to the base constructor.
		return (RuleItem)AddNewItem();
	}

	internal int IndexOfItem(RuleItem item) {
		return base.IndexOfItem(item);
	}

	internal RuleItem InsertNewItemAt(int index) {
		return (RuleItem)InsertNewItem(index);
	}

	internal int RemoveRule(RuleItem item) {
		return RemoveItem(item);
	}

	/// <summary>
	/// Creates a new rule item from the given values.
	/// </summary>
	public RuleItem CreateItem(RecordCollection left, CasedTextNode leftValue, CasedTextNode rightValue, RecordCollection right, ClauseList2 data) {
		// The item joins the collection before its parts are set. Data is assigned before
		// LeftValue and RightValue, and each of these three setters rebuilds the document, so the
		// last rebuild sees all of them. Resume runs in finally even when a setter throws.
		AddSuspension();
		RuleItem item;
		try {
			item = NewItem();
			item.Left = left;
			item.Data = data;
			item.LeftValue = leftValue;
			item.RightValue = rightValue;
			item.Right = right;
		} finally {
			Resume();
		}
		return item;
	}

	/// <summary>
	/// Finds the rule item that matches the given values.
	/// </summary>
	/// <returns>The index of the matching item, or -1 if there is none.</returns>
	internal int FindMatch(RecordCollection left, CasedTextNode leftValue, CasedTextNode rightValue, RecordCollection right, ClauseList2 data) {
		// Returns the first index whose rule has the same record counts, equal values by
		// AreNamesEqual, equal data, and equal records position by position. Mode, Operator and
		// IsEnabled take no part. The count checks are cheap filters: a query with two left
		// records skips a rule with three before any record is compared.
		for (int index = 0; index < Count; index++) {
			RuleItem item = this[index];
			if (left.Count != item.Left.Count) {
				continue;
			}
			if (right.Count != item.Right.Count) {
				continue;
			}
			if (!Context.AreNamesEqual(rightValue, item.RightValue) ||
				!Context.AreNamesEqual(leftValue, item.LeftValue) ||
				!Context.ItemsEqual(data, item.Data)) {
				continue;
			}
			bool differs = false;
			for (int i = 0; i < left.Count; i++) {
				if (!Context.ItemsEqual(left[i], item.Left[i])) {
					differs = true;
					break;
				}
			}
			if (differs) {
				continue;
			}
			for (int i = 0; i < right.Count; i++) {
				if (!Context.ItemsEqual(right[i], item.Right[i])) {
					differs = true;
					break;
				}
			}
			if (!differs) {
				return index;
			}
		}
		return -1;
	}
}

/// <summary>
/// Holds a rule item.
/// </summary>
internal class RuleItem : CollectionItem {
	/// <summary>
	/// The constructor creates left, right, data, document and both text values, and no code here
	/// assigns those fields again. Setters change their contents, but the getters always return the
	/// same instances.
	/// </summary>
	private bool isEnabled;
	private RecordCollection left;
	private Priority mode;
	private ClauseList2 data;
	private CasedTextNode leftValue;
	private CasedTextNode rightValue;
	/// <summary>
	/// Derived state that UpdateDocument rebuilds from data, leftValue and rightValue; it goes
	/// stale if those change without a rebuild.
	/// </summary>
	private ClauseList2 document;
	private RecordCollection right;
	private Priority operatorValue;

	/// <summary>
	/// Gets the collection that owns the item.
	/// </summary>
	public RuleCollection Owner2 {
		get { return GetOwner(); }
	}

	public RecordCollection Left {
		get { return left; }
		set { SetLeft(value); }
	}

	public Priority Mode {
		get { return mode; }
		set { SetMode(value); }
	}

	public CasedTextNode LeftValue {
		get { return leftValue; }
		set { SetLeftValue(value); }
	}

	public CasedTextNode RightValue {
		get { return rightValue; }
		set { SetRightValue(value); }
	}

	internal ClauseList2 Data {
		get { return data; }
		set { SetData(value); }
	}

	internal ClauseList2 Document {
		get { return document; }
		set { SetDocument(value); }
	}

	public RecordCollection Right {
		get { return right; }
		set { SetRight(value); }
	}

	public Priority Operator {
		get { return operatorValue; }
		set { SetOperator(value); }
	}

	internal string LeftText {
		get { return GetLeftText(); }
		set { SetLeftText(value); }
	}

	internal string RightText {
		get { return GetRightText(); }
		set { SetRightText(value); }
	}

	internal string DataText {
		get { return GetDataText(); }
		set { SetDataText(value); }
	}

	internal string DocumentText {
		get { return GetDocumentText(); }
		set { SetDocumentText(value); }
	}

	internal string LeftDisplayName {
		get { return GetLeftDisplayName(); }
	}

	internal string RightDisplayName {
		get { return GetRightDisplayName(); }
	}

	internal string DataName {
		get { return GetDataName(); }
	}

	internal string DocumentName {
		get { return GetDocumentName(); }
	}

	/// <summary>
	/// Gets or sets the value that indicates whether the rule is enabled.
	/// </summary>
	internal bool IsEnabled {
		get { return isEnabled; }
		set { isEnabled = value; }
	}

	/// <summary>
	/// Initializes a new RuleItem instance.
	/// </summary>
	public RuleItem(ConfigNode owner, DataSession context)
		: base(owner, context) {
		// A new rule starts with Mode Normal, Operator High and disabled. LoadFromXml uses
		// Priority.None when a Mode or Operator element is missing, so a loaded rule can differ
		// from a new one.
		left = new RecordCollection(this, Context);
		mode = Priority.Normal;
		data = new ClauseList2(Context);
		leftValue = new CasedTextNode(Context);
		rightValue = new CasedTextNode(Context);
		document = new ClauseList2(Context);
		right = new RecordCollection(this, Context);
		operatorValue = Priority.High;
		isEnabled = false;
	}

	public override void Dispose() {
		left.Dispose();
		data.ReleaseItems();
		leftValue.ClearText();
		rightValue.ClearText();
		document.ReleaseItems();
		right.Dispose();
		base.Dispose();
	}

	private void SetLeft(RecordCollection value) {
		// Assigning the collection already held does nothing. Another collection has its contents
		// taken through OnSourceChanged, and null empties the list. The document is not rebuilt
		// because it does not depend on the records.
		if (left == value) {
			return;
		}
		if (value != null) {
			left.OnSourceChanged(value);
		} else {
			left.ClearItems();
		}
		Suspend();
	}

	private void SetData(ClauseList2 value) {
		if (value == null) {
			data.ClearItems();
		} else {
			data.CopyFrom(value);
		}
		UpdateDocument();
		Suspend();
	}

	private void SetLeftValue(CasedTextNode value) {
		leftValue.CopyFrom(value);
		UpdateDocument();
		Suspend();
	}

	private void SetRightValue(CasedTextNode value) {
		rightValue.CopyFrom(value);
		UpdateDocument();
		Suspend();
	}

	/// <summary>
	/// Rebuilds the document path from the data and the values.
	/// </summary>
	private void UpdateDocument() {
		// Example: data [a, b], leftValue L and rightValue R give [R, L, a, b]; with L empty they
		// give [R, a, b]. The right value is inserted last at position 0 so it ends up first, and
		// it is inserted even when empty.
		document.CopyFrom(data);
		if (!leftValue.IsEmpty()) {
			document.InsertText(0, leftValue.CloneCasedText(Context));
		}
		document.InsertText(0, rightValue.CloneCasedText(Context));
	}

	private void SetRight(RecordCollection value) {
		if (right == value) {
			return;
		}
		if (value != null) {
			right.OnSourceChanged(value);
		} else {
			right.ClearItems();
		}
		Suspend();
	}

	private string GetDataText() {
		return Data.HeadText;
	}

	private string GetRightText() {
		return RightValue.RenderToString(Context.PrimarySlot);
	}

	private string GetLeftText() {
		return LeftValue.RenderToString(Context.PrimarySlot);
	}

	private string GetDocumentText() {
		return Document.HeadText;
	}

	private void SetDataText(string value) {
		// Text equal to the current DataText is ignored, and null or empty text clears the data.
		// Any other text must resolve through LookupTableOrQualified; otherwise a
		// ProcessingException with a localized invalid-name message is thrown before data or
		// document change.
		if (value == DataText) {
			return;
		}
		if (string.IsNullOrEmpty(value)) {
			data.ClearItems();
		} else {
			ClauseList2 found = Context.LookupTableOrQualified(value);
			if (found == null) {
				throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 58018), SqlHelpers.InvalidNameError));
			}
			data.CopyFrom(found);
		}
		UpdateDocument();
		Suspend();
	}

	private void SetRightText(string value) {
		rightValue.AssignText(value);
		UpdateDocument();
		Suspend();
	}

	private void SetLeftText(string value) {
		leftValue.AssignText(value);
		UpdateDocument();
		Suspend();
	}

	private string GetDataName() {
		return Data.MiddleText;
	}

	private string GetRightDisplayName() {
		return RightValue.Text;
	}

	private string GetLeftDisplayName() {
		return LeftValue.Text;
	}

	private string GetDocumentName() {
		return Document.MiddleText;
	}

	/// <summary>
	/// Gets the system Xml node representing the current object.
	/// </summary>
	/// <param name="document">The System.Xml.XmlDocument instance to associate a new system Xml node.</param>
	/// <param name="tagName">A value to assign to the object's nodeName property.</param>
	/// <returns>The new system Xml node instance (XmlElement).</returns>
	internal override XmlElement CreateXmlElement(XmlDocument document, string tagName) {
		XmlElement result = base.CreateXmlElement(document, tagName);

		if (IsEnabled) {
			// The attribute is written only for an enabled rule; LoadFromXml reads a missing
			// attribute as disabled.
			result.SetAttribute(StringDecoder.Decode("", 60499), StringDecoder.Decode("", 58883));
		}
		// Data is left out when it has no items and LeftValue when it is empty, which matches
		// UpdateDocument skipping an empty left value. LoadFromXml looks children up by tag, so
		// their order here is not what it relies on.
		result.AppendChild(Left.ToXml(document, SqlHelpers.LeftTag, SqlHelpers.RecordTag));
		result.AppendChild(SqlHelpers.CreateXmlElement(document, SqlHelpers.ModeTag, SqlHelpers.ToKeyword(Mode)));
		if (Data.Count != 0) {
			result.AppendChild(Data.BuildElement(document, SqlHelpers.DataTag, SqlHelpers.TermTag));
		}
		if (!LeftValue.IsEmpty()) {
			result.AppendChild(LeftValue.CreateXmlElement(document, SqlHelpers.LeftValueTag));
		}
		result.AppendChild(RightValue.CreateXmlElement(document, SqlHelpers.RightValueTag));
		result.AppendChild(Right.ToXml(document, SqlHelpers.RightTag, SqlHelpers.RecordTag));
		result.AppendChild(SqlHelpers.CreateXmlElement(document, SqlHelpers.OperatorTag, SqlHelpers.ToKeyword(Operator)));

		return result;
	}

	/// <summary>
	/// Restores the object from the given system Xml node.
	/// </summary>
	internal override void LoadFromXml(XmlElement element) {
		base.LoadFromXml(element);

		string value = element.GetAttribute(StringDecoder.Decode("", 60499));
		// The attribute value is compared ignoring case; any other value, or none, leaves the rule
		// disabled.
		if (!string.IsNullOrEmpty(value) && string.Compare(value, StringDecoder.Decode("", 58491), true) == 0) {
			IsEnabled = true;
		} else {
			IsEnabled = false;
		}

		XmlElement node = SqlHelpers.FindChildElement(SqlHelpers.LeftTag, element);
		if (node != null) {
			Left.LoadFromXml(node, SqlHelpers.RecordTag);
		}

		value = SqlHelpers.GetXmlValue(element, SqlHelpers.ModeTag);
		if (!string.IsNullOrEmpty(value)) {
			Mode = SqlHelpers.ParseKeyword(value);
		} else {
			Mode = Priority.None;
		}

		node = SqlHelpers.FindChildElement(SqlHelpers.DataTag, element);
		if (node != null) {
			Data.ReadChildren(node, SqlHelpers.TermTag);
		}

		node = SqlHelpers.FindChildElement(SqlHelpers.LeftValueTag, element);
		if (node != null) {
			LeftValue.ReadXmlElement(node);
		}

		node = SqlHelpers.FindChildElement(SqlHelpers.RightValueTag, element);
		if (node != null) {
			RightValue.ReadXmlElement(node);
		}

		node = SqlHelpers.FindChildElement(SqlHelpers.RightTag, element);
		// Data and both values were read straight into the owned instances without their setters,
		// so the document must be rebuilt here. Right, loaded afterwards, does not feed the
		// document.
		UpdateDocument();
		if (node != null) {
			Right.LoadFromXml(node, SqlHelpers.RecordTag);
		}

		value = SqlHelpers.GetXmlValue(element, SqlHelpers.OperatorTag);
		if (!string.IsNullOrEmpty(value)) {
			Operator = SqlHelpers.ParseKeyword(value);
		} else {
			Operator = Priority.None;
		}
	}

	/// <summary>
	/// Copies the values of the given source into the current instance.
	/// </summary>
	internal override void OnSourceChanged(object source) {
		// isEnabled, the values and the data are written directly, so UpdateDocument is called
		// after them. Mode and Operator go through their setters, which return early when nothing
		// changes. A source that is not a RuleItem reaches only the base copy.
		AddSuspension();
		try {
			base.OnSourceChanged(source);
			RuleItem other = source as RuleItem;
			if (other != null) {
				isEnabled = other.isEnabled;
				Left.OnSourceChanged(other.Left);
				Mode = other.Mode;
				LeftValue.CopyFrom(other.LeftValue);
				RightValue.CopyFrom(other.RightValue);
				Data.CopyFrom(other.Data);
				UpdateDocument();
				Right.OnSourceChanged(other.Right);
				Operator = other.Operator;
				Suspend();
			}
		} finally {
			Resume();
		}
	}

	public RuleCollection GetOwner() {
		return (RuleCollection)Owner;
	}

	private void SetMode(Priority value) {
		// Returns early when unchanged, so Suspend runs only on a real change; SetOperator follows
		// the same rule.
		if (value == Mode) {
			return;
		}
		mode = value;
		Suspend();
	}

	private void SetOperator(Priority value) {
		if (value == Operator) {
			return;
		}
		operatorValue = value;
		Suspend();
	}

	private void SetDocument(ClauseList2 value) {
		if (value == Document) {
			return;
		}
		// Assigns Data, LeftValue and RightValue from what SqlHelpers.ExtractRoot, GetSecondAlias
		// and GetLeadingLabel return for value. Each setter rebuilds the document, all inside one
		// suspension, and value itself is not stored.
		AddSuspension();
		try {
			Data = SqlHelpers.ExtractRoot(value);
			LeftValue = (CasedTextNode)SqlHelpers.GetSecondAlias(value);
			RightValue = (CasedTextNode)SqlHelpers.GetLeadingLabel(value);
		} finally {
			Resume();
		}
	}

	private void SetDocumentText(string value) {
		// The looked-up list is disposed when the using block ends, after SetDocument has taken
		// its parts.
		using (ClauseList2 found = Context.LookupTableOrQualified(value)) {
			Document = found;
		}
	}
}

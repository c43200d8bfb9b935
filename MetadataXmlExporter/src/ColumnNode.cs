/// <summary>
/// Expression node that renders its Symbol and then its Name, and carries a data type, alias,
/// prefix, suffix, constraints and default value through properties. RegisterFields adds two fields
/// by decoded name. CopyFrom copies the six property values across by hand after the base copy.
/// </summary>
internal class ColumnNode : SqlExpression
{
  private string alias;
  private string prefix;
  private string suffix;
  private ReportItem constraints;
  private FieldDefinition defaultValue;
  public TokenNode Symbol;
  public TextNode2 Name;
  /// <summary>
  /// Stays DbType.Object until a value is set or copied in.
  /// </summary>
  private System.Data.DbType dataType = System.Data.DbType.Object;

  internal System.Data.DbType DataType {
    get {
      return this.dataType;
    }
    set {
      this.dataType = value;
    }
  }

  internal string Alias {
    get {
      return this.alias;
    }
    set {
      this.alias = value;
    }
  }

  internal string Prefix {
    get {
      return this.prefix;
    }
    set {
      this.prefix = value;
    }
  }

  internal string Suffix {
    get {
      return this.suffix;
    }
    set {
      this.suffix = value;
    }
  }

  public ReportItem Constraints {
    get {
      return this.constraints;
    }
    set {
      this.constraints = value;
    }
  }

  public FieldDefinition DefaultValue {
    get {
      return this.defaultValue;
    }
    set {
      this.defaultValue = value;
    }
  }

  internal ColumnNode(DataSession session) : base(session)
  {
  }

  internal ColumnNode(DataSession session, CasedTextNode name) : base(session)
  {
    this.Name = name;
  }

  protected override void RegisterFields(FieldRegistry registry)
  {
    base.RegisterFields(registry);
    registry.AddField(typeof (ColumnNode).GetField(StringDecoder.Decode((string) null, 63251), SqlHelpers.InstanceMembers));
    registry.AddField(typeof (ColumnNode).GetField(StringDecoder.Decode((string) null, 60186), SqlHelpers.InstanceMembers));
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    RenderChain(this.Symbol, writer, options, false);
    // Both parts go through RenderChain with false, so the Symbol and the Name are rendered with
    // the same setting.
    RenderChain(this.Name, writer, options, false);
  }

  internal override void CopyFrom(object source)
  {
    base.CopyFrom(source);
    ColumnNode column = source as ColumnNode;
    // A source that is not a ColumnNode gets only the base copy, and the six values below keep
    // their current settings.
    if (column == null)
      return;
    // These values are assigned as they are, with no Duplicate or CloneFor call like the one
    // NodeList.CopyFrom makes for its children.
    this.dataType = column.DataType;
    this.alias = column.Alias;
    this.prefix = column.Prefix;
    this.suffix = column.Suffix;
    this.constraints = column.Constraints;
    this.defaultValue = column.DefaultValue;
  }
}

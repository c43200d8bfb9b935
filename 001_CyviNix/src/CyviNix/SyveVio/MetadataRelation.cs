using System.Text;
using System.Xml;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// This class describes a relation or foreign key
  /// </summary>
  public class MetadataRelation : MetadataCollectionItemBase
  {
    private bool FInverted;
    private MetadataQualifiedNameList FKeyFields;
    private MetadataRelationCardinality FKeyCardinality;
    private SQLQualifiedName FChildDatabase;
    private AstTokenIdentifier FChildSchema;
    private AstTokenIdentifier FChildName;
    private SQLQualifiedName FChildTable;
    private MetadataQualifiedNameList FChildFields;
    private MetadataRelationCardinality FChildCardinality;

    #region public properties
    /// <summary>
    /// Collection of the relations this relation belongs to
    /// </summary>
    public MetadataRelationList Relations
    {
      get
      {
        return GetRelations();
      }
    }
    /// <summary>
    /// A list of the key fields used by the relation.
    /// </summary>
    public MetadataQualifiedNameList KeyFields
    {
      get
      {
        return FKeyFields;
      }
      set
      {
        SetKeyFields(value);
      }
    }
    /// <summary>
    /// Defines the relation's key cardinality. 
    /// This property is not used and does not affect the query builder in any 
    /// way. It is available such that it can be used outside of the query 
    /// builder.
    /// </summary>
    public MetadataRelationCardinality KeyCardinality
    {
      get
      {
        return FKeyCardinality;
      }
      set
      {
        SetKeyCardinality(value);
      }
    }
    /// <summary>
    /// SQL schema for the child table
    /// </summary>
    public AstTokenIdentifier ChildSchema
    {
      get
      {
        return FChildSchema;
      }
      set
      {
        SetChildSchema(value);
      }
    }

    /// <summary>
    /// SQL name for the child table.
    /// </summary>
    public AstTokenIdentifier ChildName
    {
      get
      {
        return FChildName;
      }
      set
      {
        SetChildName(value);
      }
    }

    /// <summary>
    /// SQL database for the child table.
    /// </summary>
    public SQLQualifiedName ChildDatabase
    {
      get
      {
        return FChildDatabase;
      }
      set
      {
        SetChildDatabase(value);
      }
    }

    /// <summary>
    /// Defines the child table used for this relation
    /// </summary>
    public SQLQualifiedName ChildTable
    {
      get
      {
        return FChildTable;
      }
      set
      {
        SetChildTable(value);
      }
    }
    /// <summary>
    /// Defines the fields used by the relation for the 
    /// child table.
    /// </summary>
    public MetadataQualifiedNameList ChildFields
    {
      get
      {
        return FChildFields;
      }
      set
      {
        SetChildFields(value);
      }
    }

    /// <summary>
    /// Defines the relation's child cardinality. This property is not used and does not affect the query builder in any 
    /// way. It is available such that it can be used outside of the query 
    /// builder.
    /// </summary>
    public MetadataRelationCardinality ChildCardinality
    {
      get
      {
        return FChildCardinality;
      }
      set
      {
        SetChildCardinality(value);
      }
    }
    /// <summary>
    /// SQL schema for the child table
    /// Property for Infragistics grid 
    /// </summary>
    public string ChildSchemaStr
    {
      get { return GetChildSchemaStr(); }
      set { SetChildSchemaStr(value); }
    }

    /// <summary>
    /// SQL name for the child table.
    /// Property for Infragistics grid
    /// </summary>
    public string ChildNameStr
    {
      get { return GetChildNameStr(); }
      set { SetChildNameStr(value); }
    }

    /// <summary>
    /// SQL database for the child table.
    /// Property for Infragistics grid
    /// </summary>
    public string ChildDatabaseStr
    {
      get { return GetChildDatabaseStr(); }
      set { SetChildDatabaseStr(value); }
    }

    /// <summary>
    /// Defines the child table used for this relation
    /// Property for Infragistics grid
    /// </summary>
    public string ChildTableStr
    {
      get { return GetChildTableStr(); }
      set { SetChildTableStr(value); }
    }

    /// <summary>
    /// SQL schema for the child table
    /// Property for Infragistics grid 
    /// </summary>
    public string ChildSchemaStrNotQuoted
    {
      get { return GetChildSchemaStrNotQuoted(); }
    }

    /// <summary>
    /// SQL name for the child table.
    /// Property for Infragistics grid
    /// </summary>
    public string ChildNameStrNotQuoted
    {
      get { return GetChildNameStrNotQuoted(); }
    }

    /// <summary>
    /// SQL database for the child table.
    /// Property for Infragistics grid
    /// </summary>
    public string ChildDatabaseStrNotQuoted
    {
      get { return GetChildDatabaseStrNotQuoted(); }
    }

    /// <summary>
    /// Defines the child table used for this relation
    /// Property for Infragistics grid
    /// </summary>
    public string ChildTableStrNotQuoted
    {
      get { return GetChildTableStrNotQuoted(); }
    }

    /// <summary>
    /// Indicates whether this relation have been inverted.
    /// Inverting is switching the roles of the foreign and 
    /// the primary table.
    /// </summary>
    public bool Inverted
    {
      get
      {
        return FInverted;
      }
      set
      {
        FInverted = value;
      }
    }
    #endregion

    #region public methods

    /// <summary>
    /// Constructor of the MetadataRelation class.
    /// </summary>
    /// <param name="parent">The parent object</param>
    /// <param name="sqlContext">The SQL context.</param>
    public MetadataRelation(MetadataBase parent, BaseSQLContext sqlContext)
      : base(parent, sqlContext)
    {
      FKeyFields = new MetadataQualifiedNameList(this, SQLContext);
      FKeyCardinality = MetadataRelationCardinality.One;

      FChildDatabase = new SQLQualifiedName(SQLContext);

      FChildSchema = new AstTokenIdentifier(SQLContext);
      FChildName = new AstTokenIdentifier(SQLContext);

      FChildTable = new SQLQualifiedName(SQLContext);

      FChildFields = new MetadataQualifiedNameList(this, SQLContext);
      FChildCardinality = MetadataRelationCardinality.Many;

      FInverted = false;
    }

    public override void Dispose()
    {
      FKeyFields.Dispose();
      FChildDatabase.Dispose();

      FChildSchema.Dispose();
      FChildName.Dispose();

      FChildTable.Dispose();
      FChildFields.Dispose();

      base.Dispose();
    }

    #endregion methods

    #region internal methods

    void SetKeyFields(MetadataQualifiedNameList value)
    {
      if (FKeyFields != value)
      {
        if (value != null)
          FKeyFields.Assign(value);
        else
          FKeyFields.Clear();
        NotifyUpdated();
      }
    }
    void SetChildDatabase(SQLQualifiedName value)
    {
      if (value != null)
        FChildDatabase.Assign(value);
      else
        FChildDatabase.Clear();
      UpdateChildTable();
      NotifyUpdated();
    }

    void SetChildSchema(AstTokenIdentifier value)
    {
      FChildSchema.Assign(value);
      UpdateChildTable();
      NotifyUpdated();
    }
    void SetChildName(AstTokenIdentifier value)
    {
      FChildName.Assign(value);
      UpdateChildTable();
      NotifyUpdated();
    }

    internal void UpdateChildTable()
    {
      FChildTable.Assign(FChildDatabase);
      if (!FChildSchema.IsEmpty())
        FChildTable.Insert(0, FChildSchema.Clone(SQLContext));
      FChildTable.Insert(0, FChildName.Clone(SQLContext));
    }
    void SetChildFields(MetadataQualifiedNameList value)
    {
      if (FChildFields != value)
      {
        if (value != null)
          FChildFields.Assign(value);
        else
          FChildFields.Clear();
        NotifyUpdated();
      }
    }
    string GetChildDatabaseStr()
    {
      return FChildDatabase.QualifiedName;
    }
    string GetChildNameStr()
    {
      return FChildName.SimpleSQL(SQLContext.SQLBuilderExpression);
    }
    string GetChildSchemaStr()
    {
      return FChildSchema.SimpleSQL(SQLContext.SQLBuilderExpression);
    }
    string GetChildTableStr()
    {
      return FChildTable.QualifiedName;
    }
    void SetChildDatabaseStr(string value)
    {
      if (value != ChildDatabaseStr)
      {
        if (!string.IsNullOrEmpty(value))
        {
          SQLQualifiedName result = SQLContext.ParseQualifiedNameQuoteIfNeed(value);
          if (result != null)
            this.FChildDatabase.Assign(result);
          else
            throw new AstException(Helpers.Localizer.GetString("strBadObjectName", Helpers.strBadObjectName));
        }
        else
          this.FChildDatabase.Clear();
        UpdateChildTable();
        NotifyUpdated();
      }
    }

    void SetChildNameStr(string value)
    {
      FChildName.SetTokenStr(value);
      UpdateChildTable();
      NotifyUpdated();
    }
    void SetChildSchemaStr(string value)
    {
      FChildSchema.SetTokenStr(value);
      UpdateChildTable();
      NotifyUpdated();
    }

    string GetChildDatabaseStrNotQuoted()
    {
      return FChildDatabase.QualifiedNameWithoutQuotes;
    }
    string GetChildNameStrNotQuoted()
    {
      return FChildName.Token;
    }
    string GetChildSchemaStrNotQuoted()
    {
      return FChildSchema.Token;
    }
    string GetChildTableStrNotQuoted()
    {
      return FChildTable.QualifiedNameWithoutQuotes;
    }
    void SetChildTableStr(string value)
    {
      using (SQLQualifiedName tempName = SQLContext.ParseQualifiedNameQuoteIfNeed(value))
        ChildTable = tempName;
    }
    void SetChildTable(SQLQualifiedName value)
    {
      if (value != FChildTable)
      {
        BeginUpdate();
        try
        {
          ChildDatabase = Helpers.ExtractDatabaseFromFullName(value);
          ChildSchema = (AstTokenIdentifier)Helpers.ExtractSchemaFromFullName(value);
          ChildName = (AstTokenIdentifier)Helpers.ExtractNameFromFullName(value);
        }
        finally
        {
          EndUpdate();
        }
      }
    }
    void SetKeyCardinality(MetadataRelationCardinality value)
    {
      if (value != FKeyCardinality)
      {
        this.FKeyCardinality = value;
        NotifyUpdated();
      }
    }
    void SetChildCardinality(MetadataRelationCardinality value)
    {
      if (value != FChildCardinality)
      {
        this.FChildCardinality = value;
        NotifyUpdated();
      }
    }

    internal override XmlElement SaveToXmlNode(XmlDocument xmlDoc, string elName)
    {
      XmlElement root = base.SaveToXmlNode(xmlDoc, elName);

      if (Inverted)
      {
        root.SetAttribute("Inverted", "1");
      }
      root.AppendChild(KeyFields.SaveItemsToXml(xmlDoc, Helpers.strKeyFields, Helpers.strKeyField));
      root.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, Helpers.strKeyCardinality, Helpers.MetadataRelationCardinalityToString(KeyCardinality)));
      if (ChildDatabase.Count > 0)
      {
        root.AppendChild(ChildDatabase.SaveToXml(xmlDoc, Helpers.strChildDatabase, Helpers.strItem));
      }
      if (!ChildSchema.IsEmpty())
        root.AppendChild(ChildSchema.CreateXmlElement(xmlDoc, Helpers.strChildSchema));
      root.AppendChild(ChildName.CreateXmlElement(xmlDoc, Helpers.strChildName));
      root.AppendChild(ChildFields.SaveItemsToXml(xmlDoc, Helpers.strChildFields, Helpers.strKeyField));
      root.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, Helpers.strChildCardinality, Helpers.MetadataRelationCardinalityToString(ChildCardinality)));
      return root;
    }

    internal override void LoadFromXMLNode(XmlElement node)
    {
      base.LoadFromXMLNode(node);

      string sValue = node.GetAttribute("Inverted");
      if (!string.IsNullOrEmpty(sValue) && string.Compare(sValue, "1", true) == 0)
        this.Inverted = true;
      else
        this.Inverted = false;

      XmlElement subNode = Helpers.FindChildElByName(Helpers.strKeyFields, node);
      if (subNode != null)
        KeyFields.LoadItemsFromXml(subNode, Helpers.strKeyField);
      sValue = Helpers.GetValueFromChildNode(node, Helpers.strKeyCardinality);
      if (!string.IsNullOrEmpty(sValue))
      {
        KeyCardinality = Helpers.StringToMetadataRelationCardinality(sValue);
      }
      else
      {
        this.KeyCardinality = MetadataRelationCardinality.Unknown;
      }
      subNode = Helpers.FindChildElByName(Helpers.strChildDatabase, node);
      if (subNode != null)
        ChildDatabase.LoadFromXMLNode(subNode, Helpers.strItem);
      subNode = Helpers.FindChildElByName(Helpers.strChildSchema, node);
      if (subNode != null)
        ChildSchema.LoadFromXmlElement(subNode);
      subNode = Helpers.FindChildElByName(Helpers.strChildName, node);
      if (subNode != null)
        ChildName.LoadFromXmlElement(subNode);
      subNode = Helpers.FindChildElByName(Helpers.strChildFields, node);
      UpdateChildTable();
      if (subNode != null)
        ChildFields.LoadItemsFromXml(subNode, Helpers.strKeyField);

      sValue = Helpers.GetValueFromChildNode(node, Helpers.strChildCardinality);
      if (!string.IsNullOrEmpty(sValue))
        ChildCardinality = Helpers.StringToMetadataRelationCardinality(sValue);
      else
        this.ChildCardinality = MetadataRelationCardinality.Unknown;
    }


    public override void Assign(object source)
    {
      BeginUpdate();
      try
      {
        base.Assign(source);
        if (source is MetadataRelation)
        {
          this.FInverted = ((MetadataRelation)source).FInverted;
          KeyFields.Assign(((MetadataRelation)source).KeyFields);
          KeyCardinality = ((MetadataRelation)source).KeyCardinality;
          ChildSchema.Assign(((MetadataRelation)source).ChildSchema);
          ChildName.Assign(((MetadataRelation)source).ChildName);
          ChildDatabase.Assign(((MetadataRelation)source).ChildDatabase);
          UpdateChildTable();
          ChildFields.Assign(((MetadataRelation)source).ChildFields);
          ChildCardinality = ((MetadataRelation)source).ChildCardinality;
          NotifyUpdated();
        }
      }
      finally
      {
        EndUpdate();
      }
    }
    /// <summary>
    /// Returns a MetadataRelationList object containing all relations loaded from the database.
    /// </summary>
    public MetadataRelationList GetRelations()
    {
      return (MetadataRelationList)Collection;
    }

    #endregion internal methods

  }
}

namespace CyviNix.SyveVio
{
	using System;
	using System.Data;
	using System.Xml;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// This class encapsulates a field/column.
	/// </summary>
	public class MetadataField : MetadataCollectionItemBase
	{
		private SQLQualifiedName fName;
		private string fNativeName;
		private string fAltName;
		private string fExpression;
		private SQLExpressionItem fExpressionTree;

		private string fLongDescription, fShortDescription;

		private string fFieldTypeName;
		private DbType fFieldType;

		private int fSize, fPrecision, fScale;

		private bool fIsPrimaryKey, fIsNullable, fIsReadOnly;

		private StatsObjects fStatsObjectsFilter;
		private StatsColumns fStatsQueryText;

		/// <summary>
		/// Gets or sets the name of field/column.
		/// </summary>
		/// <value>The name of field/column.</value>
		public SQLQualifiedName Name
		{
			get
			{
				return fName;
			}
			set
			{
				SetName(value);
			}
		}

		/// <summary>
		/// Gets or sets the name of field/column.
		/// </summary>
		/// <value>The name of field/column.</value>
		public string NameStr
		{
			get
			{
				return GetNameStr();
			}
			set
			{
				SetNameStr(value);
			}
		}

		/// <summary>
		/// Gets the name of field/column without quote characters.
		/// </summary>
		/// <value>The name of field/column.</value>
		public string NameStrNotQuoted
		{
			get { return GetNameStrNotQuoted(); }
		}

		/// <summary>
		/// Alias of object.
		/// </summary>
		public string AltName
		{
			get
			{
				return fAltName;
			}
			set
			{
				fAltName = value;
			}
		}

		/// <summary>
		/// Gets or sets the field/column short description.
		/// </summary>
		/// <value>The filed/column description.</value>
		public string ShortDescription
		{
			get
			{
				return fShortDescription;
			}
			set
			{
				fShortDescription = value;
			}
		}

		/// <summary>
		/// Gets or sets the field/column description.
		/// </summary>
		/// <value>The filed/column description.</value>
		public string LongDescription
		{
			get
			{
				return fLongDescription;
			}
			set
			{
				fLongDescription = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of field/column native type.
		/// </summary>
		/// <value>The name of field/column native type.</value>
		[System.ComponentModel.Description("Native server data type name")]
		public string FieldTypeName
		{
			get
			{
				return fFieldTypeName;
			}
			set
			{
				fFieldTypeName = value;
			}
		}

		/// <summary>
		/// Gets or sets the field/column <see cref = "System.Data.DbType"/> type.
		/// </summary>
		/// <value>The type of the field/column.</value>
		public DbType FieldType
		{
			get
			{
				return fFieldType;
			}
			set
			{
				fFieldType = value;
			}
		}

		/// <summary>
		/// Gets or sets the field/column size.
		/// </summary>
		/// <value>The field/column size.</value>
		public int Size
		{
			get
			{
				return fSize;
			}
			set
			{
				fSize = value;
			}
		}

		/// <summary>
		/// Gets or sets the field/column precision.
		/// </summary>
		/// <value>The field/column precision.</value>
		public int Precision
		{
			get
			{
				return fPrecision;
			}
			set
			{
				fPrecision = value;
			}
		}

		/// <summary>
		/// Gets or sets the field/column scale.
		/// </summary>
		/// <value>The field/column scale.</value>
		public int Scale
		{
			get
			{
				return fScale;
			}
			set
			{
				fScale = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether field/column is a primary key.
		/// </summary>
		/// <value>
		/// <c>True</c> if field/column is a primary key; otherwise, <c>false</c>.
		/// </value>
		public bool PrimaryKey
		{
			get
			{
				return fIsPrimaryKey;
			}
			set
			{
				fIsPrimaryKey = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether field/column may contain a null values.
		/// </summary>
		/// <value><c>True</c> if column allow null values; otherwise, <c>false</c>.</value>
		public bool Nullable
		{
			get
			{
				return fIsNullable;
			}
			set
			{
				fIsNullable = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether field/column may be modified.
		/// </summary>
		/// <value>
		/// If <c>true</c> column/field can not be modified; otherwise, it can.
		/// </value>
		public bool ReadOnly
		{
			get
			{
				return fIsReadOnly;
			}
			set
			{
				fIsReadOnly = value;
			}
		}

		/// <summary>
		/// Gets or sets the field/column SQL expression.
		/// </summary>
		/// <value>field/column SQL expression string.</value>
		public string Expression
		{
			get
			{
				return fExpression;
			}
			set
			{
				SetExpression(value);
			}
		}

		/// <summary>
		/// Gets the field/column syntax tree.
		/// </summary>
		/// <value>field/column syntax tree.</value>
		public SQLExpressionItem ExpressionAST
		{
			get
			{
				return fExpressionTree;
			}
		}

		internal StatsObjects ObjectStats
		{
			get
			{
				return fStatsObjectsFilter;
			}
			set
			{
				SetStatsObjectsFilter(value);
			}
		}

		internal StatsColumns ColumnStats
		{
			get
			{
				return fStatsQueryText;
			}
			set
			{
				SetStatsQueryText(value);
			}
		}

		/// <summary>
		/// Constructor of the <see cref="MetadataField"/> class.
		/// </summary>
		/// <param name="parent"><see cref="MetadataBase"/> object that is the <see cref="MetadataField"/> class immediate owner.</param>
		/// <param name="sqlContext"><see cref="BaseSQLContext"/> of metadata container, which is used for AST parsing.</param>
		public MetadataField(MetadataBase parent, BaseSQLContext sqlContext) :
			base(parent, sqlContext)
		{
			fName = new SQLQualifiedName(this.SQLContext);

			fFieldType = DbType.Object;
			fFieldTypeName = "";
			fSize = 0;
			fIsPrimaryKey = false;
			fIsNullable = true;
			fIsReadOnly = false;

			fShortDescription = "";
			fLongDescription = "";
			fAltName = "";
			fExpression = "";
		}

		/// <summary>
		/// Disposes an existing <see cref="MetadataField"/> instance.
		/// </summary>
		public override void Dispose()
		{
			if (fExpressionTree != null)
			{
				fExpressionTree.Dispose();
				fExpressionTree = null;
			}

			if (fName != null)
			{
				fName.Dispose();
				fName = null;
			}

			if (fStatsObjectsFilter != null)
				fStatsObjectsFilter.Dispose();

			if (fStatsQueryText != null)
				fStatsQueryText.Dispose();

			base.Dispose();
		}

		private void SetName(SQLQualifiedName value)
		{
			if (fName != value)
			{
				fName.Assign(value);
			}
		}

		/// <summary>
		/// Gets the name of field/column.
		/// </summary>
		/// <returns>The name of field/column.</returns>
		private string GetNameStr()
		{
			return Name.QualifiedName;
		}

		private void SetNameStr(string value)
		{
			if (value != NameStr)
			{
				SQLQualifiedName qn = null;
				if (!String.IsNullOrEmpty(value))
				{
					qn = SQLContext.ParseQualifiedNameQuoteIfNeed(value);
					if (qn == null)
						throw new AstException(Helpers.Localizer.GetString("SQLErrors.BadObjectName",
						                                                   Helpers.strBadObjectName));
					fName.Assign(qn);
					qn.Dispose();
				}
				else
				{
					fName.Clear();
				}
				NotifyUpdated();
			}
		}

		/// <summary>
		/// Sets the name of field/column by specified token.
		/// </summary>
		/// <param name="token"><see cref="AstToken"/> that holds name of filed.</param>
		public void SetNameToken(AstToken token)
		{
			fName.Clear();
			fName.AddName(token.Clone(SQLContext));
		}

		/// <summary>
		/// Gets the name of field/column without quote characters
		/// </summary>
		/// <value>The name of field/column</value>
		private string GetNameStrNotQuoted()
		{
			return Name.QualifiedNameWithoutQuotes;
		}

		internal override XmlElement SaveToXmlNode(XmlDocument xmldoc, string tagname)
		{
			XmlElement result = base.SaveToXmlNode(xmldoc, tagname);

			result.AppendChild(Name.ToXmlElement(xmldoc, Helpers.FLD_NAME, Helpers.QN_PART));

			if (IsVirtualCalculatedField())
			{
				result.AppendChild(Helpers.CreateNodeWithValue(xmldoc, Helpers.EXPRESSION, Expression));
			}

			if (!String.IsNullOrEmpty(FieldTypeName))
			{
				result.AppendChild(Helpers.CreateNodeWithValue(xmldoc, Helpers.NATIVE_DATATYPE_NAME, FieldTypeName));
			}

			XmlElement typeElem;
			typeElem = (XmlElement) result.AppendChild(Helpers.CreateNodeWithValue(xmldoc, Helpers.DATATYPE, FieldType));
			typeElem.SetAttribute(Helpers.TYPE_ATTR, Helpers.TYPE_ENUM);

			if (Size != 0)
			{
				result.AppendChild(Helpers.CreateNodeWithValue(xmldoc, Helpers.SIZE, Size));
			}
			if (Precision != 0)
			{
				result.AppendChild(Helpers.CreateNodeWithValue(xmldoc, Helpers.PRECISION, Precision));
			}
			if (Scale != 0)
			{
				result.AppendChild(Helpers.CreateNodeWithValue(xmldoc, Helpers.SCALE, Scale));
			}
			if (PrimaryKey)
			{
				result.AppendChild(Helpers.CreateNodeWithValue(xmldoc, Helpers.ISPRIMARYKEY, PrimaryKey));
			}
			if (!Nullable)
			{
				result.AppendChild(Helpers.CreateNodeWithValue(xmldoc, Helpers.ISNULLABLE, Nullable));
			}
			if (ReadOnly)
			{
				result.AppendChild(Helpers.CreateNodeWithValue(xmldoc, Helpers.ISREADONLY, ReadOnly));
			}
			if (!String.IsNullOrEmpty(AltName))
			{
				result.AppendChild(Helpers.CreateNodeWithValue(xmldoc, Helpers.ALTNAME, AltName));
			}
			if (!String.IsNullOrEmpty(ShortDescription))
			{
				result.AppendChild(Helpers.CreateNodeWithValue(xmldoc, Helpers.SHORTDESCRIPTION, ShortDescription));
			}
			if (!String.IsNullOrEmpty(LongDescription))
			{
				result.AppendChild(Helpers.CreateNodeWithValue(xmldoc, Helpers.LONGDESCRIPTION, LongDescription));
			}
			return result;
		}

		internal override void LoadFromXMLNode(XmlElement node)
		{
			base.LoadFromXMLNode(node);

			XmlElement nameNode;
			nameNode = Helpers.FindChildElByName(Helpers.FLD_NAME, node);
			if (nameNode != null)
			{
				Name.LoadFromXMLNode(nameNode, Helpers.QN_PART);
			}

			String s = Helpers.GetValueFromChildNode(node, Helpers.EXPRESSION);
			if (!String.IsNullOrEmpty(s))
			{
				Expression = s;
			}

			XmlElement datatypeNode;
			datatypeNode = Helpers.FindChildElByName(Helpers.DATATYPE, node);
			if (datatypeNode != null)
			{
				String typeAttr = datatypeNode.GetAttribute(Helpers.TYPE_ATTR);
				s = Helpers.GetValueFromChildNode(node, Helpers.DATATYPE);
				if (!String.IsNullOrEmpty(typeAttr))
				{
					if (String.Compare(typeAttr, Helpers.TYPE_ENUM, true) == 0)
					{
						fFieldType = (DbType) Enum.Parse(typeof (DbType), s);
					}
					else if (String.Compare(typeAttr, Helpers.TYPE_DATATYPES_COLLECTION_INDEX, true) == 0)
					{
						int idx = Int32.Parse(s);
						if (idx > 0 && idx < Helpers.cppDbTypes.Length)
						{
							fFieldType = (DbType) Helpers.cppDbTypes[idx];
						}
						else
						{
							fFieldType = DbType.Object;
						}
					}
					else if (String.Compare(typeAttr, Helpers.TYPE_OLEDB_TYPE, true) == 0)
					{
						int idx = Int32.Parse(s);
						DbType dbType;
						if (Helpers.OleDBTypeToDbTypeMap.TryGetValue(idx, out dbType))
						{
							fFieldType = dbType;
						}
						else
						{
							fFieldType = DbType.Object;
						}
					}
					else
					{
						fFieldType = Helpers.GuessTypeFromXMLValue(s);
					}
				}
				else
				{
					fFieldType = Helpers.GuessTypeFromXMLValue(s);
				}
			}

			s = Helpers.GetValueFromChildNode(node, Helpers.NATIVE_DATATYPE_NAME);
			if (!String.IsNullOrEmpty(s))
			{
				fFieldTypeName = s;
			}

			s = Helpers.GetValueFromChildNode(node, Helpers.SIZE);
			if (!String.IsNullOrEmpty(s))
			{
				fSize = Int32.Parse(s);
			}
			else
			{
				fSize = 0;
			}

			s = Helpers.GetValueFromChildNode(node, Helpers.PRECISION);
			if (s != null)
			{
				fPrecision = Int32.Parse(s);
			}
			else
			{
				fPrecision = 0;
			}

			s = Helpers.GetValueFromChildNode(node, Helpers.SCALE);
			if (s != null)
			{
				fScale = Int32.Parse(s);
			}
			else
			{
				fScale = 0;
			}

			s = Helpers.GetValueFromChildNode(node, Helpers.ISPRIMARYKEY);
			if (s != null)
			{
				fIsPrimaryKey = Int32.Parse(s) > 0;
			}
			else
			{
				fIsPrimaryKey = false;
			}

			s = Helpers.GetValueFromChildNode(node, Helpers.ISNULLABLE);
			if (s != null)
			{
				fIsNullable = Int32.Parse(s) > 0;
			}
			else
			{
				fIsNullable = true;
			}

			s = Helpers.GetValueFromChildNode(node, Helpers.ISREADONLY);
			if (s != null)
			{
				fIsReadOnly = Int32.Parse(s) > 0;
			}
			else
			{
				fIsReadOnly = false;
			}

			s = Helpers.GetValueFromChildNode(node, Helpers.SHORTDESCRIPTION);
			if (s != null)
			{
				fShortDescription = s;
			}

			s = Helpers.GetValueFromChildNode(node, Helpers.LONGDESCRIPTION);
			if (s != null)
			{
				fLongDescription = s;
			}

			s = Helpers.GetValueFromChildNode(node, Helpers.ALTNAME);
			if (s != null)
			{
				fAltName = s;
			}
			else
			{
				fAltName = "";
			}
		}

		/// <summary>
		/// Copies all the specified item's properties.
		/// </summary>
		/// <param name="source"><see cref="UpdatablePersistent"/> or <see cref="System.Data.DataRow"/> object which properties will be copied.</param>
		public override void Assign(object source)
		{
			BeginUpdate();
			try
			{
				if (source is UpdatablePersistent)
				{
					base.Assign(source);

					if (source is MetadataField)
					{
						ObjectStats = ((MetadataField) source).ObjectStats;
						ColumnStats = ((MetadataField) source).ColumnStats;

						fName.Assign(((MetadataField) source).Name);
						fFieldTypeName = ((MetadataField) source).FieldTypeName;
						fFieldType = ((MetadataField) source).FieldType;
						fSize = ((MetadataField) source).Size;
						fPrecision = ((MetadataField) source).Precision;
						fScale = ((MetadataField) source).Scale;
						fIsPrimaryKey = ((MetadataField) source).PrimaryKey;
						fIsNullable = ((MetadataField) source).Nullable;
						fIsReadOnly = ((MetadataField) source).ReadOnly;
						fShortDescription = ((MetadataField) source).ShortDescription;
						fLongDescription = ((MetadataField) source).LongDescription;
						fAltName = ((MetadataField) source).AltName;
						fExpression = ((MetadataField) source).Expression;

						if (fExpressionTree != null)
						{
							fExpressionTree.Dispose();
							fExpressionTree = null;
						}

						if (((MetadataField) source).IsVirtualCalculatedField())
							fExpressionTree = ((MetadataField) source).ExpressionAST.Clone(SQLContext);
						else
							fExpressionTree = null;

						NotifyUpdated();
					}
				}
				else if (source is DataRow)
				{
					DataRow row = (DataRow) source;

					bool calculated = false;
					try
					{
						if (row[Helpers.COLUMN_EXPRESSION] != DBNull.Value)
						{
							calculated = Convert.ToBoolean(row[Helpers.COLUMN_EXPRESSION]);
						}
					}
					catch (ArgumentException)
					{
					}

					if (!calculated)
					{
						try
						{
							String s = Convert.ToString(row[Helpers.COLUMN_NAME]);
							SQLQualifiedName qn = new SQLQualifiedName(SQLContext);
							qn.AddName(s, SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
							Name = qn;
							qn.Dispose();
						}
						catch (ArgumentException)
						{
						}

						try
						{
							FieldType = Helpers.TypeToDbType(Type.GetType(Convert.ToString(row[Helpers.COLUMN_TYPE]),
							                                              false, false));
						}
						catch (ArgumentException)
						{
						}

						try
						{
							Size = Convert.ToInt32(row[Helpers.COLUMN_LENGTH]);
						}
						catch (ArgumentException)
						{
						}

						try
						{
							Precision = Convert.ToInt32(row[Helpers.COLUMN_PRECISION]);
						}
						catch (ArgumentException)
						{
						}

						try
						{
							Scale = Convert.ToInt32(row[Helpers.COLUMN_SCALE]);
						}
						catch (ArgumentException)
						{
						}

						try
						{
							Nullable = Convert.ToInt32(row[Helpers.COLUMN_ISNULLABLE]) > 0;
						}
						catch (ArgumentException)
						{
						}

						try
						{
							ReadOnly = Convert.ToInt32(row[Helpers.COLUMN_ISREADONLY]) > 0;
						}
						catch (ArgumentException)
						{
						}

						try
						{
							PrimaryKey = Convert.ToBoolean(row[Helpers.COLUMN_ISPRIMARYKEY]);
						}
						catch (ArgumentException)
						{
						}
					}
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Sets the <see cref="MetadataField"/> name and optionally alias by
		/// <see cref="SQLAliasExpression"/> object.
		/// </summary>
		/// <param name="name"><see cref="SQLAliasExpression"/> that holds name and alias of filed.</param>
		public void SetNameAlias(SQLAliasExpression name)
		{
			fName.Clear();

			if (name.Alias != null)
				if (name.Alias is AstTokenIdentifier)
					SetNameToken(name.Alias);
				else
					SetNameStr(name.Alias.Token);
		}

		private void SetExpression(string expression)
		{
			if (expression != Expression)
			{
				if (!(String.IsNullOrEmpty(expression)))
				{
					SQLExpressionItem exprTree = SQLContext.ParseExpression(expression);
					fExpression = expression;
					if (fExpressionTree != null)
					{
						fExpressionTree.Dispose();
					}
					fExpressionTree = exprTree;
				}
				else
				{
					fExpression = String.Empty;

					if (fExpressionTree != null)
					{
						fExpressionTree.Dispose();
						fExpressionTree = null;
					}
				}
			}
		}

		/// <summary>
		/// Returns whether this field/column si a virtual (calculated) field.
		/// </summary>
		/// <returns>If <c>true</c> current field is calculated; otherwise <c>false</c>.</returns>
		public bool IsVirtualCalculatedField()
		{
			return ExpressionAST != null;
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="MetadataField"/>.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="MetadataField"/>.</returns>
		public override string ToString()
		{
			return NameStr;
		}

		private void SetStatsObjectsFilter(StatsObjects value)
		{
			StatsObjects a = fStatsObjectsFilter;
			StatsObjects b = value;
			if (a != b)
			{
				if (value != null)
				{
					if (fStatsObjectsFilter == null)
						fStatsObjectsFilter = new StatsObjects(SQLContext);
					fStatsObjectsFilter.Assign(value);
				}
				else
				{
					Helpers.Free(ref fStatsObjectsFilter);
				}
			}
		}

		private void SetStatsQueryText(StatsColumns value)
		{
			StatsColumns a = fStatsQueryText;
			StatsColumns b = value;
			if (a != b)
			{
				if (value != null)
				{
					if (fStatsQueryText == null)
						fStatsQueryText = new StatsColumns(SQLContext);
					fStatsQueryText.Assign(value);
				}
				else
				{
					Helpers.Free(ref fStatsQueryText);
				}
			}
		}

		/// <summary>
		/// Prepares a <see cref="MetadataField"/> stats objects and columns collections.
		/// </summary>
		public void PrepareStatsCollections()
		{
			if (fStatsObjectsFilter == null)
			{
				fStatsObjectsFilter = new StatsObjects(SQLContext);
			}

			if (fStatsQueryText == null)
			{
				fStatsQueryText = new StatsColumns(SQLContext);
			}
		}
	}
}

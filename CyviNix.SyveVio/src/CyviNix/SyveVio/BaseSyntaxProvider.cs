using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using CyviNix.SyveVio.Properties;

namespace CyviNix.SyveVio
{
	[ToolboxItem(false)]
	public abstract class BaseSyntaxProvider : Component
	{
		protected BaseSyntaxProvider()
		{
			BaseSyntaxProvider.UnionImage = Resources.union;
			BaseSyntaxProvider.UnionAllImage = Resources.unionall;
			BaseSyntaxProvider.ExceptImage = Resources.except;
			BaseSyntaxProvider.ExceptAllImage = Resources.exceptall;
			BaseSyntaxProvider.IntersectImage = Resources.intersect;
			BaseSyntaxProvider.IntersectAllImage = Resources.intersectall;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.Destroy != null)
			{
				this.Destroy(this, EventArgs.Empty);
			}
			base.Dispose(disposing);
		}


		~BaseSyntaxProvider()
		{
		}






		public virtual BaseSyntaxProvider Clone()
		{
			BaseSyntaxProvider provObject = (BaseSyntaxProvider)Activator.CreateInstance(this.GetType());
			provObject.IdentCaseSens = this.IdentCaseSens;
			provObject.DenyIntoClause = this.DenyIntoClause;
			provObject.DetectServerVersion = this.DetectServerVersion;
			return provObject;
		}

		public virtual void Assign(Component source)
		{
			BaseSyntaxProvider srcBaseSyntaxProvider = source as BaseSyntaxProvider;
			if (srcBaseSyntaxProvider != null)
			{
				this.IdentCaseSens = srcBaseSyntaxProvider.IdentCaseSens;
				this.DenyIntoClause = srcBaseSyntaxProvider.DenyIntoClause;
				this.DetectServerVersion = srcBaseSyntaxProvider.DetectServerVersion;
				this.UseBatchMetadataLoading = srcBaseSyntaxProvider.UseBatchMetadataLoading;
			}
		}





		private readonly List<AstClassToExtenderEntry> _ExtenderClasses = new List<AstClassToExtenderEntry>();

		protected void RegisterExtender(Type nodeClass, Type extenderClass)
		{
			if (this.FindExtenderClass(nodeClass, false) == null)
			{
				var en = new AstClassToExtenderEntry
				{
					NodeClass = nodeClass,
					ExtenderClass = extenderClass
				};
				this._ExtenderClasses.Add(en);
			}
			else
			{
				throw new AstException("Extender for class " + nodeClass.ToString() + " already exists.");
			}
		}

		protected void RegisterExtender(Type[] nodeClasses, Type extenderClass)
		{
			for (int i = 0, loopTo = nodeClasses.Length - 1; i <= loopTo; i++)
			{
				RegisterExtender(nodeClasses[i], extenderClass);
			}
		}

		protected virtual Type GetScannerClass()
		{
			return null;
		}

		internal Type GetScannerType()
		{
			return GetScannerClass();
		}

		protected virtual Type GetParserClass()
		{
			return null;
		}

		internal Type GetParserType()
		{
			return GetParserClass();
		}

		protected virtual void SetScannerParams(BaseScanner scanner)
		{
		}

		internal void ApplyScannerParams(BaseScanner scanner)
		{
			SetScannerParams(scanner);
		}

		protected virtual void SetParserParams(BaseParser parser)
		{
		}

		internal void ApplyParserParams(BaseParser parser)
		{
			SetParserParams(parser);
		}

		public event EventHandler Changed;
		public event EventHandler Destroy;

		protected void SendNotifications()
		{
			ServerProps.Clear();
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Indicates on what string form should be an identifier before comparing them. Must be from list of IdentCaseSensitivity enum values.
		/// \sa IdentCaseSensitivity
		/// </summary>
		[DefaultValue(IdentCaseSensitivity.SensitiveUpperCase)]
		public virtual IdentCaseSensitivity IdentCaseSens
		{
			get
			{
				return GetIdentCaseSens();
			}

			set
			{
				SetIdentCaseSens(value);
			}
		}
		private IdentCaseSensitivity _strIdentCaseSens = IdentCaseSensitivity.SensitiveUpperCase;

		protected virtual IdentCaseSensitivity GetIdentCaseSens()
		{
			return this._strIdentCaseSens;
		}

		protected virtual void SetIdentCaseSens(IdentCaseSensitivity value)
		{
			if (IdentCaseSens != value)
			{
				this._strIdentCaseSens = value;
				SendNotifications();
			}
		}

		/// <summary>
		/// Determines whether property Query.QueryIntoClause takes effect in SQL statements produced by the SQLBuilder. 
		/// It is used in the SQLBuilder.GetSQL.
		/// \sa SQLBuilder.GetSQL, BaseOLAPSelectQuery.QueryIntoClause
		/// </summary>
		[DefaultValue(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public virtual bool DenyIntoClause
		{
			get
			{
				return this._bDenyIntoClause;
			}

			set
			{
				this.SetDefaultIntoFormat(value);
			}
		}

		private void SetDefaultIntoFormat(bool newValue)
		{
			this._bDenyIntoClause = newValue;
		}

		private bool _bDenyIntoClause = false;


		public virtual string GetQuoteBegin()
		{
			return "\"";
		}

		/// <summary>
		/// Identifier opening quote character.
		/// </summary>
		[Browsable(false)]
		public string QuoteBegin
		{
			get
			{
				return this.GetQuoteBegin();
			}
		}

		public virtual string GetQuoteEnd()
		{
			return "\"";
		}


		/// <summary>
		/// Identifier closing quote character.
		/// </summary>
		[Browsable(false)]
		public string QuoteEnd
		{
			get
			{
				return this.GetQuoteEnd();
			}
		}

		/// <summary>
		/// Description of the syntax provider.
		/// </summary>
		[Browsable(false)]
		public string Description
		{
			get
			{
				return this.GetSyntaxProviderDescription();
			}
		}

		private int AncestorCount(Type t, Type ancestor)
		{
			int result = 0;
			while (t != null)
			{
				if ((t == ancestor))
				{
					break;
				}

				result += 1;
				t = t.BaseType;
			}

			return result;
		}

		public virtual Type FindExtenderClass(Type nodeClass, bool fromParent)
		{
			int resultClassDistance = -1;
			Type result = null;
			int i = 0;

			while (i < this._ExtenderClasses.Count)
			{
				var en = this._ExtenderClasses[i];
				if (en.NodeClass == nodeClass)
				{
					return en.ExtenderClass;
				}
				if (fromParent && (nodeClass == en.NodeClass || nodeClass.IsSubclassOf(en.NodeClass)))
				{
					// check distance
					int dist = AncestorCount(nodeClass, en.NodeClass);
					if (result != null && resultClassDistance <= dist)
					{
						i += 1;
						continue;
					}
					{
						result = en.ExtenderClass;
						resultClassDistance = dist;
					}
				}


				i += 1;
			}

			return result;
		}

		/// <summary>
		/// Returns the list of aggregate functions that do not have params.
		/// </summary>
		/// <param name="names">Returns the list of aggregate functions that do not have params.</param>
		/// <remarks>Uses with context class ExpressionsEditor.</remarks>
		public virtual void GetStarAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("COUNT", false);
		}

		/// <summary>
		/// Returns the list of aggregate functions that have one mandatory parameter.
		/// </summary>
		/// <param name="names">List of aggregate functions.</param>
		/// <remarks>Uses with context class ExpressionsEditor.</remarks>
		public virtual void Get1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
		}

		public virtual void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("SUM", false);
			names.AddIdentifier("COUNT", false);
			names.AddIdentifier("MIN", false);
			names.AddIdentifier("MAX", false);
			names.AddIdentifier("AVG", false);
		}

		/// <summary>
		/// Returns the list of aggregate functions that have more one mandatory parameter.
		/// </summary>
		/// <param name="names">Returns the list of aggregate functions that have more one mandatory parameter.</param>
		/// <remarks>Uses with context class ExpressionsEditor.</remarks>
		public virtual void GetMultiParamAggregateNames(SQLQualifiedNameList names)
		{
		}

		/// <summary>
		/// Retrieve list of comparison operators "string comparison operators".
		/// </summary>
		/// <param name="sl">Returns list of operators.</param>
		public virtual void GetComparisonOperators(IList<string> sl)
		{
			sl.Clear();
			sl.Add("=");
			sl.Add("<>");
			sl.Add(">");
			sl.Add(">=");
			sl.Add("<");
			sl.Add("<=");
		}

		/// <summary>
		/// Returns a list of union operators, according to the internal DBMS SQL syntax.
		/// </summary>
		/// <param name="sl">Returns list of union operators.</param>
		public virtual void GetUnionOperatorList(System.Collections.IList sl)
		{
			sl.Clear();
			sl.Add("UNION");
			sl.Add("UNION ALL");
		}

		public string NormalizeUnionOperator(string unionOperator)
		{
			List<string> sl = new List<string>();
			var UnionOp = unionOperator.ToLower();
			GetUnionOperatorList(sl);
			foreach (var s in sl)
			{
				if ((UnionOp == s.ToLower()))
				{
					return s;
				}
			}

			return unionOperator;
		}

		internal Image GetOperatorImage(string a)
		{
			a = a.ToUpper();
			if ((a == "UNION"))
			{
				return UnionImage;
			}
			else if ((a == "UNION ALL"))
			{
				return UnionAllImage;
			}
			else if ((a == "EXCEPT"))
			{
				return ExceptImage;
			}
			else if ((a == "EXCEPT ALL"))
			{
				return ExceptAllImage;
			}
			else if ((a == "INTERSECT"))
			{
				return IntersectImage;
			}
			else if ((a == "INTERSECT ALL"))
			{
				return IntersectAllImage;
			}
			else if ((a == "MINUS"))
			{
				return ExceptImage;
			}

			return null;
		}

		/// <summary>
		/// Finds a field by the AstQualifiedName name in the meta data using the ident case sensitivity.
		/// </summary>
		/// <param name="field">Field identifier.</param>
		/// <param name="metadata">Metadata to search in.</param>
		/// <returns>First occurrence of the field. -1 if not found.</returns>
		public virtual int FindFieldInMetadata(SQLObjectColumn field, MetadataList metadata)
		{
			int fieldLen = field.Count;

			// simple comparison: using only the single part of the field and one that has alt name
			if (fieldLen == 1)
			{
				int idx = metadata.FindIndex<MetadataField>(field[0]);
				if (idx == -1)
				{
					AstToken exprToken = field[0];
					for (int i = 0, loopTo = metadata.Count - 1; i <= loopTo; i++)
					{
						if (!string.IsNullOrEmpty(metadata[i].AltName))
						{
							if (this.CompareNames(metadata[i].AltName, exprToken) == 0)
							{
								return i;
							}
						}
					}
				}
				else
				{
					return idx;
				}
			}

			return -1;
		}

		private bool CompareIdList(SQLObjectColumn owner, IList l1, IList l2)
		{
			bool result = l1.Count > l2.Count;
			if (result)
			{
				for (int i = 0, loopTo = l2.Count - 1; i <= loopTo; i++)
				{
					bool cmp = owner.SQLContext.CompareTokens((AstToken)l1[i], (AstToken)l2[i]) == 0;
					if (!cmp)
					{
						return cmp;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the level of correspondence of the column name to the data label.
		/// </summary>
		/// <param name="column">Column name.</param>
		/// <param name="dbObject">Data label.</param>
		/// <returns></returns>
		public virtual int IsColumnOfDBObject(SQLObjectColumn column, SQLQualifiedName dbObject)
		{
			ArrayList lcol, ltb;

			if (column.Count <= 1)
			{
				return -1;
			}

			ltb = new ArrayList();
			lcol = new ArrayList();
			ArrayList lnamesBeforeObject = new ArrayList();
			ArrayList lcombined = new ArrayList();

			dbObject.GetAllTokensToCompare(ltb);
			column.GetAllTokensToCompare(lcol);

			if (CompareIdList(column, lcol, ltb))
			{
				return ltb.Count;
			}

			lcombined.AddRange(lnamesBeforeObject);
			lcombined.AddRange(lcol);
			if (CompareIdList(column, lcombined, ltb))
			{
				return ltb.Count - lnamesBeforeObject.Count;
			}

			return -1;
		}

		/// <summary>
		/// Check if identifiers of this DBMS are case sensitive.
		/// </summary>
		/// <returns></returns>
		public bool IsIdentifiersCaseSensitive()
		{
			return (IdentCaseSens == IdentCaseSensitivity.SensitiveUpperCase || IdentCaseSens == IdentCaseSensitivity.SensitiveLowerCase);
		}

		/// <summary>
		/// Check if identifiers of this DBMS are in the case of the IdentCaseSensitivity.SensitiveUpperCase record.
		/// </summary>
		/// <returns></returns>
		public virtual bool IsNonQuotedIdentifiersToUpperCase()
		{
			return (IdentCaseSens == IdentCaseSensitivity.SensitiveUpperCase);
		}

		/// <summary>
		/// Check if DBMS supports the ANSI SQL join notation.
		/// </summary>
		/// <returns></returns>
		public virtual bool IsSupportANSIJoins()
		{
			return true;
		}

		public virtual bool IsForceBinaryANSIJoins()
		{
			return false;
		}

		/// <summary>
		/// Check if syntax has old joins from Oracle.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Example.&nbsp; "tbl1, tbl2 WHERE tbl1.field(+) = tbl2.field"
		/// </remarks>
		public virtual bool IsSupportOracleJoins()
		{
			return false;
		}

		public virtual bool IsSupportCrossJoin()
		{
			return true;
		}

		public virtual bool IsSupportFullANSIJoin()
		{
			return true;
		}

		public virtual bool IsUniversalExpressions()
		{
			return false;
		}

		public virtual bool IsSupportAllTableFieldsSelection()
		{
			return true;
		}

		public virtual bool IsSupportOrderByAlias()
		{
			return true;
		}

		public virtual bool IsSupportViews()
		{
			return true;
		}

		public virtual bool IsSupportProcedures()
		{
			return false;
		}

		public virtual bool IsSupportSynonyms()
		{
			return false;
		}

		public virtual bool IsSupportUnions()
		{
			return true;
		}

		public virtual bool IsSupportBracketsInUnions()
		{
			return true;
		}

		public virtual bool IsSupportDerivedTables()
		{
			return true;
		}

		public virtual bool IsSupportCTE()
		{
			return false;
		}

		public virtual bool IsSupportRecursiveCTE()
		{
			return true;
		}

		public virtual bool IsCteColumnNamesMandatory()
		{
			return false;
		}

		public virtual bool IsSupportNullOrdering()
		{
			return false;
		}

		public virtual bool IsSupportSubQueryUnions()
		{
			return true;
		}

		public virtual bool IsSupportSubQueryBracketsInUnions()
		{
			return true;
		}

		public virtual bool IsSupportSubQueryDerivedTables()
		{
			return true;
		}

		public virtual bool IsSupportSubQueryCTE()
		{
			return false;
		}

		public virtual bool IsSupportDatabases()
		{
			return true;
		}

		public virtual bool IsSupportSchemas()
		{
			return true;
		}

		public virtual bool IsSupportPackages()
		{
			return false;
		}

		public virtual bool IsSupportServers()
		{
			return false;
		}

		public virtual bool IsSupportEmptyBracketsInStoredProcs()
		{
			return true;
		}

		public virtual bool IsSupportTransactSQLJoins() // Syntax extends other DBMS with new * join operators (MSSQL stands here)
		{
			return false;
		}

		public virtual bool IsSupportGroupByStar()
		{
			return false;
		}

		public virtual bool IsSupportGroupByAlias()
		{
			return false;
		}

		public virtual bool IsSupportLimitCount()
		{
			return false;
		}

		public virtual bool IsSupportLimitOffset()
		{
			return false;
		}

		public virtual Type GetEditPropsFormClass(object forObj)
		{
			return null;
		}

		public virtual string GetSyntaxProviderDescription()
		{
			return this.GetType().Name;
		}

		public override string ToString()
		{
			return this.GetSyntaxProviderDescription();
		}

		public virtual void LoadMetadataCustomAggregateNames(BaseSQLContext sqlContext, MetadataContainer metadataContainer, SQLQualifiedName database)
		{
		}

		/// <summary>
		/// Returns the SQL text to create a wrapper query for the specified stored procedure.
		/// </summary>
		/// <param name="storedProcCallExpression">Stored procedure call expression.</param>
		/// <returns>SQL text to create a wrapper query for the specified stored procedure call expression.</returns>
		public virtual string CreateWrapperForStoredProc(string storedProcCallExpression)
		{
			return storedProcCallExpression;
		}

		/// <summary>
		/// Returns the SQL text to query all fields of the specified database object.
		/// </summary>
		/// <param name="fieldName">Column name. For specifying * use null or empty string.</param>
		/// <param name="objectExpression">The full qualified name of object to load fields for.</param>
		/// <returns>SQL text to query all fields of the specified database object.</returns>
		public virtual string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
		{
			string columnName = string.IsNullOrEmpty(fieldName) ? "*" : fieldName;
			return "SELECT " + columnName + " FROM " + objectExpression + " WHERE 1 = 0";
		}

		/// <summary>
		/// Returns the SQL text to query all fields of the specified database object.
		/// </summary>
		/// <param name="fieldName">Column name. For specifying * use null or empty string.</param>
		/// <param name="procedureExpression">The full qualified name of object to load fields for.</param>
		/// <param name="parameters">Stored procedure parameter values.</param>
		/// <returns>SQL text to query all fields of the specified database object.</returns>
		public virtual string GetQueryToLoadFieldsForProcedure(string fieldName, string procedureExpression, string parameters)
		{
			string procWrapper = procedureExpression;
			if (!string.IsNullOrEmpty(parameters) || IsSupportEmptyBracketsInStoredProcs())
			{
				procWrapper = procWrapper + "(" + parameters + ")";
			}

			return GetQueryToLoadFieldsForObject(fieldName, CreateWrapperForStoredProc(procWrapper));
		}

		/// <summary>
		/// Validation of the query syntax.
		/// </summary>
		/// <param name="errorInfo">System error info.</param>
		/// <param name="sql">Sql text to validate syntax for.</param>
		/// <returns>true if success. false in otherwise.</returns>
		public bool ValidateQuery(string sql, ref string errorInfo)
		{
			var scan = CreateScanner();
			scan.Init(sql);

			var cntxt = new BaseSQLContext(null);
			cntxt.SyntaxProvider = this;

			var parser = CreateParser(scan, cntxt);
			parser.AllowEmptySelectList = false;

			var point = new WayPoint(null, 0);
			WayPointList way = Helpers.WayPointListCache.Get();
			try
			{
				way.Add(point);
				parser.ParseSelectWayCalc(way);
				parser.Expect(way, 0);
				if (way.Count != 0)
				{
					return true;
				}

				Token token = parser.BadToken != -1 ? scan.GetToken(parser.BadToken) : null;
				if (token != null)
				{
					errorInfo = string.Format(Helpers.Localizer.GetString("SyntaxErrorBegin", Constants.strBadSelectStatement) + ". " + Helpers.Localizer.GetString("SyntaxError", Constants.strUnexpectedTokenAt), token.val, token.pos.line, token.pos.col);
				}

				else
				{
					errorInfo = string.Format(Helpers.Localizer.GetString("SyntaxErrorBegin", Constants.strBadSelectStatement));
				}

				return false;
			}
			finally
			{
				Helpers.WayPointListCache.Put(way);
			}
		}

		/// <summary>
		/// Returns the name of "root" or "empty" schema.
		/// </summary>
		/// <returns>Name of the empty schema.</returns>
		public virtual string GetEmptySchemaName()
		{
			return string.Empty;
		}

		/// <summary>
		/// Indicates if dbms supports connection to external server.
		/// </summary>
		/// <param name="metadataProvider">Metadata provider.</param>
		/// <returns>Connection support state.</returns>
		public virtual SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			return SyntaxSupportsConectedServer.Maybe;
		}

		/// <summary>
		/// Is unneeded for impicit JOIN.
		/// </summary>
		/// <returns></returns>
		public virtual bool IsOuterKeywordInLinksMandatory()
		{
			return false;
		}
		/// <summary>
		/// Is unneeded for explicit JOIN.
		/// </summary>
		/// <returns></returns>
		public virtual bool IsInnerKeywordInLinksMandatory()
		{
			return true;
		}

		/// <summary>
		/// Retieve list of built-in functions.
		/// </summary>
		/// <param name="names">List of built-in functions.</param>
		public virtual void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			names.Clear();
		}

		/// <summary>
		/// Creates a parser for the syntax provider.
		/// </summary>
		public BaseParser CreateParser(BaseScanner scanner, BaseSQLContext sqlContext)
		{
			BaseParser result = (BaseParser)Activator.CreateInstance(this.GetParserClass(), scanner, sqlContext);
			ApplyParserParams(result);

			return result;
		}

		/// <summary>
		/// Creates a scanner for the syntax provider.
		/// </summary>
		public BaseScanner CreateScanner()
		{
			BaseScanner result = (BaseScanner)Activator.CreateInstance(this.GetScannerClass());
			ApplyScannerParams(result);

			return result;
		}

		/// <summary>
		/// Returns true if specified DBMS data type hasn't precision parameters in its declaration.
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public virtual bool IsFixedSizeType(string type)
		{
			return false;
		}

		/// <summary>
		/// Returns true if specified DBMS data type has MS SQL data type-like precision definition.
		/// </summary>
		/// <param name="typeName">Type name.</param>
		/// <returns></returns>
		public virtual bool IsVariablePrecisionType(string typeName)
		{
			return (string.Compare(typeName, "varchar", StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(typeName, "nvarchar2", StringComparison.OrdinalIgnoreCase) == 0);
		}

		/// <summary>
		/// Returns an array of SQL keyword strings for the specific DBMS.
		/// </summary>
		/// <returns>An array of SQL keyword strings for the specific DBMS.</returns>
		public string[] GetKeywords()
		{
			return CreateScanner().GetKeywords();
		}

		/// <summary>
		/// Indicates if "AS" keyword in "SELECT expr AS alias" construct is mandatory.
		/// </summary>
		/// <remarks>
		/// Returns true when "AS" keyword in "SELECT expr AS alias" construct is mandatory.
		/// </remarks>
		public virtual bool IsAsKeywordInExpressionAliasMandatory()
		{
			return false;
		}

		/// <summary>
		/// Indicates if "AS" keyword in "FROM table/query AS alias" construct is mandatory.
		/// </summary>
		/// <remarks>
		/// Returns true when "AS" keyword in "FROM table/query AS alias" construct is mandatory.
		/// </remarks>
		public virtual bool IsAsKeywordInObjectAliasMandatory()
		{
			return false;
		}

		public virtual string GetUpperCaseFunctionName()
		{
			return "UPPER";
		}

		/// <summary>
		/// Sets a property for specifing whether the server version should checked.
		/// </summary>
		/// <param name="detectServerVersion">Indicates if the server version should checked.</param>
		protected virtual void SetDetectServerVersion(bool detectServerVersion)
		{
			this._DetectServerVersion = detectServerVersion;
		}

		protected bool IsServerVersionStored()
		{
			return !DetectServerVersion;
		}

		/// <summary>
		/// Checks the version of the DBMS.
		/// </summary>
		/// <param name="metadataProvider">Metadata provider.</param>
		/// <remarks>Calls when connection with sql server is created.</remarks>
		public virtual void DoDetectServerVersion(BaseMetadataProvider metadataProvider)
		{
			DetectServerVersion = false;
		}

		/// <summary>
		/// Indicates if the FROM clause is mandatory.
		/// </summary>
		/// <returns></returns>
		public virtual bool IsFromClauseMandatory()
		{
			return false;
		}

		/// <summary>
		/// Return an SQL text of the empty subquery that returns single column.
		/// </summary>
		/// <returns>SQL text of the scalar subquery. Examples "NULL", "SELECT NULL FROM DUAL" and etc.</returns>
		public virtual string GetSimpleEmptyFromSubquery()
		{
			return "NULL";
		}

		/// <summary>
		/// Gets the token string according to syntax preferences.
		/// </summary>
		/// <param name="token">Token.</param>
		/// <returns>String corresponding to the passed token.</returns>
		public string TokenToString(AstToken token)
		{
			switch (token)
			{
				case object _ when token != null:
					{
						if (token is AstTokenIdentifier)
						{
							if (((AstTokenIdentifier)token).CaseSensitive)
							{
								return token.Token;
							}
							else
							{
								var caseSensitivity = IdentCaseSens;
								if (caseSensitivity == IdentCaseSensitivity.SensitiveUpperCase)
								{
									return token.Token.ToUpper();
								}
								else if (caseSensitivity == IdentCaseSensitivity.SensitiveLowerCase)
								{
									return token.Token.ToLower();
								}
								else
								{
									return token.Token;
								}
							}

						}

						return token.Token;
					}

				default:
					{
						return null;
					}
			}
		}

		private string GetTokenString(AstToken token)
		{
			switch (token)
			{
				case AstTokenIdentifier _:
					{
						if (token is AstTokenIdentifier && !((AstTokenIdentifier)token).CaseSensitive)
						{
							var caseSensitivity = IdentCaseSens;
							if (caseSensitivity == IdentCaseSensitivity.SensitiveUpperCase)
							{
								return token.Token.ToUpper();
							}
							else if (caseSensitivity == IdentCaseSensitivity.SensitiveLowerCase)
							{
								return token.Token.ToLower();
							}
							else
							{
								return token.Token;
							}
						}

						break;
					}
			}

			return token.Token;
		}

		public virtual MetadataQualifiedName GetMetadataQualifiedNameFromSQLQualifiedName(SQLQualifiedName name)
		{
			MetadataQualifiedName res = new MetadataQualifiedName();
			if (!SQLQualifiedName.IsNullOrEmpty(name))
			{
				foreach (AstToken t in name)
				{
					string s = GetTokenString(t);
					res.Add(s);
				}

				if (name.DBLink != null)
				{
					string s = name.DBLink.GetSQL(name.SQLContext.SQLBuilderExpressionForServerWithoutQuotes);
					switch (IdentCaseSens)
					{
						case IdentCaseSensitivity.SensitiveUpperCase:
							s = s.ToUpper();
							break;
						case IdentCaseSensitivity.SensitiveLowerCase:
							s = s.ToLower();
							break;
					}

					res.Add(new MetadataQualifiedNamePart(s, MetadataType.Server));
				}
			}

			return res;
		}

		public virtual SQLQualifiedName GetSQLQualifiedNameFromMetadataQualifiedName(MetadataQualifiedName name, BaseSQLContext context)
		{
			var res = new SQLQualifiedName(context);
			foreach (MetadataQualifiedNamePart namePart in name)
			{
				res.Add(new AstTokenIdentifier(context, namePart.Name, this.IsIdentifiersCaseSensitive()));
			}

			return res;
		}

		/// <summary>
		/// Comparison of two strings via MetadataProvider.IdentCaseSens.
		/// </summary>
		/// <param name="left">First string.</param>
		/// <param name="right">Second string.</param>
		/// <returns>System.String.Compare() result.</returns>
		public int CompareNames(string left, string right)
		{
			return string.Compare(left, right, IdentCaseSens == IdentCaseSensitivity.Insensitive);
		}

		/// <summary>
		/// Comparison of two strings via MetadataProvider.IdentCaseSens.
		/// </summary>
		/// <param name="left">First token.</param>
		/// <param name="right">Second string.</param>
		/// <returns>System.String.Compare() result.</returns>
		public int CompareNames(AstToken left, string right)
		{
			return this.CompareNames(this.TokenToString(left), right);
		}

		/// <summary>
		/// Comparison of two strings via MetadataProvider.IdentCaseSens.
		/// </summary>
		/// <param name="left">First string.</param>
		/// <param name="right">Second token.</param>
		/// <returns>System.String.Compare() result.</returns>
		public int CompareNames(string left, AstToken right)
		{
			return this.CompareNames(left, this.TokenToString(right));
		}

		/// <summary>
		/// Comparison of two strings via MetadataProvider.IdentCaseSens.
		/// </summary>
		/// <param name="left">First token.</param>
		/// <param name="right">Second token.</param>
		/// <returns>System.String.Compare() result.</returns>
		public int CompareNames(AstToken left, AstToken right)
		{
			return this.CompareNames(this.TokenToString(left), this.TokenToString(right));
		}

		public virtual bool LoadServers(MetadataList servers, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public virtual bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public virtual bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public virtual bool LoadPackages(MetadataList packages, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public virtual bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public virtual bool LoadParams(MetadataList @params, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public virtual bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public virtual bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public virtual bool LoadAggregates(MetadataList aggregates, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public virtual bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		public virtual void LoadFieldsForQuery(string query, MetadataList fields)
		{
			if (fields.SQLContext.MetadataProvider != null)
			{
				fields.SQLContext.MetadataProvider.LoadFieldsForQuery(query, fields);
			}
			else
			{
				throw new AstException(Helpers.Localizer.GetString("NoMetadataProvider", Constants.strNoMetadataProvider));
			}
		}

		public virtual bool IsValidIdent(string identifier)
		{
			return true;
		}

		/// <summary>
		/// Returns separator symbol of database object parts.
		/// </summary>
		/// <returns></returns>
		public virtual string GetObjectNameSeparator()
		{
			return ".";
		}

		/// <summary>
		/// Indicates if it should use object name itself as alias when it's not specified for FROM clause datasources.
		/// </summary>
		/// <returns>True if it should use object name itself as alias, false otherwise.</returns>
		public virtual bool GetUseObjectNamesAsDefaultAliases()
		{
			return false;
		}

		/// <summary>
		/// Indicates if it should use object name itself as alias when it's not specified for FROM clause datasources from other databases accessibled via link.
		/// </summary>
		/// <returns>True if it should use object name itself as alias, false otherwise.</returns>
		public virtual bool GetUseObjectNamesAsDefaultAliasesForObjectsFromOtherServer()
		{
			return false;
		}

		public virtual bool GetObjectNameContainsServerPart(SQLQualifiedName objectName)
		{
			return false;
		}

		public virtual void BeginBuildWrapperForStoredProc(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
		}

		public virtual void EndBuildWrapperForStoredProc(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
		}

		/// <summary>
		/// Called when metadata loading was invoked with LockType = LockPartialBegin and to initialize the connection.
		/// </summary>
		/// <remarks>Override it in descendant classes.</remarks>
		public virtual void InitializeMetadataLoading(BaseSQLContext sqlContext)
		{
			DetectServerProps(sqlContext);
		}

		public virtual void NotifyPartialMetadataLoaded(MetadataType loadedType, MetadataList loadedItems)
		{
		}

		public virtual bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
		{
			limitOffset = null;
			limitCount = null;
			return false;
		}

		public virtual SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
		{
			throw new QueryBuilderException("This syntax provider doesn't support LIMIT/OFFSET clauses.");
		}

		public virtual SQLSubSelectStatement WrapQuery(SQLSubSelectStatement query)
		{
			var ctx = query.SQLContext;

			SQLSubSelectStatement result = new SQLSubSelectStatement(ctx);
			SQLOrderByClause queryOrderBy = query.OrderBy;
			query.OrderBy = null;
			if (queryOrderBy == null && query.Count == 1 && query[0] is SQLSubQuerySelectExpression)
			{
				var z = (SQLSubQuerySelectExpression)query[0];
				queryOrderBy = z.OrderBy;
				z.OrderBy = null;
			}

			var unionItem = new SQLSubQuerySelectExpression(ctx);
			result.Add(unionItem);

			{
				unionItem.SelectItems = new SQLSelectItems(ctx);
				unionItem.SelectItems.Add(new SQLSelectItemAllColumns(ctx));

				{
					var fromClause = new SQLFromClause(ctx);
					unionItem.From = fromClause;
					var fromQuery1 = new SQLFromQuery(ctx);
					fromClause.Add(fromQuery1);
					fromQuery1.SubQuery = query;
					fromQuery1.Alias = new SQLAliasObjectAlias(ctx);
					fromQuery1.Alias.Alias = new AstTokenIdentifier(ctx, "__aggregated_query");
					if (queryOrderBy != null)
					{
						var cols = new List<SQLObjectColumn>();
						queryOrderBy.GetReferencedColumnsRecursive(cols);
						foreach (SQLObjectColumn col in cols)
						{
							col.Datasource = fromQuery1;
						}

						unionItem.OrderBy = queryOrderBy;
					}
				}
			}

			return result;
		}

		private void ExpandQueryColumns_GetFromSources(List<SQLFromSource> list, SQLFromGroup fromGroup)
		{
			foreach (SQLFromSource fromSrc in fromGroup.Items)
			{
				switch (fromSrc)
				{
					case SQLFromGroup item:
						{
							ExpandQueryColumns_GetFromSources(list, item);
							break;
						}

					default:
						list.Add(fromSrc);
						break;
				}
			}
		}

		private List<SQLFromSource> ExpandQueryColumns_GetFromSources(SQLFromGroup fromGroup)
		{
			var list = new List<SQLFromSource>();
			ExpandQueryColumns_GetFromSources(list, fromGroup);
			return list;
		}

		private void ExpandQueryColumns_FillMetadata(List<SQLSelectItemExpression> list, SQLFromSource fromSrc, HashSet<string> usedAliases)
		{
			var ctx = fromSrc.SQLContext;
			foreach (MetadataField fld in fromSrc.Metadata.Fields)
			{
				var selItem = new SQLSelectItemExpression(ctx);
				var expr = new SQLExpressionColumn(ctx);
				selItem.Expression = expr;
				expr.Column = new SQLObjectColumn(ctx);
				expr.Column.Add(fld.GetNameIdentifier());
				expr.Column.Datasource = fromSrc;
				expr.Column.MetadataField = fld;
				list.Add(selItem);
				this.ExpandQueryColumns_AdjustAlias(selItem, usedAliases);
			}
		}

		/// <summary>
		/// Extracts a column name expression.
		/// </summary>
		/// <param name="expression"></param>
		/// <returns></returns>
		public AstToken GetColumnNameFromExpression(SQLExpressionItem expression)
		{
			var expr = Helpers.ExpressionRemoveBrackets(expression) as SQLExpressionColumn;
			if (expr == null || expr.Column == null || expr.Column.Count != 1)
			{
				return null;
			}

			return expr.Column[0];
		}

		/// <summary>
		/// Extracts a column name from select item.
		/// </summary>
		/// <param name="selectItem"></param>
		/// <returns></returns>
		public AstToken GetColumnNameSelectItemExpression(SQLSelectItemExpression selectItem)
		{
			if (selectItem.Alias != null)
			{
				return selectItem.Alias.Alias;
			}

			return GetColumnNameFromExpression(selectItem.Expression);
		}

		private string ExpandQueryColumns_UniqueAlias(string alias, HashSet<string> usedAliases)
		{
			if (!usedAliases.Contains(alias))
			{
				return alias;
			}

			for (int aliasNameIndex0 = 1; ; aliasNameIndex0++)
			{
				var aliasName = alias + aliasNameIndex0.ToString(CultureInfo.InvariantCulture);
				if (!usedAliases.Contains(aliasName))
				{
					return aliasName;
				}
			}
		}

		private void ExpandQueryColumns_AdjustAlias(SQLSelectItemExpression selectItem, HashSet<string> usedAliases)
		{
			var ctx = selectItem.SQLContext;
			AstToken colNameToken = GetColumnNameSelectItemExpression(selectItem);
			string alias = this.ExpandQueryColumns_UniqueAlias(colNameToken != null ? colNameToken.Token : "EXPR", usedAliases);
			usedAliases.Add(alias);
			Helpers.Free<SQLAliasExpression>(ref selectItem.Alias);
			selectItem.Alias = new SQLAliasExpressionAlias(ctx) { Alias = new AstTokenIdentifier(ctx, alias, false) };
		}

		public void ExpandQueryColumns(SQLSubQuerySelectExpression query)
		{
			var selectItems = query.SelectItems;
			var res = new List<SQLSelectItemExpression>(); /* new content of select items */
			var usedAliases = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase); /* aliases that have been already used in the res */
			foreach (AstNode item in selectItems)
			{
				if (item is SQLSelectItemExpression selItem)
				{
					this.ExpandQueryColumns_AdjustAlias(selItem, usedAliases);
				}
			}

			foreach (AstNode item in selectItems)
			{
				if (item is SQLSelectItemExpression item1)
				{
					res.Add(item1);
				}

				else if (item is SQLSelectItemAllTableColumns item2 && item2.DatabaseObject != null && item2.DatabaseObject.Datasource != null)
				{
					SQLFromSource fromSrc = item2.DatabaseObject.Datasource;
					this.ExpandQueryColumns_FillMetadata(res, fromSrc, usedAliases);
				}

				else if (item is SQLSelectItemAllColumns && query.From != null)
				{
					foreach (SQLFromSource fromSrc in this.ExpandQueryColumns_GetFromSources(query.From))
					{
						this.ExpandQueryColumns_FillMetadata(res, fromSrc, usedAliases);
					}
				}
			}

			while (selectItems.Count > 0)
			{
				if (selectItems[0] is SQLSelectItemExpression)
				{
					selectItems.Extract(0);
				}

				else
				{
					selectItems.Delete(0);
				}
			}

			foreach (var selItem in res)
			{
				selectItems.Add(selItem);
			}
		}

		public virtual string GetDateString(DateTime date)
		{
			// syntax provider should override this method and throw an exception if unsupported
			return string.Format("{1} with format '{0}'", date.ToString("yyyy-MM-dd"), "Date");
		}

		private string GetDateExpressionAsString(SQLExpressionItem expression, string typeName)
		{
			if (expression == null)
			{
				return null;
			}

			var castExpression = Helpers.ExpressionRemoveBrackets(expression) as SQLExpressionCast;
			if (castExpression is SQLExpressionCast && castExpression.LExpression != null && castExpression.CastToType != null)
			{
				var q = castExpression.CastToType as SQLTypeStandard;
				if (q != null && q.Tokens != null && q.Tokens.Count == 1)
				{
					var s = q.Tokens[0] as AstToken;
					var r = q.Tokens[0] as SQLQualifiedName;
					if ((s == null || (string.Compare(s.Token, typeName, StringComparison.OrdinalIgnoreCase) != 0)) && (r == null || r.Count != 1 || (string.Compare(r[0].Token, typeName, StringComparison.OrdinalIgnoreCase) != 0)))
					{
						return null;
					}

					var constant = Helpers.ExpressionRemoveBrackets(castExpression.LExpression) as SQLExpressionConstant;
					if (constant == null)
					{
						return null;
					}

					if (constant.Count != 1)
					{
						return null;
					}

					var constToken = constant[0] as AstTokenString;
					if (constToken == null)
					{
						return null;
					}

					return Helpers.SQLUnquoteString(constToken.Token);
				}
			}

			return null;
		}

		public virtual string GetDate(SQLExpressionItem parsedExpression)
		{
			// should be overriden is syntax can represent a date in alternative ways
			return GetDateExpressionAsString(parsedExpression, "Date");
		}

		public virtual string GetTimeString(DateTime time)
		{
			return string.Format("{1} with format '{0}'", time.ToString("HH:mm:ss"), "Time");
		}

		public virtual string GetTime(SQLExpressionItem parsedExpression)
		{
			return GetDateExpressionAsString(parsedExpression, "Time");
		}

		public virtual string GetDateTimeString(DateTime dateTime)
		{
			string value = dateTime.TimeOfDay == TimeSpan.Zero ? dateTime.ToString("yyyy-MM-dd") : dateTime.ToString("yyyy-MM-dd HH:mm:ss");
			string type = dateTime.TimeOfDay == TimeSpan.Zero ? "Date" : "DateTime";
			return string.Format("{1} with format '{0}'", value, type);
		}

		public virtual string GetDateTime(SQLExpressionItem parsedExpression)
		{
			return GetDateExpressionAsString(parsedExpression, "Date") ?? GetDateExpressionAsString(parsedExpression, "DateTime");
		}

		public void DetectServerProps(BaseSQLContext sqlContext)
		{
			this.DetectServerPropsInternal(sqlContext);
		}

		protected virtual void DetectServerPropsInternal(BaseSQLContext sqlContext)
		{
			if (DetectServerVersion && sqlContext.MetadataProvider != null)
			{
				DoDetectServerVersion(sqlContext.MetadataProvider);
			}
		}

		public virtual bool IsQueryWithIntoClause(SQLSelectStatement query)
		{
			return false;
		}

		protected virtual bool CalcAggregateCallType(SQLExpressionAggregate aggregate)
		{
			switch (aggregate)
			{
				case object _ when Helpers.IsQualifiedNameEmpty(aggregate.Name):
					{
						return false;
					}

				case object _ when aggregate.Name.Count == 1:
					{
						string aggName = aggregate.Name[0].Token;

						// this rule must be the first
						if (string.Compare(aggName, "COUNT", StringComparison.InvariantCultureIgnoreCase) == 0)
						{
							aggregate.DataType = DbType.Int32;
							aggregate.DataTypeName = "NUMBER";
							return true;
						}

						if (string.Compare(aggName, "EVERY", StringComparison.InvariantCultureIgnoreCase) == 0)
						{
							aggregate.DataType = DbType.Double;
							aggregate.DataTypeName = "BIT";
							return true;
						}

						if (aggregate.Params != null && aggregate.Params.Count > 0)
						{
							if (string.Compare(aggName, "MIN", StringComparison.InvariantCultureIgnoreCase) == 0 ||
								string.Compare(aggName, "MAX", StringComparison.InvariantCultureIgnoreCase) == 0 ||
								string.Compare(aggName, "AVG", StringComparison.InvariantCultureIgnoreCase) == 0)
							{
								var aggParam0 = aggregate.Params[0];
								bool res = this.CalcExpressionType(aggParam0);
								if (res)
								{
									aggregate.DataType = aggParam0.DataType;
									aggregate.DataTypeName = aggParam0.DataTypeName;
								}

								return res;
							}
						}

						break;
					}
			}

			return false;
		}

		protected virtual bool CalcFunctionCallType(SQLExpressionFunction functionCall)
		{
			return false;
		}

		public bool CalcExpressionType(SQLExpressionItem expr)
		{
			bool result = false;
			while (expr != null)
			{
				switch (expr.DataType)
				{
					case object _ when expr.DataType != DbType.Object && !string.IsNullOrEmpty(expr.DataTypeName):
						{
							result = true;
							break;
						}

					case object _ when expr is SQLExpressionConstant && expr.DataType != DbType.Object && !string.IsNullOrEmpty(expr.DataTypeName):
						{
							result = true;
							break;
						}

					case object _ when expr is SQLExpressionColumn && ((SQLExpressionColumn)expr).Column != null && ((SQLExpressionColumn)expr).Column.MetadataField != null:
						{
							expr.DataType = ((SQLExpressionColumn)expr).Column.MetadataField.FieldType;
							expr.DataTypeName = ((SQLExpressionColumn)expr).Column.MetadataField.FieldTypeName;
							result = true;
							break;
						}

					case object _ when expr.IsLogical():
						{
							expr.DataType = DbType.Boolean;
							expr.DataTypeName = "BOOLEAN";
							result = true;
							break;
						}

					case object _ when expr is SQLExpressionBrackets:
						{
							var exprBrackets = (SQLExpressionBrackets)expr;
							var l = exprBrackets.LExpression;
							result = this.CalcExpressionType(l);
							if (!result)
							{
								break;
							}

							expr.DataType = l.DataType;
							expr.DataTypeName = l.DataTypeName;

							break;
						}

					case object _ when expr is SQLExpressionOperatorBinary:
						{
							var op2 = (SQLExpressionOperatorBinary)expr;
							var l = op2.LExpression;
							result = this.CalcExpressionType(l);
							if (!result)
							{
								break;
							}

							expr.DataType = l.DataType;
							expr.DataTypeName = l.DataTypeName;
							break;
						}

					case object _ when expr is SQLExpressionFunction && !Helpers.IsQualifiedNameEmpty(((SQLExpressionFunction)expr).Name):
						{
							result = this.CalcFunctionCallType((SQLExpressionFunction)expr);
							break;
						}

					case object _ when expr is SQLExpressionAggregate && !Helpers.IsQualifiedNameEmpty(((SQLExpressionAggregate)expr).Name):
						{
							result = this.CalcAggregateCallType((SQLExpressionAggregate)expr);
							break;
						}

					case object _ when expr is SQLExpressionSelect && ((SQLExpressionSelect)expr).SubQuery != null && ((SQLExpressionSelect)expr).SubQuery.FirstUnionSubQuery() != null:
						{
							var baseQuery = ((SQLExpressionSelect)expr).SubQuery.FirstUnionSubQuery();
							if (baseQuery.Metadata == null)
							{
								result = false;
							}
							else
							{
								var fields = baseQuery.Metadata.Fields;
								switch (fields.Count)
								{
									case 1:
										if (fields[0].FieldType != DbType.Object)
										{
											expr.DataType = fields[0].FieldType;
											expr.DataTypeName = fields[0].FieldTypeName;
											result = true;
										}

										else
										{
											var selectItems = baseQuery.SelectItems;
											result = selectItems != null && selectItems.Count > 0;
											if (result)
											{
												var firstItem = selectItems[0];
												if (firstItem is SQLSelectItemExpression)
												{
													var firstItemExpr = ((SQLSelectItemExpression)firstItem).Expression;
													result = firstItemExpr != null && this.CalcExpressionType(firstItemExpr);
													if (result)
													{
														expr.DataType = firstItemExpr.DataType;
														expr.DataTypeName = firstItemExpr.DataTypeName;
													}
												}

												else
												{
													result = false;
												}
											}
										}

										break;
								}
							}

							break;
						}

					default:
						{
							expr.DataType = DbType.Object;
							expr.DataTypeName = "";
							break;
						}
				}

				if (this.OnCalcExpressionType == null)
				{
					break;
				}

				this.OnCalcExpressionType(this, expr, ref result);
				break;
			}

			return result;
		}

		private CalcExpressionTypeHandler _OnCalcExpressionType;

		public CalcExpressionTypeHandler OnCalcExpressionType
		{
			get
			{
				return this._OnCalcExpressionType;
			}

			set
			{
				this._OnCalcExpressionType = value;
			}
		}

		/// <summary>
		/// Indicates if batch metadata loading is used.
		/// </summary>
		/// <remarks>Is specific for MS SQL Server.</remarks>
		[DefaultValue(true)]
		public bool UseBatchMetadataLoading
		{
			get
			{
				return this._UseBatchMetadataLoading;
			}

			set
			{
				if (_UseBatchMetadataLoading == value)
				{
					return;
				}

				_UseBatchMetadataLoading = value;
				SendNotifications();
			}
		}

		/// <summary>
		/// Indicates if the server version should checked. When server version is verified, it is stored into the session and no need to check it anymore.
		/// </summary>
		/// <remarks>Is specific for MS SQL Server.</remarks>
		[DefaultValue(true)]
		[Browsable(false)]
		public virtual bool DetectServerVersion
		{
			get
			{
				return _DetectServerVersion;
			}

			set
			{
				this.SetDetectServerVersion(value);
			}
		}

		private bool _DetectServerVersion = true;

		public virtual string QuoteDateLiteral(string date)
		{
			return Helpers.SQLQuoteString(date);
		}

		public readonly Dictionary<string, object> ServerProps = new Dictionary<string, object>();
		private bool _UseBatchMetadataLoading = true;
		internal static Image ExceptAllImage;
		internal static Image ExceptImage;
		internal static Image IntersectAllImage;
		internal static Image IntersectImage;
		internal static Image UnionAllImage;
		internal static Image UnionImage;
	}
}

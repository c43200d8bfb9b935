using System;
using System.Xml;
using System.Text;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents any SQL identifier like [A.B.C.D] or SimpleIdent or MAX_And_So_On
	/// </summary>
	public class AstTokenIdentifier : AstToken
	{
		private bool caseSensitive;
		private bool validIdentifier;

		/// <summary>
		/// AST Identifier Constructor
		/// </summary>
		/// <param name="sqlContext"></param>
		public AstTokenIdentifier(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
			caseSensitive = false;
		}

		/// <summary>
		/// AST Identifier Constructor
		/// </summary>
		/// <param name="sqlContext"></param>
		/// <param name="identifier"></param>
		public AstTokenIdentifier(BaseSQLContext sqlContext, string identifier)
			: base(sqlContext)
		{
			SetTokenStr(identifier);
		}

		/// <summary>
		/// AST Identifier Constructor
		/// </summary>
		/// <param name="sqlContext"></param>
		/// <param name="identifier"></param>
		/// <param name="caseSensitive"></param>
		public AstTokenIdentifier(BaseSQLContext sqlContext, string identifier, bool caseSensitive)
			: base(sqlContext, identifier)
		{
			this.caseSensitive = caseSensitive;
		}

		protected override void SetToken(string value)
		{
			base.SetToken(value);
			CheckValidIdent();
		}

		/// <summary>
		/// Determines if identifier is case sensitive.
		/// </summary>
		public bool CaseSensitive { get { return caseSensitive; } set { caseSensitive = value; } }

		/// <summary>
		/// Returns true if token is a valid indentifier.
		/// </summary>
		public bool ValidIdentifier { get { return validIdentifier; } }

		/// <summary>
		/// Sets the value of token.
		/// </summary>
		public void SetTokenStr(string token)
		{
			if (!string.IsNullOrEmpty(token))
			{
				using (var ast = SQLContext.ParseIdentifierQuoteIfNeed(token))
					Assign(ast);
			}
			else
			{
				Token = "";
				caseSensitive = false;
			}
		}

		internal XmlElement WriteToXml(XmlDocument doc, string name)
		{
			var result = doc.CreateElement(name);
			result.SetAttribute(Constants.XmlValue, Token);
			result.SetAttribute(Constants.XmlCaseSensitive, caseSensitive ? ResourceStrings.GetInternedString("", 63320) : ResourceStrings.GetInternedString("", 59701));
			return result;
		}

		internal void ReadFromXml(XmlElement edv)
		{
			var strValue = edv.GetAttribute(Constants.XmlValue);
			if (strValue != null)
				Token = strValue;
			strValue = edv.GetAttribute(Constants.XmlCaseSensitive);
			if (strValue != null)
				caseSensitive = strValue == ResourceStrings.GetInternedString("", 63320);
		}

		/// <summary>
		/// Assigns tokens from source AST Indentifier.
		/// </summary>
		public override void Assign(object source)
		{
			base.Assign(source);

			var fromIdent = source as AstTokenIdentifier;
			if (fromIdent == null)
				return;

			caseSensitive = fromIdent.CaseSensitive;

			if (SQLContext == fromIdent.SQLContext)
				validIdentifier = fromIdent.ValidIdentifier;
			else
				CheckValidIdent();
		}

		/// <summary>
		/// Clones current AST Indentifier
		/// </summary>
		/// <param name="sqlContext">Cloning node sql context</param>
		/// <returns>Cloned expression</returns>
		public new AstTokenIdentifier Clone(BaseSQLContext sqlContext)
		{
			return (AstTokenIdentifier)base.Clone(sqlContext);
		}

		/// <summary>
		/// Builds a sql script from AST Indentifier node
		/// </summary>
		/// <param name="builder"><see cref="SQLBuilder"/> instance used to build sql text.</param>
		/// <param name="format">Sql builder format options.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (!string.IsNullOrEmpty(Token))
				BuildIdentifier(builder, format, builder.QuoteIdentifiers);
		}


		/// <summary>
		/// Clears the value of token and resets its properties to the default values.
		/// </summary>
		public void Clear()
		{
			Token = "";
			CaseSensitive = false;
		}

		/// <summary>
		/// Determines if identifier should be quoted
		/// </summary>
		/// <param name="quote">Determines how to quote a database object</param>
		/// <returns>True if identifier should be quoted; False if identifier should not be quoted</returns>
		private bool NeedQuote(IdentQuotation quote)
		{
			switch (quote)
			{
				case IdentQuotation.All:
					return true;
				case IdentQuotation.None:
					return false;
				case IdentQuotation.IfNeed:
					if (!ValidIdentifier)
						return true;
					if (CaseSensitive && SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive())
						return (SQLContext.SyntaxProvider.IsNonQuotedIdentifiersToUpperCase()
							? (Token.ToUpper() != Token)
							: (Token.ToLower() != Token));
					return false;
			}
			return false;
		}

		/// <summary>
		/// Writes the current identifier string according to the given parameters
		/// </summary>
		/// <param name="builder">SQLBuilder object used to create identifier string</param>
		/// <param name="format">SQL builder format options</param>
		/// <param name="quote">Determines how to quote a database object</param>
		public void BuildIdentifier(SQLBuilder builder, SQLBuilderSelectFormat format, IdentQuotation quote)
		{
			string ident;
			if (string.IsNullOrEmpty(Token))
			{
				return;
			}
			else
			{
				if ((SQLContext.SyntaxProvider != null) && NeedQuote(quote))
				{
					// Unquoted identifiers must to have the same case as in data source
					if (!CaseSensitive && SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive())
					{
						if (SQLContext.SyntaxProvider.IsNonQuotedIdentifiersToUpperCase())
						{
							ident = Token.ToUpper();
						}
						else
						{
							ident = Token.ToLower();
						}

					}
					else
					{
						ident = Token;
					}

					var quoteEnd = SQLContext.SyntaxProvider.GetQuoteEnd();

					var sb = new StringBuilder();
					// escape quote_end symbol if it is a single symbol (like a double quote)
					if (ValidIdentifier || (quoteEnd.Length != 1))
					{
						sb.Append(ident);
					}
					else
					{
						var j = 0;
						while (j < ident.Length)
						{
							if (ident[j].ToString() == quoteEnd)
							{
								sb.Append(ident[j]);
							}
							sb.Append(ident[j]);
							j++;
						}
					}

					ident = (SQLContext.SyntaxProvider.GetQuoteBegin() + sb) + quoteEnd;
				}
				else
				{
					ident = Token;
				}
			}
			builder.WriteIdentifier(ident);
		}

		/// <summary>
		/// Writes the current identifier string
		/// </summary>
		/// <param name="builder">SQLBuilder object used to create identifier string</param>
		/// <param name="format">SQL builder format options</param>
		public void BuildIdentifier(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildIdentifier(builder, format, IdentQuotation.IfNeed);
		}

		private void CheckValidIdent()
		{
			if (SQLContext != null && SQLContext.SyntaxProvider != null)
				validIdentifier = SQLContext.IsValidIdent(Token);
			else
				validIdentifier = false;
		}

		internal override void AssignInternal(object obj)
		{
			base.AssignInternal(obj);
			CheckValidIdent();
		}
	}
}

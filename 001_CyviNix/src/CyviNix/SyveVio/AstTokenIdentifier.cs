using System;
using System.Text;
using System.Xml;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Identifier terminal symbol.
	/// </summary>
	public class AstTokenIdentifier : AstToken
	{
		/// <summary>
		/// Gets or sets the flag that specifies that the identifier is case sensitive (quoted).
		/// </summary>
		public bool CaseSensitive
		{
			get
			{
				return this._caseSensitive;
			}
			set
			{
				this._caseSensitive = value;
			}
		}

		/// <summary>
		/// Returns <c>True</c> if the identifier is valid principal identifier.<br />
		/// The identifier is First character is a letter (in any language without any punctuation or accents).<br />Subsequent characters are:<br /> a letter,<br /> a decimal number,<br /> an underscore ('_'),<br /> a "at" sign ('@'),<br /> or a dollar '$').Keywords cannot be used as an identifier.
		/// If identifier does not meet such requirements it should be quoted (<see cref="P:CyviNix.SyveVio.AstTokenIdentifier.CaseSensitive" />).
		/// </summary>
		public bool ValidIdentifier
		{
			get
			{
				return this._validIdentifier;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <c>AstTokenIdentifier</c> class.
		/// </summary>
		/// <param name="sqlContext">A parent SQL context.</param>
		public AstTokenIdentifier(BaseSQLContext sqlContext) : base(sqlContext)
		{
			this._caseSensitive = false;
		}

		/// <summary>
		/// Initializes a new instance of the AstTokenIdentifier class with the specified identifier.
		/// </summary>
		/// <param name="sqlContext">A parent SQL context.</param>
		/// <param name="identifier">Identifier for the new instance.</param>
		public AstTokenIdentifier(BaseSQLContext sqlContext, string identifier) : base(sqlContext)
		{
			this.SetTokenStr(identifier);
		}

		/// <summary>
		/// Initializes a new instance of the AstTokenIdentifier class.
		/// </summary>
		/// <param name="sqlContext">A parent SQL context.</param>
		/// <param name="identifier">Identifier for the new instance.</param>
		/// <param name="caseSensitive">Value to initialize the <see cref="P:CyviNix.SyveVio.AstTokenIdentifier.CaseSensitive" /> property.</param>
		public AstTokenIdentifier(BaseSQLContext sqlContext, string identifier, bool caseSensitive) : base(sqlContext, identifier)
		{
			this._caseSensitive = caseSensitive;
		}

		/// <summary>
		/// Assigns the specified identifier and checks it for validity.
		/// </summary>
		/// <param name="value">Identifier to assign to the <see cref="P:CyviNix.SyveVio.AstToken.Token" /> property.</param>
		/// <remarks>
		/// - if identifier is invalid the attribute <see cref="P:CyviNix.SyveVio.AstTokenIdentifier.CaseSensitive" /> is set to <c>True</c> automatically.<br />
		/// - if identifier is valid it might work as <c>Principal</c> wich is not quoted after build SQL even if <see cref="P:CyviNix.SyveVio.AstTokenIdentifier.CaseSensitive" /> is set to <c>True</c>
		/// </remarks>
		protected override void SetToken(string value)
		{
			base.SetToken(value);
			this._UpdateValidIdentifier();
		}

		/// <summary>
		/// Assigns the specified identifier and checks it for validity.
		/// </summary>
		/// <param name="token">Identifier value to assign.</param>
		/// <remarks>
		/// - if identifier is invalid the attribute CaseSensitive is set to True automatically.<br />
		/// - if identifier is valid it might work as Principal wich is not quoted after build SQL even if Quoted is True
		/// </remarks>
		public void SetTokenStr(string token)
		{
			if (string.IsNullOrEmpty(token))
			{
				this.Token = "";
			}
			else
			{
				AstTokenIdentifier newIdent = this.SQLContext.ParseIdentifierQuoteIfNeed(token);
				this.Assign(newIdent);
				newIdent.Dispose();
				return;
			}
			this._caseSensitive = false;
		}

		internal XmlElement CreateXmlElement(XmlDocument doc, string name)
		{
			XmlElement node = doc.CreateElement(name);
			node.SetAttribute(Helpers.TokenAttributeName, this.Token);
			node.SetAttribute(Helpers.CaseSensitiveAttributeName, this.CaseSensitive ? ResourceStrings.Decode("", 57752) : ResourceStrings.Decode("", 63707));
			return node;
		}

		internal void LoadFromXmlElement(XmlElement node)
		{
			string attr = node.GetAttribute(Helpers.TokenAttributeName);
			if (attr != null)
			{
				this.Token = attr;
			}
			attr = node.GetAttribute(Helpers.CaseSensitiveAttributeName);
			if (attr != null)
			{
				this._caseSensitive = (attr == ResourceStrings.Decode("", 57752));
			}
		}

		/// <summary>
		/// Assigns the source node to this node.<br />
		/// It includes deep copying of node's data as well.
		/// </summary>
		/// <param name="source">A valid instance of class <c>AstNode</c> or a derived one (like <c>AstTokenList</c>) depending on <c>MinNodeClass</c> requirements.</param>
		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is AstTokenIdentifier)
			{
				this._caseSensitive = ((AstTokenIdentifier)source).CaseSensitive;
				if (this.SQLContext == ((AstTokenIdentifier)source).SQLContext)
				{
					this._validIdentifier = ((AstTokenIdentifier)source).ValidIdentifier;
					return;
				}
				this._UpdateValidIdentifier();
			}
		}

		/// <summary>
		/// Creates and returns a copy of this node.
		/// </summary>
		/// <param name="sqlContext">A parent SQL context.</param>
		/// <returns>The cloned copy of this node.</returns>
		public new AstTokenIdentifier Clone(BaseSQLContext sqlContext)
		{
			return (AstTokenIdentifier)base.Clone(sqlContext);
		}

		/// <summary>
		/// Prints this node "as is" (directly).
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (!string.IsNullOrEmpty(this.Token))
			{
				this.BuildIdentifier(builder, format, builder.QuoteIdentifiers);
			}
		}

		/// <summary>
		/// Resets the contents of the "AstTokenIdentifier" object (erases the <see cref="P:CyviNix.SyveVio.AstToken.Token" /> and sets <see cref="P:CyviNix.SyveVio.AstTokenIdentifier.CaseSensitive" /> to <c>False</c>).
		/// </summary>
		public void Clear()
		{
			this.Token = "";
			this.CaseSensitive = false;
		}

		private bool _NeedQuote(IdentQuotation quote)
		{
			switch (quote)
			{
				case IdentQuotation.All:
					return true;

				case IdentQuotation.None:
					return false;

				case IdentQuotation.IfNeed:
					if (!this._validIdentifier)
					{
						return true;
					}
					if (this._caseSensitive && this.SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive())
					{
						string customToken;
						if (this.SQLContext.SyntaxProvider.IsNonQuotedIdentifiersToUpperCase())
						{
							customToken = this.Token.ToUpper();
						}
						else
						{
							customToken = this.Token.ToLower();
						}
						return !(customToken == this.Token);
					}
					return false;
			}
			return false;
		}

		/// <summary>
		/// Prints this node "as Identifier" (directly) with the quoting style specified.
		/// </summary>
		public void BuildIdentifier(SQLBuilder builder, SQLBuilderSelectFormat format, IdentQuotation quote)
		{
			string str;
			StringBuilder sb = new StringBuilder();
			if (!string.IsNullOrEmpty(this.Token))
			{
				//get the reference of the name syntax object
				BaseSyntaxProvider sp = this.SQLContext.SyntaxProvider;
				if (sp != null && this._NeedQuote(quote))
				{
					if (!this.CaseSensitive && this.SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive())
					{
						if (this.SQLContext.SyntaxProvider.IsNonQuotedIdentifiersToUpperCase())
						{
							str = this.Token.ToUpper();
						}
						else
						{
							str = this.Token.ToLower();
						}
					}
					else
					{
						str = this.Token;
					}
					string quoteEnd = this.SQLContext.SyntaxProvider.GetQuoteEnd();
					//closing quote characters inside the identifier are doubled
					if (!this.ValidIdentifier && (quoteEnd.Length == 1))
					{
						for (int i = 0; i < str.Length; i++)
						{
							if (str[i].ToString() == quoteEnd)
							{
								sb.Append(str[i]);
							}
							sb.Append(str[i]);
						}
					}
					else
					{
						sb.Append(str);
					}
					str = this.SQLContext.SyntaxProvider.GetQuoteBegin() + sb.ToString() + quoteEnd;
				}
				else
				{
					str = this.Token;
				}
				builder.WriteIdentifier(str);
			}
		}

		/// <summary>
		/// Prints this node "as Identifier" (directly) with the quoting style <see cref="F:CyviNix.SyveVio.IdentQuotation.IfNeed" />.
		/// </summary>
		public void BuildIdentifier(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			this.BuildIdentifier(builder, format, IdentQuotation.IfNeed);
		}

		private void _UpdateValidIdentifier()
		{
			if (this.SQLContext != null && this.SQLContext.SyntaxProvider != null)
			{
				this._validIdentifier = this.SQLContext.IsValidIdent(this.Token);
				return;
			}
			this._validIdentifier = false;
		}

		internal override void OnContextSet(object value)
		{
			base.OnContextSet(value);
			this._UpdateValidIdentifier();
		}

		#region Fields

		private bool _caseSensitive;
		private bool _validIdentifier;
		#endregion

	}
}

/*
 * A function or procedure call used as a FROM source. It writes its name, or an alternate name
 * when that is enabled, then its argument list, and works out the columns it returns.
 * CalcFieldList takes the columns from metadata, loading them on demand; failing that, when not
 * offline, it asks the server through a query built from the function name and one NULL per
 * argument, and caches the result in metadata. GetFunctionNameExpression reuses the name writer to
 * get that name as text. Column prefixes come only from the alias.
 */
namespace CyviNix.SyveVio
{
	using System.Collections;

	public class SQLFromFunction : SQLFromSource
	{
		public SQLDatabaseObject Name;
		public SQLExpressionList Params;

		public SQLFromFunction(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

			l.Add(typeof(SQLFromFunction).GetField("Name", Helpers.BF));
			l.Add(typeof(SQLFromFunction).GetField("Params", Helpers.BF));
		}

		public void BuildFunctionNameExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// The alternate name is used only when metadata exists, the builder enables alt names
			// and the alt name is non-empty. A temporary identifier is built with the provider's
			// case sensitivity and disposed even if writing throws.
			if (this.MetadataObject != null && builder.UseAltNames && !string.IsNullOrEmpty(this.MetadataObject.AltName))
			{
				AstTokenIdentifier altName = new AstTokenIdentifier(this.SQLContext, this.MetadataObject.AltName, this.SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());

				try
				{
					altName.BuildSQL(builder, format);
				}
				finally
				{
					altName.Dispose();
				}
			}
			else
			{
				// Otherwise the full qualified name is written, followed by any database-link
				// part.
				this.Name.BuildQualifiedNameNamesFull(builder, format);
			    this.Name.BuildQualifiedNameDBLink(builder, format);
			}
		}

		public void BuildParamsExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Brackets are written when there are arguments, or when the provider supports empty
			// brackets; in that second case no arguments, including a null Params, give "()".
			if ((this.Params != null && this.Params.Count > 0) || this.SQLContext.SyntaxProvider.IsSupportEmptyBracketsInStoredProcs())
			{
				builder.WriteSymbol("(");

				if (this.Params != null)
				{
					// The temporary list style separates arguments with a comma and a space.
					AstNodeWithList listStyle = new AstNodeWithList(this.SQLContext);
					listStyle.AddSymbol(",");
					listStyle.AddSpace();

					this.Params.BuildList(builder, format, listStyle);

					listStyle.Dispose();
				}

				builder.WriteSymbol(")");
			}
		}

		public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			this.BuildFunctionNameExpression(builder, format);

			this.BuildParamsExpression(builder, format);
		}

		public override void CalcFieldList(ArrayList cteList, ArrayList fromSourceList, bool calcFieldUsageStats)
		{
			// Metadata fields are loaded on demand first; only if they are still not loaded does
			// the code fall back to the server query.
			if (this.MetadataObject != null && !this.MetadataObject.Fields.Loaded)
			{
				this.MetadataObject.LoadFieldsOnDemand();
			}

			if (this.MetadataObject != null && this.MetadataObject.Fields.Loaded)
			{
				this.FieldList.Assign(this.MetadataObject.Fields);
			}
			else
			{
				this.FieldList.Clear();

				if (!this.SQLContext.MetadataContainer.OfflineMode)
				{
					// There is one NULL placeholder per argument, e.g. three params give
					// "NULL,NULL,NULL"; the emptiness check keeps a comma from being written
					// before the first one.
					string argList = "";

					if (this.Params != null)
					{
						for (int i = 0; i < this.Params.Count; i++)
						{
							if (!string.IsNullOrEmpty(argList))
							{
								argList += ",";
							}
							argList += "NULL";
						}
					}

					this.SQLContext.LoadFieldsForQuery(
						this.SQLContext.SyntaxProvider.GetQueryToLoadFieldsForProcedure("", this.GetFunctionNameExpression(this.SQLContext.SQLBuilderExpressionForServer), argList), this.FieldList);

					// On success the columns are copied into metadata, and for a procedure one
					// empty parameter is added per argument before the parameters are marked
					// loaded.
					if ((this.MetadataObject != null) && this.FieldList.Loaded)
					{
						this.MetadataObject.Fields.Assign(this.FieldList);
						if (this.MetadataObject is MetadataProcedure && Params != null)
						{
							for (int i = 0; i < Params.Count; i++)
							{
								((MetadataProcedure)this.MetadataObject).Parameters.Add();
							}
							((MetadataProcedure)this.MetadataObject).Parameters.Loaded = true;
						}
					}
				}
			}

			// This check is also true after the server fetch above has filled metadata, so
			// FieldList is refreshed from the metadata fields.
			if (this.MetadataObject != null && this.MetadataObject.Fields.Loaded)
			{
				this.FieldList.Assign(this.MetadataObject.Fields);

				if (calcFieldUsageStats)
				{
					for (int i = 0; i < this.FieldList.Count; i++)
					{
						MetadataField field = this.FieldList[i];
						// Field i is paired with metadata field i because FieldList was just
						// assigned from those fields.
						MetadataField orgField = this.MetadataObject.Fields[i];

						field.PrepareStatsCollections();
						field.ObjectStats.AddObject(this.MetadataObject, this.MetadataObject.FullName);
						field.ColumnStats.AddColumn(this.MetadataObject, this.MetadataObject.FullName, orgField, orgField.Name);
					}
				}
			}
			else
			{
				if (calcFieldUsageStats)
				{
					for (int i = 0; i < this.FieldList.Count; i++)
					{
						MetadataField field = this.FieldList[i];
						field.PrepareStatsCollections();
						// With no metadata, the statistics refer to the Name node rather than a
						// metadata object.
						field.ObjectStats.AddObject(null, this.Name);
						field.ColumnStats.AddColumn(null, this.Name, null, field.Name);
					}
				}
			}
		}

		public string GetFunctionNameExpression(SQLBuilder builder)
		{
			// BeginBuild and EndBuild bracket the output so that Result holds only the name;
			// EndBuild runs even if writing throws.
			builder.BeginBuild();
			try
			{
				this.BuildFunctionNameExpression(builder, builder.MainQueryFormat);
			}
			finally
			{
				builder.EndBuild();
			}
			return builder.Result;
		}

		public override void RestoreColumnPrefixRecursive(bool restore)
		{
			ArrayList l = new ArrayList();

			if (restore)
			{
				this.RestoreColumnPrefix();
			}

			this.GetMyChildren(l);
			for (int i = 0; i < l.Count; i++)
			{
				((AstNodeBase)l[i]).RestoreColumnPrefixRecursive(!ReferenceEquals(l[i], this.Name));
			}
		}

		public override bool BuildColumnPrefix(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// When there is an alias, it is written without AS and true is returned; otherwise
			// nothing is written and false is returned.
			if (this.Alias != null)
			{
				this.Alias.BuildAliasName(builder, format);

				return true;
			}

			return false;
		}
	}
}

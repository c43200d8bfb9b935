/*
 * Represents a column reference that may be bound to a FROM source and to field metadata. A bound
 * column takes its prefix and suffix from the source when it is written, and it may replace its
 * name with a metadata alternative name or expand a virtual calculated field into its expression.
 * Statistics record the source's objects and the column's usage. RestoreColumnPrefix turns the
 * binding back into explicit prefixes and unbinds. Datasource is shared by reference, while
 * MetadataField is an instance the column creates and fills.
 */
using System.Collections;
using System;

namespace CyviNix.SyveVio
{
	public class SQLObjectColumn : SQLQualifiedName
	{
		private MetadataField _MetadataField = null;
		public  MetadataField MetadataField 
		{
			get {return _MetadataField;}
			// The caller's object is never stored. A non-null value is assigned into an instance
			// created on first use, and null frees that instance. Passing the instance already
			// held does nothing, so an object is never assigned onto itself.
			set	{
					if (ReferenceEquals(_MetadataField, value))
						return;
					if (value != null)
					{
						if (_MetadataField == null)
							_MetadataField = new MetadataField(null, SQLContext);
						_MetadataField.Assign(value);
					}
					else
						Helpers.Free<MetadataField>(ref _MetadataField);					
				}
		}

		public SQLFromSource Datasource;
		public bool OuterJoin;

		public SQLObjectColumn(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		
		public override void Dispose()
		{
			MetadataField = null;
			Datasource = null;
			base.Dispose();
		}
		
		/// <summary>
		/// Adds this column's usage to the base count. If the source's field list has a matching
		/// field, that field's object and column statistics are added and the method returns.
		/// Otherwise the column is recorded against the source's name in the temporary names below.
		/// </summary>
		protected override int CalcStatistics()
		{
			int result = base.CalcStatistics();

			if (Datasource != null)
			{
				if (Datasource is SQLFromObject)
				{
					// A plain table reference is recorded under its metadata name when metadata
					// exists, and under the name as written otherwise. A CTE reference adds the
					// objects that the CTE itself uses.
					if (((SQLFromObject)Datasource).CTEObject == null)
					{
						if (Datasource.MetadataObject != null)
							result += this.UsedDatabaseObjects.AddObjectIfNotExists(Datasource.MetadataObject, Datasource.MetadataObject.FullName, Datasource.Alias);
					    else 
						    result += this.UsedDatabaseObjects.AddObjectIfNotExists(null, ((SQLFromObject)Datasource).FromObj, Datasource.Alias);	
					}
					else
					{
						SQLWithClauseItem cte = ((SQLFromObject) Datasource).CTEObject;
						result += UsedDatabaseObjects.AddObjects(cte.UsedDatabaseObjects);
					}
				}
				else if (Datasource is SQLFromFunction)
				     result += this.UsedDatabaseObjects.AddObjectIfNotExists(null, ((SQLFromFunction)Datasource).Name, Datasource.Alias);

				int indx = Datasource.FieldList.FindFieldByName(this);				
				if (indx != -1)
				{
					MetadataField field	= Datasource.FieldList[indx];
					result += this.UsedDatabaseObjects.AddObjects(field.ObjectStats);
					result += this.UsedDatabaseObjectColumns.AddColumns(field.ColumnStats);
					return result;
				}
			}

			if (Datasource == null)
				return result;
			
			SQLQualifiedName temp1 = new SQLQualifiedName(this.SQLContext);
			try
			{
				if (Datasource is SQLFromObject)
					temp1.Assign(((SQLFromObject)Datasource).FromObj);
				else if (Datasource is SQLFromFunction)
					temp1.Assign(((SQLFromFunction)Datasource).Name);

				SQLQualifiedName temp2 = new SQLQualifiedName(this.SQLContext);
				try
				{
					temp2.Assign(this);
					result += this.UsedDatabaseObjectColumns.AddColumnIfNotExists (null, temp1, null, temp2);
				}
				finally
				{
					temp2.Dispose();
				}
			}
			finally
			{
				temp1.Dispose();
			}			
			
			return result;
		}
		
		/// <summary>
		/// Writes the binding back as prefixes. If there is an alias it is used; otherwise each
		/// part of the table name is added in order, plus any database link, all cloned for this
		/// column. The binding is cleared in every case, including when no source was set.
		/// </summary>
		protected override void RestoreColumnPrefix()
		{
			if (Datasource != null)
			{
				if (Datasource.Alias != null)
					this.AddPrefix(Datasource.Alias.Alias.Clone(this.SQLContext));
				else
				{
					if (Datasource is SQLFromObject)
					{
						int j = 0;
						while (j < ((SQLFromObject)Datasource).FromObj.Count)
						{
							this.AddPrefix(((SQLFromObject)Datasource).FromObj[j].Clone(this.SQLContext));	
							j++;
						}
						
						if (((SQLFromObject)Datasource).FromObj.DBLink != null)
							this.DBLink = ((SQLFromObject)Datasource).FromObj.DBLink.Clone(this.SQLContext);
					}
				}
			}
				
			this.Datasource = null;
		}
		
		public override void Assign(object source)
		{
			base.Assign (source);

			if (source is SQLObjectColumn)
			{
				this.Datasource = ((SQLObjectColumn)source).Datasource;
				this.OuterJoin = ((SQLObjectColumn)source).OuterJoin;
				this.MetadataField = ((SQLObjectColumn)source).MetadataField;
			}
		}
		
		public override void GetReferencedColumns(ArrayList l)
		{
			base.GetReferencedColumns(l);
			
			if (l.IndexOf(this) == -1)
			   l.Add(this);					
		}
		
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (this.Datasource != null)
			{
				// The virtual field is expanded only when the builder asks for it. The stored
				// expression is cloned, fixed up against this source alone with the alias removed
				// for the moment, written, and disposed. The alias is put back even if the fixup
				// throws.
				if ((this.MetadataField != null) && builder.ExpandVirtualFields)
				{
					if (this.MetadataField.IsVirtualCalculatedField())
					{
						SQLExpressionItem expr = this.MetadataField.ExpressionAST.Clone(SQLContext);
						try
						{
							ArrayList prepeareStack = new ArrayList();
							ArrayList fsFocusSet = new ArrayList();
							fsFocusSet.Add(Datasource);

							SQLAliasObjectAlias temp = Datasource.Alias;
							try
							{
								Datasource.Alias = null;
								expr.PrepareAndFixupRecursive(prepeareStack, fsFocusSet);
							}
							finally
							{
								Datasource.Alias = temp;
							}

							expr.BuildSQL(builder, format);
						}
						finally
						{
							expr.Dispose();
						}

						// The (+) marker has to be written here because this path returns early
						// and skips the marker at the end of the method.
						if (OuterJoin)
							builder.WriteSymbol("(+)");
						return;
					}
				}

				if (Datasource.BuildColumnPrefix(builder, format))
					builder.WriteSymbol(".");

				this.BuildQualifiedNameNames(builder, format);
				Datasource.BuildColumnSuffix(builder, format);
			}
			else
				base.BuildSQLDirect(builder, format);
			
			if (OuterJoin)
				builder.WriteSymbol("(+)");
		}
		
		public override void GetReferencedDatasources(ArrayList l)
		{
			base.GetReferencedDatasources(l);
			
			if (Datasource != null)
				if (l.IndexOf(Datasource) == -1)
				   l.Add(Datasource);					
		}
		
		/// <summary>
		/// The metadata alternative name is used only when all of these hold: the column is bound,
		/// it has name parts, metadata is present, the builder asks for alternative names, and the
		/// name is non-empty. Every other case writes the ordinary names.
		/// </summary>
		public override void BuildQualifiedNameNames(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (Datasource!=null && Count > 0)
				
				if ((MetadataField != null) && builder.UseAltNames)
					if (!string.IsNullOrEmpty(MetadataField.AltName))
					{
						AstTokenIdentifier altName = new AstTokenIdentifier(SQLContext, MetadataField.AltName, SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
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
						base.BuildQualifiedNameNames(builder, format);
				else					
					base.BuildQualifiedNameNames(builder, format);
			else
				base.BuildQualifiedNameNames(builder, format);
		}
		
		public override void GetAllTokensToCompare(ArrayList list)
		{
			if (Datasource!=null)
				if (Datasource.Alias!=null)
					list.Add(Datasource.Alias.Alias);					
				else if (Datasource is SQLFromObject)
					((SQLFromObject)Datasource).FromObj.GetAllTokensToCompare(list);
			
			base.GetAllTokensToCompare(list);
		}
		
		/// <summary>
		/// Returns true only when the column was bound to fsFrom, and in that case it has already
		/// been re-pointed to fsTo.
		/// </summary>
		protected override bool ReplaceReferencesToDatasource(SQLFromSource fsFrom, SQLFromSource fsTo)
		{
			bool result = (Datasource == fsFrom);
			if (result)
				Datasource = fsTo;
			
			return result;    
		}
	}
}

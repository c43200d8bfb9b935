/*
 * Column reference that can be bound to a FROM source and that keeps its own copy of field
 * metadata. When the column is written, a virtual field is replaced by its stored expression,
 * re-bound to the column's datasource, provided the builder expands virtual objects. Otherwise the
 * datasource prefix, the column names and a datasource suffix are written. Unbound columns fall
 * back to the plain qualified-name output, and "(+)" follows when OuterJoin is set.
 * RestoreColumnPrefix turns the binding back into explicit name prefixes and then drops it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Data;

namespace CyviNix.SyveVio
{
	public class SQLObjectColumn : SQLQualifiedName
	{
		public SQLFromSource Datasource;
		public bool OuterJoin;
		/// <summary>
		/// Holds an instance owned by this column; the setter copies the assigned metadata into it
		/// rather than keeping the caller's object.
		/// </summary>
		private MetadataField FMetadataField;
		public MetadataField MetadataField {
			get {
				return FMetadataField;
			}
			set {
				SetMetadataField(value);
			}
		}
		public SQLObjectColumn(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		public override void Dispose()
		{
			this.MetadataField = null;
			Datasource = null;
			base.Dispose();
		}
		protected override void RestoreColumnPrefix()
		{
			if (Datasource != null) {
				if (Datasource.Alias != null) {
					// The alias wins; without one, each part of an object source's name is cloned
					// as a prefix, so a source named schema.table gives the prefixes schema and
					// table, plus its DBLink.
					AddPrefix(Datasource.Alias.Alias.Clone(SQLContext));
				} else if (Datasource is SQLFromObject) {
					for (int i = 0; i < ((SQLFromObject)Datasource).Name.Count; i++) {
						AddPrefix(((SQLFromObject)Datasource).Name[i].Clone(SQLContext));
					}
					if (((SQLFromObject)Datasource).Name.DBLink != null) {
						DBLink = ((SQLFromObject)Datasource).Name.DBLink.Clone(SQLContext);
					}
				}
			}
			// The binding is dropped in every case, so from here on the prefixes alone carry the
			// qualification.
			Datasource = null;
		}
		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is SQLObjectColumn) {
				// Datasource is shared by reference, while the metadata goes through the setter
				// and is copied.
				Datasource = ((SQLObjectColumn)source).Datasource;
				OuterJoin = ((SQLObjectColumn)source).OuterJoin;
				this.MetadataField = ((SQLObjectColumn)source).MetadataField;
			}
		}
		public override void GetReferencedColumns(IList l)
		{
			base.GetReferencedColumns(l);
			if (l.IndexOf(this) == -1) {
				l.Add(this);
			}
		}
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (Datasource != null) {
				MetadataField tableField = this.MetadataField;
				// Expansion needs all three conditions: metadata is present, the builder expands
				// virtual objects, and the field is virtual.
				if (tableField != null && builder.ExpandVirtualObjects && tableField.IsVirtual()) {
					MetadataField mergedField = null;
					if (Datasource.MetadataObject != null) mergedField = Datasource.MetadataObject.FindItem<MetadataField>(tableField.Name);
					// builder.metadataFields holds the fields being expanded on the current path;
					// meeting one again means a virtual expression leads back to itself, and this
					// throws instead of recursing without end.
					if (mergedField != null && builder.metadataFields.Contains(mergedField)) {
						throw new QueryBuilderException("Circular dependency of VirtualExpression at: " + mergedField.GetQualifiedNameSQL(null, SQLContext.SQLBuilderExpression));
					}
					if (mergedField != null) builder.metadataFields.Add(mergedField);
					try {
						// Works on a clone so that fixups never alter the metadata's stored AST;
						// the clone is disposed after it is written.
						SQLExpressionItem parsedAst = MetadataField.ExpressionAST.Clone(SQLContext);
						try {
							List<SQLFromSource> dss = new List<SQLFromSource>();
							List<SQLFromSource> ds = new List<SQLFromSource>();
							ds.Add(Datasource);
							SQLAliasObjectAlias alias = Datasource.Alias;
							try {
								// The alias is cleared only while fixups run, and the finally
								// block restores it even when PrepareAndFixupRecursive throws.
								Datasource.Alias = null;
								parsedAst.PrepareAndFixupRecursive(dss, ds, true);
							} finally {
								Datasource.Alias = alias;
							}
							parsedAst.BuildSQL(builder, format);
						} finally {
							parsedAst.Dispose();
						}
					} finally {
						// Removing the field in finally keeps the tracking set balanced when
						// building throws, so later columns are not falsely reported as circular.
						if (mergedField != null) builder.metadataFields.Remove(mergedField);
					}
				} else {
					// The dot is written only when the datasource reports that it wrote a prefix.
					if (Datasource.BuildColumnPrefix(builder, format)) {
						builder.WriteSymbol(".");
					}
					BuildQualifiedNameNames(builder, format);
					Datasource.BuildColumnSuffix(builder, format);
				}
			} else {
				base.BuildSQLDirect(builder, format);
			}
			if (OuterJoin) {
				builder.WriteSymbol("(+)");
			}
		}
		public override void GetReferencedDatasources(IList l)
		{
			base.GetReferencedDatasources(l);
			if (Datasource != null) {
				if (l.IndexOf(Datasource) == -1) {
					l.Add(Datasource);
				}
			}
		}
		public override void BuildQualifiedNameNames(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Alternate names apply only to a bound column with at least one name part and
			// metadata, and only when the builder asks for them and AltName is non-empty; the
			// temporary name is disposed after writing.
			if (Datasource != null && Count > 0 && this.MetadataField != null) {
				if (builder.UseAltNames && !string.IsNullOrEmpty(this.MetadataField.AltName)) {
					using (SQLQualifiedName altItemName = this.MetadataField.GetSQLQualifiedName(this.MetadataField.Parent, builder.UseAltNames, builder.ObjectPrefixSkipping)) {
						altItemName.BuildSQL(builder, format);
					}
					return;
				}
			}
			base.BuildQualifiedNameNames(builder, format);
		}
		private void SetMetadataField(MetadataField value)
		{
			// The same instance returns early; a non-null value is copied into the existing owned
			// field or a new one; null frees the owned copy.
			if (FMetadataField == value) {
				return;
			}
			if (value != null) {
				if (FMetadataField == null) {
					FMetadataField = new MetadataField(SQLContext, MetadataType.Field);
				}
				FMetadataField.Assign(value);
				return;
			}
			Helpers.Free(ref FMetadataField);
		}
		public override void GetAllTokensToCompare(IList list)
		{
			if (Datasource != null) {
				// The alias token, or else the object name's tokens, goes ahead of the base
				// tokens, so a comparison sees the qualifier first.
				if (Datasource.Alias != null) {
					list.Add(Datasource.Alias.Alias);
				} else if (Datasource is SQLFromObject) {
					((SQLFromObject)Datasource).Name.GetAllTokensToCompare(list);
				}
			}
			base.GetAllTokensToCompare(list);
		}
		protected override bool ReplaceReferencesToDatasource(SQLFromSource fsFrom, SQLFromSource fsTo)
		{
			// Returns true only when this column was bound to fsFrom, and in that case rebinds it
			// to fsTo.
			bool _result = Datasource == fsFrom;
			if (_result) {
				Datasource = fsTo;
			}
			return _result;
		}
	}
}

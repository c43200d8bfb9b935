/*
 * Builds a serializable snapshot of one union subquery's diagram. It holds every data source with
 * its fields and related objects, every join link between them, and the layout. The CanvasDto
 * constructor runs three steps in order: it collects data sources from the FROM clause, recursing
 * into nested groups; it converts the links gathered by GetLinksRecursive; and it builds the
 * layout from the session's layout hash store. DataSourceDto can also be built from a metadata
 * item or a metadata tree node, and these paths share FillFromMetadata. Identifiers come from the
 * current session's HashStore through GetGuid.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyviNix.SyveVio.Web.Server.Models
{
	internal class CanvasDto
	{
		public List<DataSourceDto> DataSources;
		public List<DataSourceLinkDto> Links;
		public LayoutDto Layout;

		/// <summary>
		/// Leaves all three members null, as used for the empty canvas of a new ExchangeObject.
		/// </summary>
		public CanvasDto()
		{
			this.DataSources = null;
			this.Links = null;
			Layout = null;
		}

		/// <summary>
		/// Requires current to carry a QueryBuilder, FieldListOptions and CurrentLayout; none of
		/// them is null-checked.
		/// </summary>
		public CanvasDto(UnionSubQuery query, SessionStoreItem current)
		{
			GenerateCanvasObjects(query, current.QueryBuilder.SyntaxProvider, current.FieldListOptions);
			GenerateCanvasLinks(query);
			GenerateCanvasLayout(query, current);
		}

		/// <summary>
		/// Replaces DataSources with a fresh list on each call, in the depth-first order of the
		/// FROM clause.
		/// </summary>
		private void GenerateCanvasObjects(UnionSubQuery query, BaseSyntaxProvider syntaxProvider, FieldListOptions opts)
		{
			DataSources = new List<DataSourceDto>();
			IEnumerable<DataSource> allDataSources = GetAllDataSources(query.FromClause);
			foreach (DataSource ds in allDataSources)
			{
				var dto = new DataSourceDto(ds, opts);
				PostProcessDataSourceDto(dto, ds, query, syntaxProvider);
				DataSources.Add(dto);
			}
		}

		/// <summary>
		/// Sets AllFieldsSelected only when the syntax provider supports table-wide field selection
		/// and some select-list entry belongs to this exact data source (reference equality) while
		/// having no column expression AST. It stops at the first such entry.
		/// </summary>
		private void PostProcessDataSourceDto(DataSourceDto dto, DataSource ds, UnionSubQuery query, BaseSyntaxProvider syntaxProvider)
		{
			if (syntaxProvider.IsSupportAllTableFieldsSelection())
			{
				for (int i = 0; i < query.QueryColumnList.Count; i++)
				{
					QueryColumnListItem entry = query.QueryColumnList[i];
					if (ReferenceEquals(entry.ExpressionDatasource, ds) && ReferenceEquals(entry.ExpressionColumnAST, null))
					{
						dto.AllFieldsSelected = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Flattens nested groups depth-first, skipping items that are neither groups nor data
		/// sources: a group {A, {B, C}, D} yields [A, B, C, D].
		/// </summary>
		private IEnumerable<DataSource> GetAllDataSources(DataSourceGroup f)
		{
			List<DataSource> list = new List<DataSource>();

			foreach (var dss in f.Items)
			{
				if (dss is DataSourceGroup)
				{
					list.AddRange(GetAllDataSources((DataSourceGroup)dss));
				}
				else if (dss is DataSource)
				{
					list.Add((DataSource)dss);
				}
			}

			return list;
		}

		private void GenerateCanvasLinks(UnionSubQuery query)
		{
			// The list is created only when null, so a repeated call appends to the existing links
			// instead of replacing them.
			if (Links == null)
			{
				Links = new List<DataSourceLinkDto>();
			}

			// GetLinksRecursive fills a non-generic ArrayList, and the foreach casts each element
			// to Link, so an element of another type would throw InvalidCastException.
			System.Collections.ArrayList list = new System.Collections.ArrayList();

			query.FromClause.GetLinksRecursive(list);

			foreach (Link link in list)
			{
				var dto = new DataSourceLinkDto(link);

				Links.Add(dto);
			}
		}

		private void GenerateCanvasLayout(UnionSubQuery query, SessionStoreItem current)
		{
			Layout = new LayoutDto();

			// ParseQuery is given the session layout's own HashStore, not the session-wide one.
			Layout.Active.ParseQuery(query, current.CurrentLayout.HashStore);
		}
	}

	/// <summary>
	/// Client-facing description of a data source or metadata object: names, type, location,
	/// fields, CTE state and the objects it can be joined to.
	/// </summary>
	public class DataSourceDto
	{
		/// <summary>
		/// Used as the Alias when the data source has no alias AST.
		/// </summary>
		private const string NonQuote = "";
		public string Alias;
		public string AliasNotQuoted;
		public string Caption;
		public string NameInQuery;
		[JsonIgnore]
		public DataSource DataSource;
		public DataSourceType DataSourceType;
		public List<MetadataFieldDto> Fields;
		public List<UserFieldDto> UserFields;
		/// <summary>
		/// Stays true except for CTE-backed object sources, which set it to false.
		/// </summary>
		public bool? ObjectReadOnly = true;

		public float? X = null;
		public float? Y = null;

		public Guid? Guid;

		private Guid? _metadataGuid = null;
		/// <summary>
		/// While MetadataObject is set, the getter asks the session HashStore for a metadata-kind
		/// guid on every read and ignores any assigned value; the setter matters only while
		/// MetadataObject is null.
		/// </summary>
		public Guid? MetadataGuid
		{
			get
			{
				if (MetadataObject == null)
				{
					return _metadataGuid;
				}

				return SessionStore.Current.HashStore.GetGuid(MetadataObject, HashStoreType.MetaData);
			}
			set
			{
				_metadataGuid = value;
			}
		}

		[JsonIgnore]
		protected MetadataItem MetadataObject;
		public string Name;
		public string Object;
		public string Description;
		public string NameNotQuoted;
		public bool? System = false;
		public string Database;
		public string Schema;
		public bool IsDeleted;
		public bool IsTrashed;
		public bool IsNew;
		public bool? IsCTE;
		public int? TempId;
		public bool? AllFieldsSelected;

		public Guid? QueryGuid;
		public Guid? CteGuid;

		public FieldListOptions FieldListOptions;

		public List<LinkObjectDto> LinkedObjects;
		public LinkObjectDto Link;
		public string NameFull;
		public string ProcParam;

		/// <summary>
		/// Shared base for every other constructor (via this()). It starts the field and
		/// linked-object lists empty so later steps can append, and sets NameNotQuoted to an empty
		/// string.
		/// </summary>
		public DataSourceDto()
		{
			Guid = null;
			Fields = new List<MetadataFieldDto>();
			NameNotQuoted = string.Empty;
			System = false;

			if (FieldListOptions == null)
			{
				FieldListOptions = new FieldListOptions();
			}

			LinkedObjects = new List<LinkObjectDto>();
		}

		/// <summary>
		/// FillFromMetadata runs first, so metadata names win. DataSourceName fills Name only when
		/// it is still empty. Its Guid and Fields are overwritten further down.
		/// </summary>
		public DataSourceDto(DataSource dataSource, FieldListOptions options) : this()
		{
			SessionStoreItem current = SessionStore.Current;
			if (dataSource.MetadataObject != null)
			{
				FillFromMetadata(dataSource.MetadataObject);
			}

			if ((dataSource as DataSourceQuery) != null)
			{
				var ds = (DataSourceQuery)dataSource;
				if (ds.Query != null)
				{
					QueryGuid = current.HashStore.GetGuid(ds.Query.ActiveUnionSubquery);
				}
			}

			FieldListOptions = (options ?? new FieldListOptions());

			// TempId is set only when the session TempStore has an entry keyed by this data
			// source's guid.
			int tempId;
			if (current.TempStore.TryGetValue(current.HashStore.GetGuid(dataSource), out tempId))
			{
				TempId = tempId;
			}

			this.DataSource = dataSource;
			Object = dataSource.FromSource.GetSimpleExpression(dataSource.SQLContext.SQLBuilderExpression);
			// A CTE-backed object source is editable, and CteGuid identifies the first select of
			// its CTE subquery.
			if (dataSource is DataSourceObject && ((DataSourceObject)dataSource).SubQueryCTE != null)
			{
				ObjectReadOnly = false;
				IsCTE = true;
				CteGuid = current.HashStore.GetGuid(((DataSourceObject)dataSource).SubQueryCTE.FirstSelect());
			}
			// Overwrites the metadata guid that FillFromMetadata stored, so Guid names the data
			// source instance; the metadata id stays reachable through MetadataGuid.
			Guid = current.HashStore.GetGuid(dataSource);
			Alias = dataSource.AliasAST == null ? NonQuote : dataSource.AliasAST.GetSQL(dataSource.SQLContext.SQLBuilderExpression);
			AliasNotQuoted = dataSource.Alias;
			 
			if (string.IsNullOrEmpty(Name))
			{
				Name = dataSource.DataSourceName;
			}
			// NameNotQuoted starts as an empty string, so the chain falls through to Name only
			// when FillFromMetadata set it to null; an empty string ends the chain.
			Caption = dataSource.Caption ?? NameNotQuoted ?? Name;
			NameInQuery = !string.IsNullOrEmpty(dataSource.NameInQuery) ? dataSource.NameInQuery : Name;
			DataSourceType = dataSource.DatasourceType;

			// Reset here; CanvasDto's post-processing may set it to true afterwards.
			AllFieldsSelected = false;

			dataSource.UpdateChecks();
			MetadataList fields = dataSource.Metadata;

			// The session hook receives the field list before conversion, so any change it makes
			// appears in Fields.
			current.OnCustomizeDatasourceControlFieldList(dataSource, fields);
		
			// Discards the unselected metadata-kind fields added by FillFromMetadata and rebuilds
			// them from the data source's own field list with real selection states and user-data
			// guids.
			Fields = new List<MetadataFieldDto>();
			foreach (MetadataField mdf in fields.Fields)
			{
				var b = dataSource.IsFieldSelected(mdf);
				Fields.Add(new MetadataFieldDto(mdf, b));
			}

			FillLinkedObjects(dataSource);
		}

		/// <summary>
		/// Types other than Table, View and Procedure leave DataSourceType unchanged. With
		/// alternate names enabled and an AltName present, Name is the AltName rendered as an SQL
		/// identifier, while NameNotQuoted keeps the raw text. A missing database or schema gives
		/// an empty string.
		/// </summary>
		private void FillFromMetadata(MetadataItem metadataObject)
		{
			SessionStoreItem current = SessionStore.Current;
			MetadataObject = metadataObject;
			Guid = current.HashStore.GetGuid(metadataObject, HashStoreType.MetaData);

			if (metadataObject.Type == MetadataType.Table)
			{
				DataSourceType = DataSourceType.Table;
			}

			if (metadataObject.Type == MetadataType.View)
			{
				DataSourceType = DataSourceType.View;
			}

			if (metadataObject.Type == MetadataType.Procedure)
			{
				DataSourceType = DataSourceType.StoredProc;
			}

			if (current.QueryBuilder.BehaviorOptions.UseAltNames && !string.IsNullOrEmpty(metadataObject.AltName))
			{
				using (var tmp = new AstTokenIdentifier(metadataObject.SQLContext, metadataObject.AltName))
				{
					Name = tmp.GetSQL(metadataObject.SQLContext.SQLBuilderExpression);
				}
				NameNotQuoted = metadataObject.AltName;
			}
			else
			{
				Name = metadataObject.Name;
				NameNotQuoted = metadataObject.Name;
			}

			NameFull = metadataObject.NameFull;
			System = metadataObject.System;
			Database = metadataObject.Database != null ? metadataObject.Database.Name : string.Empty;
			Schema = metadataObject.Schema != null ? metadataObject.Schema.Name : string.Empty;

			foreach (MetadataField mdf in metadataObject.Items.Fields)
			{
				Fields.Add(new MetadataFieldDto(mdf, false, true));
			}
		}

		/// <summary>
		/// Caption comes from the tree node's display caption in all cases; without a metadata
		/// item, only the options and caption are filled.
		/// </summary>
		public DataSourceDto(MetadataStructureItem structureItem, FieldListOptions options) : this()
		{
			FieldListOptions = options ?? new FieldListOptions();

			if (structureItem.MetadataItem != null)
			{
				FillFromMetadata(structureItem.MetadataItem);
			}
			Caption = structureItem.GetDisplayCaption();
		}

		/// <summary>
		/// Caption and NameInQuery both take the unquoted name.
		/// </summary>
		public DataSourceDto(MetadataItem item, FieldListOptions options)
			: this()
		{
			FieldListOptions = options ?? new FieldListOptions();

			FillFromMetadata(item);
			Caption = NameNotQuoted;
			NameInQuery = Caption;
			Description = item.Description;
		}

		/// <summary>
		/// First gathers foreign keys used by query links touching this data source. It then lists
		/// objects referencing this one (Left) and objects this one references (Right), each set
		/// sorted by name. byFk marks keys already used in the query. Without a metadata object,
		/// the list stays empty.
		/// </summary>
		private void FillLinkedObjects(DataSource dataSource)
		{
			LinkedObjects = new List<LinkObjectDto>();

			List<MetadataForeignKey> linkedForeignKeys = new List<MetadataForeignKey>();
			List<Link> links = new List<Link>();
			dataSource.Query.FromClause.GetLinksRecursive(links);
			foreach (Link l in links)
			{
				if (l.LeftDatasource == dataSource || l.RightDatasource == dataSource)
				{
					MetadataForeignKey key1 = l.ForeignKey;
					if (key1 != null)
					{
						linkedForeignKeys.Add(key1);
					}
				}
			}

			var md = (dataSource.MetadataObject);
			if (md == null)
			{
				return;
			}

			var fks = md.Items.ForeignKeys;

			// The cast requires the returned collection to be a List<MetadataObject>, otherwise
			// InvalidCastException is thrown; Sort reorders it in place.
			var referencingObjects = md.GetReferencingObjects();
			((List<MetadataObject>)referencingObjects).Sort(new SortMetadataObjectByFullNameComparer());

			foreach (var mdobject in referencingObjects)
			{
				var references = new List<MetadataForeignKey>();
				foreach (var f in mdobject.Items.ForeignKeys)
				{
					if (ReferenceEquals(f.ReferencedObject, md))
					{
						references.Add(f);
					}
				}

				foreach (MetadataForeignKey k in references)
				{
					string joinText = mdobject.GetQualifiedNameSQL(null, dataSource.SQLContext.SQLBuilderMetadata);
					// Only the first key field is used, and only to tell apart several keys from
					// the same object: two such keys give descriptions like "Orders.CustomerId".
					string joinField = k.Fields[0];
					string desc = joinText;
					if (references.Count > 1)
					{
						desc += "." + joinField;
					}
					bool byFk = linkedForeignKeys.IndexOf(k) != -1;
					// Left links pass the referenced fields first, then the key's own fields; the
					// Right pass swaps this order.
					LinkedObjects.Add(new LinkObjectDto(desc, LinkObjectDirection.Left, byFk, k.Object, dataSource, k.ReferencedFields, k.Fields));
				}
			}

			var referencedObjects = md.GetReferencedObjects();
			((List<MetadataObject>)referencedObjects).Sort(new SortMetadataObjectByFullNameComparer());

			foreach (var mdobject in referencedObjects)
			{
				var references = new List<MetadataForeignKey>();
				foreach (var f in fks)
				{
					if (ReferenceEquals(f.ReferencedObject, mdobject))
					{
						references.Add(f);
					}
				}

				foreach (MetadataForeignKey k in references)
				{
					bool byFk = linkedForeignKeys.IndexOf(k) != -1;
					string joinText = mdobject.GetQualifiedNameSQL(null, dataSource.SQLContext.SQLBuilderMetadata);
					string joinField = k.Fields[0];
					string desc = joinText;
					if (references.Count > 1)
					{
						// Right-side duplicates are disambiguated as "Name (Field)" rather than
						// the "Name.Field" used for Left.
						desc += " (" + joinField + ")";
					}

					LinkedObjects.Add(new LinkObjectDto(desc, LinkObjectDirection.Right, byFk, k.ReferencedObject, dataSource, k.Fields, k.ReferencedFields));
				}
			}
		}

		/// <summary>
		/// Orders by AltName when non-empty, else NameFull, compared ordinally and ignoring case.
		/// </summary>
		private class SortMetadataObjectByFullNameComparer : IComparer<MetadataObject>
		{
			int IComparer<MetadataObject>.Compare(MetadataObject f1, MetadataObject f2)
			{
				string name1 = !string.IsNullOrEmpty(f1.AltName) ? f1.AltName : f1.NameFull;
				string name2 = !string.IsNullOrEmpty(f2.AltName) ? f2.AltName : f2.NameFull;

				return string.Compare(name1, name2, StringComparison.OrdinalIgnoreCase);
			}
		}
	}
}

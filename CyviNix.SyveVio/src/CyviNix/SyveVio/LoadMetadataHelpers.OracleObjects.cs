/*
 * Fills metadata lists with schemas, aggregate functions and database objects by running queries
 * built from resource strings. Each loader reads its owner (server, database or schema) from the
 * list's Parent and uses it to shape the SQL. When a server is present, a server suffix is spliced
 * into every queried name. Object loading runs several fetch passes in a row into the same list:
 * tables, views, an optional extra view source, synonyms and procedures. Some passes run only if a
 * probed table exists or the server version allows it.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace CyviNix.SyveVio
{
	public static partial class LoadMetadataHelpers
	{
		public static bool LoadSchemasOracle(MetadataList schemas, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			MetadataNamespace metaServer = schemas.Parent.Server;
			// When there is no server, the suffix is empty, so each query keeps its names
			// unqualified. Otherwise the suffix is a fixed prefix followed by the server's SQL
			// name.
			string serverNameSQL = (metaServer != null) ? ResourceStrings.GetInternedString("",60750) + metaServer.GetNameSQL(schemas.Parent.SQLContext.SQLBuilderExpressionForServer) : string.Empty;

			// The using block disposes the fetcher after loading, even if LoadMetadata throws.
			using(MetadataNamespacesFetcherFromQuery dataFetcher = new MetadataNamespacesFetcherFromQuery(schemas, MetadataType.Schema, loadingOptions))
			{
				// The server suffix fills the {0} placeholder of the query template, or nothing
				// when it is empty.
				dataFetcher.Query = String.Format(ResourceStrings.GetInternedString("",58841),serverNameSQL);
				dataFetcher.NameFieldName = ResourceStrings.GetInternedString("",63554);
				dataFetcher.DefaultFieldName = ResourceStrings.GetInternedString("",62938);
				// Eleven names are registered in SystemNamespaces before loading.
				dataFetcher.SystemNamespaces.Add(ResourceStrings.GetInternedString("",57666));
				dataFetcher.SystemNamespaces.Add(ResourceStrings.GetInternedString("",61944));
				dataFetcher.SystemNamespaces.Add(ResourceStrings.GetInternedString("",59715));
				dataFetcher.SystemNamespaces.Add(ResourceStrings.GetInternedString("",58372));
				dataFetcher.SystemNamespaces.Add(ResourceStrings.GetInternedString("",62493));
				dataFetcher.SystemNamespaces.Add(ResourceStrings.GetInternedString("",62704));
				dataFetcher.SystemNamespaces.Add(ResourceStrings.GetInternedString("",62260));
				dataFetcher.SystemNamespaces.Add(ResourceStrings.GetInternedString("",58602));
				dataFetcher.SystemNamespaces.Add(ResourceStrings.GetInternedString("",60251));
				dataFetcher.SystemNamespaces.Add(ResourceStrings.GetInternedString("",62681));
				dataFetcher.SystemNamespaces.Add(ResourceStrings.GetInternedString("",60682));

				dataFetcher.LoadMetadata();

				// For a server-qualified list, Default is cleared on every item in the list after
				// loading, including items that were already there. As a result, no schema under a
				// server stays marked as default.
				if (metaServer != null)
				{
					foreach(MetadataItem metadataItem in schemas)
						metadataItem.Default = false;
				}
				// Always returns true once loading finishes. Exceptions from the query or the
				// fetcher are not caught here.
				return true;
			}
		}

		public static bool LoadAggregatesOracle(MetadataList aggregates, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			MetadataItem mi = aggregates.Parent;
			MetadataNamespace metaSchema = mi.Schema;
			// Only a schema with no server or database above it is handled. For any other parent,
			// false is returned and nothing is queried.
			if (mi.Server != null || mi.Database != null || metaSchema == null)
				return false;
			string schemaName = metaSchema.Name;
			// The schema name is placed into the SQL text through String.Format, not as a
			// parameter.
			string sql = String.Format(ResourceStrings.GetInternedString("",57601), schemaName ); 
			try
			{
				using (IDataReader dr = aggregates.SQLContext.MetadataProvider.ExecSQL(sql, false))
				{
					int fieldNameOrdinal = dr.GetOrdinal(ResourceStrings.GetInternedString("",62636)); 

					while (dr.Read())
					{
						string functionName = dr.GetString(fieldNameOrdinal);

						// The lookup keeps names unique. A name already in the list is left as is,
						// so repeated loads add only new aggregates.
						MetadataAggregate metadataAggregate = aggregates.FindItem<MetadataAggregate>(functionName, MetadataType.Aggregate);
					
						if (metadataAggregate == null)
						{
							metadataAggregate = new MetadataAggregate(aggregates);
							metadataAggregate.Name = functionName;
							aggregates.Add(metadataAggregate);
						}
					}
					return true;
				}
			}
			catch
			{
				return false;
			}
		}

		public static bool LoadObjectsOracle(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			MetadataNamespace metaServer = objects.Parent.Server;
			string serverNameSQL;
			if (metaServer != null)
				serverNameSQL = ResourceStrings.GetInternedString("",60750) + metaServer.GetNameSQL(metaServer.SQLContext.SQLBuilderExpressionForServer);
		else
				serverNameSQL = string.Empty;

			// An empty owner name is used when the parent has no schema.
			string ownerName = objects.Parent.Schema != null ? objects.Parent.Schema.Name : string.Empty;
			MetadataObjectFetcherFromQuery dataFetcher = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
			// This existence check decides the query shape for the table and view passes. If the
			// table exists, the query includes the server suffix twice and sets a description
			// column. If not, a simpler query without descriptions is used.
			bool commentsExist = objects.Parent.SQLContext.IsTableExists(ResourceStrings.GetInternedString("",62801) + serverNameSQL);
			if (commentsExist)
			{
				// Constants.strObjectsFilterMacro is left in the text as a macro for the fetcher
				// to expand.
				dataFetcher.Query = ResourceStrings.GetInternedString("",58350) + serverNameSQL + ResourceStrings.GetInternedString("",62731)+ serverNameSQL + ResourceStrings.GetInternedString("",59047) + ownerName + ResourceStrings.GetInternedString("",58006)+ Constants.strObjectsFilterMacro + ResourceStrings.GetInternedString("",62372);
				dataFetcher.DescriptionFieldName = ResourceStrings.GetInternedString("",58478); 	
			} 
			else
			{
				dataFetcher.Query = ResourceStrings.GetInternedString("",57933) + serverNameSQL + ResourceStrings.GetInternedString("",57582)+ ownerName + ResourceStrings.GetInternedString("",63546)+ Constants.strObjectsFilterMacro + ResourceStrings.GetInternedString("",62372);
			}
			dataFetcher.NameFieldName = ResourceStrings.GetInternedString("",61270);
			// Rows from this pass default to Table.
			dataFetcher.DefaultObjectType = MetadataType.Table;
			dataFetcher.LoadMetadata();

			// Each pass gets a new fetcher. Every pass adds to the same objects list, so later
			// passes run after the earlier ones have filled it.
			dataFetcher = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
			if (commentsExist)
			{
				dataFetcher.Query = ResourceStrings.GetInternedString("",58409) + serverNameSQL + ResourceStrings.GetInternedString("",62731)+ serverNameSQL + ResourceStrings.GetInternedString("",59047) + ownerName + ResourceStrings.GetInternedString("",62628)+ Constants.strObjectsFilterMacro + ResourceStrings.GetInternedString("",62372);
				dataFetcher.DescriptionFieldName = ResourceStrings.GetInternedString("",58478); 	
			} 
			else
			{
				dataFetcher.Query = ResourceStrings.GetInternedString("",60524) + serverNameSQL + ResourceStrings.GetInternedString("",57582)+ ownerName + ResourceStrings.GetInternedString("",63546)+ Constants.strObjectsFilterMacro + ResourceStrings.GetInternedString("",62372);
			}
			dataFetcher.NameFieldName = ResourceStrings.GetInternedString("",61237);
			dataFetcher.DefaultObjectType = MetadataType.View;
			dataFetcher.LoadMetadata();

			// This third pass runs only when its probed source exists. A nested check picks
			// whether descriptions are included, and its rows also default to View.
			if (objects.Parent.SQLContext.IsTableExists(ResourceStrings.GetInternedString("",58890) + serverNameSQL))
			{
				dataFetcher = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
				if (objects.SQLContext.IsTableExists(ResourceStrings.GetInternedString("",61759) + serverNameSQL))
				{
					dataFetcher.Query = ResourceStrings.GetInternedString("",60220) + serverNameSQL + ResourceStrings.GetInternedString("",63434)+ serverNameSQL + ResourceStrings.GetInternedString("",59047) + ownerName + ResourceStrings.GetInternedString("",57631)+ Constants.strObjectsFilterMacro + ResourceStrings.GetInternedString("",62372);
					dataFetcher.DescriptionFieldName = ResourceStrings.GetInternedString("",58478); 	
				} 
				else
				{
					dataFetcher.Query = ResourceStrings.GetInternedString("",58620) + serverNameSQL + ResourceStrings.GetInternedString("",62033)+ ownerName + ResourceStrings.GetInternedString("",59046)+ Constants.strObjectsFilterMacro + ResourceStrings.GetInternedString("",62372);
				}
				dataFetcher.NameFieldName = ResourceStrings.GetInternedString("",61237);
				dataFetcher.DefaultObjectType = MetadataType.View;
				dataFetcher.LoadMetadata();
			}

			// Synonym rows set the referenced server, schema and name columns, so each synonym can
			// record its target. The referenced name column reuses the name column from the table
			// pass.
			if (objects.Parent.SQLContext.IsTableExists(ResourceStrings.GetInternedString("",57904) + serverNameSQL))
			{
				dataFetcher = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
				dataFetcher.Query = ResourceStrings.GetInternedString("",62270) + serverNameSQL + ResourceStrings.GetInternedString("",59921) + serverNameSQL + ResourceStrings.GetInternedString("",59004) + ownerName + ResourceStrings.GetInternedString("",58869)+ Constants.strObjectsFilterMacro + ResourceStrings.GetInternedString("",62372);
				dataFetcher.NameFieldName = ResourceStrings.GetInternedString("",60530);
				dataFetcher.ReferencedServerFieldName = ResourceStrings.GetInternedString("",61475);
				dataFetcher.ReferencedSchemaFieldName = ResourceStrings.GetInternedString("",61822);
				dataFetcher.ReferencedNameFieldName = ResourceStrings.GetInternedString("",61270);
				dataFetcher.DefaultObjectType = MetadataType.Synonym;
				dataFetcher.LoadMetadata();
			}

			// With &&, the server version is computed only when the probed table exists.
			// Procedures load only if both conditions hold, for example when the version is at
			// least ServerVersionOracle9.
			if (objects.Parent.SQLContext.IsTableExists(ResourceStrings.GetInternedString("",62494) + serverNameSQL) && CalcServerVersionOracle(objects.Parent.SQLContext.MetadataProvider) >= ServerVersionOracle9)
			{
				dataFetcher = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
				dataFetcher.Query = ResourceStrings.GetInternedString("",58905) + serverNameSQL + ResourceStrings.GetInternedString("",61821) + ownerName + ResourceStrings.GetInternedString("",60236)+ Constants.strObjectsFilterMacro + ResourceStrings.GetInternedString("",62372);
				dataFetcher.NameFieldName = ResourceStrings.GetInternedString("",62636);
				dataFetcher.DefaultObjectType = MetadataType.Procedure;
				dataFetcher.LoadMetadata();
			}

			// Always returns true. Skipped passes and empty results do not change the result.
			return true;
		}
	}
}

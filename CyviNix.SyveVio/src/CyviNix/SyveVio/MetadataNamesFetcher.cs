/*
 * Lists namespace names (servers, databases, schemas, packages) by loading them into a temporary
 * MetadataContainer built on the given SQL context, locating the parent namespace by qualified
 * name, and copying the item names out before the container is disposed. String parent names are
 * parsed into SQL qualified names and converted to metadata qualified names by forwarding
 * overloads that end in two core loaders. One core loader loads the level and keeps only items
 * marked Default. The other returns the names of the parent's FindItems results for the type. A
 * second class supplies namespace names to a base fetcher from an in-memory string list, stepping
 * a cursor through it.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Allows to load list of metadata namespaces without any dependency from the loading nestedness.
	/// </summary>
	public static class MetadataNamesFetcher
	{
		private static IList<string> LoadNamespaceNamesWithDefaultities(BaseSQLContext sqlContext,
		                                                               MetadataQualifiedName parentName,
		                                                               MetadataType namespaceType)
		{
			// The container exists only for this call; the names are copied to strings, so they
			// remain valid after it is disposed.
			using (MetadataContainer container = new MetadataContainer(sqlContext))
			{
				MetadataLoadingOptions options = container.LoadingOptions;
				// Turning off default-database-only loading lets non-default databases load into
				// the temporary container.
				options.LoadDefaultDatabaseOnly = false;

				// locate parent or root
				MetadataItem localParent = !MetadataQualifiedName.IsNullOrEmpty(parentName) ? container.FindItem<MetadataItem>(parentName) : container;
				// An unknown parent name causes an exception rather than an empty result.
				if (localParent == null)
					throw new QueryBuilderException(String.Format(Strings.NamespaceNotFound, parentName));

				// load items
				localParent.Items.Load(namespaceType, false);

				// extract names
				IList<string> res = new List<string>();
				foreach (MetadataItem item in localParent.Items.GetItems<MetadataItem>(namespaceType))
				{
					if (item.Default)
						res.Add(item.Name);
				}
				return res;
			}
		}

		/// <summary>
		/// Locates the parent the same way but loads nothing itself, returning the names of
		/// whatever the parent's FindItems yields for the type.
		/// </summary>
		private static IList<string> LoadNamespaceNamesWithoutDefaultities(BaseSQLContext sqlContext, MetadataQualifiedName name, MetadataType type)
		{
			using (MetadataContainer container = new MetadataContainer(sqlContext))
			{
				container.LoadingOptions.LoadDefaultDatabaseOnly = false;
				IList<string> res = new List<string>();

				// locate parent or root
				MetadataItem parent = !MetadataQualifiedName.IsNullOrEmpty(name) ? container.FindItem<MetadataItem>(name) : container;
				if (parent == null)
					throw new QueryBuilderException(String.Format(Strings.NamespaceNotFound, name));

				foreach (MetadataItem item in parent.FindItems<MetadataItem>(type))
					res.Add(item.Name);
				return res;
			}
		}

		private static IList<string> LoadNamespaceNamesWithDefaultities(BaseSQLContext sqlContext, SQLQualifiedName parentName, MetadataType namespaceType)
		{
            using (MetadataQualifiedName mqn = sqlContext.SyntaxProvider.GetMetadataQualifiedNameFromSQLQualifiedName(parentName))
            {
                return LoadNamespaceNamesWithoutDefaultities(sqlContext, mqn, namespaceType);
            }
		}

		private static IList<string> LoadNamespaceNamesWithoutDefaultities(BaseSQLContext sqlContext, SQLQualifiedName parentName, MetadataType namespaceType)
		{
            using (MetadataQualifiedName mqn = sqlContext.SyntaxProvider.GetMetadataQualifiedNameFromSQLQualifiedName(parentName))
            {
                return LoadNamespaceNamesWithDefaultities(sqlContext, mqn, namespaceType);
            }
		}

		/// <summary>
		/// The string is parsed with quoting applied where needed before it is converted into a
		/// metadata qualified name.
		/// </summary>
		private static IList<string> LoadNamespaceNamesWithDefaultities(BaseSQLContext sqlContext, string parentName, MetadataType namespaceType)
		{
			using (SQLQualifiedName qName = sqlContext.ParseQualifiedNameQuoteIfNeed(parentName))
			{
				return LoadNamespaceNamesWithDefaultities(sqlContext, qName, namespaceType);
			}
		}

		private static IList<string> LoadNamespaceNamesWithoutDefaultities(BaseSQLContext sqlContext, string parentName, MetadataType namespaceType)
		{
			using (SQLQualifiedName qName = sqlContext.ParseQualifiedNameQuoteIfNeed(parentName))
			{
				return LoadNamespaceNamesWithoutDefaultities(sqlContext, qName, namespaceType);
			}
		}

		public static IList<string> GetServerNames(BaseSQLContext sqlContext)
		{
            return LoadNamespaceNamesWithDefaultities(sqlContext, String.Empty, MetadataType.Server);
		}

		public static IList<string> GetDatabaseNames(BaseSQLContext sqlContext, string parentName)
		{
            return LoadNamespaceNamesWithDefaultities(sqlContext, parentName, MetadataType.Database);
		}

		public static IList<string> GetDefaultDatabaseNames(BaseSQLContext sqlContext, string parentName)
		{
            return LoadNamespaceNamesWithoutDefaultities(sqlContext, parentName, MetadataType.Database);
		}

		public static IList<string> GetSchemaNames(BaseSQLContext sqlContext, string parentName)
		{
            return LoadNamespaceNamesWithDefaultities(sqlContext, parentName, MetadataType.Schema);
		}

		public static IList<string> GetDefaultSchemaNames(BaseSQLContext sqlContext, string parentName)
		{
            return LoadNamespaceNamesWithoutDefaultities(sqlContext, parentName, MetadataType.Schema);
		}

		public static IList<string> GetPackageNames(BaseSQLContext sqlContext, string parentName)
		{
            return LoadNamespaceNamesWithDefaultities(sqlContext, parentName, MetadataType.Package);
		}
	}

	/// <summary>
	/// Feeds names from AllNamespaces instead of running a query; callers fill the list before
	/// fetching.
	/// </summary>
	public class MetadataNamespacesFetcherFromStringList : BaseMetadataNamespacesFetcher
	{
		public List<string> AllNamespaces
		{
			get { return _allNamespaces; }
		}

		/// <summary>
		/// -1 means before the first name; Init resets it, so CalcNamespaceName may only run after
		/// NextRecord has returned true.
		/// </summary>
		private int _curIndex = -1;
		private readonly List<string> _allNamespaces = new List<string>();

		public MetadataNamespacesFetcherFromStringList(MetadataList namespaces, MetadataType namespaceType, MetadataLoadingOptions loadingOptions)
			: base(namespaces, namespaceType, loadingOptions)
		{
		}

		public override void Init()
		{
			base.Init();
			_curIndex = -1;
		}

		protected override string CalcNamespaceName()
		{
			return AllNamespaces[_curIndex];
		}

		protected override bool NextRecord()
		{
			// The loop body runs at most once, so it acts as a bounds check: with 3 names the
			// cursor moves from -1 to 0, 1 and 2, and the next call returns false.
			for (int i = _curIndex; i < AllNamespaces.Count - 1; i++)
			{
				_curIndex++;
				return true;
			}
			return false;
		}
	}
}

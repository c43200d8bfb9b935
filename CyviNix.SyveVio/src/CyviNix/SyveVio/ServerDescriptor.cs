using System;
using System.Collections.Generic;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Represents server structure description for SQLDOM-based QueryBuilder
    /// </summary>
    public class ServerDescriptor
    {
        /// <summary>
        /// Delecate defines type of method supported connected server
        /// </summary>
        /// <param name="metadataProvider">metadata provider</param>
        /// <returns>syntax supports type of connected server</returns>
        public delegate SyntaxSupportsConectedServer IsSupportConnectedServerDelegate(BaseMetadataProvider metadataProvider);
        /// <summary>
        /// Delegate defines type of method used for loading metadata
        /// </summary>
        /// <param name="metadataList">metadata list to load</param>
        /// <param name="loadingOptions">metadata loading options</param>
        /// <param name="ServerProps">server properties</param>
        public delegate bool LoadMetadataDelegate(MetadataList metadataList, MetadataLoadingOptions loadingOptions, IDictionary<string, object> ServerProps);

		#region properties

		private IdentCaseSensitivity f_IdentCaseSensitivity;
        /// <summary>
        /// Ident case sensitivity
        /// </summary>
        public IdentCaseSensitivity IdentCaseSensitivity
		{
			get { return f_IdentCaseSensitivity; }
			set { f_IdentCaseSensitivity = value; }
        }

        private bool f_ForceBinaryAnsiJoins = false;
        /// <summary>
        /// Set if need to force binary ANSI joins
        /// </summary>
        public bool ForceBinaryAnsiJoins
        {
            get { return f_ForceBinaryAnsiJoins; }
            set { f_ForceBinaryAnsiJoins = value; }
        }

        private bool f_SupportCrossJoin = true;
        /// <summary>
        /// Set if server supports CROSS JOIN
        /// </summary>
        public bool SupportCrossJoin
        {
            get { return f_SupportCrossJoin; }
            set { f_SupportCrossJoin = value; }
        }

        private bool f_UniversalExpressions = false;
        /// <summary>
        /// True if server supports all expression syntax
        /// </summary>
        public bool UniversalExpressions
        {
            get { return f_UniversalExpressions; }
            set { f_UniversalExpressions = value; }
        }

        private bool f_SupportDatabases = true;
        /// <summary>
        /// True if server supports databases
        /// </summary>
        public bool SupportDatabases
        {
            get { return f_SupportDatabases; }
            set { f_SupportDatabases = value; }
        }

        private bool f_SupportSchemas = true;
        /// <summary>
        /// True if server supports schemas
        /// </summary>
        public bool SupportSchemas
        {
            get { return f_SupportSchemas; }
            set { f_SupportSchemas = value; }
        }

        private GenericSyntaxIdentifierQuotes f_IdQuotes;
        /// <summary>
        /// Server quotes for identifiers
        /// </summary>
        public GenericSyntaxIdentifierQuotes IdQuotes
        {
            get { return f_IdQuotes; }
            set { f_IdQuotes = value; }
        }

        private string f_QueryToLoadFieldsForObject = "";
        /// <summary>
        /// Query to load fields for object
        /// </summary>
        public string QueryToLoadFieldsForObject
        {
            get { return f_QueryToLoadFieldsForObject; }
            set { f_QueryToLoadFieldsForObject = value; }
        }

		internal GenericSyntaxServerType serverType = GenericSyntaxServerType.Unknown;

		internal IsSupportConnectedServerDelegate connectedServerCheck;
		/// <summary>
		/// Load servers delegate
		/// </summary>
		public LoadMetadataDelegate LoadServers;
		/// <summary>
		/// Load databases delegate
		/// </summary>
		public LoadMetadataDelegate LoadDatabases;
		/// <summary>
		/// Load schemas delegate
		/// </summary>
		public LoadMetadataDelegate LoadSchemas;
		/// <summary>
		/// Load objects delegate
		/// </summary>
		public LoadMetadataDelegate LoadObjects;
		/// <summary>
		/// Load fields delegate
		/// </summary>
		public LoadMetadataDelegate LoadFields;
		/// <summary>
		/// Load foreign keys delegate
		/// </summary>
		public LoadMetadataDelegate LoadForeignKeys;

		#endregion

		internal virtual void PrepareMetadata(MetadataType DesiredMetadata, MetadataList MDList)
		{
		}
    }
}

internal class MsSqlServerDescriptor : ServerDescriptor
{
	public MsSqlServerDescriptor() : base()
	{
		serverType = GenericSyntaxServerType.MSSQL;
		IdQuotes = GenericSyntaxIdentifierQuotes.SquareBrackets;		
		QueryToLoadFieldsForObject = "";

		connectedServerCheck = new IsSupportConnectedServerDelegate(LoadMetadataHelpers.IsConnectedServerIsMSSQL);
		LoadServers = new LoadMetadataDelegate(LoadMetadataHelpers.LoadServersMsSql);
		LoadDatabases = new LoadMetadataDelegate(LoadMetadataHelpers.LoadDatabasesMSSQL);
		LoadSchemas = new LoadMetadataDelegate(LoadMetadataHelpers.LoadSchemasMSSQL);
		LoadObjects = new LoadMetadataDelegate(LoadMetadataHelpers.LoadObjectsMSSQL);
		LoadFields = new LoadMetadataDelegate(LoadMetadataHelpers.LoadFieldsMsSqlQuery);
		LoadForeignKeys = new LoadMetadataDelegate(LoadMetadataHelpers.LoadForeignKeysMsSql2005Query);
	}
}

internal class MsSqlCompactServerDescriptor : ServerDescriptor
{
	public MsSqlCompactServerDescriptor() : base()
	{
		serverType = GenericSyntaxServerType.MSSQLCE;
		IdQuotes = GenericSyntaxIdentifierQuotes.SquareBrackets;		
		QueryToLoadFieldsForObject ="";

		SupportDatabases = false;
		SupportSchemas = false;

		connectedServerCheck = new IsSupportConnectedServerDelegate(LoadMetadataHelpers.IsConnectedServerIsMSSQLCompact);
		LoadObjects = new LoadMetadataDelegate(LoadMetadataHelpers.LoadObjectsMsSqlCompact);
		LoadFields = new LoadMetadataDelegate(LoadMetadataHelpers.LoadFieldsMsSqlCompact);
		LoadForeignKeys = new LoadMetadataDelegate(LoadMetadataHelpers.LoadForeignKeysMsSqlCompact);
	}
}

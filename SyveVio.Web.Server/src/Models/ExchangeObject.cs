/*
 * Defines the payload exchanged with the client for one session and query. It carries the canvas,
 * the grid, the SQL texts, messages, actions, metadata tree data and per-subquery structures. The
 * constructor starts the canvas and collections empty and leaves Grid, Tree and most other members
 * null for later filling.
 */
using System;
using System.Collections.Generic;
using CyviNix.SyveVio.Web.Server.Handlers;

namespace CyviNix.SyveVio.Web.Server.Models
{
	/// <summary>
	/// The canvas and grid of one subquery, stored in QueryStructureContainer under its guid.
	/// </summary>
	internal class QueryStructureItem
	{
		public CanvasDto Canvas;
		public GridDto Grid;
		public Guid? Guid;
	}

	internal class ExchangeObject
	{
		public Dictionary<Guid, QueryStructureItem> QueryStructureContainer;
		public CanvasDto Canvas;
		public GridDto Grid;
		public Guid? Guid;
		public MetaDataDto Metadata;
		public string SessionID;
		public string SQL;
		public string QueryTransformerSQL;
		public string UserObjectsSQL;
		public MessageObject Message;
		public List<ActionDto> Actions1;
		public List<string> Actions;
		public MessagesDto Messages;
		public object Data;
		/// <summary>
		/// Initialized inline, so it is never null after construction, like ContextMenu.
		/// </summary>
		public SQLEditorError SQLEditorError = new SQLEditorError();
		public string SyntaxProviderName;
		public QueryProperties QueryProperties;
		public SyntaxProviderData SyntaxProviderData;
		public ExchangeTreeDto Tree;
		public ExchangeTreeViewDto TreeView;
		public List<QueryStructureDto> SubQueries;
		public QueryStructureDto QueryStructure;
		public Guid? ActiveUnionSubQuery;
		public string Url;
		public bool? DisablePageReload;
		public UnionNavBar NavBar;
		public SqlErrorEventArgs SqlErrorEventArgs;
		public bool SQLUpdatedServerFlag;
		public List<QueryParamDto> QueryParams;
		public CriteriaBuilderDto CriteriaBuilder;
		public ContextMenu ContextMenu = new ContextMenu();
		public bool MultipleQueriesPerSession;
		public int? RequestID;
		public bool? NeedRebindUserInit = false;

		public ExchangeObject(string sessionId, Guid? guid)
		{
			SQL = null;
			Guid = guid;
			Canvas = new CanvasDto();
			Grid = null;
			SessionID = sessionId;
			Actions = new List<string>();
			Actions1 = new List<ActionDto>();
			Messages = new MessagesDto();
			SyntaxProviderData = new SyntaxProviderData();
			Tree = null;

			Message = new MessageObject();
			QueryParams = new List<QueryParamDto>();

			QueryStructureContainer = new Dictionary<Guid, QueryStructureItem>();
		}

		public Guid? RootQuery { get; set; }
	}

	/// <summary>
	/// Syntax provider capabilities sent to the client; a null flag means the value was not filled.
	/// </summary>
	public class SyntaxProviderData
	{
		public List<string> AggregateList = new List<string>();
		public bool? IsSupportUnions;
		public bool? IsSupportSubQueryUnions;
		public bool? IsSupportCTE;
	}
}

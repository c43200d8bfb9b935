/*
 * Defines the envelope exchanged with the client for one session and object GUID. It bundles
 * canvas, grid, metadata, SQL, messages, actions, query structure and parameters, plus a small
 * holder for a list of aggregate names.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server.Models
{
    class ExchangeObject
    {
        public CanvasDto Canvas;
        public ContextMenu ContextMenu = new ContextMenu();
        public GridDto Grid;
        public Guid? Guid;
        public MetaDataDto Metadata;
        public string SessionID;
        public string SQL;
        public MessageObject Message;
        public List<ActionDto> Actions1;
        public List<string> Actions;
        public MessagesDto Messages;
        public object Data;
        public string SyntaxProviderName;
        public QueryProperties QueryProperties;
        public SyntaxProviderData SyntaxProviderData;
        public ExchangeTreeDto Tree;
        public List<QueryStructureDto> SubQueries;
        public QueryStructureDto QueryStructure;
        public Guid? ActiveUnionSubQuery;
        public UnionNavBar NavBar;
        public SqlErrorEventArgs SqlErrorEventArgs;
        public bool SQLUpdatedServerFlag;
        public List<QueryParamDto> QueryParams;

        public ExchangeObject(string sessionId, Guid? guid)
        {
            // Collections and sub-objects start empty rather than null, while SQL and Tree start
            // null; QueryStructure, Metadata and the other members stay unset.
            SQL = null;
            Guid = guid;
            Canvas = new CanvasDto();
            Grid = new GridDto();
            SessionID = sessionId;
            Actions = new List<string>();
            Actions1 = new List<ActionDto>();
            Messages = new MessagesDto();
            SyntaxProviderData = new SyntaxProviderData();
            Tree = null;
            Message = new MessageObject();
            QueryParams= new List<QueryParamDto>();
        }
    }

    public class SyntaxProviderData
    {
        public List<string> AggregateList = new List<string>();
    }
}

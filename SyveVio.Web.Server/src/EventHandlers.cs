using System;

namespace CyviNix.SyveVio.Web.Server
{
  /// <summary>
  /// Handles an event raised from the browser, together with the data the client sent.
  /// </summary>
  public delegate void ClientEventHandler(object sender, EventArgs e, ClientData clientData);

  /// <summary>
  /// Raised after the SQL editor text changes, together with the client data.
  /// </summary>
  public delegate void EditorSQLUpdatedHandler(object sender, EventArgs e, ClientData clientData);

  /// <summary>
  /// Represents the method that handles the HTMLCriteriaBuilder exception event.
  /// </summary>
  public delegate void CriteriaBuilderErrorEventHandler(object sender, Exception e);

  /// <summary>
  /// Represents the method that handles the DatasourceAdded event of the Union.
  /// </summary>
  public delegate void DatasourceAddedEventHandler(UnionSubQuery query, DataSource addedObject);

  /// <summary>
  /// Represents the method that handles the linkDeleted event.
  /// </summary>
  public delegate void LinkDeletedEventHandler(Link link);

  /// <summary>
  /// Represents the method that handles the QueryParamValuesChanged event.
  /// </summary>
  public delegate void QueryParamValuesChangedHandler(QueryBuilder qb, QueryParamValuesChangedHandlerEventArgs e);

  /// <summary>
  /// Represents the method that handles the OnColumnListItemChanged event.
  /// </summary>
  public delegate void QueryColumnListItemChangedHandler(QueryBuilder qb, QueryColumnListItem criteriaItem);
}

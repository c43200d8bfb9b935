/*
 * Applies a client's canvas edits to the session's query model: data-source changes first, then
 * link changes, both against the active union subquery. Each data-source DTO goes to exactly one
 * handler by its flags: delete, trash, add or update. Objects and fields are looked up by the
 * GUIDs that the session's HashStore assigns, with name-based lookups as a fallback in some
 * places. Layout positions are written into the current layout's HashStore and then re-parsed.
 * User-field edits that fail validation raise an HTTP 409 exception back to the caller.
 */
using CyviNix.SyveVio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace CyviNix.SyveVio.Web.Server
{
    using CyviNix.SyveVio.Web.Server.Models;
    class CanvasImporter
    {
        /// <summary>
        /// The non-short-circuit `|` makes links import even when the data-source pass already
        /// reported changes, so both passes always run.
        /// </summary>
        public static bool ImportCanvas(SessionStoreItem current, CanvasDto canvas)
            => ImportCanvasObjects(canvas.DataSources, current) | ImportCanvasLinks(canvas.Links, current);

        /// <summary>
        /// Reports a change whenever at least one DTO is present, whatever its handler did, so an
        /// empty list returns false and a non-empty one returns true.
        /// </summary>
        private static bool ImportCanvasObjects(IEnumerable<DataSourceDto> sources, SessionStoreItem current)
        {
            if (sources == null)
                return false;

            var hasChanges = false;
            foreach (var dto in sources)
            {
                // Flag precedence matters: a DTO marked both deleted and trashed is only deleted,
                // and a new DTO that is also trashed is only trashed.
                if (dto.IsDeleted)
                    DeleteItemFromCanvas(dto, current);
                else if (dto.IsTrashed)
                    TrashItem(dto, current);
                else if (dto.IsNew)
                    AddObject(dto, current);
                else
                    UpdateObject(dto, current);

                hasChanges = true;
            }

            return hasChanges;
        }

        /// <summary>
        /// Every link DTO counts as a change, so a null or empty list gives false and anything else
        /// gives true.
        /// </summary>
        private static bool ImportCanvasLinks(List<DataSourceLinkDto> links, SessionStoreItem current)
        {
            if (links == null)
                return false;

            var hasChanges = false;
            var activeUq = current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;
            foreach (var linkDto in links)
            {
                // Existing links are matched by the HashStore GUIDs of their two fields, not by
                // data-source names.
                var link = FindLink(activeUq.FromClause, linkDto, current);
                // A deleted DTO with no matching link falls through to AddOrUpdateLink, which does
                // nothing unless the DTO is also marked new.
                if (link != null && linkDto.IsDeleted == true)
                    DeleteLink(link, current);
                else
                    AddOrUpdateLink(linkDto, link, activeUq, current);

                hasChanges = true;
            }

            return hasChanges;
        }

        /// <summary>
        /// Adds a data source inside one BeginUpdate/EndUpdate bracket, then raises
        /// OnDatasourceAdded only after the update has ended.
        /// </summary>
        private static void AddObject(DataSourceDto dto, SessionStoreItem current)
        {
            var queryBuilder = current.QueryBuilder;
            var uq = queryBuilder.ActiveSubQuery.ActiveUnionSubquery;
            if (uq == null)
                return;

            var metadataObj = current.HashStore.GetObject(dto.Guid);

            uq.BeginUpdate();
            DataSource ds;
            try
            {
                // A stored-procedure call wins over a metadata match. For Name "GetOrders" and
                // ProcParam "1", the wrapped text is "GetOrders(1)".
                if (dto.ProcParam != null)
                {
                    var query = queryBuilder.SQLContext.SyntaxProvider.CreateWrapperForStoredProc(dto.Name + "(" + dto.ProcParam + ")");
                    ds = uq.AddFromExpression(query, dto.Alias);
                }
                else if (metadataObj is MetadataObject mdObj)
                {
                    ds = uq.AddObject(mdObj);
                }
                else
                {
                    ds = uq.AddObject(dto.Name, dto.Alias);
                }

                // Records which client-side temporary id the new data source's GUID corresponds
                // to.
                if (dto.TempId.HasValue)
                    current.TempStore[current.HashStore.GetGuid(ds)] = dto.TempId.Value;

                // add predefined Link
                if (dto.Link != null)
                {
                    // Adds one link per field pair, pairing LeftFields[i] with RightFields[i]
                    // between the given data source and the new one.
                    var count = Math.Max(dto.Link.LeftFields.Count, dto.Link.RightFields.Count);
                    for (var i = 0; i < count; i++)
                        uq.AddLink(dto.Link.DataSource, dto.Link.LeftFields[i], ds, dto.Link.RightFields[i]);
                }
                else
                {
                    // Automatic links are added only when the client supplied no explicit link,
                    // and each kind is gated by its own behavior option.
                    var behavior = queryBuilder.BehaviorOptions;
                    if (behavior.AddLinkedObjects) uq.AddLinkedObjectsFor(ds);
                    if (behavior.CreateLinksFromForeignKeys) uq.AddFKLinksForObject(ds);
                    if (behavior.CreateLinksByIdenticalFieldNames) uq.AddIdenticalFieldsLinksForObject(ds as DataSourceObject);
                }

                // add selected fields or all
                if (dto.Fields.Count > 0)
                {
                    foreach (var fieldDto in dto.Fields)
                    {
                        if (fieldDto.IsSelected)
                        {
                            // Square brackets are trimmed from field names, so "[Id]" is added as
                            // "Id".
                            var colItem = uq.QueryColumnList.AddField(ds, fieldDto.NameStr.Trim('[', ']'));
                            colItem.Select = true;
                        }
                    }
                }
                else if (dto.AllFieldsSelected == true)
                {
                    var colItem = uq.QueryColumnList.AddExpression(dto.Name + ".*");
                    colItem.SelectUI = true;
                }

                // update layout
                try
                {
                    // The layout is stored under the same GUID key used for the data source, and
                    // then ParseQuery rebuilds the active layout from the union subquery.
                    var layout = current.CurrentLayout.HashStore;
                    var dsLt = new DataSourceLayoutDto(ds) { X = (int?)dto.X, Y = (int?)dto.Y };
                    layout[current.HashStore.GetGuid(ds)] = dsLt;

                    current.CurrentLayout.Active.ParseQuery(uq, current.CurrentLayout.HashStore);
                }
                catch (Exception ex)
                {
                    // A layout failure is logged and swallowed, so the data source stays added
                    // even if positioning fails.
                    Logger.Error("AddObject exception", ex);
                }
            }
            finally
            {
                uq.EndUpdate();
            }

            current.OnDatasourceAdded(uq, ds);
        }

        /// <summary>
        /// Updates the alias, the CTE name when the object expression changed, and the user fields
        /// of an existing data source found by GUID. A DTO without a GUID is ignored.
        /// </summary>
        private static void UpdateObject(DataSourceDto dto, SessionStoreItem current)
        {
            if (dto == null || !dto.Guid.HasValue)
                return;

            var ds = FindDataSource(dto.Guid, current);
            if (ds == null)
                return;

            ds.Alias = dto.AliasNotQuoted;
            // The current FROM expression is rendered to text so it can be compared with the
            // client's Object string, and a rename happens only when they differ.
            var old = ds.FromSource.GetSimpleExpression(ds.SQLContext.SQLBuilderExpression);
            if (ds is DataSourceObject dso && old != dto.Object)
            {
                var objName = ds.SQLContext.ParseIdentifierQuoteIfNeed(dto.Object);
                try
                {
                    // Rename errors are logged rather than rethrown, and the parsed identifier is
                    // disposed in every case.
                    dso.SubQueryCTE.RenameCTE(objName);
                }
                catch (Exception ex)
                {
                    Logger.Error("UpdateObject exception", ex);
                }
                finally
                {
                    objName.Dispose();
                }
            }

            UpdateUserFields(current.QueryBuilder.SQLContext, ds, dto.UserFields, current);
            ds.NotifySQLUpdated();
        }

        /// <summary>
        /// For each user field, the field is looked up by its current name before acting. After
        /// each one, every data source sharing the same metadata object (ds included) refreshes its
        /// metadata.
        /// </summary>
        private static void UpdateUserFields(BaseSQLContext context, DataSource ds, List<UserFieldDto> userFields, SessionStoreItem current)
        {
            if (userFields == null)
                return;

            userFields.ForEach(uField =>
            {
                var mField = ds.MetadataObject.Items.FindItem<MetadataField>(uField.Field);
                if (uField.IsNew)
                    AddUserField(context, ds, mField, uField);
                else if (uField.IsDeleted)
                    ds.MetadataObject.Items.Fields.Remove(mField);
                else EditUserField(context, ds, mField, uField);

                // recreate metadata for same datasources
                FindSameDataSources(ds, current)
                .ForEach(dts => dts.RefreshMetadata());
            });
        }

        /// <summary>
        /// Validation runs before the add, so a duplicate name or an unparsable expression throws a
        /// 409 error and nothing is added.
        /// </summary>
        private static void AddUserField(BaseSQLContext context, DataSource ds, MetadataField mField, UserFieldDto uField)
        {
            ValidateNewUserField(context, mField, uField);
            ds.MetadataObject.AddUserField(uField.Field, uField.Expression);
        }

        private static void ValidateNewUserField(BaseSQLContext context, MetadataField mField, UserFieldDto uField)
        {
            // A user field being "new" requires that no field with that name already exists.
            if (mField != null)
                ThrowUserFieldException($"Field '{uField.Field}' is already exists");
            ValidateExpression(context, uField.Expression);
        }

        /// <summary>
        /// An edit applies only when NewName is non-empty. A changed Expression with an empty
        /// NewName is therefore ignored.
        /// </summary>
        private static void EditUserField(BaseSQLContext context, DataSource ds, MetadataField mField, UserFieldDto uField)
        {
            // skip when no changes
            if (string.IsNullOrEmpty(uField.NewName))
                return;

            ValidateUpdatedUserField(context, ds, mField, uField);
            mField.Name = uField.NewName;
            mField.Expression = uField.Expression;
        }

        private static void ValidateUpdatedUserField(BaseSQLContext context, DataSource ds, MetadataField mField, UserFieldDto uField)
        {
            if (mField == null)
                ThrowUserFieldException($"User field '{uField.Field}' not found");

            // The new name may match the field itself, which lets the expression change while the
            // name stays the same.
            var sameNameField = ds.MetadataObject.FindItem<MetadataField>(uField.NewName);
            if (sameNameField != null && sameNameField != mField)
                ThrowUserFieldException($"Field '{uField.NewName}' is already exists");

            ValidateExpression(context, uField.Expression);
        }

        private static void ValidateExpression(BaseSQLContext sqlContext, string expression)
        { // 409 Conflict code for LQB
          // https://httpstatuses.com/409
            try
            {
                // Any parse failure is turned into a 409 exception that carries the parser's
                // message.
                sqlContext.ParseExpression(expression);
            }
            catch (Exception ex)
            {
                ThrowUserFieldException(ex.Message);
            }
        }

        private static void ThrowUserFieldException(string message)
        {
            throw new HttpException(409, message);
        }

        /// <summary>
        /// Resolves the data source by GUID first, then falls back to the first data source
        /// matching the full name. Nothing happens if neither resolves.
        /// </summary>
        private static void DeleteItemFromCanvas(DataSourceDto dto, SessionStoreItem current)
        {
            var uq = current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;
            if (uq == null)
                return;

            var ds = current.HashStore.GetObject(dto.Guid) as DataSource;
            if (ds == null)
            {
                var list = uq.FindDatasources(dto.NameFull);
                if (list.Count == 0)
                    return;
                ds = (DataSource)list[0];
            }
            ds.Dispose();
        }

        /// <summary>
        /// Applies only to data sources backed by a subquery CTE. It removes that CTE's item from
        /// its WITH clause inside an UpdateRegion, then notifies the whole query.
        /// </summary>
        private static void TrashItem(DataSourceDto dto, SessionStoreItem current)
        {
            var uq = current.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;
            var dso = current.HashStore.GetObject(dto.Guid) as DataSourceObject;
            if (uq == null || dso == null || dso.SubQueryCTE == null)
                return;

            var query = current.QueryBuilder.Query;
            using (new UpdateRegion(query))
            {
                var current_with = dso.SubQueryCTE;
                current_with.GetSubQueryCTEClauseAST().Remove(current_with.GetSubQueryCTEItemAST());
                query.NotifySQLUpdatedRecursive();
            }
        }

        private static void DeleteLink(Link link, SessionStoreItem current)
        {
            // Subscribers are notified while the link is still alive, before Dispose runs.
            current.OnLinkDeleted(link);
            link.Dispose();
        }

        /// <summary>
        /// Returns the first link in the group whose left and right field GUIDs both equal the
        /// DTO's, or null if none matches.
        /// </summary>
        private static Link FindLink(DataSourceGroup q, DataSourceLinkDto linkDto, SessionStoreItem current)
        {
            foreach (var link in q.Links)
            {
                var lf = FindField(link.LeftDatasource, link.LeftField);
                var eqL = IsEqualsGuid(lf, linkDto.Left.FieldGuid, current);
                var rf = FindField(link.RightDatasource, link.RightField);
                var eqR = IsEqualsGuid(rf, linkDto.Right.FieldGuid, current);
                if (eqL && eqR)
                    return link;
            }

            return null;
        }

        private static bool IsEqualsGuid(MetadataField field, Guid? guid, SessionStoreItem current)
        {
            var fldGuid = current.HashStore.GetGuid(field);
            return fldGuid == guid;
        }

        public static MetadataField FindField(DataSource dataSource, string fieldName)
        {
            return dataSource.Metadata.Fields.FindItem(fieldName);
        }

        /// <summary>
        /// For new links, each side's field is resolved by GUID, falling back to a name lookup in
        /// that side's data source. Join types, any non-empty expression and notifications are then
        /// applied to the new or matched link.
        /// </summary>
        private static void AddOrUpdateLink(Models.DataSourceLinkDto dto, Link link, UnionSubQuery q, SessionStoreItem current)
        {
            if (dto.IsNew == true)
            {
                var leftDatasource = FindDataSource(dto.Left.DatasourceGuid, current);
                var leftField = FindDataSourceField(dto.Left.FieldGuid, current) ?? FindDataSourceField(leftDatasource, dto.Left.FieldName);
                var rightDatasource = FindDataSource(dto.Right.DatasourceGuid, current);
                var rightField = FindDataSourceField(dto.Right.FieldGuid, current) ?? FindDataSourceField(rightDatasource, dto.Right.FieldName);

                link = q.AddLink(leftDatasource, leftField.Name, rightDatasource, rightField.Name);
            }

            if (link == null)
                return;

            link.LeftType = dto.Left.Type;
            link.RightType = dto.Right.Type;

            if (!string.IsNullOrEmpty(dto.LinkExpression))
                link.LinkExpressionString = dto.LinkExpression;

            if (link.DatasourceOwner != null)
                link.DatasourceOwner.NotifySQLUpdated();

            if (dto.IsNew == true)
                current.OnLinkCreated(link);
            else
                current.OnLinkChanged(link);
        }

        /// <summary>
        /// The direct cast means a GUID mapped to an object that is not a DataSource throws instead
        /// of yielding null.
        /// </summary>
        private static DataSource FindDataSource(Guid? guid, SessionStoreItem current)
        {
            if (!guid.HasValue)
                return null;
            return (DataSource)current.HashStore.GetObject(guid);
        }

        private static List<DataSource> FindSameDataSources(DataSource ds, SessionStoreItem current)
        {
            var list = new List<DataSource>();
            foreach (var ds2 in current.HashStore.GetDataSources())
            {
                if (IsSameDataSources(ds2, ds))
                    list.Add(ds2);
            }

            return list;
        }

        /// <summary>
        /// Two data sources count as the same when both share one metadata object. ds1 must also
        /// have a FROM source and metadata.
        /// </summary>
        private static bool IsSameDataSources(DataSource ds1, DataSource ds2)
        {
            if (ds1.FromSource == null)
                return false;
            if (ds1.MetadataObject == null)
                return false;
            return ds1.MetadataObject == ds2.MetadataObject;
        }

        private static MetadataField FindDataSourceField(Guid? guid, SessionStoreItem current)
        {
            if (!guid.HasValue)
                return null;

            return (MetadataField)current.HashStore.GetObject(guid);
        }

        /// <summary>
        /// The name-based fallback, which returns null when the data source itself was not
        /// resolved.
        /// </summary>
        private static MetadataField FindDataSourceField(DataSource datasource, string fieldName)
        {
            if (datasource == null)
                return null;

            return datasource.Metadata.Fields.FindItem(fieldName);
        }
    }
}

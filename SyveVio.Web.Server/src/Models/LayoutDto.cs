/*
 * Keeps the layout state of a query's data sources. It holds a tree of LayoutSubqueryDto nodes
 * mirroring the query's SubQuery, UnionSubQuery and DataSourceQuery children, plus a flat list for
 * the active union part. hashStore maps each data source's session GUID to its
 * DataSourceLayoutDto. Parsing rebuilds the tree and list but keeps hashStore, so a data source
 * seen before gets a DTO built from its previous one. Layouts sent back are merged by matching
 * data sources by caption and child nodes by position.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
    public class LayoutDto
    {
        public LayoutSubqueryDto Layouts;
        public DatasourceListDto Active;

        /// <summary>
        /// Clear leaves this dictionary untouched. Parsing and updates overwrite its entries under
        /// each data source's GUID.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.Guid, DataSourceLayoutDto> hashStore = new System.Collections.Generic.Dictionary<System.Guid, DataSourceLayoutDto>();
        public System.Collections.Generic.Dictionary<System.Guid, DataSourceLayoutDto> HashStore
        {
            get
            {
                return hashStore;
            }
        }

        public LayoutDto()
        {
            Layouts = new LayoutSubqueryDto();
            Active = new DatasourceListDto();
        }
        public LayoutDto(SubQuery q) : this()
        {
            ParseQuery(q);
        }

        public void ParseQuery(SubQuery query)
        {
            Clear();
            Layouts.ParseQuery(query, hashStore);
            Active.ParseQuery(query.ActiveUnionSubquery, hashStore);
        }
        public void ParseActive(UnionSubQuery query)
        {
            Active.Clear();
            Active.ParseQuery(query, hashStore);
        }

        private void Clear()
        {
            Layouts.Childs.Clear();
            Active.Clear();
        }

        /// <summary>
        /// Clears Active and points hashStore entries for the active union part at DTOs taken from
        /// activeDto. Active stays empty until ParseActive or ParseQuery fills it.
        /// </summary>
        public void UpdateActive(SubQuery query, UnionSubQuery activeUnionSubquery, DatasourceListDto activeDto)
        {
            Active.Clear();
            Layouts.UpdateActiveLayout(query, activeUnionSubquery, activeDto, hashStore);
        }
        public void UpdateLayout(LayoutSubqueryDto newLayout)
        {
            UpdateLayoutSubquery(Layouts, newLayout);
        }

        /// <summary>
        /// Each new data source updates the old one with the same caption, using a case-sensitive
        /// ordinal compare, and unmatched ones are skipped. The matched old source's hashStore
        /// entry then refers to the new DTO. Children are paired by index, and the loop stops once
        /// the old tree has no child at that index.
        /// </summary>
        private void UpdateLayoutSubquery(LayoutSubqueryDto oldLayout, LayoutSubqueryDto newLayout)
        {
            DatasourceListDto oldDatasources = oldLayout.Datasources;
            DatasourceListDto newDatasources = newLayout.Datasources;

            for (int i = (0); i < newDatasources.Count; i++)
            {
                DataSourceLayoutDto dsNew = newDatasources[i];
                int indexOld = oldDatasources.FindIndex(ds => string.Compare(ds.Caption, dsNew.Caption) == 0);
                if (indexOld != -1)
                {
                    oldDatasources[indexOld].UpdateDto(dsNew);
                    if (oldDatasources[indexOld].dataSource != null)
                        this.hashStore[SessionStore.Current.HashStore.GetGuid(oldDatasources[indexOld].dataSource)] = dsNew;
                }
            }
            for (int i = (0); i < newLayout.Childs.Count; i++)
            {
                if (oldLayout.Childs.Count <= i)
                    return;
                UpdateLayoutSubquery(oldLayout.Childs[i], newLayout.Childs[i]);
            }
        }
    }

    public class DatasourceListDto : System.Collections.Generic.List<DataSourceLayoutDto>
    {
        public DatasourceListDto(System.Collections.Generic.IEnumerable<DataSourceLayoutDto> collection) : base(collection)
        {
        }
        public DatasourceListDto()
        {
        }
        /// <summary>
        /// Appends one DTO per data source of the union part, in GetAllDataSources order. Each is
        /// built from any DTO already stored under the same GUID and then replaces it there.
        /// </summary>
        public void ParseQuery(UnionSubQuery q, System.Collections.Generic.Dictionary<System.Guid, DataSourceLayoutDto> hashStore)
        {
            DataSourceLayoutDto oldDto;
            DataSourceLayoutDto layout;
            foreach (DataSource ds in GetAllDataSources(q.FromClause))
            {
                oldDto = null;
                hashStore.TryGetValue(SessionStore.Current.HashStore.GetGuid(ds), out oldDto);
                layout = new DataSourceLayoutDto(ds, oldDto);
                hashStore[SessionStore.Current.HashStore.GetGuid(ds)] = layout;
                Add(layout);
            }
        }
        /// <summary>
        /// Flattens depth first, expanding nested groups in place. For example, A, a group (B, C),
        /// then D yields A, B, C, D.
        /// </summary>
        public static System.Collections.Generic.List<DataSource> GetAllDataSources(DataSourceGroup f)
        {
            System.Collections.Generic.List<DataSource> nodes = new System.Collections.Generic.List<DataSource>();

            for (int i = (0); i < f.Count; i++)
            {
                if (f[i] is DataSourceGroup)
                    nodes.AddRange(GetAllDataSources((DataSourceGroup)f[i]));
                else if (f[i] is DataSource)
                    nodes.Add((DataSource)f[i]);
            }

            return nodes;
        }

        /// <summary>
        /// Replaces the contents with the same DTO objects that activeDto holds.
        /// </summary>
        public void ImportDto(DatasourceListDto activeDto)
        {
            Clear();
            AddRange(activeDto);
        }
    }

    public class LayoutSubqueryDto
    {
        public DatasourceListDto Datasources;
        public System.Collections.Generic.List<LayoutSubqueryDto> Childs;

        /// <summary>
        /// Copies only the two lists; child nodes and data source DTOs are shared with the
        /// original.
        /// </summary>
        public LayoutSubqueryDto Duplicate()
        {
            var dto = new LayoutSubqueryDto();
            dto.Childs = new System.Collections.Generic.List<LayoutSubqueryDto>(Childs);
            dto.Datasources = new DatasourceListDto(Datasources);
            return dto;
        }

        public LayoutSubqueryDto() 
        {
            Datasources = new DatasourceListDto();
            Childs = new System.Collections.Generic.List<LayoutSubqueryDto>();
        }
        public LayoutSubqueryDto(ControlOwner c, System.Collections.Generic.Dictionary<System.Guid, DataSourceLayoutDto> hashStore) : this()
        {
            ParseQuery(c, hashStore);
        }

        /// <summary>
        /// Only a UnionSubQuery contributes data sources. Each SubQuery, UnionSubQuery or
        /// DataSourceQuery child becomes a child node, built recursively.
        /// </summary>
        public void ParseQuery(ControlOwner c, System.Collections.Generic.Dictionary<System.Guid, DataSourceLayoutDto> hashStore)
        {
            if (c is UnionSubQuery)
                Datasources.ParseQuery((UnionSubQuery)c, hashStore);
            foreach (ControlOwner sc in c.Children)
            {
                if (sc is DataSourceQuery || sc is UnionSubQuery || sc is SubQuery)
                    this.Childs.Add(new LayoutSubqueryDto(sc, hashStore));
            }
        }

        /// <summary>
        /// Given an active union part, each of its data sources is matched to a DTO in activeDto.
        /// The name used is Caption, else Alias, else NameInQuery. An exact caption match is tried
        /// first, then the first DTO whose caption the name starts with, such as "Orders" for
        /// "Orders1". Matches go into hashStore, and true is returned without looking at c. With
        /// null, the children get the same null, so the result is false.
        /// </summary>
        public bool UpdateActiveLayout(ControlOwner c, UnionSubQuery activeUnionSubquery, DatasourceListDto activeDto, System.Collections.Generic.Dictionary<System.Guid, DataSourceLayoutDto> hashStore)
        {
            if (activeUnionSubquery != null)
            {
                System.Collections.Generic.List<DataSource> activeAllDataSources = DatasourceListDto.GetAllDataSources(activeUnionSubquery.FromClause);
                foreach (DataSource ds in activeAllDataSources)
                {
                    DataSourceLayoutDto oldLayoutDto = activeDto.Find(dto => dto.Caption == (ds.Caption ?? ds.Alias ?? ds.NameInQuery));
                    if (oldLayoutDto == null)
                        oldLayoutDto = activeDto.Find(dto => (ds.Caption ?? ds.Alias ?? ds.NameInQuery).StartsWith(dto.Caption));
                    if (oldLayoutDto != null)
                        hashStore[SessionStore.Current.HashStore.GetGuid(ds)] = oldLayoutDto;
                }
                return true;
            }
            foreach (ControlOwner sc in c.Children)
            {
                if (sc is DataSourceQuery || sc is UnionSubQuery || sc is SubQuery)
                {
                    if (UpdateActiveLayout(sc, activeUnionSubquery, activeDto, hashStore))
                        return true;
                }
            }

            return false;
        }
    }
}

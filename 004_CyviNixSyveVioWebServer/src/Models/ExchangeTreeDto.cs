using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server.Models
{
    /// <summary>
    /// Контейнер данных описывающих узел дерева на клиенте
    /// </summary>
    public class ExchangeTreeDto
    {
        /// <summary>
        /// Список объектов из набора Models.TreeSelectDto который необходимо отгрузить клиенту
        /// </summary>
        public List<TreeSelectDto> Selects;
        public List<DataSourceDto> Items;
        public int? ItemsCount;
        /// <summary>
        /// Items are sent in pages. ItemsStart is the offset and ItemsPacketSize the page length,
        /// so the second page starts at offset 30.
        /// </summary>
        public int? ItemsPacketSize = 30;
        public int? ItemsStart = 0;
        public string Action = "";
        public string Filter = "";
        public bool? ItemsListIncomplete = false;

        public ExchangeTreeDto() : base()
        {
            this.Selects = new List<TreeSelectDto>();
        }
    }
}

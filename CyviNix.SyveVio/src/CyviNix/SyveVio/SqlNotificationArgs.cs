using System;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Event data for SqlNotification
    /// </summary>
    public class SqlNotificationArgs : EventArgs
    {
        /// <summary>
        /// SQL operator being executed
        /// </summary>
        public readonly string Sql;
        public readonly bool SchemaOnly;

        public SqlNotificationArgs(string sql, bool schemaOnly)
        {
            this.Sql = sql;
            this.SchemaOnly = schemaOnly;
        }
    }
}

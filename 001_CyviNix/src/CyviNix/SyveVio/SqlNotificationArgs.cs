/*
 * Event data holding a SQL string and a schema-only flag, both readonly and set once by the
 * constructor.
 */
using System;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
    public class SqlNotificationArgs : EventArgs
    {
        public readonly string Sql;
        public readonly bool SchemaOnly;

        public SqlNotificationArgs(string sql, bool schemaOnly)
        {
            Sql = sql;
            SchemaOnly = schemaOnly;
        }

    }
}

/*
 * Holds one column reference: its metadata object and field, plus private clones of the object
 * name and the column name. Dispose releases both clones.
 */
using System;
using CyviNix.ProviderDbUtils;

namespace CyviNix.SyveVio
{
    public class StatsColumn : IDisposable
    {
    	private BaseSQLContext sqlContext;
        private MetadataField metadataField;
        private MetadataObject metadataObject;
        private SQLQualifiedName objectName;
        private SQLQualifiedName name;
        
        public BaseSQLContext SQLContext
        {
			get { return sqlContext; }
        }

        public MetadataObject MetadataObject
        {
        	get { return metadataObject; }
        }

		/// <summary>
		/// The qualified name of the object.
		/// </summary>
		public SQLQualifiedName ObjectName
		{
			get { return objectName; }
		}

	    public MetadataField MetadataField
        {
        	get { return metadataField; }
        }

		public SQLQualifiedName Name
		{
			get { return name; }
		}

		public StatsColumn(BaseSQLContext sqlContext, MetadataObject metadataObject, SQLQualifiedName objectName, MetadataField metadataField, SQLQualifiedName name)
		{
			this.sqlContext = sqlContext;
			this.metadataObject = metadataObject;
			// The names are cloned so the caller keeps its own objects; passing a null name throws
			// here.
			this.objectName = objectName.Clone(SQLContext);
			this.metadataField = metadataField;
			this.name = name.Clone(SQLContext);
        }

        public void Dispose()
        {
        	objectName.Dispose();
        	name.Dispose();
        }

        /// <summary>
        /// The metadata references are copied, but the name contents are assigned into this
        /// column's own name objects, so no name object is shared. Sources of other types are
        /// ignored.
        /// </summary>
        public void Assign(object source)
        {
            if (source is StatsColumn)
            {
                metadataObject = ((StatsColumn) source).MetadataObject;
                objectName.Assign(((StatsColumn)source).ObjectName);
                metadataField = ((StatsColumn)source).MetadataField;
				name.Assign(((StatsColumn)source).Name);
            }
        }
    }
}

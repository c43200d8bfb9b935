/*
 * Holds one table or view: its metadata object, a cloned qualified name and its own list of alias
 * identifiers. Dispose releases the name and the alias list.
 */
using System;
using CyviNix.ProviderDbUtils;

namespace CyviNix.SyveVio
{
    public class StatsObject : IDisposable
    {
    	private BaseSQLContext sqlContext;
        private MetadataObject metadataObject;
        private SQLQualifiedName name;
        private AstIdentifierList aliases;

        public BaseSQLContext SQLContext
        {
        	get { return sqlContext; }
        }

        public MetadataObject MetadataObject
        {
        	get { return metadataObject; }
        }

        public SQLQualifiedName Name
        {
        	get { return name; }
        }

        public AstIdentifierList Aliases
        {
        	get { return aliases; }
        }

        public StatsObject(BaseSQLContext sqlContext, MetadataObject metadataObject, SQLQualifiedName name)
		{
			this.sqlContext = sqlContext;
			this.metadataObject = metadataObject;
			// The clone keeps the caller's name separate; a null name throws here.
			this.name = name.Clone(SQLContext);
        	aliases = new AstIdentifierList(SQLContext);
        }

        public void Dispose()
        {
        	name.Dispose();
        	aliases.Dispose();
        }

        public void Assign(object source)
        {
            if (source is StatsObject)
            {
                metadataObject = ((StatsObject)source).MetadataObject;
                name.Assign(((StatsObject)source).Name);
                // Alias contents are assigned into this object's own list, not shared with the
                // source.
                aliases.Assign(((StatsObject)source).Aliases);
            }
        }
    }
}

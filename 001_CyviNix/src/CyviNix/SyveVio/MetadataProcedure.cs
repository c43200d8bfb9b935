/*
 * Represents a stored procedure as a metadata object that owns its parameter list. Assigning
 * copies the parameters into that list, and disposal releases it. The query for loading result
 * fields calls the procedure with one NULL per parameter once parameters are loaded, and with no
 * arguments otherwise. Loading fields is passed on to the SQL context.
 */
namespace CyviNix.SyveVio
{
    using System.Text;

    public class MetadataProcedure : MetadataObject
    {
    	private MetadataParametersList parameters;

        // Properties
        public MetadataParametersList Parameters
        {
            get
            {
                return parameters;
            }
            set
            {
                SetParameters( value );
            }
        }

        public MetadataProcedure( MetadataBase parent, BaseSQLContext sqlContext ) : base( parent, sqlContext )
        {
            parameters = new MetadataParametersList( this, SQLContext );
        }

        public override void Dispose()
        {
            parameters.Dispose();
            base.Dispose();
        }

        public override void Assign( object source )
        {
            BeginUpdate ();
			// The finally block makes sure EndUpdate runs even if the base or parameter assignment
			// throws.
			try
			{
                base.Assign(source);
                if (source is MetadataProcedure)
                    Parameters = ((MetadataProcedure) source).Parameters;
            }
            finally
			{
				EndUpdate ();
			}
        }

        public override string GetQueryToLoadFields( string fieldName )
        {
        	if( Parameters.Loaded )
            {
        		StringBuilder arguments = new StringBuilder();
        		// Three parameters, for example, build the argument text "NULL, NULL, NULL".
        		for( int i = 0; i < Parameters.Count; i++ )
        		{
        			if( arguments.Length > 0 )
        			{
        				arguments.Append( ", " );
        			}
        			arguments.Append( "NULL" );
        		}
                return SQLContext.SyntaxProvider.GetQueryToLoadFieldsForProcedure( fieldName, FullName.QualifiedNameForServer, arguments.ToString() );
            }
            return SQLContext.SyntaxProvider.GetQueryToLoadFieldsForProcedure( fieldName, FullName.QualifiedNameForServer, "" );
        }

        private void SetParameters( MetadataParametersList value )
        {
            // The reference check skips copying a list into itself.
            if( (object) value != (object) parameters )
            {
                // Copies contents into the owned list instead of replacing it, so the disposed
                // instance stays the one created here.
                parameters.Assign( value );
            }
        }

        internal override string GetXMLItemName()
        {
            return Helpers.ogh;
        }

        protected override void LoadFieldsInternal()
        {
            SQLContext.LoadMetadataForProcedure( this );
        }
    }
}

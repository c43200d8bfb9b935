/*
 * Exception type for the query builder, with the three usual constructors: no arguments, a
 * message, or a message plus an inner exception.
 */
using System;

namespace CyviNix.SyveVio
{
    #pragma warning disable 1591
    #pragma warning disable 0086
    public class QueryBuilderException : Exception
    {
        public QueryBuilderException()
        {
        }

        public QueryBuilderException(string message)
            : base(message)
        {
        }

        public QueryBuilderException( string message, Exception internalException )
            : base( message, internalException )
        {
        }
    }
}

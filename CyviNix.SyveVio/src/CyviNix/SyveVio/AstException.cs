/*
 * Exception type for syntax-tree errors, with the three usual Exception constructors.
 */
using System;

namespace CyviNix.SyveVio
{
    public class AstException : Exception
    {
        public AstException()
        {
        }

        public AstException(string message) : base(message)
        {
        }

        public AstException(string message, Exception internalException) : base(message, internalException)
        {
        }
    }
}

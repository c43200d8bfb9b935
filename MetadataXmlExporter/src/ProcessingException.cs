/*
 * Exception type for processing errors, such as FieldRegistry rejecting a null field; it adds no
 * members.
 */
using System;

internal class ProcessingException : Exception
{
    public ProcessingException()
    {
    }

    public ProcessingException(string message) : base(message)
    {
    }

    public ProcessingException(string message, Exception innerException) : base(message, innerException)
    {
    }
}

/*
 * Exception subclass that carries only a message string.
 */
using System;

namespace Calvetix.GCGenericData
{
    public class GenericDataException : Exception
    {
        public GenericDataException(string message)
            : base(message)
        {
        }
    }
}

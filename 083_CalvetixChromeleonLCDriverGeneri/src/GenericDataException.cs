/*
 * Exception type that carries only a message and adds no data.
 */
using System;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
   public class GenericDataException : Exception
   {
      public GenericDataException( string message )
         : base( message )
      {
      }
   }
}

/*
 * Exception type for view model errors, carrying only a message.
 */
using System;

namespace Calvetix.GCGenericUI
{
    public class ViewModelException :Exception
    {
        public ViewModelException(string message):base(message)
        {

        }
    }
}

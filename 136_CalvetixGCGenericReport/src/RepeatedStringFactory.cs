using System;
using System.Linq;
using System.Text;

namespace Calvetix.GCGenericReport
{
    /// <summary>
    /// This factory class creates repeated string.
    /// </summary>
    public class RepeatedStringFactory
    {
        /// <summary>
        /// Creates repeated string. 
        /// </summary>
        /// <param name="element">String which should by repeated.</param>
        /// <param name="count">The number of repeated frequency.</param>
        /// <returns>Repeated string.</returns>
        public static string Create(string element, int count)
        {
            // A count of zero or less gives an empty string.
            var builder = new StringBuilder();

            for (int i = 0; i < count; i++)
            {
                builder.Append(element);
            }

            return builder.ToString();
        }
    }
}

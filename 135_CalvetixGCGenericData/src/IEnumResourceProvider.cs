using System;
using System.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// Enum resource provider
    /// </summary>
    public interface IEnumResourceProvider
    {
        /// <summary>
        /// Get display value from resource using enum name and enum value
        /// </summary>
        /// <param name="enumName">enum name</param>
        /// <param name="enumValue">enum value</param>
        /// <returns>display value</returns>
        string Get(string enumName, string enumValue);
    }
}

using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData.StructAccessor
{
    /// <summary>
    /// IAccessor
    /// </summary>
    public interface IAccessor
    {
        /// <summary>
        /// Getter
        /// </summary>
        /// <param name="target">target</param>
        /// <returns>IIDData</returns>
        IIDData Get(object target);

        /// <summary>
        /// Get name
        /// </summary>
        /// <returns>string</returns>
        string GetName();
    }
}

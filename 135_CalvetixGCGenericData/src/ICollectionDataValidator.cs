using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// Validator of Collection value
    /// </summary>
    public interface ICollectionDataValidator
    {
        /// <summary>
        /// Validate the target value
        /// </summary>
        /// <param name="value">Target value</param>
        /// <returns>Result of validation</returns>
        IValidationResult Validate(IValueCollection value);
    }
}

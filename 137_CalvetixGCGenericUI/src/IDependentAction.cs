using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Rules of one data item that depend on the values of related items. UpdateRefData hands in
    /// the latest related value; the other members answer with all values received so far.
    /// </summary>
    public interface IDependentAction
    {
        void UpdateRefData(IValueAbstruct refValue);

        /// <summary>
        /// Null or empty when the value passes, otherwise the error message.
        /// </summary>
        string Validate(IValueAbstruct currentValue);
        bool IsEnabled();
        bool IsReadOnly();
        string GetDisplayName();
        string GetRangeInformation();
    }
}

using System.ComponentModel;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// One node of a view model tree bound to a data item by ID. Controls bind to its properties
    /// and read its errors through IDataErrorInfo.
    /// </summary>
    public interface IViewModel : INotifyPropertyChanged, IDataErrorInfo
    {
        string ID { get; }
        string DisplayName { get; }
        bool Enabled { get; set; }
        bool Visible { get; set; }

        /// <summary>
        /// Takes the data's current state; data for another ID is ignored.
        /// </summary>
        void Update(IIDData srcData);
    }
}

using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// ViewModel for structed data
    /// </summary>
    public interface IVialViewModel : IViewModel
    {
        /// <summary>
        /// VialNoDisplay
        /// </summary>
        string VialNoDisplay { get; }

        /// <summary>
        /// Get all viewmodels
        /// </summary>
        /// <returns>List of IViewModel contained within the IVialViewModel</returns>
        List<IViewModelVialRow> GetMembers();

        /// <summary>
        /// Change UI by the communication status
        /// </summary>
        /// <param name="isConnected">Connected</param>
        void SetConnected(bool isConnected);
    }
}

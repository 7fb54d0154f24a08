/*
 * View model for one vial row, with status text plus injecting and connected flags that can be
 * both read and set.
 */
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// ViewModel for structed data
    /// </summary>
    public interface IViewModelVialRow : IViewModel
    {
        string Status { get; set; }
        bool IsInjecting { get; set; }
        bool Connected { get; set; }
    }
}

/*
 * View model that is refreshed from status data through Update.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.GCGenericUI;

namespace Calvetix.GCUCDriverUI
{
    public interface IDirectControlViewModelStatus : IDirectControlViewModel
    {
        void Update(IStatusData statusData);
    }
}

/*
 * Page-transition action that tells the shared GC configuration its device name changed each time
 * it runs, and returns true in every case.
 */
using Calvetix.ChromeleonGCDriver.ConfigUI;
using Calvetix.ChromeleonGCDriver.GC2030.Configuration;

namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
    public class NotifyDeviceNameChangeAction : IPageTransitionAction
    {
        private GCConfig _gcConfig = null;
        public NotifyDeviceNameChangeAction(GCConfig gcConfig)
        {
            _gcConfig = gcConfig;
        }
        public bool Execute()
        {
            _gcConfig.NotifyDeviceNameChange();
            return true;
        }
    }
}

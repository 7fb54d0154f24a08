using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.ConfigUI;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.GC2030.Configuration;

namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
    /// <summary>
    /// On entering the general page of the wizard, asks the headspace sampler modules for the
    /// devices they find and offers their serial numbers in the embedded auto configuration UI.
    /// </summary>
    public class GCGeneralPageEnterAction : IPageTransitionAction
    {
        private const string HS10ModuleID = "HS10";
        private const string HS20ModuleID = "HS20";

        private readonly GCGeneralConfigPage _page;
        private readonly ISendReceiveService _sendReceiveService;
        private readonly GCConfig _gcConfig;

        public GCGeneralPageEnterAction(GCGeneralConfigPage page, ISendReceiveService sendReceiveService, GCConfig gcConfig)
        {
            _page = page;
            _sendReceiveService = sendReceiveService;
            _gcConfig = gcConfig;
        }

        /// <summary>
        /// Only the wizard (a default configuration) searches for devices; the transition is never
        /// blocked.
        /// </summary>
        public bool Execute()
        {
            if (!_gcConfig.IsDefault || _sendReceiveService == null)
            {
                return true;
            }

            List<string> hs10List = new HSSGetDeviceListCommand(HS10ModuleID, _gcConfig, _sendReceiveService).Execute();
            _page.SetHS10DeviceList(hs10List);

            List<string> hs20List = new HSSGetDeviceListCommand(HS20ModuleID, _gcConfig, _sendReceiveService).Execute();
            _page.SetHS20DeviceList(hs20List);
            return true;
        }
    }
}

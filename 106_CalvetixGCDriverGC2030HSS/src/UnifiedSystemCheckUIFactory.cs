/*
 * Creates system-check direct-control UIs. The sender and error logger come in through the
 * constructor, and the UI info and view model come in through SetViewModel. Create then combines
 * them with four system-check commands addressed to the GC device named by the UI info.
 */
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030UI.Status;
using Calvetix.GCDriver.GC2030UI.Status.DirectControl;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.GC2030HSS
{
    public class UnifiedSystemCheckUIFactory : IDirectControlUIFactoryPlugInSystemCheck, IDirectControlUIFactory
    {
        /// <summary>
        /// Null until SetViewModel is called; Create reads the device name from it.
        /// </summary>
        private GCZStatusUIInfo _uiInfo;
        private SystemCheckUIPlugInViewModel _viewModel;
        private IExtDirectControlSender _sender;
        private GCUCDriver.IUnifiedErrorLogger _logger;

        public UnifiedSystemCheckUIFactory(IExtDirectControlSender sender, Calvetix.GCUCDriver.IUnifiedErrorLogger logger)
        {
            _sender = sender;
            _logger = logger;
        }

        public IDirectControlUI Create()
        {
		    // One device name is shared by the perform, stop, result-request and counter-reset
		    // commands.
		    string deviceName = _uiInfo.GetGCDeviceName();
            return new UnifiedSystemCheckUI(_uiInfo, _viewModel, new SystemCheckPerformCommand(deviceName),
                                        new SystemCheckStopCommand(deviceName),
                                        new SystemCheckResultRequest(deviceName),
                                        new ResetSystemCheckCounter(deviceName),
                                        _sender, _logger);
        }
        
        /// <summary>
        /// Replaces both values together; later Create calls use the new pair.
        /// </summary>
        public void SetViewModel(GCZStatusUIInfo uiInfo, SystemCheckUIPlugInViewModel viewModel)
        {
            _uiInfo = uiInfo;
            _viewModel = viewModel;
        }
    }

}

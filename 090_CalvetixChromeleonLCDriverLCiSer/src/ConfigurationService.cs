/*
 * Exposes the i-Series configuration plug-in to a remote caller. It builds the plug-in with this
 * series' help pages, control factory, module images and report options, and it stores and returns
 * the configuration string. It relays command XML to a send/receive service that the caller
 * supplies. For a default configuration, SetConfiguration must run before ShowConfigurationDialog,
 * because the creatability check reads the timebase name from the DriverInfo built there.
 * ShowConfigurationDialog must run before SendReceive, which forwards to the service stored by
 * that call.
 */
using System;
using System.Diagnostics;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.LCiSeries.Configuration.Properties;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
    public class ConfigurationService : MarshalByRefObject, IRemoteConfigurationService, ISendReceiveService
    {
        private ConfigurationPlugIn _configPlugIn;
        private DriverInfo _driverInfo;
        private IRemoteSeriesSendReceiveService _sendRecieveService;

        public ConfigurationService()
        {
            _configPlugIn = new ConfigurationPlugIn(
                new DefaultConfigViewFactory(
                      new PageHelpService(),
                      new Config(),
                      "i-Series HPLC System",
                      new ConfigControlFactory(),
                      new ConfigModuleImage(),new System.Collections.Generic.List<string>() ),new DefaultReportCreator(new ReportOption()),
                      new Config());
        }

        public void SetConfiguration(string configuration)
        {
            _configPlugIn.Configuration = configuration;
            // DriverInfo is rebuilt from the same string on every call, so CanCreate reads the
            // timebase of the most recent configuration.
            _driverInfo = new DriverInfo(configuration);
        }

        public string GetConfiguration()
        {
            return _configPlugIn.Configuration;
        }

        public string GetConfigurationReport()
        {
            return _configPlugIn.ConfigurationReport;
        }
        public bool ShowConfigurationDialog(int parentWindowHandle, IRemoteSeriesSendReceiveService sendRecieveService)
        {
            _sendRecieveService = sendRecieveService;
            if (!CanCreate())
            {
                System.Windows.Forms.MessageBox.Show(Resources.Error_AlreadyCreated,
                    Resources.ErrorMessageCaption,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }
            // The plug-in receives this object rather than the caller's service, so its requests
            // pass through SendReceive below, which forwards them to the stored service.
            return _configPlugIn.ShowConfigurationDialog(parentWindowHandle, this);
        }

        private bool CanCreate()
        {
            // A non-default configuration skips the check and needs no round trip to the
            // send/receive service.
            if (!_configPlugIn.IsDefault)
            {
                return true;
            }

            //デフォルトのとき、作成するモジュールが作成可能かを確認する。

            var cmd = SendReceiveCommand.CreateCanCreateCommand(_driverInfo.TimebaseName);
            Trace.WriteLine("Can create Timebase name= " + _driverInfo.TimebaseName);

            var canCreate = _sendRecieveService.SendReceive(cmd.GetCommandXml());

            // Any reply other than the exact string True refuses creation, including False, null
            // or a different casing.
            return canCreate == "True";
        }

        public string GetConnectInfo()
        {
            return _configPlugIn.ConnectInfo;
        }

        public string SendReceive(string input)
        {
            return _sendRecieveService.SendReceive(input);
        }

        public override object InitializeLifetimeService()
        {
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
            // Lease properties can only be changed while the lease is in its initial state. A zero
            // initial lease time gives the remoted object an unlimited lifetime instead of the
            // default expiring lease.
            if (lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
            {
                lease.InitialLeaseTime = TimeSpan.Zero;
            }
            return lease;
        }
    }
}

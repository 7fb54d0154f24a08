/*
 * Serves the CBM20A configuration to a remoting host and delegates the work to a
 * ConfigurationPlugIn. The constructor wires the plug-in with a view factory, a report creator and
 * a Config. The host passes the configuration string in and reads it back out, together with a
 * report and the connection info. ShowConfigurationDialog stores the host's send/receive service
 * and then passes this object to the plug-in. The plug-in's requests therefore travel through
 * SendReceive to the host. For a default configuration, SetConfiguration must run before the
 * dialog, because CanCreate reads the DriverInfo it builds.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration.Properties;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public class ConfigurationService : MarshalByRefObject, IRemoteConfigurationService, ISendReceiveService
    {
        private ConfigurationPlugIn _configPlugIn;
        private DriverInfo _driverInfo;
        private IRemoteSendReceiveService _sendRecieveService;

        public ConfigurationService()
        {
            // Maps report table names to formatters. All five needle-stroke table variants use the
            // same formatter type.
            var reportCreatorTableFormatters = new Dictionary<string, ITableFormatter>() { 
                    {"SignalType", new DefaultTableFormatter()},
                    {"NeedleStrokeTable",new NeedleStrokTableFormatter() },
                    {"StackD_NeedleStrokeTable",new NeedleStrokTableFormatter() },
                    {"StackC_NeedleStrokeTable",new NeedleStrokTableFormatter() },
                    {"StackB_NeedleStrokeTable",new NeedleStrokTableFormatter() },
                    {"StackA_NeedleStrokeTable",new NeedleStrokTableFormatter() }
                };
            // Model names in this list are passed to the view factory as its skip list.
            var skipSimulation = new List<string>() { "SPD-30AM" };
            // This instance is shared by the view factory and the control factory. The plug-in
            // itself gets a separate Config.
            var defaultconfig = new Config();
            _configPlugIn = new ConfigurationPlugIn(
                new DefaultConfigViewFactory(
                   new PageHelpService(), defaultconfig, Properties.Resources.DialogCaption, new ConfigControlFactory(defaultconfig), new ConfigModuleImage(),skipSimulation),
                new DefaultReportCreator(new ReportOption(), reportCreatorTableFormatters), new Config()
                );
        }

        public void SetConfiguration(string configuration)
        {
            _configPlugIn.Configuration = configuration;
            // CanCreate later reads TimebaseName from this object.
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

        public bool ShowConfigurationDialog(int parentWindowHandle, IRemoteSendReceiveService sendRecieveService)
        {
            // Stored before CanCreate because both CanCreate and SendReceive use this service.
            _sendRecieveService = sendRecieveService;
            if (!CanCreate())
            {
                // When the host refuses, the dialog is not opened and the method returns false.
                MessageBox.Show(Properties.Resources.Error_AlreadyCreated, Properties.Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Passing this object routes the plug-in's send/receive calls through SendReceive
            // below.
            return _configPlugIn.ShowConfigurationDialog(parentWindowHandle, this);

        }

        private bool CanCreate()
        {
             // Only a default configuration asks the host whether creation is allowed. Any other
             // configuration proceeds at once.
             if (_configPlugIn.IsDefault ==  false)
            {
                return true;
            }
            var command = SendReceiveCommand.CreateCanCreateCommand(_driverInfo.TimebaseName);
             Trace.WriteLine("Can create Timebase name= " + _driverInfo.TimebaseName);
            // The reply must equal bool.TrueString ("True") exactly, so "true" or any other text
            // counts as a refusal.
            return _sendRecieveService.SendReceive(command.GetCommandXml()) == bool.TrueString;
        }

        public string GetConnectInfo()
        {
            return _configPlugIn.ConnectInfo;
        }
        public string SendReceive(string input)
        {
            // Depends on ShowConfigurationDialog having stored the host's service first.
            return _sendRecieveService.SendReceive(input);
        }

        public override object InitializeLifetimeService()
        {
            var lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
            if (lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
            {
                // A zero initial lease time makes the remoting lease never expire. Lease
                // properties can be changed only while the lease is in the Initial state.
                lease.InitialLeaseTime = TimeSpan.Zero;
            }
            return lease;
        }
    }
}

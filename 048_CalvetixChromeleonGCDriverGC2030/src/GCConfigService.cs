/*
 * Serves the configuration host. It loads XML into a GCConfig and a DriverInfo, returns it as XML
 * or as report text, and runs the configuration dialog. Before the dialog opens, it asks the
 * send/receive service whether a default configuration may be created. It then removes from the
 * id-to-name map any other timebase names the service rejects, and hands the pruned map to the
 * view. SetConfiguration and SetMap must both run before ShowConfigurationDialog, because that
 * path reads _driverInfo and _map.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.ConfigUI;
using Calvetix.ChromeleonGCDriver.CMDataHelper;

namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
    public class GCConfigService : MarshalByRefObject, IConfigurationService, ISendReceiveService
    {
        private Calvetix.ChromeleonGCDriver.GC2030.Configuration.GCConfig _config = new Calvetix.ChromeleonGCDriver.GC2030.Configuration.GCConfig();
        private ConfigViewSendReceive<Calvetix.ChromeleonGCDriver.GC2030.Configuration.GCConfig> _viewSendReceive = new ConfigViewSendReceive<Calvetix.ChromeleonGCDriver.GC2030.Configuration.GCConfig>(new GCConfigViewFactory());
        private GCReportCreator _reportfactory = new GCReportCreator();
        private DriverInfo _driverInfo;
        /// <summary>
        /// This is the dictionary passed to SetMap itself, not a copy, so removals in UpdateMap
        /// change the caller's dictionary too.
        /// </summary>
        private Dictionary<int, string> _map;

        #region IConfigurationService メンバ

        public void SetConfiguration(string configuration)
        {
            //GCConfig構成設定の更新
            this._config.UpdateByXML(configuration);

            // The same XML feeds both objects. If DriverInfo parsing throws, _config has already
            // been updated.
            _driverInfo = new DriverInfo(configuration);
        }

        public string GetConfiguration()
        {
            return this._config.CrateXML();
        }

        public string GetConfigurationReport()
        {
            return this._reportfactory.CreateReportText(this._config, this.AttachedTo);
        }

        public bool ShowConfigurationDialog(int parentWindowHandle, ISendReceiveService sendReceiveService)
        {
            // The view gets the service first, so its requests during Launch go through the
            // caller's service.
            this._viewSendReceive.UpdateSendReceive(sendReceiveService);

            if (CanCreate(sendReceiveService) == false)
            {
                MessageBox.Show("Instrument is already configured.", "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // The map is pruned only after the create check passes. A rejected instrument leaves
            // the map untouched.
            UpdateMap(sendReceiveService);

            return _viewSendReceive.Launch(this._config, parentWindowHandle);
        }

        private void UpdateMap(ISendReceiveService sendReceiveService)
        {
            // The Dictionary indexer throws if a line number is not a key. This includes 0 when
            // the Line element was absent, unless the map has key 0.
            string line1 = _map[_driverInfo.Line1];
            string line2 = _map[_driverInfo.Line2];

            for (int i = 0; i < _driverInfo.TimebaseNames.Length; i++)
            {
                string timebaseName = _driverInfo.TimebaseNames[i];

                // Empty slots, the driver's own timebase and the two line names are not checked,
                // so only the other timebases are queried.
                if (string.IsNullOrEmpty(timebaseName)) continue;
                if (timebaseName == _driverInfo.TimebaseName) continue;
                if (timebaseName == line1) continue;
                if (timebaseName == line2) continue;

                SendReceiveCommand input = SendReceiveCommand.CreateCheckCanCreateCommand(timebaseName);
                Trace.WriteLine("Can create Timebase name= " + _driverInfo.TimebaseName);
                string result = sendReceiveService.SendReceive(input.GetCommandXml());
                // Any reply other than exactly "True" removes the name. Only the first matching
                // entry goes, so if keys 3 and 5 both map to the same name, one of them stays.
                if (result != "True")
                {
                    if (_map.ContainsValue(timebaseName))
                    {
                        var pair = _map.FirstOrDefault(m => m.Value == timebaseName);
                        _map.Remove(pair.Key);
                    }
                }
            }

            _viewSendReceive.UpdateMap(_map);
        }

        private bool CanCreate(ISendReceiveService sendReceiveService)
        {
            // A non-default configuration counts as creatable without asking the service. Only a
            // default one sends the can-create command for the driver's timebase.
            if (!_config.IsDefault) return true;

            string timebaseName = _driverInfo.TimebaseName;
            SendReceiveCommand input = SendReceiveCommand.CreateCanCreateCommand(timebaseName);
            Trace.WriteLine("Can create Timebase name= " + _driverInfo.TimebaseName);
            string result = sendReceiveService.SendReceive(input.GetCommandXml());

            return result == "True";
        }

        public string GetConnectInfo()
        {
            return this._config.ConnectionInfo;
        }

        public void SetMap(Dictionary<int, string> map)
        {
            this._viewSendReceive.UpdateMap(map);
            this._reportfactory.UpdateMap(map);

            this._map = map;
        }

        #endregion

        #region ISendReceiveService メンバ

        public long AttachedTo 
        {
            get 
            {
                // A new CMLineConfig wraps _config on every access, so no line state is held in
                // this class.
                CMLineConfig lineConfig = new CMLineConfig(this._config);
                return lineConfig.AttachedTo;
            }
            set
            {
                CMLineConfig lineConfig = new CMLineConfig(this._config);
                lineConfig.AttachedTo = value;
            }
        }

        public string InstrumentInfo(long info)
        {
            CMLineConfig lineConfig = new CMLineConfig(this._config);
            return lineConfig.InstrumentInfo(info);
        }

        public string SendReceive(string input)
        {
            return _viewSendReceive.SendReceive(input);
        }
        #endregion
    }
}

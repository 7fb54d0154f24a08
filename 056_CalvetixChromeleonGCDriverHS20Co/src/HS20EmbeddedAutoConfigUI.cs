/*
 * Hosts an HS-20 configuration panel that works in two modes chosen in Initialize. In wizard mode
 * it creates an auto-configuration control for the package key, places it in a panel and shows two
 * information labels. Otherwise it shows the connection type and connection info read-only, with a
 * Change button that opens HS20AutoConfigForm. Initialize must run before any other member, since
 * they all depend on the stored configuration and services. Validation and XML retrieval are
 * passed on to the hosted control only in wizard mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
    public partial class HS20EmbeddedAutoConfigUI : UserControl
    {
        //Fields
        private string _packageKey = string.Empty;
        /// <summary>
        /// Holds a copy of the names given to SaveDeviceList; GetDeviceList returns this same
        /// instance, and the Change button passes it to the dialog.
        /// </summary>
        private List<String> _deviceList = new List<string>();

        /// <summary>
        /// Compared with the configuration's ConnectionType; any other value, including null, gets
        /// the serial-number label.
        /// </summary>
        private const string ConnectionType_TCPIP = "TCPIP";

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer part sets components to null and never assigns it, so this check guards
            // the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //### Constructor
        public HS20EmbeddedAutoConfigUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the dependencies and then builds the UI. A null configuration throws on the first
        /// line.
        /// </summary>
        public void Initialize(bool isWizard, ISendReceiveService sendRecieveService
            , IConfiguration configuration, IConverterSignalSettings converter, IRackSettingsFactory rackSettingsFactory)
        {
            _packageKey = configuration.PackageKey;
            _isWizard = isWizard;
            _sendRecieveService = sendRecieveService;
            _configuration = configuration;
            _converter = converter;
            _rackSettingsFatory = rackSettingsFactory;
            UpdateUI();
        }

        private void UpdateUI()
        {
            if (_isWizard)
            {
                // Each wizard-mode call creates and adds a new hosted control. If the created
                // object is not an IUCUIAutoConfig, the method returns before visibility and texts
                // are set.
                UCCreator creator = new UCCreator(_configuration.PackageKey);
                _autoConfigUI = creator.CreateAutoConfigUI() as IUCUIAutoConfig;
                if (_autoConfigUI == null) return;
                UserControl userControl = _autoConfigUI as UserControl;
                if (userControl != null)
                {
                    _pnlAutoConfigUI.Controls.Add(userControl);
                }
            }
            // Wizard mode shows the labels and hosted panel; otherwise only the connection panel
            // and Change button are shown.
            _lbInform_A.Visible = _isWizard;
            _lbInform_B.Visible = _isWizard;
            _pnlAutoConfigUI.Visible = _isWizard;

            _btChange.Visible = !_isWizard;
            _pnlConnectionSettings.Visible = !_isWizard;

            // Filled in both modes, though the connection panel is hidden in wizard mode.
            _lbConnectionSettings.Text = CreateConnectionTypeLabel();
            _txConnectionSettings.Text = _configuration.ConnectionInfo;
        }

        private string CreateConnectionTypeLabel()
        {
            string result = "";
            string connectionType = _configuration.ConnectionType;
            // For example, "TCPIP" gives the TCP/IP resource text, and "COM1" gives the
            // serial-number text.
            switch (connectionType)
            {
                case ConnectionType_TCPIP:
                    result = Properties.Resources.ConnectionType_TCPIP;
                    break;
                default:
                    result = Properties.Resources.ConnectionType_SERIALNO;
                    break;
            }
            return result;
        }

        private void _btChange_Click(object sender, EventArgs e)
        {
            // After the modal dialog closes, UpdateUI rereads the configuration so that a changed
            // connection is displayed.
            var form = new HS20AutoConfigForm(_packageKey, _sendRecieveService
                , _configuration, _converter, _rackSettingsFatory);
            form.UpdateComboBox(GetDeviceList());
            form.ShowDialog();
            UpdateUI();
        }

        public bool ValidateControl()
        {
            // Returns true without asking the hosted control when not in wizard mode, when there
            // is no hosted control, or in simulation mode.
            if (!_isWizard ||_autoConfigUI == null || _isSimulationMode || _isSimulationMode)
            {
                return true;
            }
            return _autoConfigUI.ValidateAutoConfigInfo();
        }

        /// <summary>
        /// AutoConfigInfoXML取得
        /// </summary>
        /// <returns></returns>
        public string GetAutoConfigInfoXML()
        {
            // Empty outside wizard mode; otherwise it is whatever the hosted control writes to the
            // out parameter.
            if (!_isWizard || _autoConfigUI == null) return string.Empty;
            string configXML;
            _autoConfigUI.GetAutoConfigInfo(out configXML);
            return configXML;
        }

        private IConfiguration _configuration;
        private IConverterSignalSettings _converter;
        private IRackSettingsFactory _rackSettingsFatory;
        private ISendReceiveService _sendRecieveService;
        private IUCUIAutoConfig _autoConfigUI;
        private bool _isWizard;
        private bool _isSimulationMode;

        /// <summary>
        /// Besides disabling the controls, this flag makes ValidateControl skip validation.
        /// </summary>
        public void SetSimulationMode(bool isSimulationMode)
        {
            this._isSimulationMode = isSimulationMode;
            _pnlAutoConfigUI.Enabled = !_isSimulationMode;
            _btChange.Enabled = !_isSimulationMode;
        }
        /// <summary>
        /// Writes each name into the hosted control's "DeviceList" resource as a "SerialNo" entry.
        /// It silently does nothing if the hosted control, the resource or the collection is
        /// missing, for example before wizard-mode UpdateUI has run.
        /// </summary>
        public void SetDeviceList(List<string> deviceList)
        {
            //autoconfigUIに返す際の型変換エラー回避のため対応
            IUCResourcesProvider iUCResourcesProvider = _autoConfigUI as IUCResourcesProvider;
            if (iUCResourcesProvider == null) return;
            IUCResources iUCResource;
            iUCResourcesProvider.GetResourceInterface("autoconfigUI", out iUCResource);
            if (iUCResource == null) return;
            IUCKeyValue iUCKeyValue;
            iUCResource.GetResourceProperty("DeviceList", out iUCKeyValue);
            IUCKeyValueCollection iUCKeyValueCollection = iUCKeyValue as IUCKeyValueCollection;
            if (iUCKeyValueCollection == null) return;
            foreach (string deviceName in deviceList)
            {
                IUCKeyValueString iUCKeyValueString = iUCKeyValueCollection.AddNewEntry("SerialNo") as IUCKeyValueString;
                if (iUCKeyValueString == null) continue;
                iUCKeyValueString.Value = deviceName;
            }
            iUCResource.SetResourceProperty(iUCKeyValueCollection);
        }

        /// <summary>
        /// Replaces the previous contents. A null argument throws only after the stored list has
        /// been cleared.
        /// </summary>
        public void SaveDeviceList(List<string> deviceList)
        {
            _deviceList.Clear();
            deviceList.ForEach((one) => { _deviceList.Add(one); });
        }

        public List<string> GetDeviceList()
        {
            return _deviceList;
        }
    }
}

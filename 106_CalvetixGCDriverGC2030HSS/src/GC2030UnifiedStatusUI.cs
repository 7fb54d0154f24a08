using Calvetix.GCDriver.GC2030UI.Status;

namespace Calvetix.GCDriver.GC2030HSS
{
    using System.Collections.Generic;
    using System.Linq;
    using Calvetix.GCDriver.GC2030;
    using Calvetix.GCDriver.GC2030UI;
    using Calvetix.GCDriver.GC2030UI.Status.DirectControl;
    using Calvetix.GCDriver.GCDriverExtension;
    using Calvetix.GCDriver.GCLogging;
    using Calvetix.GCDriver.SupportedDevices;
    using Calvetix.GCUCDriver;
    using Calvetix.GCUCDriverUI;

    /// <summary>
    /// Defines GC2030USS driver Status UI class.
    /// </summary>
    public class GC2030UnifiedStatusUI : UnifiedStatusUI, IUnifiedStatusUIExtAdd, IExtDirectControlSender
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The GC2030 status UI.
        /// </summary>
        private GC2030StatusUI _gc2030StatusUI;

        /// <summary>
        /// The device num to dll ID list
        /// </summary>
        private Dictionary<EDllID, int> _dllIDDevNoTable = new Dictionary<EDllID, int>();

        /// <summary>
        /// the table for on going self diagnosis on each moudule
        /// </summary>
        private Dictionary<EDllID, ExtSysCheckStatus> _dllIDSystemCheckTable = new Dictionary<EDllID, ExtSysCheckStatus>();

        /// <summary>
        /// Initializes a new instance of the <see cref="GC2030UnifiedStatusUI" /> class.
        /// </summary>
        public GC2030UnifiedStatusUI()
            : base(new GC2030Logger())
        {
            InitializeComponent();
            this.RegisterUIElement(this._gc2030StatusUI);
            this._gc2030StatusUI.ClearExtDeviceID();
            this._gc2030StatusUI.SetExtStatusUIFactory(new GC2030ExtStatusUIElementFactory(), this);
            
            var factory = new UnifiedSystemCheckUIFactory(this, this);
            _gc2030StatusUI.SetSystemCheckUIFactory(factory);
            
        }

        /// <summary>
        /// Merges the self-check status of every unit that has reported one; units with a null
        /// entry are skipped, and the result is false when no unit has reported.
        /// </summary>
        private bool IsInSystemCheck()
        {
            if (_dllIDSystemCheckTable.Count() <= 0)
            {
                return false;
            }

            ExtSysCheckStatus totalStatus = null;

            foreach(KeyValuePair<EDllID, ExtSysCheckStatus> one in _dllIDSystemCheckTable)
            {
                if (one.Value != null)
                {
                    totalStatus = totalStatus != null ? totalStatus.CreateMerged(one.Value) : one.Value;
                }
            }
            return totalStatus != null && totalStatus.IsRunning;
        }
        /// <summary>
        /// Resets all ext UI except GC UI.
        /// </summary>
        public void ResetExtUI()
        {
            // Keeps the GC status element and drops every extension element along with its
            // registered device ID.
            this.ClearUIElementExcecpt(this._gc2030StatusUI);
            this._gc2030StatusUI.ClearExtDeviceID();
        }

        /// <summary>
        /// Adds extension UI.
        /// </summary>
        /// <param name="dllID">The dll ID.</param>
        /// <param name="uiElement">The UI element.</param>
        public void AddExtUI(EDllID dllID, IStatusUIElement uiElement)
        {
            this.RegisterUIElement(uiElement);
            this._gc2030StatusUI.AddExtDevcieID(dllID);
        }

        /// <summary>
        /// Sets the config setting for the extension UI.
        /// </summary>
        /// <param name="deviceNum">The device num.</param>
        /// <param name="xmlConfigSettings">The XML configuration settings.</param>
        public override void SetConfigSettings(int deviceNum, string xmlConfigSettings)
        {
            base.SetConfigSettings(deviceNum, xmlConfigSettings);
            var element = this.GetStatusUIElement(deviceNum) as IExtension;
            if (element == null)
            {
                return;
            }

            EDllID dllID = element.GetID();

            // Registers the unit with a null status so it takes part in IsInSystemCheck once its
            // status arrives.
            if ( ! this._dllIDSystemCheckTable.ContainsKey(dllID) )
            {
                this._dllIDSystemCheckTable.Add(dllID, null);
            }

            // Keeps the ID-to-device-number mapping one-to-one in both directions: the old entry
            // for this ID is removed first, then any other ID that held this number.
            if (_dllIDDevNoTable.ContainsKey(dllID))
            {
                this._dllIDDevNoTable.Remove(dllID);
            }

            if (_dllIDDevNoTable.ContainsValue(deviceNum))
            {
                var foundKV = _dllIDDevNoTable.FirstOrDefault(one => one.Value == deviceNum);
                _dllIDDevNoTable.Remove(foundKV.Key);
            }
            
            _dllIDDevNoTable.Add(dllID, deviceNum);
        }

        /// <summary>
        /// Sets the device status for the extension UI.
        /// </summary>
        /// <param name="deviceNum">The device num.</param>
        /// <param name="xmlStatus">The XML status.</param>
        public override void SetDeviceStatus(int deviceNum, string xmlStatus)
        {
            this.SetStatusXMLToDevice(deviceNum, xmlStatus);
            var element = this.GetStatusUIElement(deviceNum) as IExtension;
            if (element == null)
            {
                return;
            }

            // データ抽出
            var dllID = element.GetID();

            // get device no from ID
            if (!this._dllIDDevNoTable.ContainsKey(dllID))
            {
                this._dllIDDevNoTable.Add(dllID, deviceNum);
            }

            // Update device number if changed.
            if (this._dllIDDevNoTable[dllID] != deviceNum)
            {
                this._dllIDDevNoTable[dllID] = deviceNum;
            }

            var provider = element as IStatusUIElementExtProvider;
            if (provider == null)
            {
                return;
            }

            IExtensionStatusSummary summary = provider.GetSummary();
            bool connection = provider.GetConnetion();
            List<ExtErrorData> errors = provider.GetError();
            var systemCheckStatus = provider.GetSystemCheckStatus();

            // 共通Statusに設定する
            this._gc2030StatusUI.SetExtStatus(dllID, summary, connection, systemCheckStatus, errors);
            // Only units already registered through SetConfigSettings contribute to the merged
            // self-check state.
            if (_dllIDSystemCheckTable.ContainsKey(dllID))
            {
                _dllIDSystemCheckTable[dllID] =systemCheckStatus;
            }
            // Recomputed on every status update, so one unit finishing its check does not clear
            // the flag while another unit is still running.
            this.SetIsSystemChecking(this.IsInSystemCheck());
            this.SetCDSReadOnlyState();
        }

        /// <summary>
        /// Returneds the request response.
        /// </summary>
        /// <param name="deviceNum">The device num.</param>
        /// <param name="xmlResponse">The XML response.</param>
        public override void ReturnedRequestResponse(int deviceNum, string xmlResponse)
        {
            base.ReturnedRequestResponse(deviceNum, xmlResponse);

            // Responses from device numbers with no mapped ID still reach the base class but are
            // not forwarded to the GC status.
            if (!this._dllIDDevNoTable.ContainsValue(deviceNum))
            {
                return;
            }

            var foundKV = _dllIDDevNoTable.FirstOrDefault(one => one.Value == deviceNum);

            // 共通Statusに設定する
            this._gc2030StatusUI.SetExtResponse(foundKV.Key, xmlResponse);
        }

        /// <summary>
        /// Sends the direct control for the designated destination device.
        /// </summary>
        /// <param name="dllID">The dll ID.</param>
        /// <param name="directControlXML">The direct control XML.</param>
        public void SendAsDirectControl(EDllID dllID, string directControlXML)
        {
            // Commands for a unit with no known device number are dropped silently.
            if (!this._dllIDDevNoTable.ContainsKey(dllID))
            {
                return;
            }

            base.SendAsDirectControl(this._dllIDDevNoTable[dllID], directControlXML);
        }

        /// <summary>
        /// Sends the request response for the designated destination device.
        /// </summary>
        /// <param name="dllID">The dll ID.</param>
        /// <param name="requestResponseXML">The request response XML.</param>
        public void SendAsRequestResponse(EDllID dllID, string requestResponseXML)
        {
            if (!this._dllIDDevNoTable.ContainsKey(dllID))
            {
                return;
            }

            base.SendAsRequestResponse(this._dllIDDevNoTable[dllID], requestResponseXML);
        }

        /// <summary>
        /// Shows the help.
        /// </summary>
        public override void ShowHelp()
        {
            GC2030HelpLauncher.ShowHelp(this, GC2030Definitions.GC2030HelpID.Status_Main);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._gc2030StatusUI = new GC2030StatusUI();
            this.SuspendLayout();
            // 
            // _gc2030StatusUI
            // 
            this._gc2030StatusUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gc2030StatusUI.Location = new System.Drawing.Point(0, 0);
            this._gc2030StatusUI.Margin = new System.Windows.Forms.Padding(0);
            this._gc2030StatusUI.Name = "_gc2030StatusUI";
            this._gc2030StatusUI.Size = new System.Drawing.Size(905, 235);
            this._gc2030StatusUI.TabIndex = 0;
            // 
            // GC2030UnifiedStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this._gc2030StatusUI);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "GC2030UnifiedStatusUI";
            this.Size = new System.Drawing.Size(905, 235);
            this.ResumeLayout(false);
        }

    }
}

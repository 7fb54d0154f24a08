/*
 * Hosts the combined configuration editor as two child panels that share the one
 * CombinedConfigUIData instance, which is also the base class's binding source. When settings are
 * loaded, the base call runs first and the module tab then reads the data. When settings are
 * saved, the tab writes its edits back first. Validation and read-only changes go to both panels,
 * and this control re-raises their dirty and log events.
 */
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;

namespace Calvetix.LCDriver.LC2030.CombinedConfiguration
{
    public class CombinedConfigUI : CombinedConfigBaseUI
    {
        private System.ComponentModel.IContainer components;
        private ConfigCommonUI _configCommonUI;
        private ConfigModuleTabUI _configModuleTabUI;

        private CombinedConfigUIData _data = new CombinedConfigUIData();

        public CombinedConfigUI()
        {
            this.InitializeComponent();
            // Handing the same instance to the base and to the common panel makes their edits land
            // in one object.
            this.BindingSource = _data;

            _configCommonUI.BindingData = _data;
        }

        protected override void OnSetConfigSettings(string xmlConfigSettings)
        {
            base.OnSetConfigSettings(xmlConfigSettings);
            _configModuleTabUI.SetConfigSettings(_data);
            _configCommonUI.SetReadOnlyMode();
        }

        protected override void OnSetReadOnlyMode(bool readOnly)
        {
            base.OnSetReadOnlyMode(readOnly);
            _configModuleTabUI.SetReadOnlyMode(readOnly);
            _configCommonUI.SetReadOnlyMode();
        }

        protected override void OnGetConfigSettings(out string xmlConfigSettings)
        {
            // This must come before the base call, so the module edits are already in _data when
            // the XML is produced.
            _configModuleTabUI.GetConfigSettings(ref _data);
            base.OnGetConfigSettings(out xmlConfigSettings);
        }

        protected override bool OnValidateConfigSettings()
        {
            bool ret = base.OnValidateConfigSettings();

            // This check runs even when base validation has already failed, and either failure
            // makes the result false.
            if (false == _configModuleTabUI.ValidateConfigSettings())
            {
                ret = false;
            }

            return ret;
        }

        void ChildUI_LogEntry(string strLogMessage, string strENErrorMessage)
        {
            this.FireLogEntry(strLogMessage, strENErrorMessage);
        }

        void ChildUI_DirtyEvent()
        {
            this.FireDirtyEvent();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both child panels have their dirty and log events wired to the relay handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this._configCommonUI = new Calvetix.LCDriver.LC2030.CombinedConfiguration.ConfigCommonUI();
            this._configModuleTabUI = new Calvetix.LCDriver.LC2030.CombinedConfiguration.ConfigModuleTabUI();
            this._ultraPanelCommon.ClientArea.SuspendLayout();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelCommon.ClientArea
            // 
            this._ultraPanelCommon.ClientArea.Controls.Add(this._configCommonUI);
            this._ultraPanelCommon.Size = new System.Drawing.Size(567, 110);
            // 
            // _ultraPanelGeneral.ClientArea
            // 
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._configModuleTabUI);
            this._ultraPanelGeneral.Location = new System.Drawing.Point(0, 110);
            this._ultraPanelGeneral.Size = new System.Drawing.Size(567, 345);
            // 
            // _configCommonUI
            // 
            this._configCommonUI.Location = new System.Drawing.Point(0, 0);
            this._configCommonUI.MinimumSize = new System.Drawing.Size(557, 420);
            this._configCommonUI.Name = "_configCommonUI";
            this._configCommonUI.Size = new System.Drawing.Size(567, 420);
            this._configCommonUI.TabIndex = 0;
            this._configCommonUI.ModuleConfigDirtyEvent += new Calvetix.UniversalControl.Types.DirtyEventHandler(this.ChildUI_DirtyEvent);
            this._configCommonUI.LogEntry += new Calvetix.UniversalControl.Types.LogEntryEventHandler(this.ChildUI_LogEntry);
            // 
            // _configModuleTabUI
            // 
            this._configModuleTabUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this._configModuleTabUI.Location = new System.Drawing.Point(0, 0);
            this._configModuleTabUI.Name = "_configModuleTabUI";
            this._configModuleTabUI.Padding = new System.Windows.Forms.Padding(3);
            this._configModuleTabUI.Size = new System.Drawing.Size(567, 345);
            this._configModuleTabUI.TabIndex = 0;
            this._configModuleTabUI.ModuleConfigDirtyEvent += new Calvetix.UniversalControl.Types.DirtyEventHandler(this.ChildUI_DirtyEvent);
            this._configModuleTabUI.LogEntry += new Calvetix.UniversalControl.Types.LogEntryEventHandler(this.ChildUI_LogEntry);
            // 
            // CombinedConfigUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(567, 455);
            this.Name = "CombinedConfigUI";
            this.Size = new System.Drawing.Size(567, 455);
            this._ultraPanelCommon.ClientArea.ResumeLayout(false);
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

/*
 * Base control for a detector Config tab: it fills the inherited common panel with labelled text
 * boxes for model, port, serial number, ROM version and unit ID, and the inherited general panel
 * with a system check button. Text and layout come from the resource file. Only the unit ID box is
 * left editable. The protected fields let derived tabs fill in values and handle the button.
 */
using Infragistics.Win.Misc;
using System.Windows.Forms;
using Infragistics.Win;
using System.ComponentModel;
using System.Drawing;
using Calvetix.LCDriver.CBM20A.CommonData;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// 検出器のConfigタブの共通BaseUI
    /// </summary>
    public class DetectorConfigBaseUI :  ConfigBaseUI
    {
        /// <summary>
        /// Never assigned here, so Dispose passes straight to the base.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// _ultraButtonSystemCheck
        /// </summary>
        protected UltraButton _ultraButtonSystemCheck;

        /// <summary>
        /// _ultraTextModel
        /// </summary>
        protected UltraTextEditor _ultraTextModel;

        /// <summary>
        /// _ultraTextPort
        /// </summary>
        protected UltraTextEditor _ultraTextPort;

        /// <summary>
        /// _ultraTextSerialNumber
        /// </summary>
        protected UltraTextEditor _ultraTextSerialNumber;

        /// <summary>
        /// _ultraTextRomVersion
        /// </summary>
        protected UltraTextEditor _ultraTextRomVersion;

        /// <summary>
        /// _ultraTextUnitID
        /// </summary>
        protected UltraTextEditor _ultraTextUnitID;

        /// <summary>
        /// Portラベル
        /// </summary>
        protected UltraLabel _ultraLabelPort;

        /// <summary>
        /// 検出器のConfigタブの共通のBaseUIのコンストラクト
        /// </summary>
        public DetectorConfigBaseUI()
            : base()
        {
            //デザイナで自動生成されたコードのコンポーネントの初期化
            this.InitializeComponent();
            // Set after InitializeComponent, this overrides any resource-supplied size with the
            // same 550x129 used as MinimumSize.
            this.Size = new System.Drawing.Size(550, 129);
        }

        /// <summary>
        /// 検出器のConfigタブの共通のBaseUIの破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナで自動生成されたコードのコンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetectorConfigBaseUI));
            this._ultraLabelPort = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTextModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextRomVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraButtonSystemCheck = new Infragistics.Win.Misc.UltraButton();
            Infragistics.Win.Misc.UltraLabel _ultraLabelModel = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRomVersion = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelUnitID = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._ultraPanelCommon.ClientArea.SuspendLayout();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelCommon
            // 
            // 
            // _ultraPanelCommon.ClientArea
            // 
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextRomVersion);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraLabelPort);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelRomVersion);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextPort);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextSerialNumber);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelSerialNumber);
            resources.ApplyResources(this._ultraPanelCommon, "_ultraPanelCommon");
            // 
            // _ultraPanelGeneral
            // 
            // 
            // _ultraPanelGeneral.ClientArea
            // 
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraButtonSystemCheck);
            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            // 
            // _ultraLabelModel
            // 
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelModel.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelModel, "_ultraLabelModel");
            _ultraLabelModel.Name = "_ultraLabelModel";
            // 
            // _ultraLabelPort
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelPort.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelPort, "_ultraLabelPort");
            this._ultraLabelPort.Name = "_ultraLabelPort";
            // 
            // _ultraLabelSerialNumber
            // 
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelSerialNumber.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelSerialNumber, "_ultraLabelSerialNumber");
            _ultraLabelSerialNumber.Name = "_ultraLabelSerialNumber";
            // 
            // _ultraLabelRomVersion
            // 
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelRomVersion.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelRomVersion, "_ultraLabelRomVersion");
            _ultraLabelRomVersion.Name = "_ultraLabelRomVersion";
            // 
            // _ultraLabelUnitID
            // 
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelUnitID.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelUnitID, "_ultraLabelUnitID");
            _ultraLabelUnitID.Name = "_ultraLabelUnitID";
            // 
            // _ultraTextModel
            // 
            resources.ApplyResources(this._ultraTextModel, "_ultraTextModel");
            this._ultraTextModel.MaxLength = 15;
            this._ultraTextModel.Name = "_ultraTextModel";
            this._ultraTextModel.ReadOnly = true;
            // 
            // _ultraTextPort
            // 
            resources.ApplyResources(this._ultraTextPort, "_ultraTextPort");
            this._ultraTextPort.Name = "_ultraTextPort";
            this._ultraTextPort.ReadOnly = true;
            // 
            // _ultraTextSerialNumber
            // 
            resources.ApplyResources(this._ultraTextSerialNumber, "_ultraTextSerialNumber");
            this._ultraTextSerialNumber.MaxLength = 15;
            this._ultraTextSerialNumber.Name = "_ultraTextSerialNumber";
            this._ultraTextSerialNumber.ReadOnly = true;
            // 
            // _ultraTextRomVersion
            // 
            resources.ApplyResources(this._ultraTextRomVersion, "_ultraTextRomVersion");
            this._ultraTextRomVersion.MaxLength = 15;
            this._ultraTextRomVersion.Name = "_ultraTextRomVersion";
            this._ultraTextRomVersion.ReadOnly = true;
            // 
            // _ultraTextUnitID
            // 
            resources.ApplyResources(this._ultraTextUnitID, "_ultraTextUnitID");
            this._ultraTextUnitID.MaxLength = 15;
            this._ultraTextUnitID.Name = "_ultraTextUnitID";
            // 
            // _ultraButtonSystemCheck
            // 
            resources.ApplyResources(this._ultraButtonSystemCheck, "_ultraButtonSystemCheck");
            this._ultraButtonSystemCheck.Name = "_ultraButtonSystemCheck";
            // 
            // DetectorConfigBaseUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(550, 129);
            this.Name = "DetectorConfigBaseUI";
            this._ultraPanelCommon.ClientArea.ResumeLayout(false);
            this._ultraPanelCommon.ClientArea.PerformLayout();
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

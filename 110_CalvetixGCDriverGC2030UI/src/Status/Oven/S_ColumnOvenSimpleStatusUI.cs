/*
 * A narrow "Simple" column-oven status panel with a 145-pixel-wide layout. It holds one oven
 * parameter indicator bound to the SetTemp_Oven command and hides the line-number indicator.
 * Unlike the advanced panel, it has no consumables button and no UpdateUI override, so all
 * refreshing goes through ColumnOvenStatusUIBase.
 */
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030Status;

namespace Calvetix.GCDriver.GC2030UI.Status.Oven

{
    /// <summary>
    /// From &ldquo;Oven Simple&rdquo; screen; Oven-status setting area
    /// カラムオーブンの「シンプル表示」ステータスの表示領域を継承しています
    /// </summary>
    public class S_ColumnOvenSimpleStatusUI : ColumnOvenStatusUIBase
    {
        #region constructor
        /// <summary>
        /// InitializeComponent：Initialization of component
        /// </summary>
        public S_ColumnOvenSimpleStatusUI(GCZStatusData refStatusData)
            : base(refStatusData)
         {

            // This call must run first, because it creates _indicateOvenParamCtrl, which the next
            // line passes to the base class.
            InitializeComponent();

            // The designer code leaves the indicator's monitor, settings, ready and summary IDs
            // null before this base call receives it.
            this.SetColumnStatusID( this._indicateOvenParamCtrl );

        }
        #endregion constructor


        #region InitializeComponent
        /// <summary>
        /// InitializeComponent：Initialization of component
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicateOvenParamCtrl;



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._indicateOvenParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._devicePanel.ClientArea.SuspendLayout();
            this._devicePanel.SuspendLayout();
            this._contentsPanel.ClientArea.SuspendLayout();
            this._contentsPanel.SuspendLayout();
            this._statusPanel.ClientArea.SuspendLayout();
            this._statusPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _devicePanel
            // 
            this._devicePanel.Size = new System.Drawing.Size(145, 35);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.OvenIcon;;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(145, 151);
            // 
            // _statusPanel.ClientArea
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicateOvenParamCtrl);
            // 
            // _statusPanel
            // 
            this._statusPanel.Size = new System.Drawing.Size(145, 116);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Visible = false;

            // 
            // _indicateOvenParamCtrl
            // 
            this._indicateOvenParamCtrl.CustomButtonCaption = null;
            this._indicateOvenParamCtrl.DisconnectStatusSumamry = null;
            this._indicateOvenParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateOvenParamCtrl.EnableMonitorValue = true;
            this._indicateOvenParamCtrl.EnableSettingsValue = true;
            this._indicateOvenParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateOvenParamCtrl.ID_CMD_Set = "SetTemp_Oven";
            this._indicateOvenParamCtrl.ID_Monitor = null;
            this._indicateOvenParamCtrl.ID_Ready = null;
            this._indicateOvenParamCtrl.ID_Settings = null;
            this._indicateOvenParamCtrl.ID_StatusSummary = null;
            this._indicateOvenParamCtrl.IsEnabled = true;
            this._indicateOvenParamCtrl.IsReady = true;
            this._indicateOvenParamCtrl.Location = new System.Drawing.Point(0, 0);
            this._indicateOvenParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this._indicateOvenParamCtrl.MonitorValue = "";
            this._indicateOvenParamCtrl.Name = "_indicateOvenParamCtrl";            
            this._indicateOvenParamCtrl.SettingDialogCaption = "";
            this._indicateOvenParamCtrl.SettingsValue = "";
            this._indicateOvenParamCtrl.Size = new System.Drawing.Size(145, 35);
            this._indicateOvenParamCtrl.StatusSummary = null;
            this._indicateOvenParamCtrl.TabIndex = 6;
            // 
            // S_ColumnOvenSimpleStatusUI
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "S_ColumnOvenSimpleStatusUI";
            this.Size = new System.Drawing.Size(145, 151);
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ClientArea.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false); 
  
        }

        #endregion

        #endregion InitializeComponent

    }
}

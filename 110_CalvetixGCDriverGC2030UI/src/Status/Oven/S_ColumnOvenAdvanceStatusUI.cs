/*
 * A wide "Advanced" column-oven status panel. It holds an oven parameter indicator wired to the
 * SetTemp_Oven command and a consumables button whose factory is built from the oven status. Each
 * UpdateUI runs the base refresh first. It then shows the button only when the incoming view model
 * contains an entry for the oven status's CRGOvenUsedTime ID.
 */
using Calvetix.GCDriver.GCUIControl;
using System.Linq;
using Calvetix.GCUCDriverUI;
using System.Collections.Generic;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030Status;
namespace Calvetix.GCDriver.GC2030UI.Status.Oven
{
    /// <summary>
    /// 「Oven Advanced」画面－オーブンステータス設定領域
    /// カラムオーブンの「Advanced」ステータスの表示領域を継承しています
    /// </summary>
    public class S_ColumnOvenAdvanceStatusUI : ColumnOvenStatusUIBase
    {
        /// <summary>
        /// Created in InitializeComponent. Its visibility is recomputed on every UpdateUI call.
        /// </summary>
        private Calvetix.GCDriver.GCUIControl.LaunchFormButton _buttonConsumableReset;

        #region constructor
        /// <summary>
        /// InitializeComponent：Initialization of component
        /// </summary>
        public S_ColumnOvenAdvanceStatusUI(GCZStatusData refStatusData)
            : base(refStatusData)
        {
            this.InitializeComponent();

            // This must follow InitializeComponent, which creates the button. The factory is built
            // once from the oven status held at construction.
            this._buttonConsumableReset.SetFactory(new ColumnOvenConsumablesFormFactory( refStatusData.OvenStatus ));

            // The base call receives the indicator only after InitializeComponent has created it.
            this.SetColumnStatusID( this._indicateOvenParamCtrl );

        }
        #endregion constructor


        #region UpdateUI with OvenStatus consumables
        /// <summary>
        /// Update Oven-status from projection data
        /// モニタ通信にて取得したオーブンのステータス情報をUIに表示を更新を行います
        /// </summary>
        /// <param name="viewModel">The monitor/status data (in the form of IViewModel)</param>
        /// <param name="commandViewModel">The command data (in the form of IViewModel)</param>
        public override void UpdateUI(IViewModelStruct viewModel,List<IDirectControlViewModel> commandViewModel)
        {
            // The base refresh runs before the button check, so the common oven display is updated
            // even if the lookup below finds nothing.
            base.UpdateUI(viewModel, commandViewModel);


            ViewModelFindService SupplyFrequencyUseTimeFind = new ViewModelFindService();
            // The lookup searches the monitor view model with the CRGOvenUsedTime ID. A null
            // result means the view model has no such entry.
            IViewModel SupplyFrequencyUseTimeViewModel = SupplyFrequencyUseTimeFind.Find(this.RefStatusData.OvenStatus.CRGOvenUsedTime.GetID(),  viewModel);

            // For example, if the data lacks the used-time entry, the button is hidden. If a later
            // update includes it, the button becomes visible again.
            this._buttonConsumableReset.Visible = (SupplyFrequencyUseTimeViewModel != null) ? true : false;
            return;
        }
        #endregion UpdateUI with OvenStatus consumables


        #region InitializeComponent
        /// <summary>
        /// InitializeComponent：Initialization of component
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicateOvenParamCtrl;



        /// <summary>
        /// Disposes the designer container when disposing is true, then always defers to the base
        /// class.
        /// </summary>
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
            this._buttonConsumableReset = new Calvetix.GCDriver.GCUIControl.LaunchFormButton();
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
            this._devicePanel.ClientArea.Controls.Add(this._buttonConsumableReset);
            this._devicePanel.Size = new System.Drawing.Size(445, 35);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.OvenIcon;;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(445, 151);
            // 
            // _statusPanel.ClientArea
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicateOvenParamCtrl);
            // 
            // _statusPanel
            // 
            this._statusPanel.Size = new System.Drawing.Size(445, 116);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(396, 1);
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
            this._indicateOvenParamCtrl.Size = new System.Drawing.Size(445, 35);
            this._indicateOvenParamCtrl.StatusSummary = null;
            this._indicateOvenParamCtrl.TabIndex = 4;
            // 
            // _buttonConsumableReset
            // 
            this._buttonConsumableReset.AbstructImage = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables;
            this._buttonConsumableReset.AbstructImage_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables_L;
            this._buttonConsumableReset.AbstructSize = new System.Drawing.Size(30, 30);
            this._buttonConsumableReset.AbstructSize_Large = new System.Drawing.Size(40, 40);
            this._buttonConsumableReset.Image = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables;
            this._buttonConsumableReset.Image_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables_L;
            this._buttonConsumableReset.Location = new System.Drawing.Point(151, 0);
            this._buttonConsumableReset.Margin = new System.Windows.Forms.Padding(0);
            this._buttonConsumableReset.Name = "_buttonConsumableReset";
            this._buttonConsumableReset.Size = new System.Drawing.Size(32, 32);
            this._buttonConsumableReset.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._buttonConsumableReset.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._buttonConsumableReset.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._buttonConsumableReset.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._buttonConsumableReset.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._buttonConsumableReset.TabIndex = 12;
            // 
            // S_ColumnOvenAdvanceStatusUI
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "S_ColumnOvenAdvanceStatusUI";
            this.Size = new System.Drawing.Size(445, 151);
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

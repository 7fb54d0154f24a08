namespace Calvetix.GCDriver.GC2030UI.Status.Oven
{
    using Calvetix.GCDriver.GC2030UI.Properties;
    using Calvetix.GCDriver.GC2030UI.Status.Common;

    public class ColumnOvenStatusUIBase : StatusTileBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private string _statusSummaryID = string.Empty;

        #region コンストラクタ
        public ColumnOvenStatusUIBase() : base()
        {
            this.InitializeComponent();
        }

        public ColumnOvenStatusUIBase(Calvetix.GCDriver.GC2030Status.GCZStatusData refStatusData)
            : base(refStatusData)
        {
            this.InitializeComponent();
            _statusSummaryID = refStatusData.SystemStatus.SystemStatus.GetID();
        }
        #endregion
        #region プロテクトメソッド

        /// <summary>
        /// 共通項目の設定
        /// </summary>
        /// <param name="control">インジゲートパラメーター</param>
        protected void SetColumnStatusID(Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI control)
        {
            control.ID_StatusSummary = _statusSummaryID;
            control.DisconnectStatusSumamry = Calvetix.GCDriver.GC2030Status.EGCUCStatus.NotConnected.ToString();
            control.ID_Monitor = this.RefStatusData.OvenStatus.Temp.GetID();
            control.ID_Ready = this.RefStatusData.OvenStatus.TempReady.GetID();
            control.ID_Settings = this.RefStatusData.OvenStatus.TempSet.GetID();

            //  デバイス名称非表示
            _deviceInfoControl.NameVisible = false;
        }

        #endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnOvenStatusUIBase));
            this._devicePanel.ClientArea.SuspendLayout();
            this._devicePanel.SuspendLayout();
            this._contentsPanel.ClientArea.SuspendLayout();
            this._contentsPanel.SuspendLayout();
            this._statusPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = ((System.Drawing.Bitmap)(resources.GetObject("_deviceInfoControl.DeviceIcon")));
            // 
            // ColumnOvenStatusUIBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ColumnOvenStatusUIBase";
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

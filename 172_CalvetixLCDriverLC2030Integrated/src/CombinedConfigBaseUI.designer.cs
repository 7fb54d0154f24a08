namespace Calvetix.LCDriver.LC2030.IntegratedBaseUI
{
    public partial class CombinedConfigBaseUI : ConfigBaseUI, Calvetix.UniversalControl.UI.AutoConfigInterfaces.IUCUICombinedConfigBase, Calvetix.UniversalControl.UI.AutoConfigInterfaces.IUCUICombinedConfigModifyState
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// /// コンストラクタ
        /// </summary>
        public CombinedConfigBaseUI():base()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this._ultraPanelCommon = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelGeneral = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelCommon
            // 
            this._ultraPanelCommon.Dock = System.Windows.Forms.DockStyle.Top;
            this._ultraPanelCommon.Location = new System.Drawing.Point(0, 0);
            this._ultraPanelCommon.Name = "_ultraPanelCommon";
            this._ultraPanelCommon.Size = new System.Drawing.Size(10, 100);
            this._ultraPanelCommon.TabIndex = 1;
            // 
            // _ultraPanelGeneral
            // 
            this._ultraPanelGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ultraPanelGeneral.Location = new System.Drawing.Point(0, 100);
            this._ultraPanelGeneral.Name = "_ultraPanelGeneral";
            this._ultraPanelGeneral.Size = new System.Drawing.Size(10, 0);
            this._ultraPanelGeneral.TabIndex = 2;

            // 
            // CombinedConfigBaseUI
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraPanelGeneral);
            this.Controls.Add(this._ultraPanelCommon);
            this.Name = "CombinedConfigBaseUI";
            this.Size = new System.Drawing.Size(10, 10);
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected Infragistics.Win.Misc.UltraPanel _ultraPanelCommon;
        protected Infragistics.Win.Misc.UltraPanel _ultraPanelGeneral;

        #endregion
    }
}

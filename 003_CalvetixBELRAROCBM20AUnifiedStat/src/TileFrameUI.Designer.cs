namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    partial class TileFrameUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelUI = new Infragistics.Win.Misc.UltraPanel();
            this._tileHeaderBaseUI = new Calvetix.BELRARO.CBM20A.UnifiedStatus.TileHeaderBaseUI();
            this._statusFrameUI = new Calvetix.BELRARO.CBM20A.UnifiedStatus.StatusFrameUI();
            this._ultraPanelHeader.ClientArea.SuspendLayout();
            this._ultraPanelHeader.SuspendLayout();
            this._ultraPanelUI.ClientArea.SuspendLayout();
            this._ultraPanelUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelHeader
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 175 ) ) ) ) ,( (int)( ( (byte)( 178 ) ) ) ) ,( (int)( ( (byte)( 182 ) ) ) ) );
            appearance1.FontData.Name = "Segoe UI";
            appearance1.FontData.SizeInPoints = 9F;
            this._ultraPanelHeader.Appearance = appearance1;
            // 
            // _ultraPanelHeader.ClientArea
            // 
            this._ultraPanelHeader.ClientArea.Controls.Add( this._tileHeaderBaseUI );
            this._ultraPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._ultraPanelHeader.Location = new System.Drawing.Point( 5 ,5 );
            this._ultraPanelHeader.Name = "_ultraPanelHeader";
            this._ultraPanelHeader.Size = new System.Drawing.Size( 160 ,19 );
            this._ultraPanelHeader.TabIndex = 0;
            // 
            // _tileHeaderBaseUI
            // 
            this._tileHeaderBaseUI.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 175 ) ) ) ) ,( (int)( ( (byte)( 178 ) ) ) ) ,( (int)( ( (byte)( 182 ) ) ) ) );
            this._tileHeaderBaseUI.ComponentID = Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV;
            this._tileHeaderBaseUI.DetectorType = Calvetix.BELRARO.CBM20A.UnifiedStatus.ChangedDetectorEventArgs.EnumDetectorType.Detector;
            this._tileHeaderBaseUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tileHeaderBaseUI.IsContainAnalogInput = false;
            this._tileHeaderBaseUI.IsContainDetactor = false;
            this._tileHeaderBaseUI.IsContainPDA = false;
            this._tileHeaderBaseUI.Location = new System.Drawing.Point( 0 ,0 );
            this._tileHeaderBaseUI.ModuleName = "module name";
            this._tileHeaderBaseUI.Name = "_tileHeaderBaseUI";
            this._tileHeaderBaseUI.Size = new System.Drawing.Size( 160 ,19 );
            this._tileHeaderBaseUI.StandAlone = false;
            this._tileHeaderBaseUI.TabIndex = 0;
            this._tileHeaderBaseUI.TileState = Calvetix.BELRARO.CBM20A.CommonData.EnumTileState.Normal;
            this._tileHeaderBaseUI.Click_ChangePanelState += new System.EventHandler( this.Click_ChangePanelState );
            this._tileHeaderBaseUI.Click_ChangePort += new System.EventHandler( this.Click_ChangePort );
            this._tileHeaderBaseUI.Click_ShowInstrumentInformation += new System.EventHandler( this.Click_ShowInstrumentInformation );
            this._tileHeaderBaseUI.Click_ChangeDetector += new System.EventHandler<Calvetix.BELRARO.CBM20A.UnifiedStatus.ChangedDetectorEventArgs>( this.Click_ChangeDetector );
            // 
            // _ultraPanelUI
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 222 ) ) ) ) ,( (int)( ( (byte)( 224 ) ) ) ) ,( (int)( ( (byte)( 227 ) ) ) ) );
            this._ultraPanelUI.Appearance = appearance2;
            // 
            // _ultraPanelUI.ClientArea
            // 
            this._ultraPanelUI.ClientArea.Controls.Add( this._statusFrameUI );
            this._ultraPanelUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ultraPanelUI.Location = new System.Drawing.Point( 5 ,24 );
            this._ultraPanelUI.Name = "_ultraPanelUI";
            this._ultraPanelUI.Size = new System.Drawing.Size( 160 ,151 );
            this._ultraPanelUI.TabIndex = 1;
            // 
            // _statusFrameUI
            // 
            this._statusFrameUI.AutoSize = true;
            this._statusFrameUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._statusFrameUI.CurrentKey = "";
            this._statusFrameUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this._statusFrameUI.Location = new System.Drawing.Point( 0 ,0 );
            this._statusFrameUI.Name = "_statusFrameUI";
            this._statusFrameUI.Size = new System.Drawing.Size( 160 ,151 );
            this._statusFrameUI.StatusUIList = null;
            this._statusFrameUI.TabIndex = 0;
            this._statusFrameUI.TileFrameType = Calvetix.BELRARO.CBM20A.UnifiedStatus.TileFrameData.EnumTileFrameType.Base;
            // 
            // TileFrameUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this._ultraPanelUI );
            this.Controls.Add( this._ultraPanelHeader );
            this.Name = "TileFrameUI";
            this.Padding = new System.Windows.Forms.Padding( 5 ,5 ,0 ,5 );
            this.Size = new System.Drawing.Size( 165 ,180 );
            this._ultraPanelHeader.ClientArea.ResumeLayout( false );
            this._ultraPanelHeader.ResumeLayout( false );
            this._ultraPanelUI.ClientArea.ResumeLayout( false );
            this._ultraPanelUI.ClientArea.PerformLayout();
            this._ultraPanelUI.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelUI;
        private TileHeaderBaseUI _tileHeaderBaseUI;
        private StatusFrameUI _statusFrameUI;
    }
}

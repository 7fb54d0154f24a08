#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.PDA
{
    partial class ModuleStatusTileUI
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ModuleStatusTileUI));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
            this._aboutButton = new Calvetix.BELRARO.CBM20A.CommonUI.AboutButton();
            this._ultraLabelModule = new Infragistics.Win.Misc.UltraLabel();
            this._statusUI = new global::Calvetix.BELRARO.CBM20A.PDA.StatusUI();
            this._ultraPanelHeader.ClientArea.SuspendLayout();
            this._ultraPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelHeader
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraPanelHeader.Appearance = appearance1;
            // 
            // _ultraPanelHeader.ClientArea
            // 
            this._ultraPanelHeader.ClientArea.Controls.Add(this._aboutButton);
            this._ultraPanelHeader.ClientArea.Controls.Add(this._ultraLabelModule);
            this._ultraPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._ultraPanelHeader.Location = new System.Drawing.Point(0, 0);
            this._ultraPanelHeader.MaximumSize = new System.Drawing.Size(445, 25);
            this._ultraPanelHeader.MinimumSize = new System.Drawing.Size(325, 19);
            this._ultraPanelHeader.Name = "_ultraPanelHeader";
            this._ultraPanelHeader.Size = new System.Drawing.Size(325, 19);
            this._ultraPanelHeader.TabIndex = 0;
            // 
            // _aboutButton
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            appearance2.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackgroundDisabled")));
            appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this._aboutButton.Appearance = appearance2;
            this._aboutButton.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._aboutButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_aboutButton.BackgroundImage")));
            this._aboutButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._aboutButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this._aboutButton.ImageSize = new System.Drawing.Size(11, 11);
            this._aboutButton.Location = new System.Drawing.Point(306, 0);
            this._aboutButton.Margin = new System.Windows.Forms.Padding(0);
            this._aboutButton.Name = "_aboutButton";
            this._aboutButton.ShowFocusRect = false;
            this._aboutButton.ShowOutline = false;
            this._aboutButton.Size = new System.Drawing.Size(19, 19);
            this._aboutButton.TabIndex = 2;
            this._aboutButton.TabStop = false;
            this._aboutButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._aboutButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._aboutButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._aboutButton.Click += new System.EventHandler(this._aboutButton_Click);
            // 
            // _ultraLabelModule
            // 
            this._ultraLabelModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            appearance3.FontData.Name = "Segoe UI";
            appearance3.FontData.SizeInPoints = 9F;
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance3.TextVAlignAsString = "Middle";
            this._ultraLabelModule.Appearance = appearance3;
            this._ultraLabelModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelModule.Location = new System.Drawing.Point(0, 0);
            this._ultraLabelModule.Name = "_ultraLabelModule";
            this._ultraLabelModule.Size = new System.Drawing.Size(285, 19);
            this._ultraLabelModule.TabIndex = 1;
            this._ultraLabelModule.Text = "PDA";
            this._ultraLabelModule.WrapText = false;
            // 
            // _statusUI
            // 
            this._statusUI.AutoSize = true;
            this._statusUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._statusUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._statusUI.Location = new System.Drawing.Point(0, 19);
            this._statusUI.Margin = new System.Windows.Forms.Padding(0);
            this._statusUI.MaximumSize = new System.Drawing.Size(445, 211);
            this._statusUI.MinimumSize = new System.Drawing.Size(325, 151);
            this._statusUI.Name = "_statusUI";
            this._statusUI.Size = new System.Drawing.Size(325, 154);
            this._statusUI.TabIndex = 0;
            this._statusUI.TileSize = Calvetix.BELRARO.CBM20A.CommonData.EnumTileSize.Normal;
            this._statusUI.TileState = Calvetix.BELRARO.CBM20A.CommonData.EnumTileState.Normal;
            this._statusUI.DriverRequest += new Calvetix.UniversalControl.Types.DriverRequestEventHandler(this.FireDriverRequest);
            this._statusUI.LogEntry += new Calvetix.UniversalControl.Types.LogEntryEventHandler(this.FireLogEntry);
            this._statusUI.DirectControl += new Calvetix.UniversalControl.Types.DirectControlEventHandler(this.FireDirectControl);
            this._statusUI.RequestResponse += new Calvetix.UniversalControl.Types.RequestResponseEventHandler(this.FireRequestResponse);
            // 
            // ModuleStatusTileUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._statusUI);
            this.Controls.Add(this._ultraPanelHeader);
            this.MaximumSize = new System.Drawing.Size(445, 236);
            this.MinimumSize = new System.Drawing.Size(325, 170);
            this.Name = "ModuleStatusTileUI";
            this.Size = new System.Drawing.Size(325, 170);
            this._ultraPanelHeader.ClientArea.ResumeLayout(false);
            this._ultraPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;
        protected Infragistics.Win.Misc.UltraLabel _ultraLabelModule;
        private StatusUI _statusUI;
        private Calvetix.BELRARO.CBM20A.CommonUI.AboutButton _aboutButton;
    }
}
#pragma warning restore 1591

namespace Calvetix.BELRARO.CBM20A.PDA
{
    partial class AdvancedUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelLamp = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSlitWidth = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSlitWidthUnit = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPorality = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboLamp = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSlitWidth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraCheckUVCutFilter = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraComboPorality = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelPorality = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelUVCutFilter = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboLamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSlitWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUVCutFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPorality)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this._ultraPanelPorality.ClientArea.SuspendLayout();
            this._ultraPanelPorality.SuspendLayout();
            this._ultraPanelUVCutFilter.ClientArea.SuspendLayout();
            this._ultraPanelUVCutFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelLamp
            // 
            appearance1.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelLamp.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelLamp, "_ultraLabelLamp");
            _ultraLabelLamp.Name = "_ultraLabelLamp";
            // 
            // _ultraLabelSlitWidth
            // 
            appearance2.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelSlitWidth.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelSlitWidth, "_ultraLabelSlitWidth");
            _ultraLabelSlitWidth.Name = "_ultraLabelSlitWidth";
            // 
            // _ultraLabelSlitWidthUnit
            // 
            appearance3.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelSlitWidthUnit.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelSlitWidthUnit, "_ultraLabelSlitWidthUnit");
            _ultraLabelSlitWidthUnit.Name = "_ultraLabelSlitWidthUnit";
            // 
            // _ultraLabelPorality
            // 
            appearance4.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelPorality.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelPorality, "_ultraLabelPorality");
            _ultraLabelPorality.Name = "_ultraLabelPorality";
            // 
            // _ultraComboLamp
            // 
            this._ultraComboLamp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboLamp, "_ultraComboLamp");
            this._ultraComboLamp.Name = "_ultraComboLamp";
            this._ultraComboLamp.ValueChanged += new System.EventHandler(this.ultraCombo_ValueChanged);
            // 
            // _ultraComboSlitWidth
            // 
            this._ultraComboSlitWidth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSlitWidth, "_ultraComboSlitWidth");
            this._ultraComboSlitWidth.Name = "_ultraComboSlitWidth";
            this._ultraComboSlitWidth.ValueChanged += new System.EventHandler(this.ultraCombo_ValueChanged);
            // 
            // _ultraCheckUVCutFilter
            // 
            resources.ApplyResources(this._ultraCheckUVCutFilter, "_ultraCheckUVCutFilter");
            this._ultraCheckUVCutFilter.Name = "_ultraCheckUVCutFilter";
            this._ultraCheckUVCutFilter.CheckStateChanged += new System.EventHandler(this.ultraCombo_ValueChanged);
            // 
            // _ultraComboPorality
            // 
            this._ultraComboPorality.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboPorality, "_ultraComboPorality");
            this._ultraComboPorality.Name = "_ultraComboPorality";
            this._ultraComboPorality.ValueChanged += new System.EventHandler(this.ultraCombo_ValueChanged);
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelPorality, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelUVCutFilter, 0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _ultraPanelPorality
            // 
            // 
            // _ultraPanelPorality.ClientArea
            // 
            this._ultraPanelPorality.ClientArea.Controls.Add(this._ultraComboPorality);
            this._ultraPanelPorality.ClientArea.Controls.Add(_ultraLabelPorality);
            resources.ApplyResources(this._ultraPanelPorality, "_ultraPanelPorality");
            this._ultraPanelPorality.Name = "_ultraPanelPorality";
            // 
            // _ultraPanelUVCutFilter
            // 
            // 
            // _ultraPanelUVCutFilter.ClientArea
            // 
            this._ultraPanelUVCutFilter.ClientArea.Controls.Add(this._ultraCheckUVCutFilter);
            resources.ApplyResources(this._ultraPanelUVCutFilter, "_ultraPanelUVCutFilter");
            this._ultraPanelUVCutFilter.Name = "_ultraPanelUVCutFilter";
            // 
            // AdvancedUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayoutPanel);
            this.Controls.Add(this._ultraComboSlitWidth);
            this.Controls.Add(_ultraLabelSlitWidth);
            this.Controls.Add(_ultraLabelSlitWidthUnit);
            this.Controls.Add(this._ultraComboLamp);
            this.Controls.Add(_ultraLabelLamp);
            this.Name = "AdvancedUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboLamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSlitWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUVCutFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPorality)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._ultraPanelPorality.ClientArea.ResumeLayout(false);
            this._ultraPanelPorality.ClientArea.PerformLayout();
            this._ultraPanelPorality.ResumeLayout(false);
            this._ultraPanelUVCutFilter.ClientArea.ResumeLayout(false);
            this._ultraPanelUVCutFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region field

        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboLamp;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSlitWidth;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUVCutFilter;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPorality;

        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPorality;
        
        private Infragistics.Win.Misc.UltraPanel _ultraPanelUVCutFilter;

        #endregion                

        #region プロパティ

        /// <summary>
        /// UV Cutを表示／非表示のセッター／ゲッターです。
        /// </summary>
        public bool IsShowUVVutFilter
        {
            get { return _ultraPanelUVCutFilter.Visible; }
            set { _ultraPanelUVCutFilter.Visible = value; }
        }

        #endregion
    }
}

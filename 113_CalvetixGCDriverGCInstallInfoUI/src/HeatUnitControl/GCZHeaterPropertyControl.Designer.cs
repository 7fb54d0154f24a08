using Infragistics.Win;
namespace Calvetix.GCDriver.GCInstallInfoUI.HeatUnitControl
{
    /// <summary>
    /// ヒータ個別設定コントロール
    /// </summary>
    partial class GCZHeaterPropertyControl
    {
        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// Dispose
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
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// <para>コンポーネント デザイナ サポートに必要なメソッドです。</para>
        /// <para>このメソッドの内容をコード エディタで変更しないでください。</para>
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            this._ultraCheckEditorUse = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraComboEditorType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraTextEditorName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextEditorPos = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorUse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraCheckEditorUse
            // 
            appearance.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this._ultraCheckEditorUse.Appearance = appearance;
            this._ultraCheckEditorUse.Location = new System.Drawing.Point(3, 4);
            this._ultraCheckEditorUse.Name = "_ultraCheckEditorUse";
            this._ultraCheckEditorUse.Size = new System.Drawing.Size(92, 20);
            this._ultraCheckEditorUse.TabIndex = 0;
            this._ultraCheckEditorUse.Text = "<<Name>>";
            // 
            // _ultraComboEditorType
            // 
            this._ultraComboEditorType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._ultraComboEditorType.Location = new System.Drawing.Point(149, 3);
            this._ultraComboEditorType.Name = "_ultraComboEditorType";
            this._ultraComboEditorType.Size = new System.Drawing.Size(155, 21);
            this._ultraComboEditorType.TabIndex = 1;
            // 
            // _ultraTextEditorName
            // 
            this._ultraTextEditorName.Location = new System.Drawing.Point(389, 3);
            this._ultraTextEditorName.Name = "_ultraTextEditorName";
            this._ultraTextEditorName.Size = new System.Drawing.Size(100, 21);
            this._ultraTextEditorName.TabIndex = 2;
            // 
            // _ultraTextEditorPos
            // 
            this._ultraTextEditorPos.Location = new System.Drawing.Point(567, 3);
            this._ultraTextEditorPos.Name = "_ultraTextEditorPos";
            this._ultraTextEditorPos.Size = new System.Drawing.Size(62, 21);
            this._ultraTextEditorPos.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(348, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(513, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "Position:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(111, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "Type:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // GCZHeaterPropertyControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._ultraTextEditorPos);
            this.Controls.Add(this._ultraTextEditorName);
            this.Controls.Add(this._ultraComboEditorType);
            this.Controls.Add(this._ultraCheckEditorUse);
            this.Name = "GCZHeaterPropertyControl";
            this.Size = new System.Drawing.Size(654, 29);
            this.Load += new System.EventHandler(this.GCZHeaterPropertyControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorUse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEditorUse;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorPos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}

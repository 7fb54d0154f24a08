using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.LC2030.Pump
{
    partial class FlowPathSettingUI
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components;

        private UltraPanel _ultraPanelFlowLineSetting;
        private UltraLabel _ultraLabelFlowLine;
        private UltraComboEditor _ultraComboEditorFlowLine;
        private System.Windows.Forms.BindingSource _bindingSource;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowPathSettingUI));
            this._ultraPanelFlowLineSetting = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboEditorFlowLine = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelFlowLine = new Infragistics.Win.Misc.UltraLabel();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraPanelFlowLineSetting.ClientArea.SuspendLayout();
            this._ultraPanelFlowLineSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorFlowLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelFlowLineSetting
            // 
            // 
            // _ultraPanelFlowLineSetting.ClientArea
            // 
            this._ultraPanelFlowLineSetting.ClientArea.Controls.Add(this._ultraComboEditorFlowLine);
            this._ultraPanelFlowLineSetting.ClientArea.Controls.Add(this._ultraLabelFlowLine);
            resources.ApplyResources(this._ultraPanelFlowLineSetting, "_ultraPanelFlowLineSetting");
            this._ultraPanelFlowLineSetting.Name = "_ultraPanelFlowLineSetting";
            // 
            // _ultraComboEditorFlowLine
            // 
            this._ultraComboEditorFlowLine.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "FlowLine", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboEditorFlowLine.DropDownListWidth = -1;
            this._ultraComboEditorFlowLine.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboEditorFlowLine, "_ultraComboEditorFlowLine");
            this._ultraComboEditorFlowLine.Name = "_ultraComboEditorFlowLine";
            // 
            // _ultraLabelFlowLine
            // 
            resources.ApplyResources(this._ultraLabelFlowLine, "_ultraLabelFlowLine");
            this._ultraLabelFlowLine.Name = "_ultraLabelFlowLine";
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(MethodUIData);
            // 
            // FlowPathSettingUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._ultraPanelFlowLineSetting);
            this.Name = "FlowPathSettingUI";
            this._ultraPanelFlowLineSetting.ClientArea.ResumeLayout(false);
            this._ultraPanelFlowLineSetting.ClientArea.PerformLayout();
            this._ultraPanelFlowLineSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorFlowLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

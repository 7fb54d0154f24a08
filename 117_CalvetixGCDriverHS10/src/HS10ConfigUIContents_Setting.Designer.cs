using System.Drawing;
using System.Windows.Forms;

using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS10;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10
{
    public partial class HS10ConfigUIContents_Setting
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// システムレディ
        /// </summary>
        private BoolRadio_GroupLabelUI _systemReady;

        /// <summary>
        /// GC準備完了
        /// </summary>
        private BoolRadio_SetIntUI _gcReady;

        /// <summary>
        /// 解析モード
        /// </summary>
        private EnumRadio_SetIntUI _analysisMode;

        /// <summary>
        /// バイアル無しの時
        /// </summary>
        private EnumRadio_SetIntUI _noVialAction;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._analysisMode = new Calvetix.GCDriver.GCUIControl.EnumRadio_SetIntUI();
            this._noVialAction = new Calvetix.GCDriver.GCUIControl.EnumRadio_SetIntUI();
            this._gcReady = new Calvetix.GCDriver.GCUIControl.BoolRadio_SetIntUI();
            this._systemReady = new Calvetix.GCDriver.GCUIControl.BoolRadio_GroupLabelUI();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._systemReady, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._gcReady, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._noVialAction, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this._analysisMode, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(392, 244);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // _analysisMode
            // 
            this._analysisMode.DisplayString = "_groupLabel";
            this._analysisMode.ID = "HS10BatchConfig_AnalysisMode";
            this._analysisMode.intID = Calvetix.GCDriver.HS10.HS10AuditTrailFormat.Moved;
            this._analysisMode.Location = new System.Drawing.Point(3, 145);
            this._analysisMode.Name = "_analysisMode";
            this._analysisMode.radioFalseDisplayText = null;
            this._analysisMode.radioTrueDisplayText = null;
            this._analysisMode.ReadOnly = false;
            this._analysisMode.Size = new System.Drawing.Size(386, 45);
            this._analysisMode.TabIndex = 2;
            // 
            // _noVialAction
            // 
            this._noVialAction.DisplayString = "_groupLabel";
            this._noVialAction.ID = "HS10BatchConfig_NoVialAction";
            this._noVialAction.intID = Calvetix.GCDriver.HS10.HS10AuditTrailFormat.Moved;
            this._noVialAction.Location = new System.Drawing.Point(3, 196);
            this._noVialAction.Name = "_noVialAction";
            this._noVialAction.radioFalseDisplayText = null;
            this._noVialAction.radioTrueDisplayText = null;
            this._noVialAction.ReadOnly = false;
            this._noVialAction.Size = new System.Drawing.Size(386, 45);
            this._noVialAction.TabIndex = 3;
            // 
            // _gcReady
            // 
            this._gcReady.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._gcReady.DisplayString = "_groupLabel";
            this._gcReady.Enabled = false;
            this._gcReady.ID = "HS10BatchConfig_GCReady";
            this._gcReady.IntID = "HS10BatchConfig_GCReadyExtendTime";
            this._gcReady.IntLabelWidth = 210;
            this._gcReady.IntTextBoxWidth = 60;
            this._gcReady.Location = new System.Drawing.Point(3, 59);
            this._gcReady.Name = "_gcReady";
            this._gcReady.RadioFalseDisplayText = Calvetix.GCDriver.HS10.HS10AuditTrailFormat.Moved;
            this._gcReady.RadioTrueDisplayText = Calvetix.GCDriver.HS10.HS10AuditTrailFormat.Moved;
            this._gcReady.ReadOnly = false;
            this._gcReady.Size = new System.Drawing.Size(386, 80);
            this._gcReady.TabIndex = 1;
            // 
            // _systemReady
            // 
            this._systemReady.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._systemReady.DisplayString = "ultraGroupBox1";
            this._systemReady.ID = "HS10BatchConfig_SystemReady";
            this._systemReady.Location = new System.Drawing.Point(3, 3);
            this._systemReady.Name = "_systemReady";
            this._systemReady.radioFalseDisplayText = Calvetix.GCDriver.HS10.HS10AuditTrailFormat.Moved;
            this._systemReady.radioTrueDisplayText = Calvetix.GCDriver.HS10.HS10AuditTrailFormat.Moved;
            this._systemReady.ReadOnly = false;
            this._systemReady.Size = new System.Drawing.Size(386, 50);
            this._systemReady.TabIndex = 4;
            // 
            // HS10ConfigUIContents_Setting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "HS10ConfigUIContents_Setting";
            this.Size = new System.Drawing.Size(398, 250);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

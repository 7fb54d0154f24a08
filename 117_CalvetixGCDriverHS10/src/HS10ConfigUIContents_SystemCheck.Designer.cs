using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;


namespace Calvetix.GCDriver.HS10
{
    partial class HS10ConfigUIContents_SystemCheck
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._needleTimes = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._switchingValveTimes = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.loopUnitTimes = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _needleTimes
            // 
            this._needleTimes.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._needleTimes.DisplayString = "lbKey";
            this._needleTimes.ID = "HS10Config_NeedleTimes";
            this._needleTimes.LabelVisible = true;
            this._needleTimes.LabelWidth = 210;
            this._needleTimes.Location = new System.Drawing.Point(1, 25);
            this._needleTimes.Margin = new System.Windows.Forms.Padding(1);
            this._needleTimes.Name = "_needleTimes";
            this._needleTimes.ReadOnly = false;
            this._needleTimes.Size = new System.Drawing.Size(341, 22);
            this._needleTimes.TabIndex = 1;
            this._needleTimes.TextBoxWidth = 80;
            // 
            // _switchingValveTimes
            // 
            this._switchingValveTimes.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._switchingValveTimes.DisplayString = "lbKey";
            this._switchingValveTimes.ID = "HS10Config_SwitchingValveTimes";
            this._switchingValveTimes.LabelVisible = true;
            this._switchingValveTimes.LabelWidth = 210;
            this._switchingValveTimes.Location = new System.Drawing.Point(1, 1);
            this._switchingValveTimes.Margin = new System.Windows.Forms.Padding(1);
            this._switchingValveTimes.Name = "_switchingValveTimes";
            this._switchingValveTimes.ReadOnly = false;
            this._switchingValveTimes.Size = new System.Drawing.Size(341, 22);
            this._switchingValveTimes.TabIndex = 0;
            this._switchingValveTimes.TextBoxWidth = 80;
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.AutoSize = true;
            this._tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tableLayoutPanel.ColumnCount = 1;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.Controls.Add(this.loopUnitTimes, 0, 2);
            this._tableLayoutPanel.Controls.Add(this._switchingValveTimes, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._needleTimes, 0, 1);
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 3;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(343, 72);
            this._tableLayoutPanel.TabIndex = 4;
            // 
            // loopUnitTimes
            // 
            this.loopUnitTimes.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.loopUnitTimes.DisplayString = "lbKey";
            this.loopUnitTimes.ID = "HS10Config_LoopUnitTimes";
            this.loopUnitTimes.LabelVisible = true;
            this.loopUnitTimes.LabelWidth = 210;
            this.loopUnitTimes.Location = new System.Drawing.Point(1, 49);
            this.loopUnitTimes.Margin = new System.Windows.Forms.Padding(1);
            this.loopUnitTimes.Name = "loopUnitTimes";
            this.loopUnitTimes.ReadOnly = false;
            this.loopUnitTimes.Size = new System.Drawing.Size(341, 22);
            this.loopUnitTimes.TabIndex = 2;
            this.loopUnitTimes.TextBoxWidth = 80;
            // 
            // HS10ConfigUIContents_SystemCheck
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "HS10ConfigUIContents_SystemCheck";
            this.Size = new System.Drawing.Size(346, 75);
            this._tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Calvetix.GCDriver.GCUIControl.IntUI _needleTimes;
        private Calvetix.GCDriver.GCUIControl.IntUI _switchingValveTimes;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Calvetix.GCDriver.GCUIControl.IntUI loopUnitTimes;
    }
}

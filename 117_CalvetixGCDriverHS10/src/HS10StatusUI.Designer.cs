using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GCLogging;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS10;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.HS10DirectControl;
using Calvetix.GCDriver.HS10Method;
using Calvetix.GCDriver.HS10Status;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericAuditTrail;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.GCUCInformation;
using System.Linq;

namespace Calvetix.GCDriver.HS10
{
    partial class HS10StatusUI
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

        }

        #endregion
    }
    public class HS10SoftConfigUIContents : System.Windows.Forms.UserControl, IRootDataUI
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._enableOverlapInjection = new Calvetix.GCDriver.GCUIControl.BoolRadioUI();
            this._systemReady = new Calvetix.GCDriver.GCUIControl.BoolRadio_GroupLabelUI();
            this._gcReady = new Calvetix.GCDriver.GCUIControl.BoolRadio_SetIntUI();
            this._analysisMode = new Calvetix.GCDriver.GCUIControl.EnumRadio_SetIntUI();
            this._noVialAction = new Calvetix.GCDriver.GCUIControl.EnumRadio_SetIntUI();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._enableOverlapInjection, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._noVialAction, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this._systemReady, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._analysisMode, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._gcReady, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(392, 272);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // _enableOverlapInjection
            // 
            this._enableOverlapInjection.DisplayString = "lbKey";
            this._enableOverlapInjection.ID = "EnableOverlapInjection";
            this._enableOverlapInjection.LabelWidth = 140;
            this._enableOverlapInjection.Location = new System.Drawing.Point(3, 3);
            this._enableOverlapInjection.Name = "_enableOverlapInjection";
            this._enableOverlapInjection.RadioFalseDisplayText = "しない";
            this._enableOverlapInjection.RadioTrueDisplayText = "する";
            this._enableOverlapInjection.ReadOnly = false;
            this._enableOverlapInjection.Size = new System.Drawing.Size(350, 22);
            this._enableOverlapInjection.TabIndex = 6;
            // 
            // _systemReady
            // 
            this._systemReady.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._systemReady.DisplayString = "ultraGroupBox1";
            this._systemReady.ID = "HS10BatchConfig_SystemReady";
            this._systemReady.Location = new System.Drawing.Point(3, 31);
            this._systemReady.Name = "_systemReady";
            this._systemReady.radioFalseDisplayText = HS10AuditTrailFormat.Moved;
            this._systemReady.radioTrueDisplayText = HS10AuditTrailFormat.Moved;
            this._systemReady.ReadOnly = false;
            this._systemReady.Size = new System.Drawing.Size(386, 50);
            this._systemReady.TabIndex = 8;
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
            this._gcReady.Location = new System.Drawing.Point(3, 87);
            this._gcReady.Name = "_gcReady";
            this._gcReady.RadioFalseDisplayText = "しない";
            this._gcReady.RadioTrueDisplayText = "する";
            this._gcReady.ReadOnly = false;
            this._gcReady.Size = new System.Drawing.Size(386, 80);
            this._gcReady.TabIndex = 1;
            // 
            // _analysisMode
            // 
            this._analysisMode.DisplayString = "_groupLabel";
            this._analysisMode.ID = "HS10BatchConfig_AnalysisMode";
            this._analysisMode.intID = HS10AuditTrailFormat.Moved;
            this._analysisMode.Location = new System.Drawing.Point(3, 173);
            this._analysisMode.Name = "_analysisMode";
            this._analysisMode.radioFalseDisplayText = null;
            this._analysisMode.radioTrueDisplayText = null;
            this._analysisMode.ReadOnly = false;
            this._analysisMode.Size = new System.Drawing.Size(386, 45);
            this._analysisMode.TabIndex = 7;
            // 
            // _noVialAction
            // 
            this._noVialAction.DisplayString = "_groupLabel";
            this._noVialAction.ID = "HS10BatchConfig_NoVialAction";
            this._noVialAction.intID = HS10AuditTrailFormat.Moved;
            this._noVialAction.Location = new System.Drawing.Point(3, 224);
            this._noVialAction.Name = "_noVialAction";
            this._noVialAction.radioFalseDisplayText = null;
            this._noVialAction.radioTrueDisplayText = null;
            this._noVialAction.ReadOnly = false;
            this._noVialAction.Size = new System.Drawing.Size(386, 45);
            this._noVialAction.TabIndex = 5;
            // 
            // HS10SoftConfigUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "HS10SoftConfigUIContents";
            this.Size = new System.Drawing.Size(398, 278);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IViewModelStruct _viewModel;
        private BoolRadio_SetIntUI _gcReady;
        private BoolRadioUI _enableOverlapInjection;
        private EnumRadio_SetIntUI _analysisMode;
        private EnumRadio_SetIntUI _noVialAction;
        private BoolRadio_GroupLabelUI _systemReady;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        private void GetUIResource()
        {
            _enableOverlapInjection.RadioTrueDisplayText = HS10UIResource.Yes;
            _enableOverlapInjection.RadioFalseDisplayText = HS10UIResource.No;
        }

        public HS10SoftConfigUIContents()
        {
            InitializeComponent();
            GetUIResource();
        }

        public void UpdateUI(IViewModelStruct viewModel)
        {
            _viewModel = viewModel;
            var getter = new UIControlGetter();
            var uis = getter.GetAllIIDDataUIControls(this);
            var modeBatchConfig = (IViewModelStruct)viewModel.FirstOrDefault(one => one.ID == "HS10BatchConfig");
            foreach (var oneUI in uis)
            {
                var found = viewModel.FirstOrDefault(one => one.ID == oneUI.ID);
                if (found != null)
                {
                    oneUI.UpdateViewModel(found);
                }
                else if (modeBatchConfig != null)
                {
                    var modeOne = modeBatchConfig.FirstOrDefault(one => one.ID == oneUI.ID);
                    if (modeOne != null)
                    {
                        oneUI.UpdateViewModel(modeOne);
                    }
                    else
                    {
                        var ctrl = oneUI as System.Windows.Forms.UserControl;
                        if (ctrl != null)
                        {
                            ctrl.Visible = false;
                        }
                    }
                }
                else
                {
                    var ctrl = oneUI as System.Windows.Forms.UserControl;
                    if (ctrl != null)
                    {
                        ctrl.Visible = false;
                    }
                }
            }
        }
    }

}

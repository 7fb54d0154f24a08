using System.Linq;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.HS20
{
    public class HS20ConfigUIContents_Setting : System.Windows.Forms.UserControl, IHS20DlgContents
    {
        private System.ComponentModel.IContainer components;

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._systemReady = new Calvetix.GCDriver.GCUIControl.BoolRadio_SetIntUI();
            this._noVialAction = new Calvetix.GCDriver.GCUIControl.EnumRadio_SetIntUI();
            this._gcReady = new Calvetix.GCDriver.GCUIControl.BoolRadio_SetIntUI();
            this._pressureProfileErrorAction = new Calvetix.GCDriver.GCUIControl.EnumRadio_SetIntUI();
            this._trapCoolingReady = new Calvetix.GCDriver.GCUIControl.BoolRadio_SetIntUI();
            this._needleCheck = new Calvetix.GCDriver.GCUIControl.BoolRadio_GroupLabelUI();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._systemReady, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._noVialAction, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this._gcReady, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._pressureProfileErrorAction, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this._trapCoolingReady, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._needleCheck, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(392, 451);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // _systemReady
            // 
            this._systemReady.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._systemReady.DisplayString = "_groupLabel";
            this._systemReady.Enabled = false;
            this._systemReady.ID = "HS20BatchConfig_SystemReady";
            this._systemReady.IntID = "HS20BatchConfig_SystemReadyExtendTime";
            this._systemReady.IntLabelWidth = 210;
            this._systemReady.IntTextBoxWidth = 60;
            this._systemReady.Location = new System.Drawing.Point(3, 3);
            this._systemReady.Name = "_systemReady";
            this._systemReady.RadioFalseDisplayText = "";
            this._systemReady.RadioTrueDisplayText = "";
            this._systemReady.ReadOnly = false;
            this._systemReady.Size = new System.Drawing.Size(386, 80);
            this._systemReady.TabIndex = 0;
            // 
            // _noVialAction
            // 
            this._noVialAction.DisplayString = "_groupLabel";
            this._noVialAction.ID = "HS20BatchConfig_NoVialAction";
            this._noVialAction.intID = "";
            this._noVialAction.Location = new System.Drawing.Point(3, 403);
            this._noVialAction.Name = "_noVialAction";
            this._noVialAction.radioFalseDisplayText = null;
            this._noVialAction.radioTrueDisplayText = null;
            this._noVialAction.ReadOnly = false;
            this._noVialAction.Size = new System.Drawing.Size(386, 45);
            this._noVialAction.TabIndex = 5;
            // 
            // _gcReady
            // 
            this._gcReady.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._gcReady.DisplayString = "_groupLabel";
            this._gcReady.Enabled = false;
            this._gcReady.ID = "HS20BatchConfig_GCReady";
            this._gcReady.IntID = "HS20BatchConfig_GCReadyExtendTime";
            this._gcReady.IntLabelWidth = 210;
            this._gcReady.IntTextBoxWidth = 60;
            this._gcReady.Location = new System.Drawing.Point(3, 89);
            this._gcReady.Name = "_gcReady";
            this._gcReady.RadioFalseDisplayText = "";
            this._gcReady.RadioTrueDisplayText = "";
            this._gcReady.ReadOnly = false;
            this._gcReady.Size = new System.Drawing.Size(386, 80);
            this._gcReady.TabIndex = 1;
            // 
            // _pressureProfileErrorAction
            // 
            this._pressureProfileErrorAction.DisplayString = "_groupLabel";
            this._pressureProfileErrorAction.ID = "HS20BatchConfig_PressureProfileErrorAction";
            this._pressureProfileErrorAction.intID = "HS20BatchConfig_SkipTimesThreshold";
            this._pressureProfileErrorAction.Location = new System.Drawing.Point(3, 317);
            this._pressureProfileErrorAction.Name = "_pressureProfileErrorAction";
            this._pressureProfileErrorAction.radioFalseDisplayText = null;
            this._pressureProfileErrorAction.radioTrueDisplayText = null;
            this._pressureProfileErrorAction.ReadOnly = false;
            this._pressureProfileErrorAction.Size = new System.Drawing.Size(386, 80);
            this._pressureProfileErrorAction.TabIndex = 4;
            // 
            // _trapCoolingReady
            // 
            this._trapCoolingReady.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._trapCoolingReady.DisplayString = "_groupLabel";
            this._trapCoolingReady.Enabled = false;
            this._trapCoolingReady.ID = "HS20BatchConfig_TrapCoolingReady";
            this._trapCoolingReady.IntID = "HS20BatchConfig_TrapReadyExtendTime";
            this._trapCoolingReady.IntLabelWidth = 210;
            this._trapCoolingReady.IntTextBoxWidth = 60;
            this._trapCoolingReady.Location = new System.Drawing.Point(3, 175);
            this._trapCoolingReady.Name = "_trapCoolingReady";
            this._trapCoolingReady.RadioFalseDisplayText = "";
            this._trapCoolingReady.RadioTrueDisplayText = "";
            this._trapCoolingReady.ReadOnly = false;
            this._trapCoolingReady.Size = new System.Drawing.Size(386, 80);
            this._trapCoolingReady.TabIndex = 2;
            // 
            // _needleCheck
            // 
            this._needleCheck.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._needleCheck.DisplayString = "ultraGroupBox1";
            this._needleCheck.ID = "HS20BatchConfig_NeedleCheck";
            this._needleCheck.Location = new System.Drawing.Point(3, 261);
            this._needleCheck.Name = "_needleCheck";
            this._needleCheck.radioFalseDisplayText = "";
            this._needleCheck.radioTrueDisplayText = "";
            this._needleCheck.ReadOnly = false;
            this._needleCheck.Size = new System.Drawing.Size(386, 50);
            this._needleCheck.TabIndex = 3;
            // 
            // HS20ConfigUIContents_Setting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "HS20ConfigUIContents_Setting";
            this.Size = new System.Drawing.Size(398, 457);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Calvetix.GCDriver.GCUIControl.BoolRadio_SetIntUI _systemReady;
        private Calvetix.GCDriver.GCUIControl.BoolRadio_SetIntUI _gcReady;
        private Calvetix.GCDriver.GCUIControl.BoolRadio_SetIntUI _trapCoolingReady;
        private Calvetix.GCDriver.GCUIControl.BoolRadio_GroupLabelUI _needleCheck;
        private Calvetix.GCDriver.GCUIControl.EnumRadio_SetIntUI _pressureProfileErrorAction;
        private Calvetix.GCDriver.GCUIControl.EnumRadio_SetIntUI _noVialAction;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        private IViewModelStruct _viewModel;

        public HS20ConfigUIContents_Setting(IViewModelStruct viewModel)
        {
            InitializeComponent();

            UpdateUI(viewModel);

            this.DlgTitle = HS20UIResource.ActionSettings;
        }

        //==================================================================================================
		private void UpdateUI(IViewModelStruct viewModel)
        //--------------------------------------------------------------------------------------------------
        {
            var one = (IViewModelStruct)viewModel.FirstOrDefault(one2 => one2.ID == "HS20BatchConfig");
            if (one != null)
            {
                this._viewModel = one;
                var list = (new UIControlGetter()).GetAllIIDDataUIControls(this);

                foreach (var oneUI in list)
                {
                    var targetViewModel = one.FirstOrDefault(one2 => one2.ID == oneUI.ID);
                    if (targetViewModel != null)
                    {
                        oneUI.UpdateViewModel(targetViewModel);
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

		//==================================================================================================
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        //--------------------------------------------------------------------------------------------------
        {
            if (this._viewModel != null && this._viewModel.InErrorState == true)
            {
                e.Cancel = true;
            }
        }

        #region IHS20DlgContents メンバ

        //==================================================================================================
		public string DlgTitle { get; set; }

		//==================================================================================================
		public bool ShowHelp()
        //--------------------------------------------------------------------------------------------------
        {
            return HS20HelpLauncher.ShowHelp(this, HS20Definitions.EnumDefinitions.HS20HelpID.Config_ActionSettings);
        }

        #endregion
    }
}

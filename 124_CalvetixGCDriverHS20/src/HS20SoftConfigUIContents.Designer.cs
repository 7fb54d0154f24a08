namespace Calvetix.GCDriver.HS20
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;
  using Infragistics.Win;
  using Infragistics.Win.Misc;
  using Calvetix.GCDriver.GCUIControl;
  using Calvetix.GCGenericUI;

  public class HS20SoftConfigUIContents : UserControl, IRootDataUI
  {
    #region Private Fields

    private IViewModelStruct _viewModel;

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

    private Calvetix.GCDriver.GCUIControl.BoolRadio_SetIntUI _systemReady;

    private Calvetix.GCDriver.GCUIControl.EnumRadio_SetIntUI _noVialAction;

    private Calvetix.GCDriver.GCUIControl.BoolRadio_SetIntUI _gcReady;

    private Calvetix.GCDriver.GCUIControl.EnumRadio_SetIntUI _pressureProfileErrorAction;

    private Calvetix.GCDriver.GCUIControl.BoolRadio_SetIntUI _trapCoolingReady;

    private Calvetix.GCDriver.GCUIControl.BoolRadio_GroupLabelUI _needleCheck;

    private Calvetix.GCDriver.GCUIControl.BoolRadioUI _enableOverlapInjection;

    #endregion

    #region Constructor

    public HS20SoftConfigUIContents()
    {
      InitializeComponent();
      GetUIResource();
    }

    #endregion

    #region Public Method

    /// <summary>
    /// Update 'Contents' based on view model
    /// </summary>
    /// <param name="viewModel">root view model</param>
    public void UpdateUI(IViewModelStruct viewModel)
    {
      this._viewModel = viewModel;

      UIControlGetter getter = new UIControlGetter();
      var existedIID = getter.GetAllIIDDataUIControls(this);
      var configViewModel = viewModel.FirstOrDefault((one) => one.ID == "HS20BatchConfig")
        as IViewModelStruct;

      IViewModel foundViewModel = null;
      foreach (var oneUI in existedIID)
      {
        foundViewModel = viewModel.FirstOrDefault((one) => one.ID == oneUI.ID);
        if (foundViewModel != null)
        {
          oneUI.UpdateViewModel(foundViewModel);
          continue;
        }

        if ((configViewModel != null) && ((foundViewModel = configViewModel.FirstOrDefault((one) => one.ID == oneUI.ID)) != null))
        {
          oneUI.UpdateViewModel(foundViewModel);
          continue;
        }

        var uc = oneUI as UserControl;
        if (uc != null)
        {
          uc.Visible = false;
        }
      }
    }

    #endregion
    #region IDisposable

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
      {
        if (disposing && (this.components != null))
        {
          this.components.Dispose();
        }

        base.Dispose(disposing);
      }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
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
      this._enableOverlapInjection = new Calvetix.GCDriver.GCUIControl.BoolRadioUI();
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
      this.tableLayoutPanel1.Controls.Add(this._noVialAction, 0, 6);
      this.tableLayoutPanel1.Controls.Add(this._gcReady, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this._pressureProfileErrorAction, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this._trapCoolingReady, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this._needleCheck, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this._enableOverlapInjection, 0, 0);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 7;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.Size = new System.Drawing.Size(392, 479);
      this.tableLayoutPanel1.TabIndex = 7;
      // 
      // _systemReady
      // 
      this._systemReady.AutoValidate = AutoValidate.EnableAllowFocusChange;
      this._systemReady.DisplayString = "_groupLabel";
      this._systemReady.ID = "HS20BatchConfig_SystemReady";
      this._systemReady.IntID = "HS20BatchConfig_SystemReadyExtendTime";
      this._systemReady.Location = new Point(3, 31);
      this._systemReady.Name = "_systemReady";
      this._systemReady.RadioFalseDisplayText = "しない";
      this._systemReady.RadioTrueDisplayText = "する";
      this._systemReady.ReadOnly = false;
      this._systemReady.Size = new System.Drawing.Size(386, 80);
      this._systemReady.TabIndex = 0;
      // 
      // _noVialAction
      // 
      this._noVialAction.DisplayString = "_groupLabel";
      this._noVialAction.ID = "HS20BatchConfig_NoVialAction";
      this._noVialAction.intID = "";
      this._noVialAction.Location = new Point(3, 431);
      this._noVialAction.Name = "_noVialAction";
      this._noVialAction.radioFalseDisplayText = null;
      this._noVialAction.radioTrueDisplayText = null;
      this._noVialAction.ReadOnly = false;
      this._noVialAction.Size = new System.Drawing.Size(386, 45);
      this._noVialAction.TabIndex = 5;
      // 
      // _gcReady
      // 
      this._gcReady.AutoValidate = AutoValidate.EnableAllowFocusChange;
      this._gcReady.DisplayString = "_groupLabel";
      this._gcReady.ID = "HS20BatchConfig_GCReady";
      this._gcReady.IntID = "HS20BatchConfig_GCReadyExtendTime";
      this._gcReady.Location = new Point(3, 117);
      this._gcReady.Name = "_gcReady";
      this._gcReady.RadioFalseDisplayText = "しない";
      this._gcReady.RadioTrueDisplayText = "する";
      this._gcReady.ReadOnly = false;
      this._gcReady.Size = new System.Drawing.Size(386, 80);
      this._gcReady.TabIndex = 1;
      // 
      // _pressureProfileErrorAction
      // 
      this._pressureProfileErrorAction.DisplayString = "_groupLabel";
      this._pressureProfileErrorAction.ID = "HS20BatchConfig_PressureProfileErrorAction";
      this._pressureProfileErrorAction.intID = "HS20BatchConfig_SkipTimesThreshold";
      this._pressureProfileErrorAction.Location = new Point(3, 345);
      this._pressureProfileErrorAction.Name = "_pressureProfileErrorAction";
      this._pressureProfileErrorAction.ReadOnly = false;
      this._pressureProfileErrorAction.radioFalseDisplayText = null;
      this._pressureProfileErrorAction.radioTrueDisplayText = null;
      this._pressureProfileErrorAction.Size = new System.Drawing.Size(386, 80);
      this._pressureProfileErrorAction.TabIndex = 4;
      // 
      // _trapCoolingReady
      // 
      this._trapCoolingReady.AutoValidate = AutoValidate.EnableAllowFocusChange;
      this._trapCoolingReady.DisplayString = "_groupLabel";
      this._trapCoolingReady.ID = "HS20BatchConfig_TrapCoolingReady";
      this._trapCoolingReady.IntID = "HS20BatchConfig_TrapReadyExtendTime";
      this._trapCoolingReady.Location = new Point(3, 203);
      this._trapCoolingReady.Name = "_trapCoolingReady";
      this._trapCoolingReady.RadioFalseDisplayText = "しない";
      this._trapCoolingReady.RadioTrueDisplayText = "する";
      this._trapCoolingReady.ReadOnly = false;
      this._trapCoolingReady.Size = new System.Drawing.Size(386, 80);
      this._trapCoolingReady.TabIndex = 2;
      // 
      // _needleCheck
      // 
      this._needleCheck.AutoValidate = AutoValidate.EnableAllowFocusChange;
      this._needleCheck.DisplayString = "ultraGroupBox1";
      this._needleCheck.ID = "HS20BatchConfig_NeedleCheck";
      this._needleCheck.Location = new Point(3, 289);
      this._needleCheck.Name = "_needleCheck";
      this._needleCheck.radioFalseDisplayText = "しない";
      this._needleCheck.radioTrueDisplayText = "する";
      this._needleCheck.ReadOnly = false;
      this._needleCheck.Size = new System.Drawing.Size(386, 50);
      this._needleCheck.TabIndex = 3;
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
      // HS20SoftConfigUIContents
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSize = true;
      this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "HS20SoftConfigUIContents";
      this.Size = new System.Drawing.Size(398, 485);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
    #region Implementation

    private void GetUIResource()
    {
      this._enableOverlapInjection.RadioTrueDisplayText = HS20UIResource.Yes;
      this._enableOverlapInjection.RadioFalseDisplayText = HS20UIResource.No;
    }

    #endregion
  }
}

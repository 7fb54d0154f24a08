namespace Calvetix.GCDriver.GC2030UI.Config
{
    partial class AftUIContents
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AftUIContents));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            _pnlAft = new Infragistics.Win.Misc.UltraPanel();
            _pnlRestrictor = new Infragistics.Win.Misc.UltraPanel();
            _grpRestrictor = new Infragistics.Win.Misc.UltraGroupBox();
            _grpRestrictor3 = new Infragistics.Win.Misc.UltraGroupBox();
            _dblRes3InnerDiam = new GCUIControl.DoubleUI();
            _dblRes3Length = new GCUIControl.DoubleUI();
            _grpRestrictor2 = new Infragistics.Win.Misc.UltraGroupBox();
            _dblRes2InnerDiam = new GCUIControl.DoubleUI();
            _dblRes2Length = new GCUIControl.DoubleUI();
            _grpRestrictor1 = new Infragistics.Win.Misc.UltraGroupBox();
            _dblRes1InnerDiam = new GCUIControl.DoubleUI();
            _dblRes1Length = new GCUIControl.DoubleUI();
            _pnlRestrictorNum = new Infragistics.Win.Misc.UltraPanel();
            _edropRestrictorNum = new GCUIControl.EnumDropDownUI();
            _pnlFlow = new Infragistics.Win.Misc.UltraPanel();
            _grpFlowBlank = new Infragistics.Win.Misc.UltraGroupBox();
            _txtFlowSlotBlank = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _lblFlowSlotBlank = new Infragistics.Win.Misc.UltraLabel();
            _txtFlowZoneBlank = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _lblFlowZoneBlank = new Infragistics.Win.Misc.UltraLabel();
            _txtFlowTypeBlank = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _lblFlowTypeBlank = new Infragistics.Win.Misc.UltraLabel();
            _grpFlow = new Infragistics.Win.Misc.UltraGroupBox();
            _strFlowSlot = new UIControl.StringLabelUI();
            _strFlowZone = new UIControl.StringLabelUI();
            _strFlowType = new UIControl.StringLabelUI();
            _pnlType = new Infragistics.Win.Misc.UltraPanel();
            _strType = new UIControl.StringLabelUI();
            _pnlName = new Infragistics.Win.Misc.UltraPanel();
            _strName = new GCUIControl.StringUI();
            _pnlAft.ClientArea.SuspendLayout();
            _pnlAft.SuspendLayout();
            _pnlRestrictor.ClientArea.SuspendLayout();
            _pnlRestrictor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_grpRestrictor).BeginInit();
            _grpRestrictor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_grpRestrictor3).BeginInit();
            _grpRestrictor3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_grpRestrictor2).BeginInit();
            _grpRestrictor2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_grpRestrictor1).BeginInit();
            _grpRestrictor1.SuspendLayout();
            _pnlRestrictorNum.ClientArea.SuspendLayout();
            _pnlRestrictorNum.SuspendLayout();
            _pnlFlow.ClientArea.SuspendLayout();
            _pnlFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_grpFlowBlank).BeginInit();
            _grpFlowBlank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_txtFlowSlotBlank).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_txtFlowZoneBlank).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_txtFlowTypeBlank).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_grpFlow).BeginInit();
            _grpFlow.SuspendLayout();
            _pnlType.ClientArea.SuspendLayout();
            _pnlType.SuspendLayout();
            _pnlName.ClientArea.SuspendLayout();
            _pnlName.SuspendLayout();
            SuspendLayout();
            // 
            // _pnlAft
            // 
            resources.ApplyResources(_pnlAft, "_pnlAft");
            _pnlAft.ClientArea.Controls.Add(_pnlRestrictor);
            _pnlAft.ClientArea.Controls.Add(_pnlFlow);
            _pnlAft.ClientArea.Controls.Add(_pnlType);
            _pnlAft.ClientArea.Controls.Add(_pnlName);
            _pnlAft.Name = "_pnlAft";
            // 
            // _pnlRestrictor
            // 
            resources.ApplyResources(_pnlRestrictor, "_pnlRestrictor");
            _pnlRestrictor.ClientArea.Controls.Add(_grpRestrictor);
            _pnlRestrictor.Name = "_pnlRestrictor";
            // 
            // _grpRestrictor
            // 
            resources.ApplyResources(_grpRestrictor, "_grpRestrictor");
            _grpRestrictor.Controls.Add(_grpRestrictor3);
            _grpRestrictor.Controls.Add(_grpRestrictor2);
            _grpRestrictor.Controls.Add(_grpRestrictor1);
            _grpRestrictor.Controls.Add(_pnlRestrictorNum);
            _grpRestrictor.Name = "_grpRestrictor";
            // 
            // _grpRestrictor3
            // 
            resources.ApplyResources(_grpRestrictor3, "_grpRestrictor3");
            _grpRestrictor3.Controls.Add(_dblRes3InnerDiam);
            _grpRestrictor3.Controls.Add(_dblRes3Length);
            _grpRestrictor3.Name = "_grpRestrictor3";
            // 
            // _dblRes3InnerDiam
            // 
            _dblRes3InnerDiam.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            _dblRes3InnerDiam.DisplayString = "Inner diameter:";
            _dblRes3InnerDiam.ID = null;
            _dblRes3InnerDiam.LabelWidth = 108;
            resources.ApplyResources(_dblRes3InnerDiam, "_dblRes3InnerDiam");
            _dblRes3InnerDiam.Name = "_dblRes3InnerDiam";
            _dblRes3InnerDiam.ReadOnly = false;
            _dblRes3InnerDiam.TextBoxWidth = 60;
            // 
            // _dblRes3Length
            // 
            _dblRes3Length.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            _dblRes3Length.DisplayString = "Length:";
            _dblRes3Length.ID = null;
            _dblRes3Length.LabelWidth = 108;
            resources.ApplyResources(_dblRes3Length, "_dblRes3Length");
            _dblRes3Length.Name = "_dblRes3Length";
            _dblRes3Length.ReadOnly = false;
            _dblRes3Length.TextBoxWidth = 60;
            // 
            // _grpRestrictor2
            // 
            resources.ApplyResources(_grpRestrictor2, "_grpRestrictor2");
            _grpRestrictor2.Controls.Add(_dblRes2InnerDiam);
            _grpRestrictor2.Controls.Add(_dblRes2Length);
            _grpRestrictor2.Name = "_grpRestrictor2";
            // 
            // _dblRes2InnerDiam
            // 
            _dblRes2InnerDiam.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            _dblRes2InnerDiam.DisplayString = "Inner diameter:";
            _dblRes2InnerDiam.ID = null;
            _dblRes2InnerDiam.LabelWidth = 108;
            resources.ApplyResources(_dblRes2InnerDiam, "_dblRes2InnerDiam");
            _dblRes2InnerDiam.Name = "_dblRes2InnerDiam";
            _dblRes2InnerDiam.ReadOnly = false;
            _dblRes2InnerDiam.TextBoxWidth = 60;
            // 
            // _dblRes2Length
            // 
            _dblRes2Length.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            _dblRes2Length.DisplayString = "Length:";
            _dblRes2Length.ID = null;
            _dblRes2Length.LabelWidth = 108;
            resources.ApplyResources(_dblRes2Length, "_dblRes2Length");
            _dblRes2Length.Name = "_dblRes2Length";
            _dblRes2Length.ReadOnly = false;
            _dblRes2Length.TextBoxWidth = 60;
            // 
            // _grpRestrictor1
            // 
            resources.ApplyResources(_grpRestrictor1, "_grpRestrictor1");
            _grpRestrictor1.Controls.Add(_dblRes1InnerDiam);
            _grpRestrictor1.Controls.Add(_dblRes1Length);
            _grpRestrictor1.Name = "_grpRestrictor1";
            // 
            // _dblRes1InnerDiam
            // 
            _dblRes1InnerDiam.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            _dblRes1InnerDiam.DisplayString = "Inner diameter:";
            _dblRes1InnerDiam.ID = null;
            _dblRes1InnerDiam.LabelWidth = 108;
            resources.ApplyResources(_dblRes1InnerDiam, "_dblRes1InnerDiam");
            _dblRes1InnerDiam.Name = "_dblRes1InnerDiam";
            _dblRes1InnerDiam.ReadOnly = false;
            _dblRes1InnerDiam.TextBoxWidth = 60;
            // 
            // _dblRes1Length
            // 
            _dblRes1Length.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            _dblRes1Length.DisplayString = "Length:";
            _dblRes1Length.ID = null;
            _dblRes1Length.LabelWidth = 108;
            resources.ApplyResources(_dblRes1Length, "_dblRes1Length");
            _dblRes1Length.Name = "_dblRes1Length";
            _dblRes1Length.ReadOnly = false;
            _dblRes1Length.TextBoxWidth = 60;
            // 
            // _pnlRestrictorNum
            // 
            resources.ApplyResources(_pnlRestrictorNum, "_pnlRestrictorNum");
            _pnlRestrictorNum.ClientArea.Controls.Add(_edropRestrictorNum);
            _pnlRestrictorNum.Name = "_pnlRestrictorNum";
            // 
            // _edropRestrictorNum
            // 
            _edropRestrictorNum.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            _edropRestrictorNum.ComboBoxWidth = 60;
            _edropRestrictorNum.DisplayString = "Restrictor#:";
            _edropRestrictorNum.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            _edropRestrictorNum.ID = null;
            _edropRestrictorNum.LabelWidth = 111;
            resources.ApplyResources(_edropRestrictorNum, "_edropRestrictorNum");
            _edropRestrictorNum.Name = "_edropRestrictorNum";
            _edropRestrictorNum.ReadOnly = false;
            // 
            // _pnlFlow
            // 
            resources.ApplyResources(_pnlFlow, "_pnlFlow");
            _pnlFlow.ClientArea.Controls.Add(_grpFlowBlank);
            _pnlFlow.ClientArea.Controls.Add(_grpFlow);
            _pnlFlow.Name = "_pnlFlow";
            // 
            // _grpFlowBlank
            // 
            resources.ApplyResources(_grpFlowBlank, "_grpFlowBlank");
            _grpFlowBlank.Controls.Add(_txtFlowSlotBlank);
            _grpFlowBlank.Controls.Add(_lblFlowSlotBlank);
            _grpFlowBlank.Controls.Add(_txtFlowZoneBlank);
            _grpFlowBlank.Controls.Add(_lblFlowZoneBlank);
            _grpFlowBlank.Controls.Add(_txtFlowTypeBlank);
            _grpFlowBlank.Controls.Add(_lblFlowTypeBlank);
            _grpFlowBlank.Name = "_grpFlowBlank";
            // 
            // _txtFlowSlotBlank
            // 
            resources.ApplyResources(_txtFlowSlotBlank, "_txtFlowSlotBlank");
            _txtFlowSlotBlank.Name = "_txtFlowSlotBlank";
            _txtFlowSlotBlank.ReadOnly = true;
            // 
            // _lblFlowSlotBlank
            // 
            resources.ApplyResources(appearance1, "appearance1");
            _lblFlowSlotBlank.Appearance = appearance1;
            resources.ApplyResources(_lblFlowSlotBlank, "_lblFlowSlotBlank");
            _lblFlowSlotBlank.Name = "_lblFlowSlotBlank";
            // 
            // _txtFlowZoneBlank
            // 
            resources.ApplyResources(_txtFlowZoneBlank, "_txtFlowZoneBlank");
            _txtFlowZoneBlank.Name = "_txtFlowZoneBlank";
            _txtFlowZoneBlank.ReadOnly = true;
            // 
            // _lblFlowZoneBlank
            // 
            resources.ApplyResources(appearance2, "appearance2");
            _lblFlowZoneBlank.Appearance = appearance2;
            resources.ApplyResources(_lblFlowZoneBlank, "_lblFlowZoneBlank");
            _lblFlowZoneBlank.Name = "_lblFlowZoneBlank";
            // 
            // _txtFlowTypeBlank
            // 
            resources.ApplyResources(_txtFlowTypeBlank, "_txtFlowTypeBlank");
            _txtFlowTypeBlank.Name = "_txtFlowTypeBlank";
            _txtFlowTypeBlank.ReadOnly = true;
            // 
            // _lblFlowTypeBlank
            // 
            resources.ApplyResources(appearance3, "appearance3");
            _lblFlowTypeBlank.Appearance = appearance3;
            resources.ApplyResources(_lblFlowTypeBlank, "_lblFlowTypeBlank");
            _lblFlowTypeBlank.Name = "_lblFlowTypeBlank";
            // 
            // _grpFlow
            // 
            resources.ApplyResources(_grpFlow, "_grpFlow");
            _grpFlow.Controls.Add(_strFlowSlot);
            _grpFlow.Controls.Add(_strFlowZone);
            _grpFlow.Controls.Add(_strFlowType);
            _grpFlow.Name = "_grpFlow";
            // 
            // _strFlowSlot
            // 
            _strFlowSlot.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            _strFlowSlot.DisplayString = "Slot:";
            _strFlowSlot.ID = null;
            _strFlowSlot.LabelWidth = 111;
            resources.ApplyResources(_strFlowSlot, "_strFlowSlot");
            _strFlowSlot.Name = "_strFlowSlot";
            _strFlowSlot.ReadOnly = true;
            _strFlowSlot.TextBoxWidth = 100;
            // 
            // _strFlowZone
            // 
            _strFlowZone.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            _strFlowZone.DisplayString = "Zone:";
            _strFlowZone.ID = null;
            _strFlowZone.LabelWidth = 111;
            resources.ApplyResources(_strFlowZone, "_strFlowZone");
            _strFlowZone.Name = "_strFlowZone";
            _strFlowZone.ReadOnly = true;
            _strFlowZone.TextBoxWidth = 100;
            // 
            // _strFlowType
            // 
            _strFlowType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            _strFlowType.DisplayString = "Flow unit type:";
            _strFlowType.ID = null;
            _strFlowType.LabelWidth = 111;
            resources.ApplyResources(_strFlowType, "_strFlowType");
            _strFlowType.Name = "_strFlowType";
            _strFlowType.ReadOnly = true;
            _strFlowType.TextBoxWidth = 100;
            // 
            // _pnlType
            // 
            resources.ApplyResources(_pnlType, "_pnlType");
            _pnlType.ClientArea.Controls.Add(_strType);
            _pnlType.Name = "_pnlType";
            // 
            // _strType
            // 
            _strType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            _strType.DisplayString = "Type:";
            _strType.ID = null;
            _strType.LabelWidth = 120;
            resources.ApplyResources(_strType, "_strType");
            _strType.Name = "_strType";
            _strType.ReadOnly = true;
            _strType.TextBoxWidth = 110;
            // 
            // _pnlName
            // 
            resources.ApplyResources(_pnlName, "_pnlName");
            _pnlName.ClientArea.Controls.Add(_strName);
            _pnlName.Name = "_pnlName";
            // 
            // _strName
            // 
            _strName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            _strName.DisplayString = "Name:";
            _strName.ID = null;
            _strName.LabelWidth = 120;
            resources.ApplyResources(_strName, "_strName");
            _strName.Name = "_strName";
            _strName.ReadOnly = false;
            _strName.TextBoxWidth = 100;
            // 
            // AftUIContents
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(_pnlAft);
            Name = "AftUIContents";
            resources.ApplyResources(this, "$this");
            _pnlAft.ClientArea.ResumeLayout(false);
            _pnlAft.ResumeLayout(false);
            _pnlRestrictor.ClientArea.ResumeLayout(false);
            _pnlRestrictor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_grpRestrictor).EndInit();
            _grpRestrictor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_grpRestrictor3).EndInit();
            _grpRestrictor3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_grpRestrictor2).EndInit();
            _grpRestrictor2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_grpRestrictor1).EndInit();
            _grpRestrictor1.ResumeLayout(false);
            _pnlRestrictorNum.ClientArea.ResumeLayout(false);
            _pnlRestrictorNum.ResumeLayout(false);
            _pnlFlow.ClientArea.ResumeLayout(false);
            _pnlFlow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_grpFlowBlank).EndInit();
            _grpFlowBlank.ResumeLayout(false);
            _grpFlowBlank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_txtFlowSlotBlank).EndInit();
            ((System.ComponentModel.ISupportInitialize)_txtFlowZoneBlank).EndInit();
            ((System.ComponentModel.ISupportInitialize)_txtFlowTypeBlank).EndInit();
            ((System.ComponentModel.ISupportInitialize)_grpFlow).EndInit();
            _grpFlow.ResumeLayout(false);
            _pnlType.ClientArea.ResumeLayout(false);
            _pnlType.ResumeLayout(false);
            _pnlName.ClientArea.ResumeLayout(false);
            _pnlName.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private static readonly string DLG_TITLE_DEFAULT = "GC2030 AFT";
        private Calvetix.TalleDex.GC2Def.AFTNo _aftNo;
        private bool _initialized = false;
        private Infragistics.Win.Misc.UltraPanel _pnlAft;
        private Infragistics.Win.Misc.UltraPanel _pnlName;
        private Infragistics.Win.Misc.UltraPanel _pnlRestrictor;
        private Infragistics.Win.Misc.UltraPanel _pnlFlow;
        private Infragistics.Win.Misc.UltraPanel _pnlType;
        private GCUIControl.StringUI _strName;
        private Infragistics.Win.Misc.UltraGroupBox _grpFlow;
        private UIControl.StringLabelUI _strType;
        private UIControl.StringLabelUI _strFlowType;
        private UIControl.StringLabelUI _strFlowZone;
        private UIControl.StringLabelUI _strFlowSlot;
        private Infragistics.Win.Misc.UltraGroupBox _grpRestrictor2;
        private GCUIControl.DoubleUI _dblRes2Length;
        private Infragistics.Win.Misc.UltraGroupBox _grpRestrictor;
        private GCUIControl.DoubleUI _dblRes2InnerDiam;
        private Infragistics.Win.Misc.UltraGroupBox _grpRestrictor1;
        private GCUIControl.DoubleUI _dblRes1InnerDiam;
        private GCUIControl.DoubleUI _dblRes1Length;
        private Infragistics.Win.Misc.UltraGroupBox _grpRestrictor3;
        private GCUIControl.DoubleUI _dblRes3InnerDiam;
        private GCUIControl.DoubleUI _dblRes3Length;
        private Infragistics.Win.Misc.UltraPanel _pnlRestrictorNum;
        private GCUIControl.EnumDropDownUI _edropRestrictorNum;
        private Infragistics.Win.Misc.UltraGroupBox _grpFlowBlank;
        private Infragistics.Win.Misc.UltraLabel _lblFlowTypeBlank;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtFlowTypeBlank;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtFlowSlotBlank;
        private Infragistics.Win.Misc.UltraLabel _lblFlowSlotBlank;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtFlowZoneBlank;
        private Infragistics.Win.Misc.UltraLabel _lblFlowZoneBlank;
    }
}

namespace Calvetix.GCDriver.GC2030UI.Method
{
    partial class AftBackFlushUIContents
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AftBackFlushUIContents));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._bchkBackFlush = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._dblBackFlushTime = new Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI();
            this._grpAcquisition = new Infragistics.Win.Misc.UltraGroupBox();
            this._pnlRestrictorFlow = new Infragistics.Win.Misc.UltraPanel();
            this._dblRestrictorFlow = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            this._pnlLinearVerocity = new Infragistics.Win.Misc.UltraPanel();
            this._dblLinearVerocity = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            this._pnlColumnFlow = new Infragistics.Win.Misc.UltraPanel();
            this._dblColumnFlow = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            this._pnlInjPress = new Infragistics.Win.Misc.UltraPanel();
            this._dblInjPress = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            this._pnlApcPress = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress = new Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI();
            this._grpBackFlush = new Infragistics.Win.Misc.UltraGroupBox();
            this._pnlBfDeadTime = new Infragistics.Win.Misc.UltraPanel();
            this._dblBfDeadTime = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            this._pnlDeadTimeInvalid = new Infragistics.Win.Misc.UltraPanel();
            this._lblDeadTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._lblDeadTimeVal = new Infragistics.Win.Misc.UltraLabel();
            this._lblDeadTime = new Infragistics.Win.Misc.UltraLabel();
            this._pnlBfRestrictorFlow = new Infragistics.Win.Misc.UltraPanel();
            this._dblBfRestrictorFlow = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            this._pnlBfLinearVerocity = new Infragistics.Win.Misc.UltraPanel();
            this._dblBfLinearVerocity = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            this._pnlBfColumnFlow = new Infragistics.Win.Misc.UltraPanel();
            this._dblBfColumnFlow = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            this._pnlBfInjPress = new Infragistics.Win.Misc.UltraPanel();
            this._dblBfInjPress = new Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI();
            this._pnlBfApcPress = new Infragistics.Win.Misc.UltraPanel();
            this._dblBfApcPress = new Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI();
            this._pnlMain.ClientArea.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlAdvance.SuspendLayout();
            this._pnlNormal.ClientArea.SuspendLayout();
            this._pnlNormal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpAcquisition)).BeginInit();
            this._grpAcquisition.SuspendLayout();
            this._pnlRestrictorFlow.ClientArea.SuspendLayout();
            this._pnlRestrictorFlow.SuspendLayout();
            this._pnlLinearVerocity.ClientArea.SuspendLayout();
            this._pnlLinearVerocity.SuspendLayout();
            this._pnlColumnFlow.ClientArea.SuspendLayout();
            this._pnlColumnFlow.SuspendLayout();
            this._pnlInjPress.ClientArea.SuspendLayout();
            this._pnlInjPress.SuspendLayout();
            this._pnlApcPress.ClientArea.SuspendLayout();
            this._pnlApcPress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpBackFlush)).BeginInit();
            this._grpBackFlush.SuspendLayout();
            this._pnlBfDeadTime.ClientArea.SuspendLayout();
            this._pnlBfDeadTime.SuspendLayout();
            this._pnlDeadTimeInvalid.ClientArea.SuspendLayout();
            this._pnlDeadTimeInvalid.SuspendLayout();
            this._pnlBfRestrictorFlow.ClientArea.SuspendLayout();
            this._pnlBfRestrictorFlow.SuspendLayout();
            this._pnlBfLinearVerocity.ClientArea.SuspendLayout();
            this._pnlBfLinearVerocity.SuspendLayout();
            this._pnlBfColumnFlow.ClientArea.SuspendLayout();
            this._pnlBfColumnFlow.SuspendLayout();
            this._pnlBfInjPress.ClientArea.SuspendLayout();
            this._pnlBfInjPress.SuspendLayout();
            this._pnlBfApcPress.ClientArea.SuspendLayout();
            this._pnlBfApcPress.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            // 
            // _pnlMain.ClientArea
            // 
            resources.ApplyResources(this._pnlMain.ClientArea, "_pnlMain.ClientArea");
            // 
            // _pnlAdvance
            // 
            resources.ApplyResources(this._pnlAdvance, "_pnlAdvance");
            // 
            // _pnlAdvance.ClientArea
            // 
            resources.ApplyResources(this._pnlAdvance.ClientArea, "_pnlAdvance.ClientArea");
            // 
            // _pnlNormal
            // 
            resources.ApplyResources(this._pnlNormal, "_pnlNormal");
            // 
            // _pnlNormal.ClientArea
            // 
            resources.ApplyResources(this._pnlNormal.ClientArea, "_pnlNormal.ClientArea");
            this._pnlNormal.ClientArea.Controls.Add(this._bchkBackFlush);
            this._pnlNormal.ClientArea.Controls.Add(this._dblBackFlushTime);
            this._pnlNormal.ClientArea.Controls.Add(this._grpBackFlush);
            this._pnlNormal.ClientArea.Controls.Add(this._grpAcquisition);

            // 
            // _bchkBackFlush
            // 
            resources.ApplyResources(this._bchkBackFlush, "_bchkBackFlush");
            this._bchkBackFlush.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkBackFlush.DisplayNameFormat = "";
            this._bchkBackFlush.DisplayString = "Back flush";
            this._bchkBackFlush.ID = null;
            this._bchkBackFlush.Name = "_bchkBackFlush";
            this._bchkBackFlush.ReadOnly = false;
            // 
            // _dblBackFlushTime
            // 
            resources.ApplyResources(this._dblBackFlushTime, "_dblBackFlushTime");
            this._dblBackFlushTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblBackFlushTime.DisplayString = "Back flush time:";
            this._dblBackFlushTime.ID = null;
            this._dblBackFlushTime.LabelWidth = 140;
            this._dblBackFlushTime.Name = "_dblBackFlushTime";
            this._dblBackFlushTime.ReadOnly = false;
            this._dblBackFlushTime.TextBoxWidth = 80;
            this._dblBackFlushTime.WarningText = "";
            // 
            // _grpAcquisition
            // 
            resources.ApplyResources(this._grpAcquisition, "_grpAcquisition");
            this._grpAcquisition.Controls.Add(this._pnlRestrictorFlow);
            this._grpAcquisition.Controls.Add(this._pnlLinearVerocity);
            this._grpAcquisition.Controls.Add(this._pnlColumnFlow);
            this._grpAcquisition.Controls.Add(this._pnlInjPress);
            this._grpAcquisition.Controls.Add(this._pnlApcPress);
            this._grpAcquisition.Name = "_grpAcquisition";
            // 
            // _pnlRestrictorFlow
            // 
            resources.ApplyResources(this._pnlRestrictorFlow, "_pnlRestrictorFlow");
            // 
            // _pnlRestrictorFlow.ClientArea
            // 
            resources.ApplyResources(this._pnlRestrictorFlow.ClientArea, "_pnlRestrictorFlow.ClientArea");
            this._pnlRestrictorFlow.ClientArea.Controls.Add(this._dblRestrictorFlow);
            this._pnlRestrictorFlow.Name = "_pnlRestrictorFlow";
            // 
            // _dblRestrictorFlow
            // 
            resources.ApplyResources(this._dblRestrictorFlow, "_dblRestrictorFlow");
            this._dblRestrictorFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblRestrictorFlow.DisplayString = "Restrictor flow:";
            this._dblRestrictorFlow.ID = null;
            this._dblRestrictorFlow.LabelWidth = 140;
            this._dblRestrictorFlow.Name = "_dblRestrictorFlow";
            this._dblRestrictorFlow.ReadOnly = true;
            this._dblRestrictorFlow.ValueLabelWidth = 80;
            this._dblRestrictorFlow.WarningText = "";
            // 
            // _pnlLinearVerocity
            // 
            resources.ApplyResources(this._pnlLinearVerocity, "_pnlLinearVerocity");
            // 
            // _pnlLinearVerocity.ClientArea
            // 
            resources.ApplyResources(this._pnlLinearVerocity.ClientArea, "_pnlLinearVerocity.ClientArea");
            this._pnlLinearVerocity.ClientArea.Controls.Add(this._dblLinearVerocity);
            this._pnlLinearVerocity.Name = "_pnlLinearVerocity";
            // 
            // _dblLinearVerocity
            // 
            resources.ApplyResources(this._dblLinearVerocity, "_dblLinearVerocity");
            this._dblLinearVerocity.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblLinearVerocity.DisplayString = "Linear velocity:";
            this._dblLinearVerocity.ID = null;
            this._dblLinearVerocity.LabelWidth = 140;
            this._dblLinearVerocity.Name = "_dblLinearVerocity";
            this._dblLinearVerocity.ReadOnly = true;
            this._dblLinearVerocity.ValueLabelWidth = 80;
            this._dblLinearVerocity.WarningText = "";
            // 
            // _pnlColumnFlow
            // 
            resources.ApplyResources(this._pnlColumnFlow, "_pnlColumnFlow");
            // 
            // _pnlColumnFlow.ClientArea
            // 
            resources.ApplyResources(this._pnlColumnFlow.ClientArea, "_pnlColumnFlow.ClientArea");
            this._pnlColumnFlow.ClientArea.Controls.Add(this._dblColumnFlow);
            this._pnlColumnFlow.Name = "_pnlColumnFlow";
            // 
            // _dblColumnFlow
            // 
            resources.ApplyResources(this._dblColumnFlow, "_dblColumnFlow");
            this._dblColumnFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblColumnFlow.DisplayString = "Column flow:";
            this._dblColumnFlow.ID = null;
            this._dblColumnFlow.LabelWidth = 140;
            this._dblColumnFlow.Name = "_dblColumnFlow";
            this._dblColumnFlow.ReadOnly = true;
            this._dblColumnFlow.ValueLabelWidth = 80;
            this._dblColumnFlow.WarningText = "";
            // 
            // _pnlInjPress
            // 
            resources.ApplyResources(this._pnlInjPress, "_pnlInjPress");
            // 
            // _pnlInjPress.ClientArea
            // 
            resources.ApplyResources(this._pnlInjPress.ClientArea, "_pnlInjPress.ClientArea");
            this._pnlInjPress.ClientArea.Controls.Add(this._dblInjPress);
            this._pnlInjPress.Name = "_pnlInjPress";
            // 
            // _dblInjPress
            // 
            resources.ApplyResources(this._dblInjPress, "_dblInjPress");
            this._dblInjPress.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblInjPress.DisplayString = "Inj Pressure:";
            this._dblInjPress.ID = null;
            this._dblInjPress.LabelWidth = 140;
            this._dblInjPress.Name = "_dblInjPress";
            this._dblInjPress.ReadOnly = true;
            this._dblInjPress.ValueLabelWidth = 80;
            this._dblInjPress.WarningText = "";
            // 
            // _pnlApcPress
            // 
            resources.ApplyResources(this._pnlApcPress, "_pnlApcPress");
            // 
            // _pnlApcPress.ClientArea
            // 
            resources.ApplyResources(this._pnlApcPress.ClientArea, "_pnlApcPress.ClientArea");
            this._pnlApcPress.ClientArea.Controls.Add(this._dblApcPress);
            this._pnlApcPress.Name = "_pnlApcPress";
            // 
            // _dblApcPress
            // 
            resources.ApplyResources(this._dblApcPress, "_dblApcPress");
            this._dblApcPress.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress.DisplayString = "APC pressure:";
            this._dblApcPress.ID = null;
            this._dblApcPress.LabelWidth = 140;
            this._dblApcPress.Name = "_dblApcPress";
            this._dblApcPress.ReadOnly = false;
            this._dblApcPress.TextBoxWidth = 80;
            this._dblApcPress.WarningText = "";
            // 
            // _grpBackFlush
            // 
            resources.ApplyResources(this._grpBackFlush, "_grpBackFlush");
            this._grpBackFlush.Controls.Add(this._pnlBfDeadTime);
            this._grpBackFlush.Controls.Add(this._pnlBfRestrictorFlow);
            this._grpBackFlush.Controls.Add(this._pnlBfLinearVerocity);
            this._grpBackFlush.Controls.Add(this._pnlBfColumnFlow);
            this._grpBackFlush.Controls.Add(this._pnlBfInjPress);
            this._grpBackFlush.Controls.Add(this._pnlBfApcPress);
            this._grpBackFlush.Name = "_grpBackFlush";
            // 
            // _pnlBfDeadTime
            // 
            resources.ApplyResources(this._pnlBfDeadTime, "_pnlBfDeadTime");
            // 
            // _pnlBfDeadTime.ClientArea
            // 
            resources.ApplyResources(this._pnlBfDeadTime.ClientArea, "_pnlBfDeadTime.ClientArea");
            this._pnlBfDeadTime.ClientArea.Controls.Add(this._dblBfDeadTime);
            this._pnlBfDeadTime.ClientArea.Controls.Add(this._pnlDeadTimeInvalid);
            this._pnlBfDeadTime.Name = "_pnlBfDeadTime";
            // 
            // _dblBfDeadTime
            // 
            resources.ApplyResources(this._dblBfDeadTime, "_dblBfDeadTime");
            this._dblBfDeadTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblBfDeadTime.DisplayString = "Dead time:";
            this._dblBfDeadTime.ID = null;
            this._dblBfDeadTime.LabelWidth = 140;
            this._dblBfDeadTime.Name = "_dblBfDeadTime";
            this._dblBfDeadTime.ReadOnly = true;
            this._dblBfDeadTime.ValueLabelWidth = 80;
            this._dblBfDeadTime.WarningText = "";
            // 
            // _pnlDeadTimeInvalid
            // 
            resources.ApplyResources(this._pnlDeadTimeInvalid, "_pnlDeadTimeInvalid");
            // 
            // _pnlDeadTimeInvalid.ClientArea
            // 
            resources.ApplyResources(this._pnlDeadTimeInvalid.ClientArea, "_pnlDeadTimeInvalid.ClientArea");
            this._pnlDeadTimeInvalid.ClientArea.Controls.Add(this._lblDeadTimeUnit);
            this._pnlDeadTimeInvalid.ClientArea.Controls.Add(this._lblDeadTimeVal);
            this._pnlDeadTimeInvalid.ClientArea.Controls.Add(this._lblDeadTime);
            this._pnlDeadTimeInvalid.Name = "_pnlDeadTimeInvalid";
            // 
            // _lblDeadTimeUnit
            // 
            resources.ApplyResources(this._lblDeadTimeUnit, "_lblDeadTimeUnit");
            resources.ApplyResources(appearance1, "appearance1");
            this._lblDeadTimeUnit.Appearance = appearance1;
            this._lblDeadTimeUnit.Name = "_lblDeadTimeUnit";
            // 
            // _lblDeadTimeVal
            // 
            resources.ApplyResources(this._lblDeadTimeVal, "_lblDeadTimeVal");
            resources.ApplyResources(appearance2, "appearance2");
            this._lblDeadTimeVal.Appearance = appearance2;
            this._lblDeadTimeVal.Name = "_lblDeadTimeVal";
            // 
            // _lblDeadTime
            // 
            resources.ApplyResources(this._lblDeadTime, "_lblDeadTime");
            resources.ApplyResources(appearance3, "appearance3");
            this._lblDeadTime.Appearance = appearance3;
            this._lblDeadTime.Name = "_lblDeadTime";
            // 
            // _pnlBfRestrictorFlow
            // 
            resources.ApplyResources(this._pnlBfRestrictorFlow, "_pnlBfRestrictorFlow");
            // 
            // _pnlBfRestrictorFlow.ClientArea
            // 
            resources.ApplyResources(this._pnlBfRestrictorFlow.ClientArea, "_pnlBfRestrictorFlow.ClientArea");
            this._pnlBfRestrictorFlow.ClientArea.Controls.Add(this._dblBfRestrictorFlow);
            this._pnlBfRestrictorFlow.Name = "_pnlBfRestrictorFlow";
            // 
            // _dblBfRestrictorFlow
            // 
            resources.ApplyResources(this._dblBfRestrictorFlow, "_dblBfRestrictorFlow");
            this._dblBfRestrictorFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblBfRestrictorFlow.DisplayString = "Restrictor flow:";
            this._dblBfRestrictorFlow.ID = null;
            this._dblBfRestrictorFlow.LabelWidth = 140;
            this._dblBfRestrictorFlow.Name = "_dblBfRestrictorFlow";
            this._dblBfRestrictorFlow.ReadOnly = true;
            this._dblBfRestrictorFlow.ValueLabelWidth = 80;
            this._dblBfRestrictorFlow.WarningText = "";
            // 
            // _pnlBfLinearVerocity
            // 
            resources.ApplyResources(this._pnlBfLinearVerocity, "_pnlBfLinearVerocity");
            // 
            // _pnlBfLinearVerocity.ClientArea
            // 
            resources.ApplyResources(this._pnlBfLinearVerocity.ClientArea, "_pnlBfLinearVerocity.ClientArea");
            this._pnlBfLinearVerocity.ClientArea.Controls.Add(this._dblBfLinearVerocity);
            this._pnlBfLinearVerocity.Name = "_pnlBfLinearVerocity";
            // 
            // _dblBfLinearVerocity
            // 
            resources.ApplyResources(this._dblBfLinearVerocity, "_dblBfLinearVerocity");
            this._dblBfLinearVerocity.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblBfLinearVerocity.DisplayString = "Linear velocity:";
            this._dblBfLinearVerocity.ID = null;
            this._dblBfLinearVerocity.LabelWidth = 140;
            this._dblBfLinearVerocity.Name = "_dblBfLinearVerocity";
            this._dblBfLinearVerocity.ReadOnly = true;
            this._dblBfLinearVerocity.ValueLabelWidth = 80;
            this._dblBfLinearVerocity.WarningText = "";
            // 
            // _pnlBfColumnFlow
            // 
            resources.ApplyResources(this._pnlBfColumnFlow, "_pnlBfColumnFlow");
            // 
            // _pnlBfColumnFlow.ClientArea
            // 
            resources.ApplyResources(this._pnlBfColumnFlow.ClientArea, "_pnlBfColumnFlow.ClientArea");
            this._pnlBfColumnFlow.ClientArea.Controls.Add(this._dblBfColumnFlow);
            this._pnlBfColumnFlow.Name = "_pnlBfColumnFlow";
            // 
            // _dblBfColumnFlow
            // 
            resources.ApplyResources(this._dblBfColumnFlow, "_dblBfColumnFlow");
            this._dblBfColumnFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblBfColumnFlow.DisplayString = "Column flow:";
            this._dblBfColumnFlow.ID = null;
            this._dblBfColumnFlow.LabelWidth = 140;
            this._dblBfColumnFlow.Name = "_dblBfColumnFlow";
            this._dblBfColumnFlow.ReadOnly = true;
            this._dblBfColumnFlow.ValueLabelWidth = 80;
            this._dblBfColumnFlow.WarningText = "";
            // 
            // _pnlBfInjPress
            // 
            resources.ApplyResources(this._pnlBfInjPress, "_pnlBfInjPress");
            // 
            // _pnlBfInjPress.ClientArea
            // 
            resources.ApplyResources(this._pnlBfInjPress.ClientArea, "_pnlBfInjPress.ClientArea");
            this._pnlBfInjPress.ClientArea.Controls.Add(this._dblBfInjPress);
            this._pnlBfInjPress.Name = "_pnlBfInjPress";
            // 
            // _dblBfInjPress
            // 
            resources.ApplyResources(this._dblBfInjPress, "_dblBfInjPress");
            this._dblBfInjPress.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblBfInjPress.DisplayString = "Inj Pressure:";
            this._dblBfInjPress.ID = null;
            this._dblBfInjPress.LabelWidth = 140;
            this._dblBfInjPress.Name = "_dblBfInjPress";
            this._dblBfInjPress.ReadOnly = false;
            this._dblBfInjPress.TextBoxWidth = 80;
            this._dblBfInjPress.WarningText = "";
            // 
            // _pnlBfApcPress
            // 
            resources.ApplyResources(this._pnlBfApcPress, "_pnlBfApcPress");
            // 
            // _pnlBfApcPress.ClientArea
            // 
            resources.ApplyResources(this._pnlBfApcPress.ClientArea, "_pnlBfApcPress.ClientArea");
            this._pnlBfApcPress.ClientArea.Controls.Add(this._dblBfApcPress);
            this._pnlBfApcPress.Name = "_pnlBfApcPress";
            // 
            // _dblBfApcPress
            // 
            resources.ApplyResources(this._dblBfApcPress, "_dblBfApcPress");
            this._dblBfApcPress.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblBfApcPress.DisplayString = "APC pressure:";
            this._dblBfApcPress.ID = null;
            this._dblBfApcPress.LabelWidth = 140;
            this._dblBfApcPress.Name = "_dblBfApcPress";
            this._dblBfApcPress.ReadOnly = false;
            this._dblBfApcPress.TextBoxWidth = 80;
            this._dblBfApcPress.WarningText = "";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AftBackFlushUIContents";
            this._pnlMain.ClientArea.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlAdvance.ResumeLayout(false);
            this._pnlNormal.ClientArea.ResumeLayout(false);
            this._pnlNormal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpAcquisition)).EndInit();
            this._grpAcquisition.ResumeLayout(false);
            this._pnlRestrictorFlow.ClientArea.ResumeLayout(false);
            this._pnlRestrictorFlow.ResumeLayout(false);
            this._pnlLinearVerocity.ClientArea.ResumeLayout(false);
            this._pnlLinearVerocity.ResumeLayout(false);
            this._pnlColumnFlow.ClientArea.ResumeLayout(false);
            this._pnlColumnFlow.ResumeLayout(false);
            this._pnlInjPress.ClientArea.ResumeLayout(false);
            this._pnlInjPress.ResumeLayout(false);
            this._pnlApcPress.ClientArea.ResumeLayout(false);
            this._pnlApcPress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpBackFlush)).EndInit();
            this._grpBackFlush.ResumeLayout(false);
            this._pnlBfDeadTime.ClientArea.ResumeLayout(false);
            this._pnlBfDeadTime.ResumeLayout(false);
            this._pnlDeadTimeInvalid.ClientArea.ResumeLayout(false);
            this._pnlDeadTimeInvalid.ResumeLayout(false);
            this._pnlBfRestrictorFlow.ClientArea.ResumeLayout(false);
            this._pnlBfRestrictorFlow.ResumeLayout(false);
            this._pnlBfLinearVerocity.ClientArea.ResumeLayout(false);
            this._pnlBfLinearVerocity.ResumeLayout(false);
            this._pnlBfColumnFlow.ClientArea.ResumeLayout(false);
            this._pnlBfColumnFlow.ResumeLayout(false);
            this._pnlBfInjPress.ClientArea.ResumeLayout(false);
            this._pnlBfInjPress.ResumeLayout(false);
            this._pnlBfApcPress.ClientArea.ResumeLayout(false);
            this._pnlBfApcPress.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox _grpAcquisition;
        private UIControl.DoubleLabelUI _dblRestrictorFlow;
        private UIControl.DoubleLabelUI _dblLinearVerocity;
        private UIControl.DoubleLabelUI _dblColumnFlow;
        private UIControl.DoubleLabelUI _dblInjPress;
        private UIControl.CustomDoubleUI _dblApcPress;
        private UIControl.CustomDoubleUI _dblBackFlushTime;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkBackFlush;

        private Infragistics.Win.Misc.UltraGroupBox _grpBackFlush;
        private UIControl.DoubleLabelUI _dblBfDeadTime;
        private UIControl.DoubleLabelUI _dblBfRestrictorFlow;
        private UIControl.DoubleLabelUI _dblBfLinearVerocity;
        private UIControl.DoubleLabelUI _dblBfColumnFlow;
        private UIControl.CustomDoubleUI _dblBfInjPress;
        private UIControl.CustomDoubleUI _dblBfApcPress;
        private Infragistics.Win.Misc.UltraPanel _pnlDeadTimeInvalid;
        private Infragistics.Win.Misc.UltraLabel _lblDeadTimeUnit;
        private Infragistics.Win.Misc.UltraLabel _lblDeadTimeVal;
        private Infragistics.Win.Misc.UltraLabel _lblDeadTime;
        private Infragistics.Win.Misc.UltraPanel _pnlBfDeadTime;
        private Infragistics.Win.Misc.UltraPanel _pnlBfRestrictorFlow;
        private Infragistics.Win.Misc.UltraPanel _pnlBfLinearVerocity;
        private Infragistics.Win.Misc.UltraPanel _pnlBfColumnFlow;
        private Infragistics.Win.Misc.UltraPanel _pnlBfInjPress;
        private Infragistics.Win.Misc.UltraPanel _pnlBfApcPress;
        private Infragistics.Win.Misc.UltraPanel _pnlRestrictorFlow;
        private Infragistics.Win.Misc.UltraPanel _pnlLinearVerocity;
        private Infragistics.Win.Misc.UltraPanel _pnlColumnFlow;
        private Infragistics.Win.Misc.UltraPanel _pnlInjPress;
        private Infragistics.Win.Misc.UltraPanel _pnlApcPress;
    }
}

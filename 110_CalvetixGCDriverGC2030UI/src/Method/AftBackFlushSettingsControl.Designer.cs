namespace Calvetix.GCDriver.GC2030UI.Method
{
    public class AftBackFlushSettingsControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private bool _initialized;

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
            Infragistics.Win.Appearance _Appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _Appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _Appearance3 = new Infragistics.Win.Appearance();
            _bchkBackFlush = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            _dblBackFlushTime = new Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI();
            _dblSplitPress = new Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI();
            _dblInjPress = new Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI();
            _dblDeadTime = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            _dblLinearVelocity = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            _dblColumnFlow = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            _pnlDeadTimeInvalid = new Infragistics.Win.Misc.UltraPanel();
            _lblDeadTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _lblDeadTimeVal = new Infragistics.Win.Misc.UltraLabel();
            _lblDeadTime = new Infragistics.Win.Misc.UltraLabel();
            _pnlInjParam = new Infragistics.Win.Misc.UltraPanel();
            _pnlInjPress = new Infragistics.Win.Misc.UltraPanel();
            _pnlColumnFlow = new Infragistics.Win.Misc.UltraPanel();
            _pnlLinearVelocity = new Infragistics.Win.Misc.UltraPanel();
            _pnlDeadTime = new Infragistics.Win.Misc.UltraPanel();

            this._pnlDeadTimeInvalid.ClientArea.SuspendLayout();
            this._pnlDeadTimeInvalid.SuspendLayout();
            this._pnlInjParam.ClientArea.SuspendLayout();
            this._pnlInjParam.SuspendLayout();
            this._pnlInjPress.ClientArea.SuspendLayout();
            this._pnlInjPress.SuspendLayout();
            this._pnlColumnFlow.ClientArea.SuspendLayout();
            this._pnlColumnFlow.SuspendLayout();
            this._pnlLinearVelocity.ClientArea.SuspendLayout();
            this._pnlLinearVelocity.SuspendLayout();
            this._pnlDeadTime.ClientArea.SuspendLayout();
            this._pnlDeadTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // _bchkBackFlush
            // 
            this._bchkBackFlush.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bchkBackFlush.DisplayString = "Back flush";
            this._bchkBackFlush.ID = null;
            this._bchkBackFlush.Location = new System.Drawing.Point(3, 3);
            this._bchkBackFlush.Name = "_bchkBackFlush";
            this._bchkBackFlush.ReadOnly = false;
            this._bchkBackFlush.Size = new System.Drawing.Size(159, 22);
            this._bchkBackFlush.TabIndex = 0;
            // 
            // _dblBackFlushTime
            // 
            this._dblBackFlushTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblBackFlushTime.DisplayString = "Back flush time:";
            this._dblBackFlushTime.ID = null;
            this._dblBackFlushTime.LabelWidth = 140;
            this._dblBackFlushTime.Location = new System.Drawing.Point(15, 31);
            this._dblBackFlushTime.Name = "_dblBackFlushTime";
            this._dblBackFlushTime.ReadOnly = false;
            this._dblBackFlushTime.Size = new System.Drawing.Size(253, 22);
            this._dblBackFlushTime.TabIndex = 1;
            this._dblBackFlushTime.TextBoxWidth = 60;
            this._dblBackFlushTime.WarningText = "";
            // 
            // _dblSplitPress
            // 
            this._dblSplitPress.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblSplitPress.DisplayString = "Splitting pressure:";
            this._dblSplitPress.ID = null;
            this._dblSplitPress.LabelWidth = 140;
            this._dblSplitPress.Location = new System.Drawing.Point(15, 59);
            this._dblSplitPress.Name = "_dblSplitPress";
            this._dblSplitPress.ReadOnly = false;
            this._dblSplitPress.Size = new System.Drawing.Size(253, 22);
            this._dblSplitPress.TabIndex = 2;
            this._dblSplitPress.TextBoxWidth = 60;
            this._dblSplitPress.WarningText = "";
            // 
            // _dblInjPress
            // 
            this._dblInjPress.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblInjPress.DisplayString = "Inj pressure:";
            this._dblInjPress.ID = null;
            this._dblInjPress.LabelWidth = 140;
            this._dblInjPress.Location = new System.Drawing.Point(15, 0);
            this._dblInjPress.Name = "_dblInjPress";
            this._dblInjPress.ReadOnly = false;
            this._dblInjPress.Size = new System.Drawing.Size(253, 22);
            this._dblInjPress.TabIndex = 0;
            this._dblInjPress.TextBoxWidth = 60;
            this._dblInjPress.WarningText = "";
            // 
            // _dblDeadTime
            // 
            this._dblDeadTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblDeadTime.DisplayString = "Dead time:";
            this._dblDeadTime.ID = null;
            this._dblDeadTime.LabelWidth = 140;
            this._dblDeadTime.Location = new System.Drawing.Point(15, 0);
            this._dblDeadTime.Name = "_dblDeadTime";
            this._dblDeadTime.ReadOnly = true;
            this._dblDeadTime.Size = new System.Drawing.Size(253, 22);
            this._dblDeadTime.TabIndex = 0;
            this._dblDeadTime.ValueLabelWidth = 60;
            this._dblDeadTime.WarningText = "";
            // 
            // _dblLinearVelocity
            // 
            this._dblLinearVelocity.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblLinearVelocity.DisplayString = "Linear velocity:";
            this._dblLinearVelocity.ID = null;
            this._dblLinearVelocity.LabelWidth = 140;
            this._dblLinearVelocity.Location = new System.Drawing.Point(15, 0);
            this._dblLinearVelocity.Name = "_dblLinearVelocity";
            this._dblLinearVelocity.ReadOnly = true;
            this._dblLinearVelocity.Size = new System.Drawing.Size(253, 22);
            this._dblLinearVelocity.TabIndex = 0;
            this._dblLinearVelocity.ValueLabelWidth = 60;
            this._dblLinearVelocity.WarningText = "";
            // 
            // _dblColumnFlow
            // 
            this._dblColumnFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblColumnFlow.DisplayString = "Column flow:";
            this._dblColumnFlow.ID = null;
            this._dblColumnFlow.LabelWidth = 140;
            this._dblColumnFlow.Location = new System.Drawing.Point(15, 0);
            this._dblColumnFlow.Name = "_dblColumnFlow";
            this._dblColumnFlow.ReadOnly = true;
            this._dblColumnFlow.Size = new System.Drawing.Size(253, 22);
            this._dblColumnFlow.TabIndex = 0;
            this._dblColumnFlow.ValueLabelWidth = 60;
            this._dblColumnFlow.WarningText = "";
            // 
            // _pnlDeadTimeInvalid
            // 
            this._pnlDeadTimeInvalid.ClientArea.Controls.Add(this._lblDeadTimeUnit);
            this._pnlDeadTimeInvalid.ClientArea.Controls.Add(this._lblDeadTimeVal);
            this._pnlDeadTimeInvalid.ClientArea.Controls.Add(this._lblDeadTime);
            this._pnlDeadTimeInvalid.Location = new System.Drawing.Point(270, 0);
            this._pnlDeadTimeInvalid.Name = "_pnlDeadTimeInvalid";
            this._pnlDeadTimeInvalid.Size = new System.Drawing.Size(253, 22);
            this._pnlDeadTimeInvalid.TabIndex = 1;
            this._pnlDeadTimeInvalid.Visible = false;
            // 
            // _lblDeadTimeUnit
            // 
            _Appearance1.TextVAlignAsString = "Middle";
            this._lblDeadTimeUnit.Appearance = _Appearance1;
            this._lblDeadTimeUnit.Location = new System.Drawing.Point(205, 0);
            this._lblDeadTimeUnit.Name = "_lblDeadTimeUnit";
            this._lblDeadTimeUnit.Size = new System.Drawing.Size(72, 22);
            this._lblDeadTimeUnit.TabIndex = 2;
            this._lblDeadTimeUnit.Text = "min";
            // 
            // _lblDeadTimeVal
            // 
            _Appearance2.TextHAlignAsString = "Right";
            _Appearance2.TextVAlignAsString = "Middle";
            this._lblDeadTimeVal.Appearance = _Appearance2;
            this._lblDeadTimeVal.Location = new System.Drawing.Point(140, 0);
            this._lblDeadTimeVal.Name = "_lblDeadTimeVal";
            this._lblDeadTimeVal.Size = new System.Drawing.Size(60, 22);
            this._lblDeadTimeVal.TabIndex = 1;
            this._lblDeadTimeVal.Text = "---";
            // 
            // _lblDeadTime
            // 
            _Appearance3.TextVAlignAsString = "Middle";
            this._lblDeadTime.Appearance = _Appearance3;
            this._lblDeadTime.Location = new System.Drawing.Point(0, 0);
            this._lblDeadTime.Name = "_lblDeadTime";
            this._lblDeadTime.Size = new System.Drawing.Size(140, 22);
            this._lblDeadTime.TabIndex = 0;
            this._lblDeadTime.Text = "DeadTime:";
            // 
            // _pnlInjParam
            // 
            this._pnlInjParam.ClientArea.Controls.Add(this._pnlDeadTime);
            this._pnlInjParam.ClientArea.Controls.Add(this._pnlLinearVelocity);
            this._pnlInjParam.ClientArea.Controls.Add(this._pnlColumnFlow);
            this._pnlInjParam.ClientArea.Controls.Add(this._pnlInjPress);
            this._pnlInjParam.Location = new System.Drawing.Point(0, 87);
            this._pnlInjParam.Name = "_pnlInjParam";
            this._pnlInjParam.Size = new System.Drawing.Size(282, 113);
            this._pnlInjParam.TabIndex = 3;
            // 
            // _pnlInjPress
            // 
            this._pnlInjPress.ClientArea.Controls.Add(this._dblInjPress);
            this._pnlInjPress.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlInjPress.Location = new System.Drawing.Point(0, 0);
            this._pnlInjPress.Name = "_pnlInjPress";
            this._pnlInjPress.Size = new System.Drawing.Size(282, 28);
            this._pnlInjPress.TabIndex = 0;
            // 
            // _pnlColumnFlow
            // 
            this._pnlColumnFlow.ClientArea.Controls.Add(this._dblColumnFlow);
            this._pnlColumnFlow.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlColumnFlow.Location = new System.Drawing.Point(0, 28);
            this._pnlColumnFlow.Name = "_pnlColumnFlow";
            this._pnlColumnFlow.Size = new System.Drawing.Size(282, 28);
            this._pnlColumnFlow.TabIndex = 1;
            // 
            // _pnlLinearVelocity
            // 
            this._pnlLinearVelocity.ClientArea.Controls.Add(this._dblLinearVelocity);
            this._pnlLinearVelocity.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlLinearVelocity.Location = new System.Drawing.Point(0, 56);
            this._pnlLinearVelocity.Name = "_pnlLinearVelocity";
            this._pnlLinearVelocity.Size = new System.Drawing.Size(282, 28);
            this._pnlLinearVelocity.TabIndex = 2;
            // 
            // _pnlDeadTime
            // 
            this._pnlDeadTime.ClientArea.Controls.Add(this._dblDeadTime);
            this._pnlDeadTime.ClientArea.Controls.Add(this._pnlDeadTimeInvalid);
            this._pnlDeadTime.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlDeadTime.Location = new System.Drawing.Point(0, 84);
            this._pnlDeadTime.Name = "_pnlDeadTime";
            this._pnlDeadTime.Size = new System.Drawing.Size(282, 28);
            this._pnlDeadTime.TabIndex = 3;
            // 
            // AftBackFlushSettingsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pnlInjParam);
            this.Controls.Add(this._dblSplitPress);
            this.Controls.Add(this._dblBackFlushTime);
            this.Controls.Add(this._bchkBackFlush);
            this.Name = "AftBackFlushSettingsControl";
            this.Size = new System.Drawing.Size(282, 200);
            this._pnlDeadTimeInvalid.ClientArea.ResumeLayout(false);
            this._pnlDeadTimeInvalid.ResumeLayout(false);
            this._pnlInjParam.ClientArea.ResumeLayout(false);
            this._pnlInjParam.ResumeLayout(false);
            this._pnlInjPress.ClientArea.ResumeLayout(false);
            this._pnlInjPress.ResumeLayout(false);
            this._pnlColumnFlow.ClientArea.ResumeLayout(false);
            this._pnlColumnFlow.ResumeLayout(false);
            this._pnlLinearVelocity.ClientArea.ResumeLayout(false);
            this._pnlLinearVelocity.ResumeLayout(false);
            this._pnlDeadTime.ClientArea.ResumeLayout(false);
            this._pnlDeadTime.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkBackFlush;
        private Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI _dblBackFlushTime;
        private Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI _dblSplitPress;
        private Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI _dblInjPress;
        private Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI _dblColumnFlow;
        private Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI _dblLinearVelocity;
        private Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI _dblDeadTime;
        private Infragistics.Win.Misc.UltraPanel _pnlDeadTimeInvalid;
        private Infragistics.Win.Misc.UltraLabel _lblDeadTime;
        private Infragistics.Win.Misc.UltraLabel _lblDeadTimeUnit;
        private Infragistics.Win.Misc.UltraLabel _lblDeadTimeVal;
        Infragistics.Win.Misc.UltraPanel _pnlInjParam;
        Infragistics.Win.Misc.UltraPanel _pnlDeadTime;
        private Infragistics.Win.Misc.UltraPanel _pnlLinearVelocity;
        private Infragistics.Win.Misc.UltraPanel _pnlColumnFlow;
        private Infragistics.Win.Misc.UltraPanel _pnlInjPress;

        public Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI SplitPress
        {
            get { return _dblSplitPress; }
        }

        public Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI InjPress
        {
            get { return _dblInjPress; }
        }

        public AftBackFlushSettingsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// メソッド情報のIDを各コントロールに設定する
        /// </summary>
        public void Initialize(Calvetix.GCDriver.GC2030Method.AFTMethod AftMethodInfo, Calvetix.GCDriver.GC2030Method.InjMethod InjMethodInfo)
        {
            _bchkBackFlush.ID = AftMethodInfo.BackFlush.EnableBF.GetID();
            _dblBackFlushTime.ID = AftMethodInfo.BackFlush.StartTimeBF.GetID();
            _dblSplitPress.ID = AftMethodInfo.BackFlush.APCPressBF.GetID();
            _dblInjPress.ID = AftMethodInfo.BackFlush.InjPressBF.GetID();
            _dblInjPress.OverrideDisplayString = MethodUIResources.InjPressureBF;
            _dblInjPress.UseOverrideDisplayString = true;
            _dblColumnFlow.ID = AftMethodInfo.BackFlush.ColumnFlowBF.GetID();
            _dblColumnFlow.SetOverrideDisplayName(MethodUIResources.ColumnFlowBF);
            _dblLinearVelocity.ID = AftMethodInfo.BackFlush.LVelocityBF.GetID();
            _dblLinearVelocity.SetOverrideDisplayName(MethodUIResources.LinearVelocityBF);
            _dblDeadTime.ID = AftMethodInfo.BackFlush.DeadTimeBF.GetID();
        }

        public void SetAPCPressDisplayName(string displayName)
        {
            _dblSplitPress.OverrideDisplayString = displayName;
            _dblSplitPress.UseOverrideDisplayString = true;
        }

        /// <summary>
        /// 非表示の項目の分だけパネルの高さを詰める（初回のみ）
        /// </summary>
        public void AdjustUI()
        {
            if (_initialized)
            {
                return;
            }

            _pnlInjPress.Visible = _dblInjPress.Visible;
            _pnlColumnFlow.Visible = _dblColumnFlow.Visible;
            _pnlLinearVelocity.Visible = _dblLinearVelocity.Visible;

            int heightDelta = 0;
            if (!_pnlInjPress.Visible)
            {
                heightDelta -= _pnlInjPress.Height;
            }
            if (!_pnlColumnFlow.Visible)
            {
                heightDelta -= _pnlColumnFlow.Height;
            }
            if (!_pnlLinearVelocity.Visible)
            {
                heightDelta -= _pnlLinearVelocity.Height;
            }

            _pnlInjParam.Height += heightDelta;
            this.Height += heightDelta;
            _initialized = true;
        }

        /// <summary>
        /// デッドタイムが無効な場合は "---" 表示のパネルに切り替える
        /// </summary>
        public void SetDeadTimeStatus(bool isValid)
        {
            if (isValid)
            {
                _dblDeadTime.Visible = true;
                _pnlDeadTimeInvalid.Visible = false;
                return;
            }

            _pnlDeadTimeInvalid.Left = _dblDeadTime.Left;
            _pnlDeadTimeInvalid.Top = _dblDeadTime.Top;
            _lblDeadTime.Text = _dblDeadTime.DisplayString;
            _pnlDeadTimeInvalid.Visible = true;
            _dblDeadTime.Visible = false;
        }
    }
}

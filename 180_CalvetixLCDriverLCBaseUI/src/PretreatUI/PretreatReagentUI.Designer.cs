namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    partial class PretreatReagentUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		private CalvetixNumericEditor _ultraNumericSourceOffset;
        private CalvetixNumericEditor _ultraNumericSourceVial;
		private CalvetixNumericEditor _ultraNumericSourceTray;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSourceVial;
		private CalvetixNumericEditor _ultraNumericSourceVolume;
		private CalvetixNumericEditor _ultraNumericReagent1Volume;
		private CalvetixNumericEditor _ultraNumericReagent1VialNumber;
		private CalvetixNumericEditor _ultraNumericReagent1TrayNumber;
		private Infragistics.Win.Misc.UltraButton _ultraButtonApply;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorComment;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckReagent1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckReagent3;
		private CalvetixNumericEditor _ultraNumericReagent3Volume;
		private CalvetixNumericEditor _ultraNumericReagent3VialNumber;
		private CalvetixNumericEditor _ultraNumericReagent3TrayNumber;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckReagent2;
		private CalvetixNumericEditor _ultraNumericReagent2Volume;
		private CalvetixNumericEditor _ultraNumericReagent2VialNumber;
		private CalvetixNumericEditor _ultraNumericReagent2TrayNumber;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetMixingUpperAir;
		private CalvetixNumericEditor _ultraNumericMixingVolume;
		private CalvetixNumericEditor _ultraNumericWaitTime;
		private CalvetixNumericEditor _ultraNumericMixingCount;
        private System.Windows.Forms.ErrorProvider _errorProvider;
		private Infragistics.Win.Misc.UltraGroupBox _ultraGroupSourceSettings;
		private Infragistics.Win.Misc.UltraGroupBox _ultraGroupMixingSettings;
		private Infragistics.Win.Misc.UltraGroupBox _ultraGroupReagentSettings;
        private System.Windows.Forms.BindingSource _bindingSource;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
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
			components = new System.ComponentModel.Container();
			Infragistics.Win.Misc.UltraLabel _ultraLabelOffset;
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PretreatReagentUI));
			Infragistics.Win.Misc.UltraLabel _ultraLabelVialNumber;
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelTrayNumber;
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelVolumeUnit;
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelReagentVolumeUnit;
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelReagentVialNumber;
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelReagentTrayNumber;
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelReagenetUse;
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelMixingVolumeUnit;
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTimeUnit;
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTime;
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelMixingVolume;
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelMixingUpperAir;
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelMixingCount;
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelComment;
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			_ultraComboSourceVial = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			_ultraCheckReagent3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			_ultraCheckReagent2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			_ultraCheckReagent1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			_ultraButtonApply = new Infragistics.Win.Misc.UltraButton();
			_ultraTextEditorComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			_ultraOptionSetMixingUpperAir = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			_ultraGroupSourceSettings = new Infragistics.Win.Misc.UltraGroupBox();
			_ultraGroupReagentSettings = new Infragistics.Win.Misc.UltraGroupBox();
			_ultraGroupMixingSettings = new Infragistics.Win.Misc.UltraGroupBox();
			_ultraNumericSourceVial = new CalvetixNumericEditor();
			_bindingSource = new System.Windows.Forms.BindingSource(this.components);
			_ultraNumericSourceVolume = new CalvetixNumericEditor();
			_ultraNumericSourceOffset = new CalvetixNumericEditor();
			_ultraNumericSourceTray = new CalvetixNumericEditor();
			_ultraNumericReagent3Volume = new CalvetixNumericEditor();
			_ultraNumericReagent3VialNumber = new CalvetixNumericEditor();
			_ultraNumericReagent1TrayNumber = new CalvetixNumericEditor();
			_ultraNumericReagent3TrayNumber = new CalvetixNumericEditor();
			_ultraNumericReagent1VialNumber = new CalvetixNumericEditor();
			_ultraNumericReagent2Volume = new CalvetixNumericEditor();
			_ultraNumericReagent1Volume = new CalvetixNumericEditor();
			_ultraNumericReagent2VialNumber = new CalvetixNumericEditor();
			_ultraNumericReagent2TrayNumber = new CalvetixNumericEditor();
			_ultraNumericMixingCount = new CalvetixNumericEditor();
			_ultraNumericMixingVolume = new CalvetixNumericEditor();
			_ultraNumericWaitTime = new CalvetixNumericEditor();
			_ultraLabelOffset = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelVialNumber = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelTrayNumber = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelReagentVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelReagentVialNumber = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelReagentTrayNumber = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelReagenetUse = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelMixingVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelWaitTimeUnit = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelWaitTime = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelMixingVolume = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelMixingUpperAir = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelMixingCount = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelComment = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(_ultraComboSourceVial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraCheckReagent3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraCheckReagent2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraCheckReagent1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraTextEditorComment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraOptionSetMixingUpperAir)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraGroupSourceSettings)).BeginInit();
			_ultraGroupSourceSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(_ultraGroupReagentSettings)).BeginInit();
			_ultraGroupReagentSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(_ultraGroupMixingSettings)).BeginInit();
			_ultraGroupMixingSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericSourceVial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_bindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericSourceVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericSourceOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericSourceTray)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericReagent3Volume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericReagent3VialNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericReagent1TrayNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericReagent3TrayNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericReagent1VialNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericReagent2Volume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericReagent1Volume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericReagent2VialNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericReagent2TrayNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericMixingCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericMixingVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_ultraNumericWaitTime)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraLabelOffset
			// 
			appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance1, "appearance1");
			_ultraLabelOffset.Appearance = appearance1;
			resources.ApplyResources(_ultraLabelOffset, "_ultraLabelOffset");
			_ultraLabelOffset.Name = "_ultraLabelOffset";
			// 
			// _ultraLabelVialNumber
			// 
			appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance2, "appearance2");
			_ultraLabelVialNumber.Appearance = appearance2;
			resources.ApplyResources(_ultraLabelVialNumber, "_ultraLabelVialNumber");
			_ultraLabelVialNumber.Name = "_ultraLabelVialNumber";
			// 
			// _ultraLabelTrayNumber
			// 
			appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance3, "appearance3");
			_ultraLabelTrayNumber.Appearance = appearance3;
			resources.ApplyResources(_ultraLabelTrayNumber, "_ultraLabelTrayNumber");
			_ultraLabelTrayNumber.Name = "_ultraLabelTrayNumber";
			// 
			// _ultraLabelVolumeUnit
			// 
			appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance4, "appearance4");
			_ultraLabelVolumeUnit.Appearance = appearance4;
			resources.ApplyResources(_ultraLabelVolumeUnit, "_ultraLabelVolumeUnit");
			_ultraLabelVolumeUnit.Name = "_ultraLabelVolumeUnit";
			// 
			// _ultraLabelReagentVolumeUnit
			// 
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance5, "appearance5");
			_ultraLabelReagentVolumeUnit.Appearance = appearance5;
			resources.ApplyResources(_ultraLabelReagentVolumeUnit, "_ultraLabelReagentVolumeUnit");
			_ultraLabelReagentVolumeUnit.Name = "_ultraLabelReagentVolumeUnit";
			// 
			// _ultraLabelReagentVialNumber
			// 
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance6, "appearance6");
			_ultraLabelReagentVialNumber.Appearance = appearance6;
			resources.ApplyResources(_ultraLabelReagentVialNumber, "_ultraLabelReagentVialNumber");
			_ultraLabelReagentVialNumber.Name = "_ultraLabelReagentVialNumber";
			// 
			// _ultraLabelReagentTrayNumber
			// 
			appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance7, "appearance7");
			_ultraLabelReagentTrayNumber.Appearance = appearance7;
			resources.ApplyResources(_ultraLabelReagentTrayNumber, "_ultraLabelReagentTrayNumber");
			_ultraLabelReagentTrayNumber.Name = "_ultraLabelReagentTrayNumber";
			// 
			// _ultraLabelReagenetUse
			// 
			appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance8, "appearance8");
			_ultraLabelReagenetUse.Appearance = appearance8;
			resources.ApplyResources(_ultraLabelReagenetUse, "_ultraLabelReagenetUse");
			_ultraLabelReagenetUse.Name = "_ultraLabelReagenetUse";
			// 
			// _ultraLabelMixingVolumeUnit
			// 
			appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance9, "appearance9");
			_ultraLabelMixingVolumeUnit.Appearance = appearance9;
			resources.ApplyResources(_ultraLabelMixingVolumeUnit, "_ultraLabelMixingVolumeUnit");
			_ultraLabelMixingVolumeUnit.Name = "_ultraLabelMixingVolumeUnit";
			// 
			// _ultraLabelWaitTimeUnit
			// 
			appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance10, "appearance10");
			_ultraLabelWaitTimeUnit.Appearance = appearance10;
			resources.ApplyResources(_ultraLabelWaitTimeUnit, "_ultraLabelWaitTimeUnit");
			_ultraLabelWaitTimeUnit.Name = "_ultraLabelWaitTimeUnit";
			// 
			// _ultraLabelWaitTime
			// 
			appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance11, "appearance11");
			_ultraLabelWaitTime.Appearance = appearance11;
			resources.ApplyResources(_ultraLabelWaitTime, "_ultraLabelWaitTime");
			_ultraLabelWaitTime.Name = "_ultraLabelWaitTime";
			// 
			// _ultraLabelMixingVolume
			// 
			appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance12, "appearance12");
			_ultraLabelMixingVolume.Appearance = appearance12;
			resources.ApplyResources(_ultraLabelMixingVolume, "_ultraLabelMixingVolume");
			_ultraLabelMixingVolume.Name = "_ultraLabelMixingVolume";
			// 
			// _ultraLabelMixingUpperAir
			// 
			appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance13, "appearance13");
			_ultraLabelMixingUpperAir.Appearance = appearance13;
			resources.ApplyResources(_ultraLabelMixingUpperAir, "_ultraLabelMixingUpperAir");
			_ultraLabelMixingUpperAir.Name = "_ultraLabelMixingUpperAir";
			// 
			// _ultraLabelMixingCount
			// 
			appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance14, "appearance14");
			_ultraLabelMixingCount.Appearance = appearance14;
			resources.ApplyResources(_ultraLabelMixingCount, "_ultraLabelMixingCount");
			_ultraLabelMixingCount.Name = "_ultraLabelMixingCount";
			// 
			// _ultraLabelComment
			// 
			appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance15, "appearance15");
			_ultraLabelComment.Appearance = appearance15;
			resources.ApplyResources(_ultraLabelComment, "_ultraLabelComment");
			_ultraLabelComment.Name = "_ultraLabelComment";
			// 
			// _ultraComboSourceVial
			// 
			this._ultraComboSourceVial.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "SourceVial", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._ultraComboSourceVial.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			resources.ApplyResources(this._ultraComboSourceVial, "_ultraComboSourceVial");
			this._ultraComboSourceVial.Name = "_ultraComboSourceVial";
			// 
			// _ultraCheckReagent3
			// 
			appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraCheckReagent3.Appearance = appearance16;
			this._ultraCheckReagent3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "Reagent3Use", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._ultraCheckReagent3, "_ultraCheckReagent3");
			this._ultraCheckReagent3.Name = "_ultraCheckReagent3";
			// 
			// _ultraCheckReagent2
			// 
			appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraCheckReagent2.Appearance = appearance17;
			this._ultraCheckReagent2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "Reagent2Use", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._ultraCheckReagent2, "_ultraCheckReagent2");
			this._ultraCheckReagent2.Name = "_ultraCheckReagent2";
			// 
			// _ultraCheckReagent1
			// 
			appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraCheckReagent1.Appearance = appearance18;
			this._ultraCheckReagent1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "Reagent1Use", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._ultraCheckReagent1, "_ultraCheckReagent1");
			this._ultraCheckReagent1.Name = "_ultraCheckReagent1";
			// 
			// _ultraButtonApply
			// 
			appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraButtonApply.Appearance = appearance19;
			resources.ApplyResources(this._ultraButtonApply, "_ultraButtonApply");
			this._ultraButtonApply.Name = "_ultraButtonApply";
			this._ultraButtonApply.Click += new System.EventHandler(this._ultraButtonApply_Click);
			// 
			// _ultraTextEditorComment
			// 
			this._ultraTextEditorComment.AcceptsReturn = true;
			this._ultraTextEditorComment.AlwaysInEditMode = true;
			this._ultraTextEditorComment.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Comment", true));
			resources.ApplyResources(this._ultraTextEditorComment, "_ultraTextEditorComment");
			this._ultraTextEditorComment.MaxLength = 71680;
			this._ultraTextEditorComment.Name = "_ultraTextEditorComment";
			this._ultraTextEditorComment.Scrollbars = System.Windows.Forms.ScrollBars.Both;
			// 
			// _ultraOptionSetMixingUpperAir
			// 
			this._ultraOptionSetMixingUpperAir.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this._ultraOptionSetMixingUpperAir.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "UseMixingUpperAir", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			valueListItem1.DataValue = true;
			resources.ApplyResources(valueListItem1, "valueListItem1");
			valueListItem1.ForceApplyResources = "";
			valueListItem2.DataValue = false;
			resources.ApplyResources(valueListItem2, "valueListItem2");
			valueListItem2.ForceApplyResources = "";
			this._ultraOptionSetMixingUpperAir.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			resources.ApplyResources(this._ultraOptionSetMixingUpperAir, "_ultraOptionSetMixingUpperAir");
			this._ultraOptionSetMixingUpperAir.Name = "_ultraOptionSetMixingUpperAir";
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			this._errorProvider.DataSource = this._bindingSource;
			// 
			// _ultraGroupSourceSettings
			// 
			appearance20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this._ultraGroupSourceSettings.Appearance = appearance20;
			this._ultraGroupSourceSettings.Controls.Add(this._ultraNumericSourceVial);
			this._ultraGroupSourceSettings.Controls.Add(this._ultraNumericSourceVolume);
			this._ultraGroupSourceSettings.Controls.Add(this._ultraComboSourceVial);
			this._ultraGroupSourceSettings.Controls.Add(_ultraLabelVolumeUnit);
			this._ultraGroupSourceSettings.Controls.Add(_ultraLabelTrayNumber);
			this._ultraGroupSourceSettings.Controls.Add(this._ultraNumericSourceOffset);
			this._ultraGroupSourceSettings.Controls.Add(_ultraLabelVialNumber);
			this._ultraGroupSourceSettings.Controls.Add(_ultraLabelOffset);
			this._ultraGroupSourceSettings.Controls.Add(this._ultraNumericSourceTray);
			this._ultraGroupSourceSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
			resources.ApplyResources(this._ultraGroupSourceSettings, "_ultraGroupSourceSettings");
			this._ultraGroupSourceSettings.Name = "_ultraGroupSourceSettings";
			// 
			// _ultraGroupReagentSettings
			// 
			appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this._ultraGroupReagentSettings.Appearance = appearance21;
			this._ultraGroupReagentSettings.Controls.Add(_ultraLabelReagenetUse);
			this._ultraGroupReagentSettings.Controls.Add(this._ultraCheckReagent3);
			this._ultraGroupReagentSettings.Controls.Add(_ultraLabelReagentTrayNumber);
			this._ultraGroupReagentSettings.Controls.Add(this._ultraNumericReagent3Volume);
			this._ultraGroupReagentSettings.Controls.Add(_ultraLabelReagentVialNumber);
			this._ultraGroupReagentSettings.Controls.Add(this._ultraNumericReagent3VialNumber);
			this._ultraGroupReagentSettings.Controls.Add(this._ultraNumericReagent1TrayNumber);
			this._ultraGroupReagentSettings.Controls.Add(this._ultraNumericReagent3TrayNumber);
			this._ultraGroupReagentSettings.Controls.Add(this._ultraNumericReagent1VialNumber);
			this._ultraGroupReagentSettings.Controls.Add(this._ultraCheckReagent2);
			this._ultraGroupReagentSettings.Controls.Add(_ultraLabelReagentVolumeUnit);
			this._ultraGroupReagentSettings.Controls.Add(this._ultraNumericReagent2Volume);
			this._ultraGroupReagentSettings.Controls.Add(this._ultraNumericReagent1Volume);
			this._ultraGroupReagentSettings.Controls.Add(this._ultraNumericReagent2VialNumber);
			this._ultraGroupReagentSettings.Controls.Add(this._ultraCheckReagent1);
			this._ultraGroupReagentSettings.Controls.Add(this._ultraNumericReagent2TrayNumber);
			this._ultraGroupReagentSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
			resources.ApplyResources(this._ultraGroupReagentSettings, "_ultraGroupReagentSettings");
			this._ultraGroupReagentSettings.Name = "_ultraGroupReagentSettings";
			// 
			// _ultraGroupMixingSettings
			// 
			appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this._ultraGroupMixingSettings.Appearance = appearance22;
			this._ultraGroupMixingSettings.Controls.Add(_ultraLabelMixingVolumeUnit);
			this._ultraGroupMixingSettings.Controls.Add(_ultraLabelMixingCount);
			this._ultraGroupMixingSettings.Controls.Add(this._ultraOptionSetMixingUpperAir);
			this._ultraGroupMixingSettings.Controls.Add(this._ultraNumericMixingCount);
			this._ultraGroupMixingSettings.Controls.Add(this._ultraNumericMixingVolume);
			this._ultraGroupMixingSettings.Controls.Add(_ultraLabelMixingUpperAir);
			this._ultraGroupMixingSettings.Controls.Add(_ultraLabelWaitTimeUnit);
			this._ultraGroupMixingSettings.Controls.Add(this._ultraNumericWaitTime);
			this._ultraGroupMixingSettings.Controls.Add(_ultraLabelWaitTime);
			this._ultraGroupMixingSettings.Controls.Add(_ultraLabelMixingVolume);
			this._ultraGroupMixingSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
			resources.ApplyResources(this._ultraGroupMixingSettings, "_ultraGroupMixingSettings");
			this._ultraGroupMixingSettings.Name = "_ultraGroupMixingSettings";
			// 
			// _ultraNumericSourceVial
			// 
			resources.ApplyResources(appearance24, "appearance35");
			this._ultraNumericSourceVial.Appearance = appearance24;
			this._ultraNumericSourceVial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "SourceVialNumberText", true));
			this._ultraNumericSourceVial.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "SourceVialNumberEnabled", true));
			resources.ApplyResources(this._ultraNumericSourceVial, "_ultraNumericSourceVial");
			this._ultraNumericSourceVial.IsRoundDigit = false;
			this._ultraNumericSourceVial.MaxLength = 15;
			this._ultraNumericSourceVial.MaxValue = null;
			this._ultraNumericSourceVial.MinValue = null;
			this._ultraNumericSourceVial.Name = "_ultraNumericSourceVial";
			this._ultraNumericSourceVial.PromptChar = ' ';
			this._ultraNumericSourceVial.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _bindingSource
			// 
			this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LCBaseUI.UIData.PretreatReagentUIData);
			// 
			// _ultraNumericSourceVolume
			// 
			resources.ApplyResources(appearance25, "appearance36");
			this._ultraNumericSourceVolume.Appearance = appearance25;
			this._ultraNumericSourceVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "SourceVialVolumeText", true));
			this._ultraNumericSourceVolume.IsRoundDigit = false;
			resources.ApplyResources(this._ultraNumericSourceVolume, "_ultraNumericSourceVolume");
			this._ultraNumericSourceVolume.MaxLength = 15;
			this._ultraNumericSourceVolume.MaxValue = null;
			this._ultraNumericSourceVolume.MinValue = null;
			this._ultraNumericSourceVolume.Name = "_ultraNumericSourceVolume";
			this._ultraNumericSourceVolume.PromptChar = ' ';
			this._ultraNumericSourceVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraNumericSourceOffset
			// 
			resources.ApplyResources(appearance26, "appearance37");
			this._ultraNumericSourceOffset.Appearance = appearance26;
			this._ultraNumericSourceOffset.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "SourceVialOffsetText", true));
			this._ultraNumericSourceOffset.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "SourceVialOffsetEnabled", true));
			this._ultraNumericSourceOffset.IsRoundDigit = false;
			resources.ApplyResources(this._ultraNumericSourceOffset, "_ultraNumericSourceOffset");
			this._ultraNumericSourceOffset.MaxLength = 15;
			this._ultraNumericSourceOffset.MaxValue = null;
			this._ultraNumericSourceOffset.MinValue = null;
			this._ultraNumericSourceOffset.Name = "_ultraNumericSourceOffset";
			this._ultraNumericSourceOffset.PromptChar = ' ';
			this._ultraNumericSourceOffset.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraNumericSourceTray
			// 
			resources.ApplyResources(appearance27, "appearance38");
			this._ultraNumericSourceTray.Appearance = appearance27;
			this._ultraNumericSourceTray.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "SourceVialTrayNumberText", true));
			this._ultraNumericSourceTray.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "SourceVialTrayNumberEnabled", true));
			resources.ApplyResources(this._ultraNumericSourceTray, "_ultraNumericSourceTray");
			this._ultraNumericSourceTray.IsRoundDigit = false;
			this._ultraNumericSourceTray.MaxLength = 15;
			this._ultraNumericSourceTray.MaxValue = null;
			this._ultraNumericSourceTray.MinValue = null;
			this._ultraNumericSourceTray.Name = "_ultraNumericSourceTray";
			this._ultraNumericSourceTray.PromptChar = ' ';
			this._ultraNumericSourceTray.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraNumericReagent3Volume
			// 
			resources.ApplyResources(appearance28, "appearance25");
			this._ultraNumericReagent3Volume.Appearance = appearance28;
			this._ultraNumericReagent3Volume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Reagent3VolumeText", true));
			this._ultraNumericReagent3Volume.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "Reagent3VolumeEnabled", true));
			resources.ApplyResources(this._ultraNumericReagent3Volume, "_ultraNumericReagent3Volume");
			this._ultraNumericReagent3Volume.IsRoundDigit = false;
			this._ultraNumericReagent3Volume.MaxLength = 15;
			this._ultraNumericReagent3Volume.MaxValue = null;
			this._ultraNumericReagent3Volume.MinValue = null;
			this._ultraNumericReagent3Volume.Name = "_ultraNumericReagent3Volume";
			this._ultraNumericReagent3Volume.PromptChar = ' ';
			this._ultraNumericReagent3Volume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraNumericReagent3VialNumber
			// 
			resources.ApplyResources(appearance29, "appearance26");
			this._ultraNumericReagent3VialNumber.Appearance = appearance29;
			this._ultraNumericReagent3VialNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Reagent3VialNumberText", true));
			this._ultraNumericReagent3VialNumber.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "Reagent3VialNumberEnabled", true));
			resources.ApplyResources(this._ultraNumericReagent3VialNumber, "_ultraNumericReagent3VialNumber");
			this._ultraNumericReagent3VialNumber.IsRoundDigit = false;
			this._ultraNumericReagent3VialNumber.MaxLength = 15;
			this._ultraNumericReagent3VialNumber.MaxValue = null;
			this._ultraNumericReagent3VialNumber.MinValue = null;
			this._ultraNumericReagent3VialNumber.Name = "_ultraNumericReagent3VialNumber";
			this._ultraNumericReagent3VialNumber.PromptChar = ' ';
			this._ultraNumericReagent3VialNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraNumericReagent1TrayNumber
			// 
			resources.ApplyResources(appearance30, "appearance27");
			this._ultraNumericReagent1TrayNumber.Appearance = appearance30;
			this._ultraNumericReagent1TrayNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Reagent1TrayNumberText", true));
			this._ultraNumericReagent1TrayNumber.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "Reagent1TrayNumberEnabled", true));
			resources.ApplyResources(this._ultraNumericReagent1TrayNumber, "_ultraNumericReagent1TrayNumber");
			this._ultraNumericReagent1TrayNumber.IsRoundDigit = false;
			this._ultraNumericReagent1TrayNumber.MaxLength = 15;
			this._ultraNumericReagent1TrayNumber.MaxValue = null;
			this._ultraNumericReagent1TrayNumber.MinValue = null;
			this._ultraNumericReagent1TrayNumber.Name = "_ultraNumericReagent1TrayNumber";
			this._ultraNumericReagent1TrayNumber.PromptChar = ' ';
			this._ultraNumericReagent1TrayNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraNumericReagent3TrayNumber
			// 
			resources.ApplyResources(appearance31, "appearance28");
			this._ultraNumericReagent3TrayNumber.Appearance = appearance31;
			this._ultraNumericReagent3TrayNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Reagent3TrayNumberText", true));
			this._ultraNumericReagent3TrayNumber.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "Reagent3TrayNumberEnabled", true));
			resources.ApplyResources(this._ultraNumericReagent3TrayNumber, "_ultraNumericReagent3TrayNumber");
			this._ultraNumericReagent3TrayNumber.IsRoundDigit = false;
			this._ultraNumericReagent3TrayNumber.MaxLength = 15;
			this._ultraNumericReagent3TrayNumber.MaxValue = null;
			this._ultraNumericReagent3TrayNumber.MinValue = null;
			this._ultraNumericReagent3TrayNumber.Name = "_ultraNumericReagent3TrayNumber";
			this._ultraNumericReagent3TrayNumber.PromptChar = ' ';
			this._ultraNumericReagent3TrayNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraNumericReagent1VialNumber
			// 
			resources.ApplyResources(appearance32, "appearance29");
			this._ultraNumericReagent1VialNumber.Appearance = appearance32;
			this._ultraNumericReagent1VialNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Reagent1VialNumberText", true));
			this._ultraNumericReagent1VialNumber.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "Reagent1VialNumberEnabled", true));
			resources.ApplyResources(this._ultraNumericReagent1VialNumber, "_ultraNumericReagent1VialNumber");
			this._ultraNumericReagent1VialNumber.IsRoundDigit = false;
			this._ultraNumericReagent1VialNumber.MaxLength = 15;
			this._ultraNumericReagent1VialNumber.MaxValue = null;
			this._ultraNumericReagent1VialNumber.MinValue = null;
			this._ultraNumericReagent1VialNumber.Name = "_ultraNumericReagent1VialNumber";
			this._ultraNumericReagent1VialNumber.PromptChar = ' ';
			this._ultraNumericReagent1VialNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraNumericReagent2Volume
			// 
			resources.ApplyResources(appearance33, "appearance30");
			this._ultraNumericReagent2Volume.Appearance = appearance33;
			this._ultraNumericReagent2Volume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Reagent2VolumeText", true));
			this._ultraNumericReagent2Volume.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "Reagent2VolumeEnabled", true));
			resources.ApplyResources(this._ultraNumericReagent2Volume, "_ultraNumericReagent2Volume");
			this._ultraNumericReagent2Volume.IsRoundDigit = false;
			this._ultraNumericReagent2Volume.MaxLength = 15;
			this._ultraNumericReagent2Volume.MaxValue = null;
			this._ultraNumericReagent2Volume.MinValue = null;
			this._ultraNumericReagent2Volume.Name = "_ultraNumericReagent2Volume";
			this._ultraNumericReagent2Volume.PromptChar = ' ';
			this._ultraNumericReagent2Volume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraNumericReagent1Volume
			// 
			resources.ApplyResources(appearance34, "appearance31");
			this._ultraNumericReagent1Volume.Appearance = appearance34;
			this._ultraNumericReagent1Volume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Reagent1VolumeText", true));
			this._ultraNumericReagent1Volume.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "Reagent1VolumeEnabled", true));
			resources.ApplyResources(this._ultraNumericReagent1Volume, "_ultraNumericReagent1Volume");
			this._ultraNumericReagent1Volume.IsRoundDigit = false;
			this._ultraNumericReagent1Volume.MaxLength = 15;
			this._ultraNumericReagent1Volume.MaxValue = null;
			this._ultraNumericReagent1Volume.MinValue = null;
			this._ultraNumericReagent1Volume.Name = "_ultraNumericReagent1Volume";
			this._ultraNumericReagent1Volume.PromptChar = ' ';
			this._ultraNumericReagent1Volume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraNumericReagent2VialNumber
			// 
			resources.ApplyResources(appearance35, "appearance32");
			this._ultraNumericReagent2VialNumber.Appearance = appearance35;
			this._ultraNumericReagent2VialNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Reagent2VialNumberText", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "C2"));
			this._ultraNumericReagent2VialNumber.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "Reagent2VialNumberEnabled", true));
			resources.ApplyResources(this._ultraNumericReagent2VialNumber, "_ultraNumericReagent2VialNumber");
			this._ultraNumericReagent2VialNumber.IsRoundDigit = false;
			this._ultraNumericReagent2VialNumber.MaxLength = 15;
			this._ultraNumericReagent2VialNumber.MaxValue = null;
			this._ultraNumericReagent2VialNumber.MinValue = null;
			this._ultraNumericReagent2VialNumber.Name = "_ultraNumericReagent2VialNumber";
			this._ultraNumericReagent2VialNumber.PromptChar = ' ';
			this._ultraNumericReagent2VialNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraNumericReagent2TrayNumber
			// 
			resources.ApplyResources(appearance38, "appearance33");
			this._ultraNumericReagent2TrayNumber.Appearance = appearance38;
			this._ultraNumericReagent2TrayNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Reagent2TrayNumberText", true));
			this._ultraNumericReagent2TrayNumber.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "Reagent2TrayNumberEnabled", true));
			resources.ApplyResources(this._ultraNumericReagent2TrayNumber, "_ultraNumericReagent2TrayNumber");
			this._ultraNumericReagent2TrayNumber.IsRoundDigit = false;
			this._ultraNumericReagent2TrayNumber.MaxLength = 15;
			this._ultraNumericReagent2TrayNumber.MaxValue = null;
			this._ultraNumericReagent2TrayNumber.MinValue = null;
			this._ultraNumericReagent2TrayNumber.Name = "_ultraNumericReagent2TrayNumber";
			this._ultraNumericReagent2TrayNumber.PromptChar = ' ';
			this._ultraNumericReagent2TrayNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraNumericMixingCount
			// 
			resources.ApplyResources(appearance23, "appearance21");
			this._ultraNumericMixingCount.Appearance = appearance23;
			this._ultraNumericMixingCount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MixingCountText", true));
			this._ultraNumericMixingCount.IsRoundDigit = false;
			resources.ApplyResources(this._ultraNumericMixingCount, "_ultraNumericMixingCount");
			this._ultraNumericMixingCount.MaxLength = 15;
			this._ultraNumericMixingCount.MaxValue = null;
			this._ultraNumericMixingCount.MinValue = null;
			this._ultraNumericMixingCount.Name = "_ultraNumericMixingCount";
			this._ultraNumericMixingCount.PromptChar = ' ';
			this._ultraNumericMixingCount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraNumericMixingVolume
			// 
			resources.ApplyResources(appearance36, "appearance22");
			this._ultraNumericMixingVolume.Appearance = appearance36;
			this._ultraNumericMixingVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MixingVolumeText", true));
			this._ultraNumericMixingVolume.IsRoundDigit = false;
			resources.ApplyResources(this._ultraNumericMixingVolume, "_ultraNumericMixingVolume");
			this._ultraNumericMixingVolume.MaxLength = 15;
			this._ultraNumericMixingVolume.MaxValue = null;
			this._ultraNumericMixingVolume.MinValue = null;
			this._ultraNumericMixingVolume.Name = "_ultraNumericMixingVolume";
			this._ultraNumericMixingVolume.PromptChar = ' ';
			this._ultraNumericMixingVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraNumericWaitTime
			// 
			resources.ApplyResources(appearance37, "appearance23");
			this._ultraNumericWaitTime.Appearance = appearance37;
			this._ultraNumericWaitTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MixingWaitTimeText", true));
			this._ultraNumericWaitTime.IsRoundDigit = false;
			resources.ApplyResources(this._ultraNumericWaitTime, "_ultraNumericWaitTime");
			this._ultraNumericWaitTime.MaskInput = "n.n";
			this._ultraNumericWaitTime.MaxLength = 15;
			this._ultraNumericWaitTime.MaxValue = null;
			this._ultraNumericWaitTime.MinValue = null;
			this._ultraNumericWaitTime.Name = "_ultraNumericWaitTime";
			this._ultraNumericWaitTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this._ultraNumericWaitTime.PromptChar = ' ';
			this._ultraNumericWaitTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// PretreatReagentUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._ultraGroupMixingSettings);
			this.Controls.Add(this._ultraGroupReagentSettings);
			this.Controls.Add(this._ultraGroupSourceSettings);
			this.Controls.Add(_ultraLabelComment);
			this.Controls.Add(this._ultraButtonApply);
			this.Controls.Add(this._ultraTextEditorComment);
			this.DoubleBuffered = true;
			this.Name = "PretreatReagentUI";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this._ultraComboSourceVial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckReagent3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckReagent2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckReagent1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorComment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetMixingUpperAir)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupSourceSettings)).EndInit();
			this._ultraGroupSourceSettings.ResumeLayout(false);
			this._ultraGroupSourceSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupReagentSettings)).EndInit();
			this._ultraGroupReagentSettings.ResumeLayout(false);
			this._ultraGroupReagentSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupMixingSettings)).EndInit();
			this._ultraGroupMixingSettings.ResumeLayout(false);
			this._ultraGroupMixingSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceVial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceTray)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent3Volume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent3VialNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent1TrayNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent3TrayNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent1VialNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent2Volume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent1Volume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent2VialNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent2TrayNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericWaitTime)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
    }
}

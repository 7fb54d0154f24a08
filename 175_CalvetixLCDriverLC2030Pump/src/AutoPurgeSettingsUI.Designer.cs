namespace Calvetix.LCDriver.LC2030.Pump
{
    partial class AutoPurgeSettingsUI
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPurgeTime;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoPurgeSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelMobilePhaseName;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelOrder;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.calvetixNumericEditor3 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel4th = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditor3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._dataSet1st = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.calvetixNumericEditor2 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel3rd = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditor2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.calvetixNumericEditor1 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel2nd = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraPanelInitConcReplacement = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckInitConc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraNumericReplaceTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraPanel1st = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericPurgeTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboMobilePhaseName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabel1st = new Infragistics.Win.Misc.UltraLabel();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._dataSet2nd = new System.Data.DataSet();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this._dataSet3rd = new System.Data.DataSet();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this._dataSet4th = new System.Data.DataSet();
            this.dataTable4 = new System.Data.DataTable();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelPurgeTime = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMobilePhaseName = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelOrder = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calvetixNumericEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet1st)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calvetixNumericEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor2)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calvetixNumericEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            this._ultraPanelInitConcReplacement.ClientArea.SuspendLayout();
            this._ultraPanelInitConcReplacement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckInitConc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReplaceTime)).BeginInit();
            this._ultraPanel1st.ClientArea.SuspendLayout();
            this._ultraPanel1st.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMobilePhaseName)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet2nd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet3rd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet4th)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelPurgeTime
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelPurgeTime.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelPurgeTime, "_ultraLabelPurgeTime");
            _ultraLabelPurgeTime.Name = "_ultraLabelPurgeTime";
            // 
            // _ultraLabelMobilePhaseName
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelMobilePhaseName.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelMobilePhaseName, "_ultraLabelMobilePhaseName");
            _ultraLabelMobilePhaseName.MinimumSize = new System.Drawing.Size(120, 22);
            _ultraLabelMobilePhaseName.Name = "_ultraLabelMobilePhaseName";
            // 
            // _ultraLabelOrder
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelOrder.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelOrder, "_ultraLabelOrder");
            _ultraLabelOrder.MinimumSize = new System.Drawing.Size(70, 22);
            _ultraLabelOrder.Name = "_ultraLabelOrder";
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.calvetixNumericEditor3);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel7);
            this.ultraPanel3.ClientArea.Controls.Add(this._ultraLabel4th);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraComboEditor3);
            resources.ApplyResources(this.ultraPanel3, "ultraPanel3");
            this.ultraPanel3.Name = "ultraPanel3";
            // 
            // calvetixNumericEditor3
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this.calvetixNumericEditor3.Appearance = appearance4;
            this.calvetixNumericEditor3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "PurgeTime4th", true));
            this.calvetixNumericEditor3.IsRoundDigit = false;
            resources.ApplyResources(this.calvetixNumericEditor3, "calvetixNumericEditor3");
            this.calvetixNumericEditor3.MaskInput = "nn";
            this.calvetixNumericEditor3.MaxLength = 15;
            this.calvetixNumericEditor3.MaxValue = null;
            this.calvetixNumericEditor3.MinValue = null;
            this.calvetixNumericEditor3.Name = "calvetixNumericEditor3";
            this.calvetixNumericEditor3.PromptChar = ' ';
            this.calvetixNumericEditor3.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(MethodUIData);
            // 
            // ultraLabel7
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this.ultraLabel7.Appearance = appearance5;
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // _ultraLabel4th
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabel4th.Appearance = appearance6;
            resources.ApplyResources(this._ultraLabel4th, "_ultraLabel4th");
            this._ultraLabel4th.Name = "_ultraLabel4th";
            // 
            // ultraComboEditor3
            // 
            this.ultraComboEditor3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "PurgeLine4th", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraComboEditor3.DataMember = "Table";
            this.ultraComboEditor3.DataSource = this._dataSet1st;
            this.ultraComboEditor3.DisplayMember = "DataText";
            this.ultraComboEditor3.DropDownListWidth = -1;
            this.ultraComboEditor3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ultraComboEditor3, "ultraComboEditor3");
            this.ultraComboEditor3.Name = "ultraComboEditor3";
            this.ultraComboEditor3.ShowOverflowIndicator = true;
            this.ultraComboEditor3.ValueMember = "DataValue";
            this.ultraComboEditor3.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.Combo_BeforeDropDown);
            this.ultraComboEditor3.TextChanged += new System.EventHandler(this.ultraComboEditor3_TextChanged);
            // 
            // _dataSet1st
            // 
            this._dataSet1st.DataSetName = "NewDataSet";
            this._dataSet1st.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.dataTable1.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "DataValue"}, true)});
            this.dataTable1.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn1};
            this.dataTable1.TableName = "Table";
            // 
            // dataColumn1
            // 
            this.dataColumn1.AllowDBNull = false;
            this.dataColumn1.ColumnName = "DataValue";
            this.dataColumn1.DataType = typeof(object);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "DataText";
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.calvetixNumericEditor2);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel2.ClientArea.Controls.Add(this._ultraLabel3rd);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraComboEditor2);
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            this.ultraPanel2.Name = "ultraPanel2";
            // 
            // calvetixNumericEditor2
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this.calvetixNumericEditor2.Appearance = appearance7;
            this.calvetixNumericEditor2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "PurgeTime3rd", true));
            this.calvetixNumericEditor2.IsRoundDigit = false;
            resources.ApplyResources(this.calvetixNumericEditor2, "calvetixNumericEditor2");
            this.calvetixNumericEditor2.MaskInput = "nn";
            this.calvetixNumericEditor2.MaxLength = 15;
            this.calvetixNumericEditor2.MaxValue = null;
            this.calvetixNumericEditor2.MinValue = null;
            this.calvetixNumericEditor2.Name = "calvetixNumericEditor2";
            this.calvetixNumericEditor2.PromptChar = ' ';
            this.calvetixNumericEditor2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // ultraLabel5
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            this.ultraLabel5.Appearance = appearance8;
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // _ultraLabel3rd
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabel3rd.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabel3rd, "_ultraLabel3rd");
            this._ultraLabel3rd.Name = "_ultraLabel3rd";
            // 
            // ultraComboEditor2
            // 
            this.ultraComboEditor2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "PurgeLine3rd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraComboEditor2.DataMember = "Table";
            this.ultraComboEditor2.DataSource = this._dataSet1st;
            this.ultraComboEditor2.DisplayMember = "DataText";
            this.ultraComboEditor2.DropDownListWidth = -1;
            this.ultraComboEditor2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ultraComboEditor2, "ultraComboEditor2");
            this.ultraComboEditor2.Name = "ultraComboEditor2";
            this.ultraComboEditor2.ShowOverflowIndicator = true;
            this.ultraComboEditor2.ValueMember = "DataValue";
            this.ultraComboEditor2.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.Combo_BeforeDropDown);
            this.ultraComboEditor2.TextChanged += new System.EventHandler(this.ultraComboEditor2_TextChanged);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.calvetixNumericEditor1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraLabel2nd);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraComboEditor1);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // calvetixNumericEditor1
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this.calvetixNumericEditor1.Appearance = appearance10;
            this.calvetixNumericEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "PurgeTime2nd", true));
            this.calvetixNumericEditor1.IsRoundDigit = false;
            resources.ApplyResources(this.calvetixNumericEditor1, "calvetixNumericEditor1");
            this.calvetixNumericEditor1.MaskInput = "nn";
            this.calvetixNumericEditor1.MaxLength = 15;
            this.calvetixNumericEditor1.MaxValue = null;
            this.calvetixNumericEditor1.MinValue = null;
            this.calvetixNumericEditor1.Name = "calvetixNumericEditor1";
            this.calvetixNumericEditor1.PromptChar = ' ';
            this.calvetixNumericEditor1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // ultraLabel3
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            this.ultraLabel3.Appearance = appearance11;
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // _ultraLabel2nd
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraLabel2nd.Appearance = appearance12;
            resources.ApplyResources(this._ultraLabel2nd, "_ultraLabel2nd");
            this._ultraLabel2nd.Name = "_ultraLabel2nd";
            // 
            // ultraComboEditor1
            // 
            this.ultraComboEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "PurgeLine2nd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraComboEditor1.DataMember = "Table";
            this.ultraComboEditor1.DataSource = this._dataSet1st;
            this.ultraComboEditor1.DisplayMember = "DataText";
            this.ultraComboEditor1.DropDownListWidth = -1;
            this.ultraComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ultraComboEditor1, "ultraComboEditor1");
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.ShowOverflowIndicator = true;
            this.ultraComboEditor1.ValueMember = "DataValue";
            this.ultraComboEditor1.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.Combo_BeforeDropDown);
            this.ultraComboEditor1.TextChanged += new System.EventHandler(this.ultraComboEditor1_TextChanged);
            // 
            // _ultraPanelInitConcReplacement
            // 
            resources.ApplyResources(this._ultraPanelInitConcReplacement, "_ultraPanelInitConcReplacement");
            // 
            // _ultraPanelInitConcReplacement.ClientArea
            // 
            this._ultraPanelInitConcReplacement.ClientArea.Controls.Add(this._ultraLabelUnit);
            this._ultraPanelInitConcReplacement.ClientArea.Controls.Add(this._ultraCheckInitConc);
            this._ultraPanelInitConcReplacement.ClientArea.Controls.Add(this._ultraNumericReplaceTime);
            this._ultraPanelInitConcReplacement.Name = "_ultraPanelInitConcReplacement";
            // 
            // _ultraLabelUnit
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance13, "appearance13");
            this._ultraLabelUnit.Appearance = appearance13;
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _ultraCheckInitConc
            // 
            this._ultraCheckInitConc.Checked = true;
            this._ultraCheckInitConc.CheckState = System.Windows.Forms.CheckState.Checked;
            this._ultraCheckInitConc.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "InitConcReplacement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckInitConc, "_ultraCheckInitConc");
            this._ultraCheckInitConc.Name = "_ultraCheckInitConc";
            this._ultraCheckInitConc.CheckedChanged += new System.EventHandler(this._ultraCheckInitConc_CheckedChanged);
            // 
            // _ultraNumericReplaceTime
            // 
            resources.ApplyResources(appearance14, "appearance14");
            this._ultraNumericReplaceTime.Appearance = appearance14;
            this._ultraNumericReplaceTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "InitConcReplacementTime", true));
            this._ultraNumericReplaceTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericReplaceTime, "_ultraNumericReplaceTime");
            this._ultraNumericReplaceTime.MaskInput = "nn";
            this._ultraNumericReplaceTime.MaxLength = 15;
            this._ultraNumericReplaceTime.MaxValue = null;
            this._ultraNumericReplaceTime.MinValue = null;
            this._ultraNumericReplaceTime.Name = "_ultraNumericReplaceTime";
            this._ultraNumericReplaceTime.PromptChar = ' ';
            this._ultraNumericReplaceTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraPanel1st
            // 
            // 
            // _ultraPanel1st.ClientArea
            // 
            this._ultraPanel1st.ClientArea.Controls.Add(this._ultraNumericPurgeTime);
            this._ultraPanel1st.ClientArea.Controls.Add(this.ultraLabel1);
            this._ultraPanel1st.ClientArea.Controls.Add(this._ultraComboMobilePhaseName);
            this._ultraPanel1st.ClientArea.Controls.Add(this._ultraLabel1st);
            resources.ApplyResources(this._ultraPanel1st, "_ultraPanel1st");
            this._ultraPanel1st.Name = "_ultraPanel1st";
            // 
            // _ultraNumericPurgeTime
            // 
            resources.ApplyResources(appearance15, "appearance15");
            this._ultraNumericPurgeTime.Appearance = appearance15;
            this._ultraNumericPurgeTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "PurgeTime1st", true));
            this._ultraNumericPurgeTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericPurgeTime, "_ultraNumericPurgeTime");
            this._ultraNumericPurgeTime.MaskInput = "nn";
            this._ultraNumericPurgeTime.MaxLength = 15;
            this._ultraNumericPurgeTime.MaxValue = null;
            this._ultraNumericPurgeTime.MinValue = null;
            this._ultraNumericPurgeTime.Name = "_ultraNumericPurgeTime";
            this._ultraNumericPurgeTime.PromptChar = ' ';
            this._ultraNumericPurgeTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // ultraLabel1
            // 
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance16, "appearance16");
            this.ultraLabel1.Appearance = appearance16;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // _ultraComboMobilePhaseName
            // 
            this._ultraComboMobilePhaseName.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "PurgeLine1st", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboMobilePhaseName.DataMember = "Table";
            this._ultraComboMobilePhaseName.DataSource = this._dataSet1st;
            this._ultraComboMobilePhaseName.DisplayMember = "DataText";
            this._ultraComboMobilePhaseName.DropDownListWidth = -1;
            this._ultraComboMobilePhaseName.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboMobilePhaseName, "_ultraComboMobilePhaseName");
            this._ultraComboMobilePhaseName.Name = "_ultraComboMobilePhaseName";
            this._ultraComboMobilePhaseName.ShowOverflowIndicator = true;
            this._ultraComboMobilePhaseName.ValueMember = "DataValue";
            this._ultraComboMobilePhaseName.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.Combo_BeforeDropDown);
            this._ultraComboMobilePhaseName.TextChanged += new System.EventHandler(this._ultraComboMobilePhaseName_TextChanged);
            // 
            // _ultraLabel1st
            // 
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance17, "appearance17");
            this._ultraLabel1st.Appearance = appearance17;
            resources.ApplyResources(this._ultraLabel1st, "_ultraLabel1st");
            this._ultraLabel1st.Name = "_ultraLabel1st";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this.ultraPanel3, 0, 3);
            this._tableLayoutPanel.Controls.Add(this.ultraPanel2, 0, 2);
            this._tableLayoutPanel.Controls.Add(this.ultraPanel1, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelInitConcReplacement, 0, 4);
            this._tableLayoutPanel.Controls.Add(this._ultraPanel1st, 0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _dataSet2nd
            // 
            this._dataSet2nd.DataSetName = "NewDataSet";
            this._dataSet2nd.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable2});
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4});
            this.dataTable2.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "DataValue"}, true)});
            this.dataTable2.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn3};
            this.dataTable2.TableName = "Table";
            // 
            // dataColumn3
            // 
            this.dataColumn3.AllowDBNull = false;
            this.dataColumn3.ColumnName = "DataValue";
            this.dataColumn3.DataType = typeof(object);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "DataText";
            // 
            // _dataSet3rd
            // 
            this._dataSet3rd.DataSetName = "NewDataSet";
            this._dataSet3rd.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable3});
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6});
            this.dataTable3.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "DataValue"}, true)});
            this.dataTable3.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn5};
            this.dataTable3.TableName = "Table";
            // 
            // dataColumn5
            // 
            this.dataColumn5.AllowDBNull = false;
            this.dataColumn5.ColumnName = "DataValue";
            this.dataColumn5.DataType = typeof(object);
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "DataText";
            // 
            // _dataSet4th
            // 
            this._dataSet4th.DataSetName = "NewDataSet";
            this._dataSet4th.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable4});
            // 
            // dataTable4
            // 
            this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn7,
            this.dataColumn8});
            this.dataTable4.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "DataValue"}, true)});
            this.dataTable4.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn7};
            this.dataTable4.TableName = "Table";
            // 
            // dataColumn7
            // 
            this.dataColumn7.AllowDBNull = false;
            this.dataColumn7.ColumnName = "DataValue";
            this.dataColumn7.DataType = typeof(object);
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "DataText";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // AutoPurgeSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._tableLayoutPanel);
            this.Controls.Add(_ultraLabelPurgeTime);
            this.Controls.Add(_ultraLabelMobilePhaseName);
            this.Controls.Add(_ultraLabelOrder);
            this.Name = "AutoPurgeSettingsUI";
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.calvetixNumericEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet1st)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.calvetixNumericEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor2)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.calvetixNumericEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            this._ultraPanelInitConcReplacement.ClientArea.ResumeLayout(false);
            this._ultraPanelInitConcReplacement.ClientArea.PerformLayout();
            this._ultraPanelInitConcReplacement.ResumeLayout(false);
            this._ultraPanelInitConcReplacement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckInitConc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReplaceTime)).EndInit();
            this._ultraPanel1st.ClientArea.ResumeLayout(false);
            this._ultraPanel1st.ClientArea.PerformLayout();
            this._ultraPanel1st.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMobilePhaseName)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet2nd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet3rd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet4th)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelInitConcReplacement;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckInitConc;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericReplaceTime;
        private System.Windows.Forms.BindingSource _bindingSource;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericPurgeTime;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboMobilePhaseName;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel1st;
        private Infragistics.Win.Misc.UltraPanel _ultraPanel1st;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor calvetixNumericEditor3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel4th;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor calvetixNumericEditor2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel3rd;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor calvetixNumericEditor1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel2nd;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
        private System.Data.DataSet _dataSet1st;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataSet _dataSet2nd;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataSet _dataSet3rd;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataSet _dataSet4th;
        private System.Data.DataTable dataTable4;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Windows.Forms.ErrorProvider _errorProvider;
    }
}

/*
 * A WinForms user control for picking mobile phases: an isocratic panel holds one combo, and a
 * gradient panel holds combos A to D, each paired with a read-only text box. Setting BindingData
 * points the shared BindingSource at a MethodUIData instance. It also hands that instance the five
 * DataSet tables that feed the combos, so the object's MobilePhase_* properties and the combo
 * lists stay in step. SetConfiguration and UpdatePumpMode then pick which controls show. Every
 * text change or drop-down on a combo asks MethodUIData.SetMobilePhaseIcon to refresh that combo's
 * icon.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.LC2030.Pump {
    /// <summary>
    /// Pump 编辑用户控件
    /// </summary>
    public class SolenoidValveUI : UserControl  {
        private MethodUIData _data;
        private IContainer components;
        private UltraLabel _ultraLabel;
        private ErrorProvider _errorProvider;
        private UltraComboEditor _ultraComboIso;
        private DataSet _dataSetIso;
        private DataTable dataTable1;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private BindingSource _bindingSource;
        private TableLayoutPanel _tableLayoutPanel;
        private UltraPanel _ultraPanelGradient;
        private UltraPanel _ultraPanelIsocratic;
        private UltraComboEditor _ultraComboA;
        private UltraLabel _ultraLabelA;
        private UltraComboEditor _ultraComboC;
        private UltraLabel _ultraLabelC;
        private UltraComboEditor _ultraComboB;
        private UltraLabel _ultraLabelB;
        private UltraComboEditor _ultraComboD;
        private UltraLabel _ultraLabelD;
        private DataSet _dataSetGradientA;
        private DataTable dataTable2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataSet _dataSetGradientB;
        private DataTable dataTable3;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataSet _dataSetGradientC;
        private DataTable dataTable4;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataSet _dataSetGradientD;
        private DataTable dataTable5;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private UltraTextEditor _ultraTextNameB;
        private UltraTextEditor _ultraTextNameA;
        private UltraTextEditor _ultraTextNameC;
        private UltraTextEditor _ultraTextNameD;
        private UltraLabel _ultraLabelIso;

        public MethodUIData BindingData {
            set {
                // A null value or design mode leaves any earlier binding in place.
                if (DesignMode || value == null) {
                    return;
                }
                _data = value;
                // Swapping the type placeholder for the instance makes every Binding built in
                // InitializeComponent start reading and writing this object.
                _bindingSource.DataSource = _data;
                // Each table has a unique, non-null DataValue key and a DataText column; the
                // combos show DataText and store DataValue.
                _data.MobilePhaseTable = _dataSetIso.Tables[0];
                _data.MobilePhaseTableA = _dataSetGradientA.Tables[0];
                _data.MobilePhaseTableB = _dataSetGradientB.Tables[0];
                _data.MobilePhaseTableC = _dataSetGradientC.Tables[0];
                _data.MobilePhaseTableD = _dataSetGradientD.Tables[0];
            }
        }
        public bool IsDirty { get; set; }

        public SolenoidValveUI() {
            InitializeComponent();
            if (DesignMode) {
                BindingData = new MethodUIData();
            }
        }

        /// <summary>
        /// テキストエディタのバリデート処理
        /// </summary>
        /// <returns></returns>
        public bool ValidateData() {
            return true;
        }
        /// <summary>
        /// 変更フラグをたてます
        /// </summary>
        private void SetDirty() {
            IsDirty = true;
        }
        #region IsoConfig
        internal void SetConfiguration() {
            // For each port exactly one of the pair is visible: the editable combo when the port
            // exists, else the read-only text bound to MobilePhase_X_Text. _data has no null check
            // here, so BindingData must be set first.
            _ultraComboA.Visible = _data.HasValvePortA;
            _ultraComboB.Visible = _data.HasValvePortB;
            _ultraComboC.Visible = _data.HasValvePortC;
            _ultraComboD.Visible = _data.HasValvePortD;
            _ultraTextNameA.Visible = !_data.HasValvePortA;
            _ultraTextNameB.Visible = !_data.HasValvePortB;
            _ultraTextNameC.Visible = !_data.HasValvePortC;
            _ultraTextNameD.Visible = !_data.HasValvePortD;
        }

        #endregion

        internal void UpdatePumpMode() {
            // Without data, the gradient layout is shown by default.
            if(_data == null) {
                _ultraPanelIsocratic.Visible = false;
                _ultraPanelGradient.Visible = true;
                return;
            }
            _ultraPanelIsocratic.Visible = _data.IsIsocratic;
            _ultraPanelGradient.Visible = _data.IsGradient;

            // Height is only forced while hidden. For example, IsGradient true gives 172;
            // otherwise it is 70, the MinimumSize height.
            if (!Visible) {
                Height = _data.IsGradient ? 172 : 70;
            }
        }
        /// <summary>
        /// Shared by all five combos, so sender selects the combo whose icon is refreshed before
        /// its list opens.
        /// </summary>
        private void Combo_BeforeDropDown(object sender, CancelEventArgs e) {
            MethodUIData.SetMobilePhaseIcon(sender as Infragistics.Win.UltraWinEditors.UltraComboEditor, _data);
        }

        #region 选择阀门端口，修改其对应的溶剂图标颜色

        private void _ultraComboA_Validating(object sender, CancelEventArgs e) {
            MethodUIData.SetMobilePhaseIcon(_ultraComboA, _data);
        }

        /// <summary>
        /// DropDownStyle.DropDown lets the user type, so text changes also refresh the icon.
        /// </summary>
        private void _ultraComboA_TextChanged(object sender, EventArgs e) {
            MethodUIData.SetMobilePhaseIcon(_ultraComboA, _data);
        }

        private void _ultraComboIso_TextChanged(object sender, EventArgs e) {
            MethodUIData.SetMobilePhaseIcon(_ultraComboIso, _data);
        }

        private void _ultraComboB_TextChanged(object sender, EventArgs e) {
            MethodUIData.SetMobilePhaseIcon(_ultraComboB, _data);
        }

        private void _ultraComboC_TextChanged(object sender, EventArgs e) {
            MethodUIData.SetMobilePhaseIcon(_ultraComboC, _data);
        }

        private void _ultraComboD_TextChanged(object sender, EventArgs e) {
            MethodUIData.SetMobilePhaseIcon(_ultraComboD, _data);
        }

        #endregion
        private void _ultraTextNameC_TextChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Applies the pump mode once when the control first loads, after any BindingData set
        /// before then.
        /// </summary>
        private void SolenoidValveUI_Load(object sender, EventArgs e) {
            UpdatePumpMode();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                // The container owns the BindingSource and ErrorProvider created with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five combo/DataSet pairs that differ only in the bound property. Panel visibility
        /// is also bound to IsGradient and IsIsocratic with OnPropertyChanged, alongside
        /// UpdatePumpMode. Layout comes from resources.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SolenoidValveUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            _ultraLabel = new UltraLabel();
            _bindingSource = new BindingSource(components);
            _errorProvider = new ErrorProvider(components);
            _ultraComboIso = new UltraComboEditor();
            _dataSetIso = new DataSet();
            dataTable1 = new DataTable();
            dataColumn1 = new DataColumn();
            dataColumn2 = new DataColumn();
            _tableLayoutPanel = new TableLayoutPanel();
            _ultraPanelGradient = new UltraPanel();
            _ultraComboD = new UltraComboEditor();
            _dataSetGradientD = new DataSet();
            dataTable5 = new DataTable();
            dataColumn9 = new DataColumn();
            dataColumn10 = new DataColumn();
            _ultraComboC = new UltraComboEditor();
            _dataSetGradientC = new DataSet();
            dataTable4 = new DataTable();
            dataColumn7 = new DataColumn();
            dataColumn8 = new DataColumn();
            _ultraComboB = new UltraComboEditor();
            _dataSetGradientB = new DataSet();
            dataTable3 = new DataTable();
            dataColumn5 = new DataColumn();
            dataColumn6 = new DataColumn();
            _ultraComboA = new UltraComboEditor();
            _dataSetGradientA = new DataSet();
            dataTable2 = new DataTable();
            dataColumn3 = new DataColumn();
            dataColumn4 = new DataColumn();
            _ultraTextNameD = new UltraTextEditor();
            _ultraTextNameC = new UltraTextEditor();
            _ultraTextNameB = new UltraTextEditor();
            _ultraTextNameA = new UltraTextEditor();
            _ultraLabelD = new UltraLabel();
            _ultraLabelC = new UltraLabel();
            _ultraLabelB = new UltraLabel();
            _ultraLabelA = new UltraLabel();
            _ultraPanelIsocratic = new UltraPanel();
            _ultraLabelIso = new UltraLabel();
            ((ISupportInitialize)_bindingSource).BeginInit();
            ((ISupportInitialize)_errorProvider).BeginInit();
            ((ISupportInitialize)_ultraComboIso).BeginInit();
            ((ISupportInitialize)_dataSetIso).BeginInit();
            ((ISupportInitialize)dataTable1).BeginInit();
            _tableLayoutPanel.SuspendLayout();
            _ultraPanelGradient.ClientArea.SuspendLayout();
            _ultraPanelGradient.SuspendLayout();
            ((ISupportInitialize)_ultraComboD).BeginInit();
            ((ISupportInitialize)_dataSetGradientD).BeginInit();
            ((ISupportInitialize)dataTable5).BeginInit();
            ((ISupportInitialize)_ultraComboC).BeginInit();
            ((ISupportInitialize)_dataSetGradientC).BeginInit();
            ((ISupportInitialize)dataTable4).BeginInit();
            ((ISupportInitialize)_ultraComboB).BeginInit();
            ((ISupportInitialize)_dataSetGradientB).BeginInit();
            ((ISupportInitialize)dataTable3).BeginInit();
            ((ISupportInitialize)_ultraComboA).BeginInit();
            ((ISupportInitialize)_dataSetGradientA).BeginInit();
            ((ISupportInitialize)dataTable2).BeginInit();
            ((ISupportInitialize)_ultraTextNameD).BeginInit();
            ((ISupportInitialize)_ultraTextNameC).BeginInit();
            ((ISupportInitialize)_ultraTextNameB).BeginInit();
            ((ISupportInitialize)_ultraTextNameA).BeginInit();
            _ultraPanelIsocratic.ClientArea.SuspendLayout();
            _ultraPanelIsocratic.SuspendLayout();
            SuspendLayout();
            //
            // _ultraLabel
            //
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabel.Appearance = appearance1;
            resources.ApplyResources(_ultraLabel, "_ultraLabel");
            _ultraLabel.MinimumSize = new Size(109, 28);
            _ultraLabel.Name = "_ultraLabel";
            //
            // _bindingSource
            //
            _bindingSource.DataSource = typeof(MethodUIData);
            //
            // _errorProvider
            //
            _errorProvider.ContainerControl = this;
            //
            // _ultraComboIso
            //
            _ultraComboIso.DataBindings.Add(new Binding("Value", _bindingSource, "MobilePhase_Iso", true, DataSourceUpdateMode.OnPropertyChanged));
            _ultraComboIso.DataMember = "Table";
            _ultraComboIso.DataSource = _dataSetIso;
            _ultraComboIso.DisplayMember = "DataText";
            _ultraComboIso.DropDownListWidth = -1;
            _ultraComboIso.DropDownStyle = DropDownStyle.DropDown;
            resources.ApplyResources(_ultraComboIso, "_ultraComboIso");
            _ultraComboIso.Name = "_ultraComboIso";
            _ultraComboIso.ShowOverflowIndicator = true;
            _ultraComboIso.ValueMember = "DataValue";
            _ultraComboIso.BeforeDropDown += new CancelEventHandler(Combo_BeforeDropDown);
            _ultraComboIso.TextChanged += new EventHandler(_ultraComboIso_TextChanged);
            //
            // _dataSetIso
            //
            _dataSetIso.DataSetName = "NewDataSet";
            _dataSetIso.Tables.AddRange(new DataTable[] { dataTable1 });
            //
            // dataTable1
            //
            dataTable1.Columns.AddRange(new DataColumn[] { dataColumn1, dataColumn2 });
            dataTable1.Constraints.AddRange(new Constraint[] { new UniqueConstraint("Constraint1", new string[] { "DataValue" }, true) });
            dataTable1.PrimaryKey = new DataColumn[] { dataColumn1 };
            dataTable1.TableName = "Table";
            //
            // dataColumn1
            //
            dataColumn1.AllowDBNull = false;
            dataColumn1.ColumnName = "DataValue";
            dataColumn1.DataType = typeof(object);
            //
            // dataColumn2
            //
            dataColumn2.ColumnName = "DataText";
            //
            // _tableLayoutPanel
            //
            resources.ApplyResources(_tableLayoutPanel, "_tableLayoutPanel");
            _tableLayoutPanel.Controls.Add(_ultraPanelGradient, 0, 1);
            _tableLayoutPanel.Controls.Add(_ultraPanelIsocratic, 0, 0);
            _tableLayoutPanel.Name = "_tableLayoutPanel";
            //
            // _ultraPanelGradient.ClientArea
            //
            _ultraPanelGradient.ClientArea.Controls.Add(_ultraComboD);
            _ultraPanelGradient.ClientArea.Controls.Add(_ultraComboC);
            _ultraPanelGradient.ClientArea.Controls.Add(_ultraComboB);
            _ultraPanelGradient.ClientArea.Controls.Add(_ultraComboA);
            _ultraPanelGradient.ClientArea.Controls.Add(_ultraTextNameD);
            _ultraPanelGradient.ClientArea.Controls.Add(_ultraTextNameC);
            _ultraPanelGradient.ClientArea.Controls.Add(_ultraTextNameB);
            _ultraPanelGradient.ClientArea.Controls.Add(_ultraTextNameA);
            _ultraPanelGradient.ClientArea.Controls.Add(_ultraLabelD);
            _ultraPanelGradient.ClientArea.Controls.Add(_ultraLabelC);
            _ultraPanelGradient.ClientArea.Controls.Add(_ultraLabelB);
            _ultraPanelGradient.ClientArea.Controls.Add(_ultraLabelA);
            //
            // _ultraPanelGradient
            //
            _ultraPanelGradient.DataBindings.Add(new Binding("Visible", _bindingSource, "IsGradient", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(_ultraPanelGradient, "_ultraPanelGradient");
            _ultraPanelGradient.Name = "_ultraPanelGradient";
            //
            // _ultraComboD
            //
            _ultraComboD.DataBindings.Add(new Binding("Value", _bindingSource, "MobilePhase_D", true, DataSourceUpdateMode.OnPropertyChanged));
            _ultraComboD.DataMember = "Table";
            _ultraComboD.DataSource = _dataSetGradientD;
            _ultraComboD.DisplayMember = "DataText";
            _ultraComboD.DropDownListWidth = -1;
            _ultraComboD.DropDownStyle = DropDownStyle.DropDown;
            resources.ApplyResources(_ultraComboD, "_ultraComboD");
            _ultraComboD.Name = "_ultraComboD";
            _ultraComboD.ShowOverflowIndicator = true;
            _ultraComboD.ValueMember = "DataValue";
            _ultraComboD.BeforeDropDown += new CancelEventHandler(Combo_BeforeDropDown);
            _ultraComboD.TextChanged += new EventHandler(_ultraComboD_TextChanged);
            //
            // _dataSetGradientD
            //
            _dataSetGradientD.DataSetName = "NewDataSet";
            _dataSetGradientD.Tables.AddRange(new DataTable[] { dataTable5 });
            //
            // dataTable5
            //
            dataTable5.Columns.AddRange(new DataColumn[] { dataColumn9, dataColumn10 });
            dataTable5.Constraints.AddRange(new Constraint[] { new UniqueConstraint("Constraint1", new string[] { "DataValue" }, true) });
            dataTable5.PrimaryKey = new DataColumn[] { dataColumn9 };
            dataTable5.TableName = "Table";
            //
            // dataColumn9
            //
            dataColumn9.AllowDBNull = false;
            dataColumn9.ColumnName = "DataValue";
            dataColumn9.DataType = typeof(object);
            //
            // dataColumn10
            //
            dataColumn10.ColumnName = "DataText";
            //
            // _ultraComboC
            //
            _ultraComboC.DataBindings.Add(new Binding("Value", _bindingSource, "MobilePhase_C", true, DataSourceUpdateMode.OnPropertyChanged));
            _ultraComboC.DataMember = "Table";
            _ultraComboC.DataSource = _dataSetGradientC;
            _ultraComboC.DisplayMember = "DataText";
            _ultraComboC.DropDownListWidth = -1;
            _ultraComboC.DropDownStyle = DropDownStyle.DropDown;
            resources.ApplyResources(_ultraComboC, "_ultraComboC");
            _ultraComboC.Name = "_ultraComboC";
            _ultraComboC.ShowOverflowIndicator = true;
            _ultraComboC.ValueMember = "DataValue";
            _ultraComboC.BeforeDropDown += new CancelEventHandler(Combo_BeforeDropDown);
            _ultraComboC.TextChanged += new EventHandler(_ultraComboC_TextChanged);
            //
            // _dataSetGradientC
            //
            _dataSetGradientC.DataSetName = "NewDataSet";
            _dataSetGradientC.Tables.AddRange(new DataTable[] { dataTable4 });
            //
            // dataTable4
            //
            dataTable4.Columns.AddRange(new DataColumn[] { dataColumn7, dataColumn8 });
            dataTable4.Constraints.AddRange(new Constraint[] { new UniqueConstraint("Constraint1", new string[] { "DataValue" }, true) });
            dataTable4.PrimaryKey = new DataColumn[] { dataColumn7 };
            dataTable4.TableName = "Table";
            //
            // dataColumn7
            //
            dataColumn7.AllowDBNull = false;
            dataColumn7.ColumnName = "DataValue";
            dataColumn7.DataType = typeof(object);
            //
            // dataColumn8
            //
            dataColumn8.ColumnName = "DataText";
            //
            // _ultraComboB
            //
            _ultraComboB.DataBindings.Add(new Binding("Value", _bindingSource, "MobilePhase_B", true, DataSourceUpdateMode.OnPropertyChanged));
            _ultraComboB.DataMember = "Table";
            _ultraComboB.DataSource = _dataSetGradientB;
            _ultraComboB.DisplayMember = "DataText";
            _ultraComboB.DropDownListWidth = -1;
            _ultraComboB.DropDownStyle = DropDownStyle.DropDown;
            resources.ApplyResources(_ultraComboB, "_ultraComboB");
            _ultraComboB.Name = "_ultraComboB";
            _ultraComboB.ShowOverflowIndicator = true;
            _ultraComboB.ValueMember = "DataValue";
            _ultraComboB.BeforeDropDown += new CancelEventHandler(Combo_BeforeDropDown);
            _ultraComboB.TextChanged += new EventHandler(_ultraComboB_TextChanged);
            //
            // _dataSetGradientB
            //
            _dataSetGradientB.DataSetName = "NewDataSet";
            _dataSetGradientB.Tables.AddRange(new DataTable[] { dataTable3 });
            //
            // dataTable3
            //
            dataTable3.Columns.AddRange(new DataColumn[] { dataColumn5, dataColumn6 });
            dataTable3.Constraints.AddRange(new Constraint[] { new UniqueConstraint("Constraint1", new string[] { "DataValue" }, true) });
            dataTable3.PrimaryKey = new DataColumn[] { dataColumn5 };
            dataTable3.TableName = "Table";
            //
            // dataColumn5
            //
            dataColumn5.AllowDBNull = false;
            dataColumn5.ColumnName = "DataValue";
            dataColumn5.DataType = typeof(object);
            //
            // dataColumn6
            //
            dataColumn6.ColumnName = "DataText";
            //
            // _ultraComboA
            //
            _ultraComboA.DataBindings.Add(new Binding("Value", _bindingSource, "MobilePhase_A", true, DataSourceUpdateMode.OnPropertyChanged));
            _ultraComboA.DataMember = "Table";
            _ultraComboA.DataSource = _dataSetGradientA;
            _ultraComboA.DisplayMember = "DataText";
            _ultraComboA.DropDownListWidth = -1;
            _ultraComboA.DropDownStyle = DropDownStyle.DropDown;
            resources.ApplyResources(_ultraComboA, "_ultraComboA");
            _ultraComboA.Name = "_ultraComboA";
            _ultraComboA.ShowOverflowIndicator = true;
            _ultraComboA.ValueMember = "DataValue";
            _ultraComboA.BeforeDropDown += new CancelEventHandler(Combo_BeforeDropDown);
            _ultraComboA.TextChanged += new EventHandler(_ultraComboA_TextChanged);
            //
            // _dataSetGradientA
            //
            _dataSetGradientA.DataSetName = "NewDataSet";
            _dataSetGradientA.Tables.AddRange(new DataTable[] { dataTable2 });
            //
            // dataTable2
            //
            dataTable2.Columns.AddRange(new DataColumn[] { dataColumn3, dataColumn4 });
            dataTable2.Constraints.AddRange(new Constraint[] { new UniqueConstraint("Constraint1", new string[] { "DataValue" }, true) });
            dataTable2.PrimaryKey = new DataColumn[] { dataColumn3 };
            dataTable2.TableName = "Table";
            //
            // dataColumn3
            //
            dataColumn3.AllowDBNull = false;
            dataColumn3.ColumnName = "DataValue";
            dataColumn3.DataType = typeof(object);
            //
            // dataColumn4
            //
            dataColumn4.ColumnName = "DataText";
            //
            // _ultraTextNameD
            //
            _ultraTextNameD.BorderStyle = UIElementBorderStyle.None;
            _ultraTextNameD.DataBindings.Add(new Binding("Text", _bindingSource, "MobilePhase_D_Text", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(_ultraTextNameD, "_ultraTextNameD");
            _ultraTextNameD.Name = "_ultraTextNameD";
            _ultraTextNameD.ReadOnly = true;
            _ultraTextNameD.ShowOverflowIndicator = true;
            //
            // _ultraTextNameC
            //
            _ultraTextNameC.BorderStyle = UIElementBorderStyle.None;
            _ultraTextNameC.DataBindings.Add(new Binding("Text", _bindingSource, "MobilePhase_C_Text", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(_ultraTextNameC, "_ultraTextNameC");
            _ultraTextNameC.Name = "_ultraTextNameC";
            _ultraTextNameC.ReadOnly = true;
            _ultraTextNameC.ShowOverflowIndicator = true;
            _ultraTextNameC.TextChanged += new EventHandler(_ultraTextNameC_TextChanged);
            //
            // _ultraTextNameB
            //
            _ultraTextNameB.BorderStyle = UIElementBorderStyle.None;
            _ultraTextNameB.DataBindings.Add(new Binding("Text", _bindingSource, "MobilePhase_B_Text", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(_ultraTextNameB, "_ultraTextNameB");
            _ultraTextNameB.Name = "_ultraTextNameB";
            _ultraTextNameB.ReadOnly = true;
            _ultraTextNameB.ShowOverflowIndicator = true;
            //
            // _ultraTextNameA
            //
            _ultraTextNameA.BorderStyle = UIElementBorderStyle.None;
            _ultraTextNameA.DataBindings.Add(new Binding("Text", _bindingSource, "MobilePhase_A_Text", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(_ultraTextNameA, "_ultraTextNameA");
            _ultraTextNameA.Name = "_ultraTextNameA";
            _ultraTextNameA.ReadOnly = true;
            _ultraTextNameA.ShowOverflowIndicator = true;
            //
            // _ultraLabelD
            //
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelD.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelD, "_ultraLabelD");
            _ultraLabelD.Name = "_ultraLabelD";
            //
            // _ultraLabelC
            //
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelC.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelC, "_ultraLabelC");
            _ultraLabelC.Name = "_ultraLabelC";
            //
            // _ultraLabelB
            //
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelB.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelB, "_ultraLabelB");
            _ultraLabelB.Name = "_ultraLabelB";
            //
            // _ultraLabelA
            //
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelA.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelA, "_ultraLabelA");
            _ultraLabelA.Name = "_ultraLabelA";
            //
            // _ultraPanelIsocratic.ClientArea
            //
            _ultraPanelIsocratic.ClientArea.Controls.Add(_ultraComboIso);
            _ultraPanelIsocratic.ClientArea.Controls.Add(_ultraLabelIso);
            //
            // _ultraPanelIsocratic
            //
            _ultraPanelIsocratic.DataBindings.Add(new Binding("Visible", _bindingSource, "IsIsocratic", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(_ultraPanelIsocratic, "_ultraPanelIsocratic");
            _ultraPanelIsocratic.Name = "_ultraPanelIsocratic";
            //
            // _ultraLabelIso
            //
            resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelIso.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelIso, "_ultraLabelIso");
            _ultraLabelIso.Name = "_ultraLabelIso";
            //
            // SolenoidValveUI
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.None;
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            Controls.Add(_tableLayoutPanel);
            Controls.Add(_ultraLabel);
            MinimumSize = new Size(320, 70);
            Name = "SolenoidValveUI";
            Load += new EventHandler(SolenoidValveUI_Load);
            ((ISupportInitialize)_bindingSource).EndInit();
            ((ISupportInitialize)_errorProvider).EndInit();
            ((ISupportInitialize)_ultraComboIso).EndInit();
            ((ISupportInitialize)_dataSetIso).EndInit();
            ((ISupportInitialize)dataTable1).EndInit();
            _tableLayoutPanel.ResumeLayout(false);
            _ultraPanelGradient.ClientArea.ResumeLayout(false);
            _ultraPanelGradient.ClientArea.PerformLayout();
            _ultraPanelGradient.ResumeLayout(false);
            ((ISupportInitialize)_ultraComboD).EndInit();
            ((ISupportInitialize)_dataSetGradientD).EndInit();
            ((ISupportInitialize)dataTable5).EndInit();
            ((ISupportInitialize)_ultraComboC).EndInit();
            ((ISupportInitialize)_dataSetGradientC).EndInit();
            ((ISupportInitialize)dataTable4).EndInit();
            ((ISupportInitialize)_ultraComboB).EndInit();
            ((ISupportInitialize)_dataSetGradientB).EndInit();
            ((ISupportInitialize)dataTable3).EndInit();
            ((ISupportInitialize)_ultraComboA).EndInit();
            ((ISupportInitialize)_dataSetGradientA).EndInit();
            ((ISupportInitialize)dataTable2).EndInit();
            ((ISupportInitialize)_ultraTextNameD).EndInit();
            ((ISupportInitialize)_ultraTextNameC).EndInit();
            ((ISupportInitialize)_ultraTextNameB).EndInit();
            ((ISupportInitialize)_ultraTextNameA).EndInit();
            _ultraPanelIsocratic.ClientArea.ResumeLayout(false);
            _ultraPanelIsocratic.ClientArea.PerformLayout();
            _ultraPanelIsocratic.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

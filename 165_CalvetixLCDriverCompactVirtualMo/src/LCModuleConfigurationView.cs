/*
 * Shows a borderless dialog for configuring an LC module, bound to a view model through a
 * BindingSource, with combos for module and model and one editor row per detail setting. Setting
 * rows come from the view model's DetailDataList via DetailSettingUI.Create, and they are rebuilt
 * whenever the view model reports that DetailDataList or ModelTypes has changed. On OK, every row
 * is validated first, then each row writes its value back into its detail data, the view model is
 * told the edit is complete, and the dialog closes with an OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    internal class LCModuleConfigurationView : Form
    {
        /// <summary>
        /// The view model.
        /// </summary>
        private LCModuleConfigurationViewModel _viewModel;

        /// <summary>
        /// Original height of the view.
        /// </summary>
        private int _originalHeight;

        /// <summary>
        /// List of detail setting UI.
        /// </summary>
        private List<DetailSettingUI> _uiList;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.BindingSource lCModuleConfigurationViewModelBindingSource;
        private Infragistics.Win.Misc.UltraLabel ultraLabelModules;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorModels;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorModules;
        private Infragistics.Win.Misc.UltraLabel ultraLabelModel;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelModuleSettings;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LCModuleConfigurationView(LCModuleConfigurationViewModel viewModel, bool editMode=false)
        {
            _viewModel = viewModel;
            InitializeComponent();

            // Read right after InitializeComponent and before any setting rows exist, so it is the
            // height without settings; InitializeDetailDataListView adds row heights to it each
            // time it rebuilds.
            _originalHeight = this.Height;

            // The designer bindings to ModelID, ModuleID, SettingsEnable and ModuleTypeReadOnly
            // resolve against this object once it is set as the data source.
            this.lCModuleConfigurationViewModelBindingSource.DataSource = _viewModel;

            InitializeModulesCombo(editMode);

            InitializeModelTypesCombo();

            // Must exist before InitializeDetailDataListView, which disposes and clears the rows
            // already in the list.
            _uiList = new List<DetailSettingUI>();
            InitializeDetailDataListView();

            AppStyleProcedure.SetStyle(this);

            _viewModel.PropertyChanged += new PropertyChangedEventHandler(_viewModel_PropertyChanged);
        }

        /// <summary>
        /// Initialize components combo.
        /// </summary>
        /// <param name="editMode">true if edit mode.</param>
        private void InitializeModulesCombo(bool editMode)
        {
            // Edit mode lists InitialComponents; otherwise AvailableComponents is shown.
            this.ultraComboEditorModules.DataSource = editMode ? _viewModel.InitialComponents : _viewModel.AvailableComponents;
            this.ultraComboEditorModules.DisplayMember = "ModuleName";
            this.ultraComboEditorModules.ValueMember = "ModuleID";

        }

        /// <summary>
        /// Called when the view model's property is chagned.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">PropertyChangedEvent info.</param>
        private void _viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two property names trigger a rebuild here; any other change reaches the
            // controls through their data bindings alone.
            if (e.PropertyName == "DetailDataList")
            {
                InitializeDetailDataListView();
                return;
            }

            if (e.PropertyName == "ModelTypes")
            {
                InitializeModelTypesCombo();
                return;
            }
        }

        /// <summary>
        /// Initialize Detail Data list view.
        /// </summary>
        private void InitializeDetailDataListView()
        {
            this.SuspendLayout();
            // Clear list items.
            this.tableLayoutPanelModuleSettings.Controls.Clear();
            // Controls.Clear only detaches the rows and does not dispose them, so each old row is
            // disposed here before the list is emptied.
            _uiList.ForEach(item => item.Dispose());
            _uiList.Clear();

            // Create setting UIs.
            foreach (var detailData in _viewModel.DetailDataList)
            {
                var detail = DetailSettingUI.Create(detailData);
                this.tableLayoutPanelModuleSettings.Controls.Add(detail);
                _uiList.Add(detail);
            }

            // Set style to produce grid line in the TableLayoutPanel.
            AppStyleProcedure.SetStyle(this);

            // Resize the form.
            int newHeight = _uiList.Sum(ui => ui.Height) + _originalHeight + 10;
            // For example, an original height of 200 and three rows of height 27 give 200 + 81 +
            // 10 = 291.
            this.Size = new Size(this.Width, newHeight);

            this.ResumeLayout();
        }

        /// <summary>
        /// Initialize model types combo.
        /// </summary>
        private void InitializeModelTypesCombo()
        {
            this.ultraComboEditorModels.DataSource = _viewModel.ModelTypes;
            this.ultraComboEditorModels.DisplayMember = "Text";
            this.ultraComboEditorModels.ValueMember = "ID";
        }

        /// <summary>
        /// Called when OK button is clicked.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs</param>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            foreach (var ui in _uiList)
            {
                // For text rows, ValidateData also sets or clears the error icon message. The
                // first failing row shows the error box and stops, so no setting is written back.
                if (!ui.ValidateData())
                {
                    MessageBox.Show(this,
                        Properties.Resources.ErrorMessage_InvalidValue,
                        Properties.Resources.Error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
            }
            
            // Runs only after every row has passed validation; each GetData writes the control
            // value into its own detail data, and the returned objects are ignored.
            _uiList.ForEach(item => item.GetData());

            // Called after all rows have written their values, so the view model sees the edited
            // data.
            _viewModel.EditCompleted();
            
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Called when cancel button is clicked.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button also has DialogResult set to Cancel in the designer, so closing
            // here leaves the values unchanged and returns Cancel.
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LCModuleConfigurationView));
            this.lCModuleConfigurationViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabelModules = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorModels = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorModules = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelModel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.tableLayoutPanelModuleSettings = new System.Windows.Forms.TableLayoutPanel();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.lCModuleConfigurationViewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorModels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorModules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabelModules
            // 
            resources.ApplyResources(this.ultraLabelModules, "ultraLabelModules");
            this.ultraLabelModules.Name = "ultraLabelModules";
            // 
            // ultraComboEditorModels
            // 
            this.ultraComboEditorModels.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.lCModuleConfigurationViewModelBindingSource, "ModelID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraComboEditorModels.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.lCModuleConfigurationViewModelBindingSource, "SettingsEnable", true));
            this.ultraComboEditorModels.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ultraComboEditorModels, "ultraComboEditorModels");
            this.ultraComboEditorModels.Name = "ultraComboEditorModels";
            // 
            // ultraComboEditorModules
            // 
            this.ultraComboEditorModules.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.lCModuleConfigurationViewModelBindingSource, "ModuleID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraComboEditorModules.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.lCModuleConfigurationViewModelBindingSource, "SettingsEnable", true));
            this.ultraComboEditorModules.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", this.lCModuleConfigurationViewModelBindingSource, "ModuleTypeReadOnly", true));
            this.ultraComboEditorModules.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ultraComboEditorModules, "ultraComboEditorModules");
            this.ultraComboEditorModules.Name = "ultraComboEditorModules";
            // 
            // ultraLabelModel
            // 
            resources.ApplyResources(this.ultraLabelModel, "ultraLabelModel");
            this.ultraLabelModel.Name = "ultraLabelModel";
            // 
            // ultraButtonOK
            // 
            resources.ApplyResources(this.ultraButtonOK, "ultraButtonOK");
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.ShowFocusRect = false;
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // tableLayoutPanelModuleSettings
            // 
            resources.ApplyResources(this.tableLayoutPanelModuleSettings, "tableLayoutPanelModuleSettings");
            this.tableLayoutPanelModuleSettings.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.lCModuleConfigurationViewModelBindingSource, "SettingsEnable", true));
            this.tableLayoutPanelModuleSettings.Name = "tableLayoutPanelModuleSettings";
            // 
            // ultraButtonCancel
            // 
            resources.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.ShowFocusRect = false;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBox1.Controls.Add(this.tableLayoutPanelModuleSettings);
            this.ultraGroupBox1.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBox1.Controls.Add(this.ultraLabelModel);
            this.ultraGroupBox1.Controls.Add(this.ultraComboEditorModules);
            this.ultraGroupBox1.Controls.Add(this.ultraComboEditorModels);
            this.ultraGroupBox1.Controls.Add(this.ultraLabelModules);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // LCModuleConfigurationView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LCModuleConfigurationView";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.lCModuleConfigurationViewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorModels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorModules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}

/*
 * A WinForms user control for the post auto-configuration step: the user picks a demo model from a
 * combo box and, for the custom model, edits its settings in a dialog. SetDeviceInformation must
 * run first, because it creates the view model from the device ID and settings arrays and fills
 * the combo with localized enum names. The combo's value-changed handler shows or hides the Edit
 * button and passes the choice to the view model. GetDeviceInformation reads the current values
 * back from that view model.
 */
using Infragistics.Win;
using Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig;
using Calvetix.GCDriver.GC2030UI;
using Calvetix.GCGenericData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;

namespace Calvetix.GCDriver.GC2030HSS
{
    /// <summary>
    /// Post Auto Config UI
    /// </summary>
    public class GC2030CombinedPostAutoConfigUI : UserControl, IUCUIPostAutoConfig, IUCIFBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// ViewModel
        /// </summary>
        private GCHSPostAutoConfigViewModel _viewModel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never assigns components, so it stays null unless something else
            // sets it.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._cmbModel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._lbModel = new Infragistics.Win.Misc.UltraLabel();
            this._btEdit = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this._cmbModel)).BeginInit();
            this.SuspendLayout();
            // 
            // _cmbModel
            // 
            this._cmbModel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._cmbModel.Location = new System.Drawing.Point( 172, 8 );
            this._cmbModel.Margin = new System.Windows.Forms.Padding( 5, 4, 5, 4 );
            this._cmbModel.Name = "_cmbModel";
            this._cmbModel.Size = new System.Drawing.Size( 220, 28 );
            this._cmbModel.TabIndex = 37;
            this._cmbModel.ValueChanged += new System.EventHandler( this._cmbModel_ValueChanged );
            // 
            // _lbModel
            // 
            this._lbModel.Location = new System.Drawing.Point( 28, 14 );
            this._lbModel.Margin = new System.Windows.Forms.Padding( 5, 4, 5, 4 );
            this._lbModel.Name = "_lbModel";
            this._lbModel.Size = new System.Drawing.Size( 133, 30 );
            this._lbModel.TabIndex = 38;
            this._lbModel.Text = "Model: ";
            // 
            // _btEdit
            // 
            this._btEdit.Location = new System.Drawing.Point( 425, 6 );
            this._btEdit.Margin = new System.Windows.Forms.Padding( 5, 4, 5, 4 );
            this._btEdit.Name = "_btEdit";
            this._btEdit.Size = new System.Drawing.Size( 125, 34 );
            this._btEdit.TabIndex = 40;
            this._btEdit.Text = "Edit...";
            this._btEdit.Click += new System.EventHandler( _btEdit_Click );
            // 
            // GC2030CombinedPostAutoConfigUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 10F, 18F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this._btEdit );
            this.Controls.Add( this._lbModel );
            this.Controls.Add( this._cmbModel );
            this.Margin = new System.Windows.Forms.Padding( 5, 4, 5, 4 );
            this.Name = "GC2030CombinedPostAutoConfigUI";
            this.Size = new System.Drawing.Size( 600, 48 );
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(GC2030CombinedPostAutoConfigUI_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._cmbModel)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private Infragistics.Win.UltraWinEditors.UltraComboEditor _cmbModel;
        private Infragistics.Win.Misc.UltraLabel _lbModel;
        private Infragistics.Win.Misc.UltraButton _btEdit;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public GC2030CombinedPostAutoConfigUI()
        {
            InitializeComponent();
        }

        #endregion

        #region IUCUIPostAutoConfig

        /// <summary>
        /// Get DeviceInformation
        /// </summary>
        /// <param name="deviceID">Device setting ID</param>
        /// <param name="autoConfigSettings">Device setting item value { "Key=Value", "Key=Value", .... }</param>
        public void GetDeviceInformation( out string[] deviceID, out string[] autoConfigSettings )
        {
            // The view model is only created in SetDeviceInformation, so that method must be
            // called before this one.
            _viewModel.GetDeviceInformation( out deviceID, out autoConfigSettings );
        }

        /// <summary>
        /// Set DeviceInformation To the GUI
        /// </summary>
        /// <param name="deviceID">Device setting ID</param>
        /// <param name="autoConfigSettings">Device setting item value { "Key=Value", "Key=Value", .... }</param>
        public void SetDeviceInformation( string[] deviceID, string[] autoConfigSettings )
        {
            var e = new PostAutoConfigData( deviceID, autoConfigSettings );
            // Each call replaces the view model, so values from an earlier call or an earlier Edit
            // dialog are discarded.
            this._viewModel = new GCHSPostAutoConfigViewModel( e );

            var res = new DefaultEnumResourceProvider(GC2030PostAutoConfigResources.ResourceManager );
            List<KeyValuePair<DemoModel, string>> ds = new List<KeyValuePair<DemoModel, string>>();
            string name;
            foreach (DemoModel item in Enum.GetValues( typeof( DemoModel ) ))
            {
                // The display text is looked up by enum type name and member name, for example the
                // pair ("DemoModel", "Custom").
                name = res.Get( typeof( DemoModel ).Name, item.ToString() );

                // If the resource is null or empty, the raw enum name is used instead, so every
                // member still gets a label.
                name = string.IsNullOrEmpty(name) ?item.ToString(): name;

                ds.Add( new KeyValuePair<DemoModel, string>( item, name ) );
            }

            // The combo shows each pair's Value text and returns its Key enum as the selected
            // item's DataValue, which the value-changed handler relies on.
            this._cmbModel.DataSource = ds;
            this._cmbModel.DisplayMember = "Value";
            this._cmbModel.ValueMember = "Key";
            // Selects the first member returned by Enum.GetValues. This can raise ValueChanged,
            // which syncs the Edit button and the new view model.
            this._cmbModel.SelectedIndex = 0;
        }

        private void _cmbModel_ValueChanged(object sender, EventArgs e)
        {
            // Items whose DataValue is not a DemoModel are ignored, leaving the button and the
            // view model unchanged.
            if (!(this._cmbModel.SelectedItem.DataValue is DemoModel))
            {
                return;
            }

            var selectedModel = (DemoModel)this._cmbModel.SelectedItem.DataValue;

            // Only the Custom model has editable settings, so the Edit button is visible just for
            // it.
            this._btEdit.Visible = selectedModel == DemoModel.Custom;

            this._viewModel.Update(selectedModel);
        }

        #endregion

        #region IUCIFBase

        /// <summary>
        /// Show Help Document
        /// </summary>
        public void ShowHelp()
        {
            GC2030HelpLauncher.ShowHelp( this, GC2030Definitions.GC2030HelpID.Config_PostAutoConfig );
        }

        #endregion

        private void _btEdit_Click(object sender, EventArgs e)
        {
            CustomDemoForm form = new CustomDemoForm();
            // The dialog edits a clone, so cancelling leaves the current view model untouched. The
            // clone replaces it only when the dialog returns OK.
            GCHSPostAutoConfigViewModel viewModel = this._viewModel.Clone();
            form.Initialize(viewModel  );

            var dr= form.ShowDialog();
            if ( dr == DialogResult.OK )
            {
                this._viewModel = viewModel;
            }
        }

        /// <summary>
        /// F1 help requests on this control are routed to the same help topic as ShowHelp.
        /// </summary>
        private void GC2030CombinedPostAutoConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }
    }
}

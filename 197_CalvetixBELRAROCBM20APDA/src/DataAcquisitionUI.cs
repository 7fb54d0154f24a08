/*
 * A user control lets the user choose between two data acquisition options, where option index 1
 * means a stop time is used, and copies that choice to and from a MethodUIProcedure. UpdateUI must
 * run first: it stores the procedure in _procedureRef, loads the option and stop time, then lays
 * out the control for stand-alone mode. GetData writes the choice back, while ValidateData and the
 * option and editor handlers validate through _procedureRef and report the editor's error text
 * through FireAddErrorEvent. The read-only mode and the option index together decide whether the
 * stop time can be edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.BELRARO.CBM20A.CommonUI;


namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// Summary description for DataAcquisitionUI.
    /// </summary>
    public class DataAcquisitionUI : MethodUIChildControlBaseUI
    {
        /// <summary>
        /// Set only by UpdateUI; ValidateStopTime and UpdateStandAloneUI dereference it, so
        /// UpdateUI must be called before either.
        /// </summary>
        private MethodUIProcedure _procedureRef;    // reference to main procedure which contains all data

        private IContainer components;
        private UltraPanel _ultraPanelAcquisition;
        private UltraLabel _ultraLabelEndTime;
        private CalvetixNumericEditor _ultraNumericEndTime;
        private UltraLabel _ultraLabelTimeUnit;
        private UltraOptionSet _ultraOptionDataAcquisitionTime;
        private UltraLabel _ultraLabelDataAcquisition;

        public DataAcquisitionUI()
        {
            // instantiate all child graphical components
            this.InitializeComponent();
        }

        internal void UpdateUI(MethodUIProcedure procedure)
        {
            // Stored before CheckedIndex is set, since setting it may raise ValueChanged, whose
            // handler validates through _procedureRef.
            _procedureRef = procedure;


            this._ultraOptionDataAcquisitionTime.CheckedIndex = (_procedureRef.UseAcquisitionStopTime) ? 1 : 0;
            this._ultraNumericEndTime.Value = _procedureRef.AcquisitionStopTime;


            // Runs last so that stand-alone mode can override the option index just loaded with 1.
            this.UpdateStandAloneUI();

        }

        private void UpdateStandAloneUI()
        {
            if (_procedureRef.IsStandAlone == true)
            {
                // Force to use stop time edit box
                this._ultraOptionDataAcquisitionTime.CheckedIndex = 1;
                this._ultraOptionDataAcquisitionTime.Visible = false;
                // With the option set hidden, the editor and unit label move up to 21; otherwise
                // they sit at 47, below the options.
                this._ultraNumericEndTime.Top = 21;
                this._ultraLabelTimeUnit.Top = 21;
            }
            else
            {
                this._ultraOptionDataAcquisitionTime.Visible = true;
                this._ultraNumericEndTime.Top = 47;
                this._ultraLabelTimeUnit.Top = 47;
            }

            // Panel height fits the editor plus a 12 pixel margin, e.g. an editor at Top 21 and 21
            // high gives 54; the control then adds 3 below the panel.
            this._ultraPanelAcquisition.Height = this._ultraNumericEndTime.Top + this._ultraNumericEndTime.Height + 12;

            this.Height = this._ultraPanelAcquisition.Top + this._ultraPanelAcquisition.Height + 3;

        }


        public override void SetReadOnlyMode(bool isReadOnly)
        {
            // first set property for base and childs
            base.SetReadOnlyMode(isReadOnly);

            // now set property for self
            this._ultraOptionDataAcquisitionTime.Enabled = !isReadOnly;
            // The editor also stays read-only while option 0 is checked, the same rule the option
            // handler applies.
            this._ultraNumericEndTime.ReadOnly = isReadOnly
                || this._ultraOptionDataAcquisitionTime.CheckedIndex == 0;

        }

        internal void GetData(ref MethodUIProcedure procedure)
        {
            procedure.UseAcquisitionStopTime = this._ultraOptionDataAcquisitionTime.CheckedIndex == 1;

            // When no stop time is used, the procedure's AcquisitionStopTime keeps its previous
            // value.
            if (procedure.UseAcquisitionStopTime == true)
            {

                try
                {
                    // The cast throws if Value is null or not a double, and the catch then keeps
                    // the previous stop time.
                    procedure.AcquisitionStopTime = (double)this._ultraNumericEndTime.Value;
                }
                catch (Exception)
                {
                    // well do nothing, use the old values
                }             
            }

        }

        /// <summary>
        /// Validate all data
        /// </summary>
        internal bool ValidateData()
        {
            bool isValid = this.ValidateStopTime();

            return isValid;
        }

        private bool ValidateStopTime()
        {
            // The procedure judges the option state and the editor itself; the editor's ErrorText
            // is read after this call.
            bool isValid = _procedureRef.ValidateDataAquisitionSetting(this._ultraOptionDataAcquisitionTime.CheckedIndex == 1, this._ultraNumericEndTime);

            AddErrorInformationEventArgs errorEventArgs = new AddErrorInformationEventArgs(this);
            errorEventArgs.SenderID = this._ultraNumericEndTime.TabIndex + this.TabIndex;
            errorEventArgs.Message = this._ultraNumericEndTime.ErrorText;

            // Raised on every validation, valid or not, carrying whatever ErrorText the editor
            // holds.
            this.FireAddErrorEvent(this._ultraNumericEndTime, errorEventArgs);

            return isValid;
        }

        private void ultraNumericEndTime_Leave(object sender, EventArgs e)
        {
            this.ValidateStopTime();
        }

        private void ultraNumericEndTime_ValueChanged(object sender, EventArgs e)
        {
            this.control_ValueChanged(sender, e);
        }

        private void ultraOptionDataAcquisitionTime_ValueChanged(object sender, EventArgs e)
        {
            // The end time can only be edited while option 1 is checked and the panel is not
            // read-only.
            this._ultraNumericEndTime.ReadOnly = (this._ultraOptionDataAcquisitionTime.CheckedIndex == 0) || this._isReadOnly;

            // Switching options changes whether the stop time is checked, so validation runs
            // again.
            this.ValidateStopTime();

            this.control_ValueChanged(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataAcquisitionUI));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this._ultraPanelAcquisition = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelDataAcquisition = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelEndTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericEndTime = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraOptionDataAcquisitionTime = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._ultraPanelAcquisition.ClientArea.SuspendLayout();
            this._ultraPanelAcquisition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelAcquisition
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelAcquisition.Appearance = appearance1;
            this._ultraPanelAcquisition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelAcquisition.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _ultraPanelAcquisition.ClientArea
            // 
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraLabelTimeUnit);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraNumericEndTime);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraLabelDataAcquisition);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraLabelEndTime);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraOptionDataAcquisitionTime);
            this._ultraPanelAcquisition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelAcquisition, "_ultraPanelAcquisition");
            this._ultraPanelAcquisition.Name = "_ultraPanelAcquisition";
            // 
            // _ultraLabelDataAcquisition
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelDataAcquisition.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelDataAcquisition, "_ultraLabelDataAcquisition");
            this._ultraLabelDataAcquisition.Name = "_ultraLabelDataAcquisition";
            // 
            // _ultraLabelEndTime
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelEndTime.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelEndTime, "_ultraLabelEndTime");
            this._ultraLabelEndTime.Name = "_ultraLabelEndTime";
            // 
            // _ultraNumericEndTime
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericEndTime.Appearance = appearance3;
            this._ultraNumericEndTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEndTime, "_ultraNumericEndTime");
            this._ultraNumericEndTime.MaskInput = "nnnn.nn";
            this._ultraNumericEndTime.MaxLength = 15;
            this._ultraNumericEndTime.MaxValue = null;
            this._ultraNumericEndTime.MinValue = null;
            this._ultraNumericEndTime.Name = "_ultraNumericEndTime";
            this._ultraNumericEndTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEndTime.PromptChar = ' ';
            this._ultraNumericEndTime.ReadOnly = true;
            this._ultraNumericEndTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEndTime.ValueChanged += new System.EventHandler(this.ultraNumericEndTime_ValueChanged);
            this._ultraNumericEndTime.Leave += new System.EventHandler(this.ultraNumericEndTime_Leave);
            // 
            // _ultraLabelTimeUnit
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelTimeUnit.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            this._ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            // 
            // _ultraOptionDataAcquisitionTime
            // 
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraOptionDataAcquisitionTime.Appearance = appearance6;
            this._ultraOptionDataAcquisitionTime.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionDataAcquisitionTime.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            this._ultraOptionDataAcquisitionTime.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionDataAcquisitionTime.ItemSpacingVertical = 11;
            resources.ApplyResources(this._ultraOptionDataAcquisitionTime, "_ultraOptionDataAcquisitionTime");
            this._ultraOptionDataAcquisitionTime.Name = "_ultraOptionDataAcquisitionTime";
            this._ultraOptionDataAcquisitionTime.TextIndentation = 5;
            this._ultraOptionDataAcquisitionTime.ValueChanged += new System.EventHandler(this.ultraOptionDataAcquisitionTime_ValueChanged);
            // 
            // DataAcquisitionUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraPanelAcquisition);
            this.Name = "DataAcquisitionUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._ultraPanelAcquisition.ClientArea.ResumeLayout(false);
            this._ultraPanelAcquisition.ClientArea.PerformLayout();
            this._ultraPanelAcquisition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

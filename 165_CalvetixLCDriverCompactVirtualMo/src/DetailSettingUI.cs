using System;
using System.Linq;
using System.Windows.Forms;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// UI for module setting.
    /// </summary>
    internal class DetailSettingUI : UserControl
    {
        /// <summary>
        /// Detail data.
        /// </summary>
        protected DetailDataBase _detailData;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Label showing the setting name.
        /// </summary>
        protected Infragistics.Win.Misc.UltraLabel ultraLabel;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DetailSettingUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Create instance.
        /// </summary>
        /// <param name="detailData">Detail data.</param>
        /// <returns>Instance of the control.</returns>
        public static DetailSettingUI Create(DetailDataBase detailData)
        {
            DetailSettingUI ret = null;

            // Only Boolean settings get a checkbox, and their label has no colon. Every other type
            // becomes a drop-down or a text box, depending on its list of possible values.
            if (detailData.ValueType == DetailDataBase.EnumDeitalType.Boolean)
            {
                ret = new DetailSettingCheckUI(detailData);
                ret.ultraLabel.Text = detailData.Name;
            }
            else
            {
                // A null or empty list of possible values means free input, so the value is typed
                // as text next to a unit label.
                if ((detailData.GetPossibleValuesText() == null) || (detailData.GetPossibleValuesText().Count == 0))
                {
                    ret = new DetailSettingTextUI(detailData);
                    ret.ultraLabel.Text = detailData.Name + ":";
                }
                else
                {
                    // This branch runs only when the list has at least one entry, so the select UI
                    // can always fall back to index 0.
                    ret = new DetailSettingSelectUI(detailData);
                    ret.ultraLabel.Text = detailData.Name + ":";
                }
            }

            // Every branch assigns ret, so a control is always returned.
            return ret;
        }

        /// <summary>
        /// Get data from control.
        /// </summary>
        /// <returns>Detail data.</returns>
        public virtual DetailDataBase GetData()
        {
            // The base control has no editor, so it has nothing to write back. Subclasses override
            // this to store the edited value in the detail data and return that same instance.
            return null;
        }

        /// <summary>
        /// Validate data in the control.
        /// </summary>
        /// <returns>True if the value is OK.</returns>
        public virtual bool ValidateData()
        {
            // The base control has no input to check, so it always reports valid. Only the text UI
            // overrides this.
            return true;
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // ultraLabel
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel.Appearance = appearance1;
            this.ultraLabel.Location = new System.Drawing.Point(3, 0);
            this.ultraLabel.Name = "ultraLabel";
            this.ultraLabel.Size = new System.Drawing.Size(150, 27);
            this.ultraLabel.TabIndex = 1;
            this.ultraLabel.Text = "(Module name)";
            // 
            // DetailSettingUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DetailSettingUI";
            this.Size = new System.Drawing.Size(280, 27);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// UI for boolean setting.
    /// </summary>
    internal class DetailSettingCheckUI : DetailSettingUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Check editor for the value.
        /// </summary>
        protected Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DetailSettingCheckUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="detailData">Detail data.</param>
        public DetailSettingCheckUI(DetailDataBase detailData)
            : this()
        {
            _detailData = detailData;
            bool checkState = false;

            // The state is read only for Boolean data. Any other type starts unchecked.
            if (_detailData.ValueType == DetailDataBase.EnumDeitalType.Boolean)
            {
                checkState = _detailData.GetCheckState();
            }

            this.ultraCheckEditor.Checked = checkState;
        }

        /// <summary>
        /// Get data from control.
        /// </summary>
        /// <returns>Detail data.</returns>
        public override DetailDataBase GetData()
        {
            // Writes the value into the shared detail data object, so the caller sees the edit
            // through the returned reference.
            _detailData.SetValue(this.ultraCheckEditor.Checked);
            return _detailData;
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
            this.ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraCheckEditor
            // 
            this.ultraCheckEditor.Location = new System.Drawing.Point(159, 0);
            this.ultraCheckEditor.Name = "ultraCheckEditor";
            this.ultraCheckEditor.Size = new System.Drawing.Size(98, 27);
            this.ultraCheckEditor.TabIndex = 2;
            // 
            // DetailSettingCheckUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraCheckEditor);
            this.Name = "DetailSettingCheckUI";
            this.Controls.SetChildIndex(this.ultraLabel, 0);
            this.Controls.SetChildIndex(this.ultraCheckEditor, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// UI for selecting setting value.
    /// </summary>
    internal class DetailSettingSelectUI : DetailSettingUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Combo editor for the value.
        /// </summary>
        protected Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DetailSettingSelectUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="detailData">Device detail data.</param>
        public DetailSettingSelectUI(DetailDataBase detailData)
            : this()
        {
            _detailData = detailData;
            CreateCombobox();
        }

        /// <summary>
        /// Create combobox items.
        /// </summary>
        private void CreateCombobox()
        {
            this.ultraComboEditor.Items.Clear();
            // The entries come from the data source, in the order of GetPossibleValuesText.
            // GetData relies on that order when it stores the selected index.
            this.ultraComboEditor.DataSource = _detailData.GetPossibleValuesText();

            try
            {
                // An index outside the list throws. The first choice is then shown, so a stored
                // value that is not among the choices displays as entry 0.
                this.ultraComboEditor.SelectedIndex = _detailData.GetValueIndexInPossibles();
            }
            catch (ArgumentOutOfRangeException)
            {
                this.ultraComboEditor.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Get data from control.
        /// </summary>
        /// <returns>Detail data.</returns>
        public override DetailDataBase GetData()
        {
            // Stores the position in the possible values, not the shown text.
            _detailData.SetPossibleValueIndex(this.ultraComboEditor.SelectedIndex);
            return _detailData;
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
            this.ultraComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraComboEditor
            // 
            this.ultraComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditor.Location = new System.Drawing.Point(159, 2);
            this.ultraComboEditor.Name = "ultraComboEditor";
            this.ultraComboEditor.Size = new System.Drawing.Size(98, 21);
            this.ultraComboEditor.TabIndex = 2;
            // 
            // DetailSettingSelectUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraComboEditor);
            this.Name = "DetailSettingSelectUI";
            this.Controls.SetChildIndex(this.ultraLabel, 0);
            this.Controls.SetChildIndex(this.ultraComboEditor, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }


    /// <summary>
    /// UI for Text input type setting.
    /// </summary>
    internal class DetailSettingTextUI : DetailSettingUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Text editor for the value.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor;

        /// <summary>
        /// Label showing the unit.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabelUnit;

        /// <summary>
        /// Error provider for invalid input.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DetailSettingTextUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="detailData">Detail data.</param>
        public DetailSettingTextUI(DetailDataBase detailData)
            : this()
        {
            _detailData = detailData;
            // The editor shows the current value as text. The unit label replaces the placeholder
            // unit set by the designer.
            this.ultraTextEditor.Text = detailData.GetValueText();
            this.ultraLabelUnit.Text = detailData.GetunitText();
        }

        /// <summary>
        /// Get data from control.
        /// </summary>
        /// <returns>Detail data.</returns>
        public override DetailDataBase GetData()
        {
            object value = null;
            string errorMessage = "";

            // ValidateData also parses the editor text into the typed value stored below.
            if (!_detailData.ValidateData(this.ultraTextEditor.Text, out value, out errorMessage))
            {
                return base.GetData();
            }

            _detailData.SetValue(value);
            return _detailData;
        }

        /// <summary>
        /// Validate data in the control.
        /// </summary>
        /// <returns>True if the value is OK.</returns>
        public override bool ValidateData()
        {
            object value = null;
            string errorMessage = "";
            // Uses the same check as the save path. An empty error string removes any icon left by
            // an earlier failure.
            bool valid = _detailData.ValidateData(this.ultraTextEditor.Text, out value, out errorMessage);

            if (valid)
            {
                this.errorProvider.SetError(this.ultraTextEditor, "");
                return valid;
            }
            else
            {
                // Shows the message beside the editor. The returned flag lets the OK button stop
                // before anything is saved.
                this.errorProvider.SetError(this.ultraTextEditor, errorMessage);
                return valid;
            }
        }

        /// <summary>
        /// Called when focus is out from the text editor.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void ultraTextEditor_Leave(object sender, EventArgs e)
        {
            // Validates when focus leaves so the error icon appears early. The result is ignored,
            // so focus is never held in the field.
            ValidateData();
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTextEditor
            // 
            this.ultraTextEditor.Location = new System.Drawing.Point(159, 2);
            this.ultraTextEditor.Name = "ultraTextEditor";
            this.ultraTextEditor.Size = new System.Drawing.Size(98, 21);
            this.ultraTextEditor.TabIndex = 2;
            this.ultraTextEditor.Leave += new System.EventHandler(this.ultraTextEditor_Leave);
            // 
            // ultraLabelUnit
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabelUnit.Appearance = appearance1;
            this.ultraLabelUnit.Location = new System.Drawing.Point(260, 0);
            this.ultraLabelUnit.Name = "ultraLabelUnit";
            this.ultraLabelUnit.Size = new System.Drawing.Size(20, 27);
            this.ultraLabelUnit.TabIndex = 3;
            this.ultraLabelUnit.Text = "uL";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // DetailSettingTextUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabelUnit);
            this.Controls.Add(this.ultraTextEditor);
            this.Name = "DetailSettingTextUI";
            this.Controls.SetChildIndex(this.ultraTextEditor, 0);
            this.Controls.SetChildIndex(this.ultraLabelUnit, 0);
            this.Controls.SetChildIndex(this.ultraLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

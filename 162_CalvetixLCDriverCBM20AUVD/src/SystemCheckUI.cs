/*
 * A WinForms control for editing lamp check settings: a change interval and a minimum energy for
 * the D2 lamp, plus the same pair for the W lamp, whose panels are shown only for the SPD20AV
 * model. SetData copies a SystemCheckData into four numeric editors and range-checks them.
 * UpdateValue writes the editor values back into that data object, and ValidateData asks the data
 * object to approve them. Model should be set before SetData, because the W fields are loaded,
 * checked, written and validated only when the model is SPD20AV at the time of each call.
 */
namespace Calvetix.LCDriver.CBM20A.UVD
{
    #region using
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Calvetix.LCDriver.CBM20A.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using static Calvetix.LCDriver.CBM20A.CommonUI.UIHelpProcedure;
    using Calvetix.LCDriver.CommonData;
    #endregion

    public class SystemCheckUI : Calvetix.LCDriver.CBM20A.CommonUI.SystemCheckBaseUI
    {
        #region const
        /// <summary>
        /// Interval grid point
        /// </summary>
        private static readonly int DECIMAL_POINT_D2_INTERVAL = 0;

        /// <summary>
        /// Energy grid point
        /// </summary>
        private static readonly int DECIMAL_POINT_D2_ENERGY = 0;

        /// <summary>
        /// Interval grid point
        /// </summary>
        private static readonly int DECIMAL_POINT_W_INTERVAL = 0;

        /// <summary>
        /// Energy grid point
        /// </summary>
        private static readonly int DECIMAL_POINT_W_ENERGY = 0;
        #endregion

        #region member
        /// <summary>
        /// Set only by SetData and InitializeData. UpdateValue, ValidateData, GetData and
        /// InitializeData all read it, so they rely on SetData having supplied it first.
        /// </summary>
        private SystemCheckData _data;

        /// <summary>
        /// Raised by any editor ValueChanged and by InitializeData, and lowered at the end of
        /// SetData.
        /// </summary>
        private bool _isDirty = false;

        EnumUvdType _model;
        #endregion

        #region property
        public EnumUvdType Model
        {
            get { return _model; }
            set
            {
                _model = value;
                // SPD20A hides both W-lamp panels and SPD20AV shows them. Any other model leaves
                // their visibility unchanged.
                switch (_model)
                {
                    case EnumUvdType.SPD20A:
                        _ultraPanelWLampEnergy.Visible = false;
                        _ultraPanelWLampInterval.Visible = false;
                        break;
                    case EnumUvdType.SPD20AV:
                        _ultraPanelWLampEnergy.Visible = true;
                        _ultraPanelWLampInterval.Visible = true;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region constructor
        public SystemCheckUI()
            : base()
        {
            InitializeComponent();

            this._helpID = EnumHelpID.UC_Config_Modules_Detector_UVDetector_SystemCheck;
        }
        #endregion

        #region method
        public void SetData(SystemCheckData data)
        {
            _data = data;

            // Assigning Value can raise Numeric_ValueChanged and mark the control dirty, which is
            // why _isDirty is cleared only after every editor has been loaded.
            _ultraNumericD2LampInterval.Value = _data.D2LampChangeInterval;
            _ultraNumericD2LampEnergy.Value = _data.MinimumD2LampEnergy;

            // Checking right after loading means a stored value outside its range shows its error
            // icon immediately, before the user touches the editor.
            ValidateNumeric(_ultraNumericD2LampInterval, SystemCheckData.MIN_D2_INTERVAL, SystemCheckData.MAX_D2_INTERVAL, DECIMAL_POINT_D2_INTERVAL);
            ValidateNumeric(_ultraNumericD2LampEnergy, SystemCheckData.MIN_D2_ENERGY, SystemCheckData.MAX_D2_ENERGY, DECIMAL_POINT_D2_ENERGY);

            // For other models the W editors keep whatever values they already held.
            if (_model == EnumUvdType.SPD20AV)
            {
                _ultraNumericWLampInterval.Value = _data.WLampChangeInterval;
                _ultraNumericWLampEnergy.Value = _data.MinimumWLampEnergy;

                ValidateNumeric(_ultraNumericWLampInterval, SystemCheckData.MIN_W_INTERVAL, SystemCheckData.MAX_W_INTERVAL, DECIMAL_POINT_W_INTERVAL);
                ValidateNumeric(_ultraNumericWLampEnergy, SystemCheckData.MIN_W_ENERGY, SystemCheckData.MAX_W_ENERGY, DECIMAL_POINT_W_ENERGY);
            }
            _isDirty = false;
        }

        public SystemCheckData GetData()
        {
            return _data;
        }

        /// <summary>
        /// 画面内データの変更を検出します。
        /// </summary>
        /// <returns>true:変更あり、false:変更なし</returns>
        internal bool IsDirty()
        {
            return _isDirty;
        }

        public void SetSystemType(string systemType)
        {
            this._systemType = systemType;
        }

        public override void InitializeData()
        {
            base.InitializeData();
            // Replaces the data with the defaults from GetInitializeData and loads them. _isDirty
            // is set afterwards because SetData clears it, so a reset to defaults counts as an
            // unsaved change.
            _data = _data.GetInitializeData();
            this.SetData(_data);
            _isDirty = true;

            ValidateNumeric(_ultraNumericD2LampInterval, SystemCheckData.MIN_D2_INTERVAL, SystemCheckData.MAX_D2_INTERVAL, DECIMAL_POINT_D2_INTERVAL);
            ValidateNumeric(_ultraNumericD2LampEnergy, SystemCheckData.MIN_D2_ENERGY, SystemCheckData.MAX_D2_ENERGY, DECIMAL_POINT_D2_ENERGY);

            if (_model == EnumUvdType.SPD20AV)
            {
                ValidateNumeric(_ultraNumericWLampInterval, SystemCheckData.MIN_W_INTERVAL, SystemCheckData.MAX_W_INTERVAL, DECIMAL_POINT_W_INTERVAL);
                ValidateNumeric(_ultraNumericWLampEnergy, SystemCheckData.MIN_W_ENERGY, SystemCheckData.MAX_W_ENERGY, DECIMAL_POINT_W_ENERGY);
            }
        }

        /// <summary>
        /// 画面からデータを反映を行います
        /// </summary>
        public override void UpdateValue()
        {
            base.UpdateValue();

            // Values are written whether or not an error icon is showing; range approval is left
            // to ValidateData.
            _data.D2LampChangeInterval = (int)_ultraNumericD2LampInterval.Value;
            _data.MinimumD2LampEnergy = (int)_ultraNumericD2LampEnergy.Value;

            // For non-SPD20AV models the W fields of the data object are left untouched.
            if (_model == EnumUvdType.SPD20AV)
            {
                _data.WLampChangeInterval = (int)_ultraNumericWLampInterval.Value;
                _data.MinimumWLampEnergy = (int)_ultraNumericWLampEnergy.Value;
            }
        }

        public override bool ValidateData()
        {

            bool result = true;

            // The && short-circuits, so after the first failing check the remaining validators are
            // not called. For example, a rejected D2 interval means the energy values are never
            // passed to the data object.
            result = result && _data.ValidateD2LampChangeInterval((int)_ultraNumericD2LampInterval.Value);
            result = result && _data.ValidateMinimumD2LampEnergy((int)_ultraNumericD2LampEnergy.Value);

            if (_model == EnumUvdType.SPD20AV)
            {
                result = result && _data.ValidateWLampChangeInterval((int)_ultraNumericWLampInterval.Value);
                result = result && _data.ValidateMinimumWLampEnergy((int)_ultraNumericWLampEnergy.Value);
            }

            return result;
        }

        public override void SetReadOnlyMode(bool isReadOnly)
        {

            base.SetReadOnlyMode(isReadOnly);

            // All four editors are switched, including the W editors even when their panels are
            // hidden.
            _ultraNumericD2LampInterval.ReadOnly = isReadOnly;
            _ultraNumericD2LampEnergy.ReadOnly = isReadOnly;
            _ultraNumericWLampInterval.ReadOnly = isReadOnly;
            _ultraNumericWLampEnergy.ReadOnly = isReadOnly;
        }

        /// <summary>
        /// Inclusive range check. If min &lt;= value &lt;= max, it clears the editor's error text
        /// and returns true. Otherwise it sets a message formatted with min, max and 10^-step and
        /// returns false. For example, with min 0, max 10 and step 0, a value of 11 gives a message
        /// built from 0, 10 and 1.
        /// </summary>
        private bool ValidateNumeric(Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor,
            int min, int max, int step)
        {
            int value = (int)ultraNumericEditor.Value;
            bool result = true;

            if (min <= value && value <= max)
            {
                SetErrorProvider(ultraNumericEditor, string.Empty);
                result = true;
            }
            else
            {
                SetErrorProvider(ultraNumericEditor, string.Format(Properties.Resources.ErrorMessage_InvalidRange,
                    min, max, Math.Pow(10, -1 * step)));
                result = false;
            }

            return result;
        }

        /// <summary>
        /// An empty message clears the editor's error icon, and any other text shows it.
        /// </summary>
        private void SetErrorProvider(Control sender, string message)
        {
            this._errorProvider.SetError(sender, message);
        }

        /// <summary>
        /// 画面内データ変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Fires for both user edits and programmatic assignments, so every SetData load passes
            // through here as well.
            _isDirty = true;
        }

        /// <summary>
        /// Re-checks only the editor losing focus, found by reference comparison, against that
        /// editor's own range.
        /// </summary>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            if (sender == _ultraNumericD2LampInterval)
            {
                ValidateNumeric(_ultraNumericD2LampInterval, SystemCheckData.MIN_D2_INTERVAL, SystemCheckData.MAX_D2_INTERVAL, DECIMAL_POINT_D2_INTERVAL);
            }
            else if (sender == _ultraNumericD2LampEnergy)
            {
                ValidateNumeric(_ultraNumericD2LampEnergy, SystemCheckData.MIN_D2_ENERGY, SystemCheckData.MAX_D2_ENERGY, DECIMAL_POINT_D2_ENERGY);
            }
            else if (sender == _ultraNumericWLampInterval)
            {
                ValidateNumeric(_ultraNumericWLampInterval, SystemCheckData.MIN_W_INTERVAL, SystemCheckData.MAX_W_INTERVAL, DECIMAL_POINT_W_INTERVAL);
            }
            else if (sender == _ultraNumericWLampEnergy)
            {
                ValidateNumeric(_ultraNumericWLampEnergy, SystemCheckData.MIN_W_ENERGY, SystemCheckData.MAX_W_ENERGY, DECIMAL_POINT_W_ENERGY);
            }
        }
        #endregion

        #region UI Controls

        protected override void Dispose(bool disposing)
        {
            // The components container owns the ErrorProvider created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// The table stacks four panels in rows 0 to 3: D2 interval, D2 energy, W interval and W
        /// energy. Each panel holds one editor and two labels, with text and placement taken from
        /// resources. Every editor's ValueChanged and Leave events go to the shared handlers, and
        /// SpinIncrement 0 is set on each.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCheckUI));
            this._ultraNumericD2LampInterval = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraNumericD2LampEnergy = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraNumericWLampInterval = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraNumericWLampEnergy = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelWLampEnergy = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelD2LampInternal = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelWLampInterval = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelD2LampEnergy = new Infragistics.Win.Misc.UltraPanel();
            Infragistics.Win.Misc.UltraLabel ultraLabelD2LampInterval = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelD2UnitHour = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelD2UnitVolt = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelWUnitHour = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelWUnitVolt = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericD2LampInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericD2LampEnergy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWLampInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWLampEnergy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this._ultraPanelWLampEnergy.ClientArea.SuspendLayout();
            this._ultraPanelWLampEnergy.SuspendLayout();
            this._ultraPanelD2LampInternal.ClientArea.SuspendLayout();
            this._ultraPanelD2LampInternal.SuspendLayout();
            this._ultraPanelWLampInterval.ClientArea.SuspendLayout();
            this._ultraPanelWLampInterval.SuspendLayout();
            this._ultraPanelD2LampEnergy.ClientArea.SuspendLayout();
            this._ultraPanelD2LampEnergy.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanel
            // 
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            this._ultraPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanel.ClientArea.Controls.Add(this._tableLayoutPanel);
            // 
            // _ultraLabelD2LampInterval
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            ultraLabelD2LampInterval.Appearance = appearance3;
            resources.ApplyResources(ultraLabelD2LampInterval, "_ultraLabelD2LampInterval");
            ultraLabelD2LampInterval.Name = "_ultraLabelD2LampInterval";
            // 
            // _ultraLabelD2UnitHour
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            ultraLabelD2UnitHour.Appearance = appearance4;
            resources.ApplyResources(ultraLabelD2UnitHour, "_ultraLabelD2UnitHour");
            ultraLabelD2UnitHour.Name = "_ultraLabelD2UnitHour";
            // 
            // _ultraLabelD2UnitVolt
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            ultraLabelD2UnitVolt.Appearance = appearance8;
            resources.ApplyResources(ultraLabelD2UnitVolt, "_ultraLabelD2UnitVolt");
            ultraLabelD2UnitVolt.Name = "_ultraLabelD2UnitVolt";
            // 
            // ultraLabel2
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            ultraLabel2.Appearance = appearance7;
            resources.ApplyResources(ultraLabel2, "ultraLabel2");
            ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabelWUnitHour
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            ultraLabelWUnitHour.Appearance = appearance6;
            resources.ApplyResources(ultraLabelWUnitHour, "ultraLabelWUnitHour");
            ultraLabelWUnitHour.Name = "ultraLabelWUnitHour";
            // 
            // ultraLabel4
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            ultraLabel4.Appearance = appearance5;
            resources.ApplyResources(ultraLabel4, "ultraLabel4");
            ultraLabel4.Name = "ultraLabel4";
            // 
            // _ultraLabelWUnitVolt
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            ultraLabelWUnitVolt.Appearance = appearance2;
            resources.ApplyResources(ultraLabelWUnitVolt, "_ultraLabelWUnitVolt");
            ultraLabelWUnitVolt.Name = "_ultraLabelWUnitVolt";
            // 
            // ultraLabel6
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            ultraLabel6.Appearance = appearance1;
            resources.ApplyResources(ultraLabel6, "ultraLabel6");
            ultraLabel6.Name = "ultraLabel6";
            // 
            // _ultraNumericD2LampInterval
            // 
            resources.ApplyResources(this._ultraNumericD2LampInterval, "_ultraNumericD2LampInterval");
            this._ultraNumericD2LampInterval.Name = "_ultraNumericD2LampInterval";
            this._ultraNumericD2LampInterval.PromptChar = ' ';
            this._ultraNumericD2LampInterval.SpinIncrement = 0;
            this._ultraNumericD2LampInterval.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericD2LampInterval.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericD2LampEnergy
            // 
            resources.ApplyResources(this._ultraNumericD2LampEnergy, "_ultraNumericD2LampEnergy");
            this._ultraNumericD2LampEnergy.Name = "_ultraNumericD2LampEnergy";
            this._ultraNumericD2LampEnergy.PromptChar = ' ';
            this._ultraNumericD2LampEnergy.SpinIncrement = 0;
            this._ultraNumericD2LampEnergy.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericD2LampEnergy.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericWLampInterval
            // 
            resources.ApplyResources(this._ultraNumericWLampInterval, "_ultraNumericWLampInterval");
            this._ultraNumericWLampInterval.Name = "_ultraNumericWLampInterval";
            this._ultraNumericWLampInterval.PromptChar = ' ';
            this._ultraNumericWLampInterval.SpinIncrement = 0;
            this._ultraNumericWLampInterval.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericWLampInterval.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericWLampEnergy
            // 
            resources.ApplyResources(this._ultraNumericWLampEnergy, "_ultraNumericWLampEnergy");
            this._ultraNumericWLampEnergy.Name = "_ultraNumericWLampEnergy";
            this._ultraNumericWLampEnergy.PromptChar = ' ';
            this._ultraNumericWLampEnergy.SpinIncrement = 0;
            this._ultraNumericWLampEnergy.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericWLampEnergy.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelWLampEnergy, 0, 3);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelD2LampInternal, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelWLampInterval, 0, 2);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelD2LampEnergy, 0, 1);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _ultraPanelWLampEnergy
            // 
            // 
            // _ultraPanelWLampEnergy.ClientArea
            // 
            this._ultraPanelWLampEnergy.ClientArea.Controls.Add(this._ultraNumericWLampEnergy);
            this._ultraPanelWLampEnergy.ClientArea.Controls.Add(ultraLabel6);
            this._ultraPanelWLampEnergy.ClientArea.Controls.Add(ultraLabelWUnitVolt);
            resources.ApplyResources(this._ultraPanelWLampEnergy, "_ultraPanelWLampEnergy");
            this._ultraPanelWLampEnergy.Name = "_ultraPanelWLampEnergy";
            // 
            // _ultraPanelD2LampInternal
            // 
            // 
            // _ultraPanelD2LampInternal.ClientArea
            // 
            this._ultraPanelD2LampInternal.ClientArea.Controls.Add(this._ultraNumericD2LampInterval);
            this._ultraPanelD2LampInternal.ClientArea.Controls.Add(ultraLabelD2LampInterval);
            this._ultraPanelD2LampInternal.ClientArea.Controls.Add(ultraLabelD2UnitHour);
            resources.ApplyResources(this._ultraPanelD2LampInternal, "_ultraPanelD2LampInternal");
            this._ultraPanelD2LampInternal.Name = "_ultraPanelD2LampInternal";
            // 
            // _ultraPanelWLampInterval
            // 
            // 
            // _ultraPanelWLampInterval.ClientArea
            // 
            this._ultraPanelWLampInterval.ClientArea.Controls.Add(this._ultraNumericWLampInterval);
            this._ultraPanelWLampInterval.ClientArea.Controls.Add(ultraLabel4);
            this._ultraPanelWLampInterval.ClientArea.Controls.Add(ultraLabelWUnitHour);
            resources.ApplyResources(this._ultraPanelWLampInterval, "_ultraPanelWLampInterval");
            this._ultraPanelWLampInterval.Name = "_ultraPanelWLampInterval";
            // 
            // _ultraPanelD2LampEnergy
            // 
            // 
            // _ultraPanelD2LampEnergy.ClientArea
            // 
            this._ultraPanelD2LampEnergy.ClientArea.Controls.Add(this._ultraNumericD2LampEnergy);
            this._ultraPanelD2LampEnergy.ClientArea.Controls.Add(ultraLabel2);
            this._ultraPanelD2LampEnergy.ClientArea.Controls.Add(ultraLabelD2UnitVolt);
            resources.ApplyResources(this._ultraPanelD2LampEnergy, "_ultraPanelD2LampEnergy");
            this._ultraPanelD2LampEnergy.Name = "_ultraPanelD2LampEnergy";
            // 
            // SystemCheckUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SystemCheckUI";
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ClientArea.PerformLayout();
            this._ultraPanel.ResumeLayout(false);
            this._ultraPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericD2LampInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericD2LampEnergy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWLampInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWLampEnergy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._ultraPanelWLampEnergy.ClientArea.ResumeLayout(false);
            this._ultraPanelWLampEnergy.ClientArea.PerformLayout();
            this._ultraPanelWLampEnergy.ResumeLayout(false);
            this._ultraPanelD2LampInternal.ClientArea.ResumeLayout(false);
            this._ultraPanelD2LampInternal.ClientArea.PerformLayout();
            this._ultraPanelD2LampInternal.ResumeLayout(false);
            this._ultraPanelWLampInterval.ClientArea.ResumeLayout(false);
            this._ultraPanelWLampInterval.ClientArea.PerformLayout();
            this._ultraPanelWLampInterval.ResumeLayout(false);
            this._ultraPanelD2LampEnergy.ClientArea.ResumeLayout(false);
            this._ultraPanelD2LampEnergy.ClientArea.PerformLayout();
            this._ultraPanelD2LampEnergy.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Created in InitializeComponent, and the ErrorProvider is added to it so that Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericWLampEnergy;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericWLampInterval;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericD2LampEnergy;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericD2LampInterval;

        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelD2LampInternal;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelWLampEnergy;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelWLampInterval;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelD2LampEnergy;

        #endregion
    }
}

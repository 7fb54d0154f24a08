/*
 * A WinForms user control that edits liquid-chromatography pump compressibility settings for up to
 * three pumps (A, B, C). Each pump has a PumpCompressibilitySettingsUI child inside its own panel,
 * and a master checkbox decides whether any of the settings apply. UpdateUI pushes a
 * CompressibilitySettingsData into the children, and GetData validates them before reading the
 * values back out. The pump mode and pump type setters decide which panels are visible. Dirty and
 * error events from the children are raised again to this control's subscribers, and each error ID
 * is offset by a per-pump base.
 */
namespace Calvetix.LCDriver.CBM20A.Pump
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Calvetix.LCDriver.CBM20A.CommonUI;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.LCBaseUI.CommonEvent;

    /// <summary>
    /// Class of compressibility settings control
    /// </summary>
    public class CompressibilitySettingsUI : UserControl
    {
        /// <summary>
        /// Line compressibility settings data
        /// </summary>
        public class LineCompressibilitySettingsData
        {
            #region Fields
            /// <summary>
            /// Fixed compressibility values per known composition. They are only read through
            /// GetCompresibilityValue.
            /// </summary>
            private static readonly double COMPRESSIBILITY_WATER = 0.45;
            private static readonly double COMPRESSIBILITY_ACETONITRILE = 1.2;
            private static readonly double COMPRESSIBILITY_METHANOL = 1.25;
            private static readonly double COMPRESSIBILITY_HEXANE = 1.6;
            #endregion

            #region Internal Static Methods
            /// <summary>
            /// Get compresibility value
            /// </summary>
            /// <param name="compositon"> Enum of EnumCompressibilityComposition</param>
            /// <returns> double  value of composition </returns>
            internal static double GetCompresibilityValue(MethodData.EnumCompressibilityComposition compositon)
            {
                // The value starts at the user-defined default, so Userdefined and any enum value
                // not listed below return it unchanged. For example, Methanol gives 1.25, while
                // Userdefined gives MethodData.INIT_COMPRESSIBILITY_USER_DEFINED.
                double value = MethodData.INIT_COMPRESSIBILITY_USER_DEFINED;
                switch (compositon)
                {
                    case MethodData.EnumCompressibilityComposition.Water:
                        value = COMPRESSIBILITY_WATER;
                        break;
                    case MethodData.EnumCompressibilityComposition.Acetonitrile:
                        value = COMPRESSIBILITY_ACETONITRILE;
                        break;
                    case MethodData.EnumCompressibilityComposition.Methanol:
                        value = COMPRESSIBILITY_METHANOL;
                        break;
                    case MethodData.EnumCompressibilityComposition.Hexane:
                        value = COMPRESSIBILITY_HEXANE;
                        break;
                    case MethodData.EnumCompressibilityComposition.Userdefined:
                    default:
                        break;
                }
                return value;
            }
            #endregion

            #region Constructor
            /// <summary>
            /// Chains to the two-argument constructor, so a default line is Water with the initial
            /// user-defined value.
            /// </summary>
            public LineCompressibilitySettingsData()
                : this(MethodData.EnumCompressibilityComposition.Water, MethodData.INIT_COMPRESSIBILITY_USER_DEFINED)
            {
            }

            /// <summary>
            /// Initializes a new instance of the LineCompressibilitySettingsData class.
            /// </summary>
            /// <param name="composition">Composition</param>
            /// <param name="userdefinedCompressibility">UserDefined compressibility value</param>
            public LineCompressibilitySettingsData(MethodData.EnumCompressibilityComposition composition, double userdefinedCompressibility)
            {
                // Both values are stored exactly as passed, with no range check; the user-defined
                // value is kept even when the composition is not Userdefined.
                this.Composition = composition;
                this.UserDefinedCompressibilityValue = userdefinedCompressibility;
            }
            #endregion

            #region Property
            /// <summary>
            /// Gets or sets the method data  composition
            /// </summary>
            public MethodData.EnumCompressibilityComposition Composition { get; set; }

            /// <summary>
            /// Gets or sets the method data  user defined value
            /// </summary>
            public double UserDefinedCompressibilityValue { get; set; }
            #endregion
        }

        /// <summary>
        /// Pump compressibility settings
        /// </summary>
        public class PumpCompressibilitySettingsData
        {
            /// <summary>
            /// Gets or sets MobilePhase
            /// </summary>
            public LineCompressibilitySettingsData MobilePhase { get; set; }

            /// <summary>
            ///  Gets or sets Solvent A
            /// </summary>
            public LineCompressibilitySettingsData SolventA { get; set; }

            /// <summary>
            ///  Gets or sets Solvent B
            /// </summary>
            public LineCompressibilitySettingsData SolventB { get; set; }

            /// <summary>
            ///  Gets or sets Solvent C
            /// </summary>
            public LineCompressibilitySettingsData SolventC { get; set; }

            /// <summary>
            ///  Gets or sets Solvent D
            /// </summary>
            public LineCompressibilitySettingsData SolventD { get; set; }
        }

        /// <summary>
        /// Compressbility settings data.
        /// </summary>
        public class CompressibilitySettingsData
        {
            /// <summary>
            /// Gets or sets UseCompressibilitySetting
            /// </summary>
            public bool UseCompressibilitySetting { get; set; }

            /// <summary>
            /// Gets or sets PumpDataList
            /// </summary>
            public List <PumpCompressibilitySettingsData> PumpDataList { get; set; }
        }

        #region Constant/Readonly
        /// <summary>
        /// Index positions shared by PumpDataList in UpdateUI/GetData and by the pumpType array in
        /// SetPumpType; A is 0, B is 1, C is 2.
        /// </summary>
        private static readonly int PUMP_A = 0;
        private static readonly int PUMP_B = 1;
        private static readonly int PUMP_C = 2;
        /// <summary>
        /// The same gray the designer gives the pump panels; it is applied when mobile-phase mixing
        /// is turned on.
        /// </summary>
        private static readonly Color PUMP_BACK_COLOR = Color.FromArgb(235, 235, 235);

        /// <summary>
        /// Bases added to a child's error SenderID before the error is raised again, so errors from
        /// different pumps stay distinct; a child ID of 5 from pump B becomes 3205.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_A_INDEX = 3100;
        private static readonly int FORM_ERROR_BASE_B_INDEX = 3200;
        private static readonly int FORM_ERROR_BASE_C_INDEX = 3300;
        #endregion

        #region Field
        /// <summary>
        /// Starts as ISO; SetPumpType and the PumpType_PumpB/PumpType_PumpC setters read this
        /// field, so set the mode before calling them.
        /// </summary>
        private EnumPumpMode _pumpOperationMode = EnumPumpMode.ISO;
        /// <summary>
        /// Checkbox state recorded at the last UpdateUI.
        /// </summary>
        private bool _initCheckState;
        /// <summary>
        /// Set only by SetReadOnly; while true, checkbox toggles are cancelled and raise no dirty
        /// notification.
        /// </summary>
        private bool _isReadOnly;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Property
        /// <summary>
        /// Gets or sets the pumpOperationMode
        /// </summary>
        public EnumPumpMode PumpOperationMode
        {
            get
            {
                return this._pumpOperationMode;
            }

            set
            {
                // IsLPGE is cleared first so that only the LPGE branch turns it back on; switching
                // from LPGE to any other mode leaves pump A with IsLPGE false.
                this._pumpOperationMode = value;
                this._pumpCompressibilityA.IsLPGE = false;

                // A mode not listed here leaves every panel's visibility as it was.
                switch (this.PumpOperationMode)
                {
                    case EnumPumpMode.ISO:
                        this._ultraPanelPumpA.Visible = true;
                        this._ultraPanelPumpB.Visible = false;
                        this._ultraPanelPumpC.Visible = false;
                        break;

                    case EnumPumpMode.BGE:
                        this._ultraPanelPumpA.Visible = true;
                        this._ultraPanelPumpB.Visible = true;
                        this._ultraPanelPumpC.Visible = false;
                        break;

                    case EnumPumpMode.TGE:
                        this._ultraPanelPumpA.Visible = true;
                        this._ultraPanelPumpB.Visible = true;
                        this._ultraPanelPumpC.Visible = true;
                        break;

                    // LPGE shows only pump A, as ISO does, but also flags pump A's child as LPGE.
                    case EnumPumpMode.LPGE:
                        this._ultraPanelPumpA.Visible = true;
                        this._ultraPanelPumpB.Visible = false;
                        this._ultraPanelPumpC.Visible = false;
                        this._pumpCompressibilityA.IsLPGE = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Mobile Phase PumpA
        /// </summary>
        public bool UseMobilePhaseMixing_PumpA
        {
            get
            {
                return this._pumpCompressibilityA.MobilePhaseMixing;
            }

            set
            {
                // The panel styling follows the child's value as read back: an etched gray frame
                // when mixing is on, and a transparent borderless panel when it is off.
                this._pumpCompressibilityA.MobilePhaseMixing = value;
                if (!this._pumpCompressibilityA.MobilePhaseMixing)
                {
                    this._ultraPanelPumpA.BorderStyle = UIElementBorderStyle.None;
                    this._ultraPanelPumpA.Appearance.BackColor = Color.Transparent;
                }
                else
                {
                    this._ultraPanelPumpA.BorderStyle = UIElementBorderStyle.Etched;
                    this._ultraPanelPumpA.Appearance.BackColor = PUMP_BACK_COLOR;
                }

                // Repaints at once so the border and background change is visible without waiting
                // for the next paint.
                this.Refresh();
            }
        }

        /// <summary>
        ///  Mobile Phase PumpB
        /// </summary>
        public bool UseMobilePhaseMixing_PumpB
        {
            get
            {
                return this._pumpCompressibilityB.MobilePhaseMixing;
            }

            set
            {
                // Same styling rule as pump A, applied to pump B's panel.
                this._pumpCompressibilityB.MobilePhaseMixing = value;
                if (!this._pumpCompressibilityB.MobilePhaseMixing)
                {
                    this._ultraPanelPumpB.BorderStyle = UIElementBorderStyle.None;
                    this._ultraPanelPumpB.Appearance.BackColor = Color.Transparent;
                }
                else
                {
                    this._ultraPanelPumpB.BorderStyle = UIElementBorderStyle.Etched;
                    this._ultraPanelPumpB.Appearance.BackColor = PUMP_BACK_COLOR;
                }

                this.Refresh();
            }
        }

        /// <summary>
        /// Mobile Phase PumpC
        /// </summary>
        public bool UseMobilePhaseMixing_PumpC
        {
            get
            {
                return this._pumpCompressibilityC.MobilePhaseMixing;
            }

            set
            {
                // Same styling rule as pump A, applied to pump C's panel.
                this._pumpCompressibilityC.MobilePhaseMixing = value;
                if (!this._pumpCompressibilityC.MobilePhaseMixing)
                {
                    this._ultraPanelPumpC.BorderStyle = UIElementBorderStyle.None;
                    this._ultraPanelPumpC.Appearance.BackColor = Color.Transparent;
                }
                else
                {
                    this._ultraPanelPumpC.BorderStyle = UIElementBorderStyle.Etched;
                    this._ultraPanelPumpC.Appearance.BackColor = PUMP_BACK_COLOR;
                }

                this.Refresh();
            }
        }

        /// <summary>
        /// PumpType PumpA
        /// </summary>
        internal EnumPumpType PumpType_PumpA
        {
            set
            {
                // Pump A's visibility depends only on whether its type supports compressibility
                // settings; the operation mode is not consulted.
                this._ultraPanelPumpA.Visible = MethodData.CompressibilitySettingsEnabled(value);
            }
        }

        /// <summary>
        ///  PumpType PumpB
        /// </summary>
        internal EnumPumpType PumpType_PumpB
        {
            set
            {
                if (MethodData.CompressibilitySettingsEnabled(value))
                {
                    // Pump B is shown only when its type supports the settings and the mode is BGE
                    // or TGE; ISO and LPGE always hide it here.
                    if (this._pumpOperationMode == EnumPumpMode.BGE
                        || this._pumpOperationMode == EnumPumpMode.TGE)
                    {
                        this._ultraPanelPumpB.Visible = true;

                    }
                    else
                    {
                        this._ultraPanelPumpB.Visible = false;
                    }
                }
                else
                {
                    this._ultraPanelPumpB.Visible = false;
                }
            }
        }

        /// <summary>
        /// PumpType PumpC
        /// </summary>
        internal EnumPumpType PumpType_PumpC
        {
            set
            {
                if (MethodData.CompressibilitySettingsEnabled(value))
                {
                    // Pump C uses the same test as pump B, so it is shown in BGE as well as TGE
                    // when its type allows it.
                    if (this._pumpOperationMode == EnumPumpMode.BGE
                        || this._pumpOperationMode == EnumPumpMode.TGE)
                    {
                        this._ultraPanelPumpC.Visible = true;

                    }
                    else
                    {
                        this._ultraPanelPumpC.Visible = false;
                    }
                }
                else
                {
                    this._ultraPanelPumpC.Visible = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsDirty.
        /// </summary>
        public bool IsDirty { get; set; }

        #endregion

        #region Event
        /// <summary>
        /// DirtyEvent
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// AddErrorEvent
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;
        #endregion

        #region Initialize
        /// <summary>
        ///  CompressibilitySettingsUI constructor
        /// </summary>
        public CompressibilitySettingsUI()
        {
            this.InitializeComponent();
            // Turning the checkbox on runs the check handlers when the state changes. The panels
            // and labels are then shown, and IsDirty may be set until UpdateUI resets it.
            this._ultraCheckCompressibilitySetting.Checked = true;     
        }
        #endregion

        #region Method

        /// <summary>
        /// Update the UI.
        /// </summary>
        /// <param name="data"> data of CompressibilitySettingsData </param>
        public void UpdateUI(CompressibilitySettingsData data)
        {
            // Setting Checked can fire CheckedChanged, and the children's UpdateUI may raise
            // DirtyEvent. IsDirty is therefore cleared only after all loading is done, although
            // subscribers may already have been notified.
            this._ultraCheckCompressibilitySetting.Checked = data.UseCompressibilitySetting;
            this._initCheckState = this._ultraCheckCompressibilitySetting.Checked;

            // data and data.PumpDataList must be non-null, and the list must hold at least three
            // entries in A, B, C order; a shorter list makes the indexer throw.
            this._pumpCompressibilityA.UpdateUI(data.PumpDataList[PUMP_A]);
            this._pumpCompressibilityB.UpdateUI(data.PumpDataList[PUMP_B]);
            this._pumpCompressibilityC.UpdateUI(data.PumpDataList[PUMP_C]);

            //IsDirty initialization
            this.IsDirty = false;
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="data"> data of CompressibilitySettingsData data</param>
        /// <returns> true or false </returns>
        public bool GetData(out CompressibilitySettingsData data)
        {
            // Nothing is read when validation fails: the caller gets null and false.
            if (!this.ValidateData())
            {
                data = null;
                return false;
            }

            data = new CompressibilitySettingsData();
            data.UseCompressibilitySetting = this._ultraCheckCompressibilitySetting.Checked;
            data.PumpDataList = new List<PumpCompressibilitySettingsData>();

            // When the checkbox is off, the returned list stays empty. Otherwise it always holds
            // three entries in A, B, C order, whether or not a pump's panel is visible.
            if (data.UseCompressibilitySetting)
            {
                PumpCompressibilitySettingsData tmpPumpData = null;
                tmpPumpData = new PumpCompressibilitySettingsData();
                // The child assigns the out parameter, so the instance created on the line above
                // is replaced by whatever the child returns.
                this._pumpCompressibilityA.GetData(out tmpPumpData);
                data.PumpDataList.Add(tmpPumpData);

                tmpPumpData = new PumpCompressibilitySettingsData();
                this._pumpCompressibilityB.GetData(out tmpPumpData);
                data.PumpDataList.Add(tmpPumpData);

                tmpPumpData = new PumpCompressibilitySettingsData();
                this._pumpCompressibilityC.GetData(out tmpPumpData);
                data.PumpDataList.Add(tmpPumpData);
            }

            return true;
        }

        /// <summary>
        /// Validate the data.
        /// </summary>
        /// <returns> true or false </returns>
        public bool ValidateData()
        {
            // Use compressibility settings checkbox unchecked means no validation needed.
            if (!this._ultraCheckCompressibilitySetting.Checked)
            {
                // With the settings unused, the child values are ignored, so invalid entries do
                // not block GetData.
                return true;
            }

            bool result = true;
            // && short-circuits, so if pump A fails, B and C are not validated in this call; the
            // first failing pump decides the result.
            result = result && this._pumpCompressibilityA.ValidateData()
                     && this._pumpCompressibilityB.ValidateData()
                     && this._pumpCompressibilityC.ValidateData();

            return result;
        }

        /// <summary>
        /// Set true to the readOnly property when it performs control disabled.
        /// </summary>
        /// <param name="readOnly"> bool value </param>
        public void SetReadOnly(bool readOnly)
        {
            // The flag is stored for the checkbox handlers, and the same state is passed to all
            // three children.
            this._isReadOnly = readOnly;
            this._pumpCompressibilityA.SetReadOnly(readOnly);
            this._pumpCompressibilityB.SetReadOnly(readOnly);
            this._pumpCompressibilityC.SetReadOnly(readOnly);
        }

        /// <summary>
        ///  UltraCheckEditor of _ultraCheckCompressibiritySetting CheckStateChanged event
        /// </summary>
        /// <param name="sender"> Parameter of sender </param>
        /// <param name="e"> Parameter of EventArgs </param>
        private void _ultraCheckCompressibiritySetting_CheckStateChanged(object sender, EventArgs e)
        {
            // When checkbox is checked OFF, hide the pump panels, the compressibility label
            //    and the unit label, and show the Notice.
            // Otherwise show them and hide the Notice.
            this._ultraLabelNotice.Visible = !this._ultraCheckCompressibilitySetting.Checked;
            // The notice label is the inverse of these three, so exactly one of the notice or the
            // settings area is visible.
            this._ultraLabelCompressibirity.Visible = this._ultraCheckCompressibilitySetting.Checked;
            this._tableLayoutPanel.Visible = this._ultraCheckCompressibilitySetting.Checked;
            this._ultraLabelUnit.Visible = this._ultraCheckCompressibilitySetting.Checked;

            // The results are discarded. Unlike ValidateData, all three children are validated
            // every time the check state changes, without stopping at the first failure.
            this._pumpCompressibilityA.ValidateData();
            this._pumpCompressibilityB.ValidateData();
            this._pumpCompressibilityC.ValidateData();

            // Repaints so the visibility changes show at once.
            this.Refresh();
        }

        /// <summary>
        ///  PumpCompressibilitySettings DirtyEvent event
        /// </summary>
        private void PumpCompressibility_DirtyEvent()
        {
            // Shared handler for all three children's DirtyEvent and for checkbox changes. It
            // marks this control dirty before notifying subscribers, so they see IsDirty already
            // true.
            this.IsDirty = true;

            // Raising the event is skipped when no one subscribes; IsDirty is still set.
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }
        #endregion

        #region Event_UI
        /// <summary>
        /// CheckedChanged event
        /// </summary>
        /// <param name="sender"> Parameter of sender</param>
        /// <param name="e">Parameter of EventArgs </param>
        private void _ultraCheckCompressibilitySetting_CheckedChanged(object sender, EventArgs e)
        {
            // Read-only mode raises no dirty notification, including when the check state is
            // changed in code.
            if (!this._isReadOnly)
            {
                this.PumpCompressibility_DirtyEvent();  
            }
        }

        /// <summary>
        ///  Check State changed prevention for readonly mode.
        /// </summary>
        /// <param name="sender"> Parameter of sender</param>
        /// <param name="e">Parameter of EventArgs </param>
        private void _ultraCheckCompressibilitySetting_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            if (this._isReadOnly)
            {
                // ValidateCheckState runs before the state changes. Replacing the proposed state
                // with the current one cancels a user toggle while read-only.
                e.NewCheckState = this._ultraCheckCompressibilitySetting.CheckState;
            }
        }
        #endregion

        #region Event_AddErrorEvent
        /// <summary>
        /// PumpCompressibilityA AddErrorEvent
        /// </summary>
        /// <param name="sender"> Parameter of sender</param>
        /// <param name="e">Parameter of AddErrorInformationEventArgs </param>
        private void _pumpCompressibilityA_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Without a subscriber the error is dropped unchanged. Otherwise the event args are
            // modified in place, for example SenderID 7 becomes 3107, and this control is set as
            // Parent.
            if (this.AddErrorEvent != null)
            {
                e.SenderID = e.SenderID + FORM_ERROR_BASE_A_INDEX;
                e.Parent = this;
                this.AddErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// PumpCompressibilityB AddErrorEvent
        /// </summary>
        /// <param name="sender"> Parameter of sender</param>
        /// <param name="e">Parameter of AddErrorInformationEventArgs </param>
        private void _pumpCompressibilityB_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            if (this.AddErrorEvent != null)
            {
                // Pump B's errors are offset by 3200, so SenderID 7 becomes 3207.
                e.SenderID = e.SenderID + FORM_ERROR_BASE_B_INDEX;
                e.Parent = this;
                this.AddErrorEvent(sender, e);
            }
        }

         /// <summary>
        /// PumpCompressibilityC AddErrorEvent
        /// </summary>
        /// <param name="sender"> Parameter of sender</param>
        /// <param name="e">Parameter of AddErrorInformationEventArgs </param>
        private void _pumpCompressibilityC_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            if (this.AddErrorEvent != null)
            {
                // Pump C's errors are offset by 3300, so SenderID 7 becomes 3307.
                e.SenderID = e.SenderID + FORM_ERROR_BASE_C_INDEX;
                e.Parent = this;
                this.AddErrorEvent(sender, e);
            }
        }
        #endregion
        /// <summary>
        /// Sets panel visibility from the current operation mode and per-pump types, and returns
        /// false when no pump panel ends up visible. pumpType needs index 0 in ISO and LPGE,
        /// indexes 0 and 1 in BGE, and 0 to 2 in TGE. For example, TGE with only pump C supporting
        /// the settings shows panel C alone and returns true.
        /// </summary>
        internal bool SetPumpType(EnumPumpType[] pumpType)
        {
            // Every flag starts true, so an operation mode outside the four cases shows all three
            // panels.
            var existPumpA = true;
            var existPumpB = true;
            var existPumpC = true;

            switch (this._pumpOperationMode)
            {
                case EnumPumpMode.ISO:
                    existPumpA = MethodData.CompressibilitySettingsEnabled(pumpType[PUMP_A]);
                    existPumpB = false;
                    existPumpC = false;
                    break;

                case EnumPumpMode.BGE:
                    existPumpA = MethodData.CompressibilitySettingsEnabled(pumpType[PUMP_A]);
                    existPumpB = MethodData.CompressibilitySettingsEnabled(pumpType[PUMP_B]);
                    existPumpC = false;
                    break;

                case EnumPumpMode.TGE:
                    existPumpA = MethodData.CompressibilitySettingsEnabled(pumpType[PUMP_A]);
                    existPumpB = MethodData.CompressibilitySettingsEnabled(pumpType[PUMP_B]);
                    existPumpC = MethodData.CompressibilitySettingsEnabled(pumpType[PUMP_C]);
                    break;

                // LPGE treats pump A like ISO does; B and C are always hidden.
                case EnumPumpMode.LPGE:
                    existPumpA = MethodData.CompressibilitySettingsEnabled(pumpType[PUMP_A]);
                    existPumpB = false;
                    existPumpC = false;
                    break;
                default:
                    break;
            }

            this._ultraPanelPumpA.Visible = existPumpA;
            this._ultraPanelPumpB.Visible = existPumpB;
            this._ultraPanelPumpC.Visible = existPumpC;

            // False tells the caller that no pump has compressibility settings to show.
            if (!existPumpA && !existPumpB && !existPumpC)
            {
                return false;
            }

            return true;
        }

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> Parameter of bool type </param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-held components only on an explicit Dispose, then lets the base
            // class dispose the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ComponentDesign
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompressibilitySettingsUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraPanelPumpA = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelPumpC = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelPumpB = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCheckCompressibilitySetting = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraLabelCompressibirity = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelNotice = new Infragistics.Win.Misc.UltraLabel();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._pumpCompressibilityA = new PumpCompressibilitySettingsUI();
            this._pumpCompressibilityC = new PumpCompressibilitySettingsUI();
            this._pumpCompressibilityB = new PumpCompressibilitySettingsUI();
            this._ultraPanelPumpA.ClientArea.SuspendLayout();
            this._ultraPanelPumpA.SuspendLayout();
            this._ultraPanelPumpC.ClientArea.SuspendLayout();
            this._ultraPanelPumpC.SuspendLayout();
            this._ultraPanelPumpB.ClientArea.SuspendLayout();
            this._ultraPanelPumpB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCompressibilitySetting)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelPumpA
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelPumpA.Appearance = appearance1;
            resources.ApplyResources(this._ultraPanelPumpA, "_ultraPanelPumpA");
            this._ultraPanelPumpA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelPumpA.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            // 
            // _ultraPanelPumpA.ClientArea
            // 
            this._ultraPanelPumpA.ClientArea.Controls.Add(this._pumpCompressibilityA);
            this._ultraPanelPumpA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelPumpA.Name = "_ultraPanelPumpA";
            // 
            // _ultraPanelPumpC
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelPumpC.Appearance = appearance2;
            resources.ApplyResources(this._ultraPanelPumpC, "_ultraPanelPumpC");
            this._ultraPanelPumpC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelPumpC.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            // 
            // _ultraPanelPumpC.ClientArea
            // 
            this._ultraPanelPumpC.ClientArea.Controls.Add(this._pumpCompressibilityC);
            this._ultraPanelPumpC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelPumpC.Name = "_ultraPanelPumpC";
            // 
            // _ultraPanelPumpB
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraPanelPumpB.Appearance = appearance3;
            resources.ApplyResources(this._ultraPanelPumpB, "_ultraPanelPumpB");
            this._ultraPanelPumpB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelPumpB.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            // 
            // _ultraPanelPumpB.ClientArea
            // 
            this._ultraPanelPumpB.ClientArea.Controls.Add(this._pumpCompressibilityB);
            this._ultraPanelPumpB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelPumpB.Name = "_ultraPanelPumpB";
            // 
            // _ultraCheckCompressibilitySetting
            // 
            resources.ApplyResources(this._ultraCheckCompressibilitySetting, "_ultraCheckCompressibilitySetting");
            this._ultraCheckCompressibilitySetting.Name = "_ultraCheckCompressibilitySetting";
            this._ultraCheckCompressibilitySetting.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckCompressibilitySetting_ValidateCheckState);
            this._ultraCheckCompressibilitySetting.CheckedChanged += new System.EventHandler(this._ultraCheckCompressibilitySetting_CheckedChanged);
            this._ultraCheckCompressibilitySetting.CheckStateChanged += new System.EventHandler(this._ultraCheckCompressibiritySetting_CheckStateChanged);
            // 
            // _ultraLabelCompressibirity
            // 
            resources.ApplyResources(this._ultraLabelCompressibirity, "_ultraLabelCompressibirity");
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelCompressibirity.Appearance = appearance4;
            this._ultraLabelCompressibirity.Name = "_ultraLabelCompressibirity";
            // 
            // _ultraLabelNotice
            // 
            resources.ApplyResources(this._ultraLabelNotice, "_ultraLabelNotice");
            this._ultraLabelNotice.Name = "_ultraLabelNotice";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelPumpA, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelPumpC, 0, 2);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelPumpB, 0, 1);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _ultraLabelUnit
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelUnit.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _pumpCompressibilityA
            // 
            this._pumpCompressibilityA.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._pumpCompressibilityA.BackColor = System.Drawing.Color.Transparent;
            this._pumpCompressibilityA.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pumpCompressibilityA.IsDirty = false;
            this._pumpCompressibilityA.IsLPGE = false;
            resources.ApplyResources(this._pumpCompressibilityA, "_pumpCompressibilityA");
            this._pumpCompressibilityA.MobilePhaseMixing = true;
            this._pumpCompressibilityA.Name = "_pumpCompressibilityA";
            this._pumpCompressibilityA.PumpLabel = "A";
            this._pumpCompressibilityA.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.PumpCompressibility_DirtyEvent);
            this._pumpCompressibilityA.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this._pumpCompressibilityA_AddErrorEvent);
            // 
            // _pumpCompressibilityC
            // 
            this._pumpCompressibilityC.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._pumpCompressibilityC.BackColor = System.Drawing.Color.Transparent;
            this._pumpCompressibilityC.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pumpCompressibilityC.IsDirty = false;
            this._pumpCompressibilityC.IsLPGE = false;
            resources.ApplyResources(this._pumpCompressibilityC, "_pumpCompressibilityC");
            this._pumpCompressibilityC.MobilePhaseMixing = true;
            this._pumpCompressibilityC.Name = "_pumpCompressibilityC";
            this._pumpCompressibilityC.PumpLabel = "C";
            this._pumpCompressibilityC.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.PumpCompressibility_DirtyEvent);
            this._pumpCompressibilityC.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this._pumpCompressibilityC_AddErrorEvent);
            // 
            // _pumpCompressibilityB
            // 
            this._pumpCompressibilityB.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._pumpCompressibilityB.BackColor = System.Drawing.Color.Transparent;
            this._pumpCompressibilityB.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pumpCompressibilityB.IsDirty = false;
            this._pumpCompressibilityB.IsLPGE = false;
            resources.ApplyResources(this._pumpCompressibilityB, "_pumpCompressibilityB");
            this._pumpCompressibilityB.MobilePhaseMixing = true;
            this._pumpCompressibilityB.Name = "_pumpCompressibilityB";
            this._pumpCompressibilityB.PumpLabel = "B";
            this._pumpCompressibilityB.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.PumpCompressibility_DirtyEvent);
            this._pumpCompressibilityB.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this._pumpCompressibilityB_AddErrorEvent);
            // 
            // CompressibilitySettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraLabelUnit);
            this.Controls.Add(this._tableLayoutPanel);
            this.Controls.Add(this._ultraLabelCompressibirity);
            this.Controls.Add(this._ultraCheckCompressibilitySetting);
            this.Controls.Add(this._ultraLabelNotice);
            this.Name = "CompressibilitySettingsUI";
            this._ultraPanelPumpA.ClientArea.ResumeLayout(false);
            this._ultraPanelPumpA.ResumeLayout(false);
            this._ultraPanelPumpA.PerformLayout();
            this._ultraPanelPumpC.ClientArea.ResumeLayout(false);
            this._ultraPanelPumpC.ResumeLayout(false);
            this._ultraPanelPumpC.PerformLayout();
            this._ultraPanelPumpB.ClientArea.ResumeLayout(false);
            this._ultraPanelPumpB.ResumeLayout(false);
            this._ultraPanelPumpB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCompressibilitySetting)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Master switch. Its three handlers cover read-only blocking, dirty notification and
        /// showing or hiding the settings area.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckCompressibilitySetting;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCompressibirity;
        /// <summary>
        /// Shown only while the master checkbox is off, in place of the pump panels and labels.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ultraLabelNotice;
        /// <summary>
        /// Holds the pump panels in rows 0 to 2 for A, B and C, and is hidden as a whole when the
        /// master checkbox is off.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        /// <summary>
        /// Pump A's editor. Its DirtyEvent and AddErrorEvent are wired to this control in
        /// InitializeComponent, and it is the only child whose IsLPGE the mode setter changes.
        /// </summary>
        private PumpCompressibilitySettingsUI _pumpCompressibilityA;
        /// <summary>
        /// Hosts pump A's editor. Its visibility comes from the mode and pump type setters and
        /// SetPumpType, and its border and color come from UseMobilePhaseMixing_PumpA.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPumpA;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPumpB;
        /// <summary>
        /// Pump B's editor, wired the same way as pump A's, with errors offset by 3200.
        /// </summary>
        private PumpCompressibilitySettingsUI _pumpCompressibilityB;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPumpC;
        /// <summary>
        /// Pump C's editor, wired the same way as pump A's, with errors offset by 3300.
        /// </summary>
        private PumpCompressibilitySettingsUI _pumpCompressibilityC;
        /// <summary>
        /// Unit label, shown and hidden together with the compressibility label and the pump table.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
        #endregion
    }
}

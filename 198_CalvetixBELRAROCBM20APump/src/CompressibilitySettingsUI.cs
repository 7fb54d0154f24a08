/*
 * Hosts three per-pump compressibility editors (A, B, C) behind one on/off check box, and passes
 * data, validation, dirty state, read-only state and error reports between a parent form and those
 * child editors. The parent loads it with UpdateUI, which also records the check state used as the
 * dirty baseline, and reads it back with GetData, which validates first and returns no data on
 * failure. Which pump panels are shown depends on the pump operation mode together with the pump
 * types, so PumpOperationMode must be set before the pump-type setters or SetPumpType, which read
 * the stored mode. Child dirty notifications are relayed upward unchanged, while child error
 * reports get a per-pump offset added to their sender id before being forwarded. Nested data
 * classes carry the settings: one on/off flag plus a list of per-pump entries, each holding a
 * mobile-phase line and four solvent lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// Compressibility Settings control.
    /// </summary>
    public partial class CompressibilitySettingsUI : UserControl
    {
        #region constant
        /// <summary>
        /// Pump A index.
        /// </summary>
        private static readonly int PUMP_A = 0;

        /// <summary>
        /// Pump B index.
        /// </summary>
        private static readonly int PUMP_B = 1;

        /// <summary>
        /// Pump C index.
        /// </summary>
        private static readonly int PUMP_C = 2;

        /// <summary>
        /// Panel background color while MPM.
        /// </summary>
        private static readonly Color PUMP_BACK_COLOR = Color.FromArgb(235, 235, 235);

        /// <summary>
        /// Pump A Form error index.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_A_INDEX = 3100;

        /// <summary>
        /// Pump B Form error index.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_B_INDEX = 3200;

        /// <summary>
        /// Pump C Form error index.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_C_INDEX = 3300;
        #endregion

        #region field
        /// <summary>
        /// Pump operation mode.
        /// </summary>
        private PumpMode _pumpOperationMode;

        /// <summary>
        /// Check state when the UI was updated.
        /// </summary>
        private bool _initCheckState;

        /// <summary>
        /// Read only flag.
        /// </summary>
        private bool _isReadOnly;
        #endregion

        #region event
        /// <summary>
        /// Dirty event while values of the UI are changed. 
        /// </summary>
        public event DirtyEventHandler DirtyEvent = null;

        /// <summary>
        /// Add Error event. 
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent = null;
        #endregion

        #region Property
        /// <summary>
        /// Set or get pumpoperationMode
        /// </summary>
        public PumpMode PumpOperationMode
        {
            // Returns the mode last stored by the setter; SetPumpType and the pump B and C type
            // setters read the same backing field.
            get
            {
                return _pumpOperationMode;
            }
            set
            {
                // The mode is stored before the panels are changed so that later calls to
                // SetPumpType and the PumpType_ setters see it.
                _pumpOperationMode = value;

                //if use LPGE pump , SolventA is made a range with 0 to 100%.
                _pumpCompressibilityA.IsLPGE = false;
                // IsLPGE on pump A was reset to false just above, so only the LPGE case turns it
                // back on, and switching from LPGE to any other mode clears it. A mode with no
                // case here leaves all three panel visibilities as they were.
                switch (PumpOperationMode)
                {
                // ISO shows only A, BGE and BGEx2 show A and B, and TGE shows all three; for
                // example, setting TGE and then ISO hides B and C again.
                case PumpMode.ISO:
                    _ultraPanelPumpA.Visible = true;
                    _ultraPanelPumpB.Visible = false;
                    _ultraPanelPumpC.Visible = false;
                    break;
                case PumpMode.BGE:
                    _ultraPanelPumpA.Visible = true;
                    _ultraPanelPumpB.Visible = true;
                    _ultraPanelPumpC.Visible = false;
                    break;
                case PumpMode.TGE:
                    _ultraPanelPumpA.Visible = true;
                    _ultraPanelPumpB.Visible = true;
                    _ultraPanelPumpC.Visible = true;
                    break;
                case PumpMode.LPGE:
                    _ultraPanelPumpA.Visible = true;
                    _ultraPanelPumpB.Visible = false;
                    _ultraPanelPumpC.Visible = false;
                    // LPGE shows only panel A, like ISO, but is the one mode that also sets IsLPGE
                    // on the pump A editor.
                    _pumpCompressibilityA.IsLPGE = true;
                    break;
                case PumpMode.BGEx2:
                    _ultraPanelPumpA.Visible = true;
                    _ultraPanelPumpB.Visible = true;
                    _ultraPanelPumpC.Visible = false;
                    break;
                }
            }
        }
        #endregion Property

        #region セッター プロパティ
        /// <summary>
        /// MPM有効化するか
        /// </summary>
        public bool UseMobilePhaseMixing_PumpA
        {
            // Reads the child editor's value directly; this control keeps no copy of its own.
            get
            {
                return _pumpCompressibilityA.MobilePhaseMixing;
            }

            set
            {
                _pumpCompressibilityA.MobilePhaseMixing = value;

                // The style is chosen from the value read back from the child editor rather than
                // from value, so the panel follows whatever the editor ended up holding. Off gives
                // a solid border on a transparent background; on gives the etched border on
                // PUMP_BACK_COLOR, the same look the designer sets initially.
                if (!_pumpCompressibilityA.MobilePhaseMixing)
                {
                    _ultraPanelPumpA.BorderStyle = UIElementBorderStyle.Solid;
                    _ultraPanelPumpA.Appearance.BackColor = Color.Transparent;
                }
                else
                {
                    _ultraPanelPumpA.BorderStyle = UIElementBorderStyle.Etched;
                    _ultraPanelPumpA.Appearance.BackColor = PUMP_BACK_COLOR;
                }

                // Repaints at once so the new border and background appear without waiting for the
                // next invalidation.
                this.Refresh();
            }
        }

        /// <summary>
        /// MPM有効化するか
        /// </summary>
        public bool UseMobilePhaseMixing_PumpB
        {
            // Same pattern as pump A: the value lives in the pump B editor.
            get
            {
                return _pumpCompressibilityB.MobilePhaseMixing;
            }

            set
            {
                // Pump B panel styling follows the editor's read-back value, exactly as for pump
                // A.
                _pumpCompressibilityB.MobilePhaseMixing = value;

                if (!_pumpCompressibilityB.MobilePhaseMixing)
                {
                    _ultraPanelPumpB.BorderStyle = UIElementBorderStyle.Solid;
                    _ultraPanelPumpB.Appearance.BackColor = Color.Transparent;
                }
                else
                {
                    _ultraPanelPumpB.BorderStyle = UIElementBorderStyle.Etched;
                    _ultraPanelPumpB.Appearance.BackColor = PUMP_BACK_COLOR;
                }

                this.Refresh();
            }
        }

        /// <summary>
        /// MPM有効化するか
        /// </summary>
        public bool UseMobilePhaseMixing_PumpC
        {
            // Same pattern as pump A: the value lives in the pump C editor.
            get
            {
                return _pumpCompressibilityC.MobilePhaseMixing;
            }

            set
            {
                // Pump C panel styling follows the editor's read-back value, exactly as for pump
                // A.
                _pumpCompressibilityC.MobilePhaseMixing = value;

                if (!_pumpCompressibilityC.MobilePhaseMixing)
                {
                    _ultraPanelPumpC.BorderStyle = UIElementBorderStyle.Solid;
                    _ultraPanelPumpC.Appearance.BackColor = Color.Transparent;
                }
                else
                {
                    _ultraPanelPumpC.BorderStyle = UIElementBorderStyle.Etched;
                    _ultraPanelPumpC.Appearance.BackColor = PUMP_BACK_COLOR;
                }

                this.Refresh();
            }
        }

        /// <summary>
        /// Pump A's panel is shown only for an LC30AD pump; every other type, including Unknown and
        /// any value without a case, hides it. Unlike the pump B and C setters, this one does not
        /// consult the operation mode.
        /// </summary>
        internal EnumPumpType PumpType_PumpA
        {
            set
            {
                switch (value)
                {
                    case EnumPumpType.LC20AD:
                        _ultraPanelPumpA.Visible = false;
                        break;
                    case EnumPumpType.LC30AD:
                        _ultraPanelPumpA.Visible = true;
                        break;
                    case EnumPumpType.LC20AT:
                    case EnumPumpType.Unknown:
                        _ultraPanelPumpA.Visible = false;
                        break;
                    default:
                        _ultraPanelPumpA.Visible = false;
                        break;
                }
            }
        }

        internal EnumPumpType PumpType_PumpB
        {
            set
            {
                switch (value)
                {
                    case EnumPumpType.LC20AD:
                        _ultraPanelPumpB.Visible = false;
                        break;
                    case EnumPumpType.LC30AD:
                        // An LC30AD pump B is shown only in the modes that use a second pump (BGE,
                        // BGEx2, TGE), so the result depends on PumpOperationMode having been set
                        // first; for example, LC30AD while the mode is ISO stays hidden.
                        if (_pumpOperationMode == PumpMode.BGE ||
                            _pumpOperationMode == PumpMode.BGEx2 || _pumpOperationMode == PumpMode.TGE)
                        {
                            _ultraPanelPumpB.Visible = true;
                        }
                        else
                        {
                            _ultraPanelPumpB.Visible = false;
                        }
                        break;

                    case EnumPumpType.LC20AT:
                    case EnumPumpType.Unknown:
                        _ultraPanelPumpB.Visible = false;
                        break;
                    
                    default:
                        _ultraPanelPumpB.Visible = false;
                        break;
                }
            }
        }

        internal EnumPumpType PumpType_PumpC
        {
            set
            {
                switch (value)
                {
                    case EnumPumpType.LC20AD:
                        _ultraPanelPumpC.Visible = false;
                        break;
                    case EnumPumpType.LC30AD:
                        // Pump C needs both an LC30AD pump and TGE mode, the only mode that shows
                        // a third panel.
                        if (_pumpOperationMode == PumpMode.TGE)
                        {
                            _ultraPanelPumpC.Visible = true;
                        }
                        else
                        {
                            _ultraPanelPumpC.Visible = false;
                        }
                        break;

                    case EnumPumpType.LC20AT:
                    case EnumPumpType.Unknown:
                        _ultraPanelPumpC.Visible = false;
                        break;

                    default:
                        _ultraPanelPumpC.Visible = false;
                        break;
                }
            }
        }
        #endregion セッター プロパティ

        /// <summary>
        /// Constructor.
        /// </summary>
        public CompressibilitySettingsUI()
        {
            InitializeComponent();
            // Starts with compressibility enabled. A change of state here raises
            // CheckStateChanged, which sets the label and table visibility, and CheckedChanged,
            // which finds no DirtyEvent subscriber yet and so notifies no one.
            _ultraCheckCompressibilitySetting.Checked = true;
        }

        #region public method
        /// <summary>
        /// Update UI.
        /// </summary>
        /// <param name="data">CompressibilitySettingsData instance.</param>
        public void UpdateUI(CompressibilitySettingsData data)
        {
            // Setting the check box can raise CheckedChanged and therefore a DirtyEvent to the
            // parent when not read only; the baseline is captured afterwards, so IsDirty compares
            // against the loaded state.
            _ultraCheckCompressibilitySetting.Checked = data.UseCompressibilitySetting;
            _initCheckState = _ultraCheckCompressibilitySetting.Checked;
            // PumpDataList must hold at least three entries in pump A, B, C order, matching PUMP_A
            // to PUMP_C. Each entry goes to its child editor whether or not that panel is visible.
            // GetData fills these three entries only when compressibility is on.
            _pumpCompressibilityA.UpdateUI(data.PumpDataList[PUMP_A]);
            _pumpCompressibilityB.UpdateUI(data.PumpDataList[PUMP_B]);
            _pumpCompressibilityC.UpdateUI(data.PumpDataList[PUMP_C]);
        }

        /// <summary>
        /// Get Data from UI. 
        /// </summary>
        /// <param name="data">CompressibilitySettingsData instance.</param>
        /// <returns>
        /// True: Success
        /// False: Error has occured while a process.</returns>
        public bool GetData(out CompressibilitySettingsData data)
        {
            // Validation runs before anything is built, so on failure the caller gets false and a
            // null data object, never a partly filled one.
            if (!ValidateData())
            {
                data = null;
                return false;
            }

            // setting data;
            data = new CompressibilitySettingsData();
            // The flag is copied even when it is off, so the returned object always records the
            // check box state.
            data.UseCompressibilitySetting = _ultraCheckCompressibilitySetting.Checked;
            data.PumpDataList = new List<PumpCompressibilitySettingsData>();

            PumpCompressibilitySettingsData item = null;

            //Compbressibility On
            if (data.UseCompressibilitySetting)
            {
                // The instance created before each call is replaced by the one the child assigns
                // through out. Entries are added in A, B, C order so list indexes line up with
                // PUMP_A to PUMP_C when the object is passed back to UpdateUI. With the check box
                // off the list stays empty.
                item = new PumpCompressibilitySettingsData();
                _pumpCompressibilityA.GetData(out item);
                data.PumpDataList.Add(item);

                item = new PumpCompressibilitySettingsData();
                _pumpCompressibilityB.GetData(out item);
                data.PumpDataList.Add(item);

                item = new PumpCompressibilitySettingsData();
                _pumpCompressibilityC.GetData(out item);
                data.PumpDataList.Add(item);
            }

            return true;
        }

        /// <summary>
        /// Data validation.
        /// </summary>
        /// <returns>True: Validated Normally.
        /// False: Not validated.</returns>
        public bool ValidateData()
        {
            // Compressibility OFF
            if (!_ultraCheckCompressibilitySetting.Checked)
            {
                // With compressibility off nothing is validated, so values in the child editors
                // cannot make GetData fail.
                return true;
            }

            // Starting from true lets the && chain below stop at the first pump that fails.
            bool valid = true;

            // Because && short-circuits, a failing pump skips ValidateData on the pumps after it;
            // for example, if A fails, B and C are not called and false is returned. All three are
            // checked regardless of which panels are visible.
            valid = valid && _pumpCompressibilityA.ValidateData();
            valid = valid && _pumpCompressibilityB.ValidateData();
            valid = valid && _pumpCompressibilityC.ValidateData();

            return valid;
        }

        /// <summary>
        /// Check Dirty flag.
        /// </summary>
        /// <returns>True: Dirty, False: OK</returns>
        public bool IsDirty()
        {
            // A changed check box alone counts as dirty, measured against the baseline saved in
            // UpdateUI. Before any UpdateUI call that baseline is false while the constructor
            // checked the box, so IsDirty returns true.
            if (_ultraCheckCompressibilitySetting.Checked != _initCheckState)
            {
                return true;
            }
            // Otherwise the control is dirty if any of the three child editors reports dirty,
            // visible or not.
            return _pumpCompressibilityA.IsDirty || _pumpCompressibilityB.IsDirty
                || _pumpCompressibilityC.IsDirty;
        }

        /// <summary>
        /// 変更可能かを設定する
        /// </summary>
        /// <param name="readOnly"></param>
        public void SetReadOnly(bool readOnly)
        {
            // The flag is kept here because the check box handlers read it: it suppresses dirty
            // notifications and holds the check state fixed.
            _isReadOnly = readOnly;
            _pumpCompressibilityA.SetReadOnly(readOnly);
            _pumpCompressibilityB.SetReadOnly(readOnly);
            _pumpCompressibilityC.SetReadOnly(readOnly);
        }
        #endregion

        #region event handler
        /// <summary>
        /// Chaged visiblility about each controls.
        /// </summary>
        /// <param name="sender">sender variable.</param>
        /// <param name="e">event variable.</param>
        private void _ultraCheckCompressibiritySetting_CheckStateChanged(object sender, EventArgs e)
        {
            // The notice label is shown only while compressibility is off; the compressibility
            // label, unit label and pump table only while it is on.
            _ultraLabelNotice.Visible = !_ultraCheckCompressibilitySetting.Checked;
            _ultraLabelCompressibirity.Visible = _ultraCheckCompressibilitySetting.Checked;
            _tableLayoutPanel.Visible = _ultraCheckCompressibilitySetting.Checked;
            _ultraLabelUnit.Visible = _ultraCheckCompressibilitySetting.Checked;

            // Colorを適用する
            _pumpCompressibilityA.ValidateData();
            // Each child's ValidateData is called separately, without short-circuiting, and its
            // result is discarded. The calls are made for their effect on each editor, and each
            // one runs even if an earlier one fails.
            _pumpCompressibilityB.ValidateData();
            _pumpCompressibilityC.ValidateData();

            // redraw.
            this.Refresh();
        }

        /// <summary>
        /// Dirty Event when UI value is changed.
        /// </summary>
        private void PumpCompressibility_DirtyEvent()
        {
            // This handler is shared by all three child editors and the check box handler, so the
            // parent receives one parameterless notification that does not say which control
            // changed.
            if (this.DirtyEvent != null)
            {
                // 親に通知する
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// _ultraCheckCompressibilitySetting_CheckedChanged
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event.</param>
        private void _ultraCheckCompressibilitySetting_CheckedChanged(object sender, EventArgs e)
        {
            // While read only, a check change raises no dirty notification.
            if (!_isReadOnly)
            {
                this.PumpCompressibility_DirtyEvent();
            }
        }

        /// <summary>
        /// Validate each controls.
        /// </summary>
        /// <param name="sender">sender variable.</param>
        /// <param name="e">event variable.</param>
        private void _ultraCheckCompressibilitySetting_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            if (_isReadOnly)
            {
                // In read-only mode the requested state is replaced with the current one, so a
                // check change that passes through this validation leaves the box as it was.
                e.NewCheckState = _ultraCheckCompressibilitySetting.CheckState;
            }
        }
        #endregion

        #region error event Handler
        /// <summary>
        /// Udate stock list error infomation.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="addErrorInformationEventArgs">Eventargs.</param>
        private void _pumpCompressibilityA_AddErrorEvent(object sender, AddErrorInformationEventArgs addErrorInformationEventArgs)
        {
            if (AddErrorEvent != null)
            {
                // The args are changed in place before forwarding: SenderID gets this pump's base
                // added, and Parent is set to this control. For example, SenderID 5 from pump A
                // reaches the parent as 3105. With no subscriber the args are left untouched.
                addErrorInformationEventArgs.SenderID += FORM_ERROR_BASE_A_INDEX;
                addErrorInformationEventArgs.Parent = this;
                this.AddErrorEvent(sender, addErrorInformationEventArgs);
            }
        }

        /// <summary>
        /// Udate stock list error infomation.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="addErrorInformationEventArgs">Eventargs.</param>
        private void _pumpCompressibilityB_AddErrorEvent(object sender, AddErrorInformationEventArgs addErrorInformationEventArgs)
        {
            if (AddErrorEvent != null)
            {
                // Same as pump A with pump B's base, so SenderID 5 arrives as 3205.
                addErrorInformationEventArgs.SenderID += FORM_ERROR_BASE_B_INDEX;
                addErrorInformationEventArgs.Parent = this;
                this.AddErrorEvent(sender, addErrorInformationEventArgs);
            }
        }

        /// <summary>
        /// Udate stock list error infomation.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="addErrorInformationEventArgs">Eventargs.</param>
        private void _pumpCompressibilityC_AddErrorEvent(object sender, AddErrorInformationEventArgs addErrorInformationEventArgs)
        {
            if (AddErrorEvent != null)
            {
                // Same as pump A with pump C's base, so SenderID 5 arrives as 3305.
                addErrorInformationEventArgs.SenderID += FORM_ERROR_BASE_C_INDEX;
                addErrorInformationEventArgs.Parent = this;
                this.AddErrorEvent(sender, addErrorInformationEventArgs);
            }
        }
        #endregion

        /// <summary>
        /// Recomputes all three panel visibilities from the stored operation mode and the pump
        /// types, replacing what the PumpOperationMode setter chose. Returns false when no panel
        /// remains visible.
        /// </summary>
        internal bool SetPumpType(EnumPumpType[] pumpType)
        {
            // Every pump starts enabled, so a mode with no case in the switch keeps all three
            // panels shown.
            bool enablePumpA = true;
            bool enablePumpB = true;
            bool enablePumpC = true;

            // pumpType is indexed by PUMP_A to PUMP_C. ISO and LPGE read only index 0, BGE and
            // BGEx2 read indexes 0 and 1, and TGE reads all three, so the array needs as many
            // entries as the mode reads.
            switch (_pumpOperationMode)
            {
                case PumpMode.ISO:
                    enablePumpA = pumpType[PUMP_A] == EnumPumpType.LC30AD;
                    enablePumpB = false;
                    enablePumpC = false;
                    break;

                case PumpMode.BGE:
                case PumpMode.BGEx2:
                    enablePumpA = pumpType[PUMP_A] == EnumPumpType.LC30AD;
                    enablePumpB = pumpType[PUMP_B] == EnumPumpType.LC30AD;
                    enablePumpC = false;
                    break;

                case PumpMode.TGE:
                    enablePumpA = pumpType[PUMP_A] == EnumPumpType.LC30AD;
                    enablePumpB = pumpType[PUMP_B] == EnumPumpType.LC30AD;
                    enablePumpC = pumpType[PUMP_C] == EnumPumpType.LC30AD;
                    break;

                case PumpMode.LPGE:
                    enablePumpA = pumpType[PUMP_A] == EnumPumpType.LC30AD;
                    enablePumpB = false;
                    enablePumpC = false;
                    break;
                
                default:
                    break;
            }

            _ultraPanelPumpA.Visible = enablePumpA;
            _ultraPanelPumpB.Visible = enablePumpB;
            _ultraPanelPumpC.Visible = enablePumpC;
            // The panels are updated before this check in every case. False tells the caller
            // nothing is shown; for example, ISO mode with a pump A of any type other than LC30AD.
            if (!enablePumpA && !enablePumpB && !enablePumpC)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 溶媒圧縮率
        /// </summary>
        public class LineCompressibilitySettingsData
        {
            private static readonly double COMPRESSIBILITY_WATER = 0.45;
            private static readonly double COMPRESSIBILITY_ACETONITRILE = 1.20;
            private static readonly double COMPRESSIBILITY_METHANOL = 1.25;
            private static readonly double COMPRESSIBILITY_HEXANE = 1.60;

            /// <summary>
            /// Get Compresibility Value.
            /// </summary>
            /// <param name="compositon">EnumCompressibilityComposition.</param>
            /// <returns>Value of Compressibility.</returns>
            internal static double GetCompresibilityValue(MethodData.EnumCompressibilityComposition compositon)
            {
                // A composition with no case below falls back to
                // MethodData.INIT_COMPRESSIBILITY_USER_DEFINED; for example, Methanol returns
                // 1.25. The instance's UserDefinedCompressibilityValue is not consulted, because
                // this method is static.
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
                }
                return value;
            }

            #region プロパティー

            /// <summary>
            /// 元となるデータ
            /// </summary>
            public MethodData.EnumCompressibilityComposition Composition
            {
                // The parameterless constructor sets this to Water.
                set;
                get;
            }

            /// <summary>
            ///  Userが決めた値
            /// </summary>
            public double UserDefinedCompressibilityValue
            {
                // Holds the user's own value, which GetCompresibilityValue does not read. The
                // parameterless constructor starts it at INIT_COMPRESSIBILITY_USER_DEFINED.
                set;
                get;
            }
            #endregion
            #region コンストラクタ

            /// <summary>
            /// コントラクタ
            /// </summary>
            public LineCompressibilitySettingsData()
                : this(MethodData.EnumCompressibilityComposition.Water, MethodData.INIT_COMPRESSIBILITY_USER_DEFINED)
            {
            }

            /// <summary>
            /// コントラクタ
            /// </summary>
            /// <param name="composition">元となるデータ</param>
            /// <param name="userdefinedCompressibility">Userが決めた値</param>
            public LineCompressibilitySettingsData(MethodData.EnumCompressibilityComposition composition, double userdefinedCompressibility)
            {
                // Both arguments are stored as given, with no range check on the user value.
                this.Composition = composition;
                this.UserDefinedCompressibilityValue = userdefinedCompressibility;
            }
            #endregion コンストラクタ
        }

        /// <summary>
        /// メソッドデータの圧縮処理機能情報
        /// </summary>
        public class PumpCompressibilitySettingsData
        {
            #region プロパティー

            /// <summary>
            /// 移動相溶解性
            /// </summary>
            public LineCompressibilitySettingsData MobilePhase
            {
                // All five line settings are auto properties that stay null until assigned; this
                // class creates none of them itself.
                set;
                get;
            }

            /// <summary>
            /// 溶媒A
            /// </summary>
            public LineCompressibilitySettingsData SolventA
            {
                set;
                get;
            }

            /// <summary>
            /// 溶媒B
            /// </summary>
            public LineCompressibilitySettingsData SolventB
            {
                set;
                get;
            }

            /// <summary>
            /// 溶媒C
            /// </summary>
            public LineCompressibilitySettingsData SolventC
            {
                set;
                get;
            }

            /// <summary>
            /// 溶媒D
            /// </summary>
            public LineCompressibilitySettingsData SolventD
            {
                set;
                get;
            }
            #endregion プロパティー
        }

        /// <summary>
        /// 圧縮処理機能表示情報
        /// </summary>
        public class CompressibilitySettingsData
        {
            /// <summary>
            /// 圧縮処理機能
            /// </summary>
            public bool UseCompressibilitySetting
            {
                // When false, GetData leaves PumpDataList empty.
                set;
                get;
            }

            /// <summary>
            /// Pump設定情報リスト（A,B,C)
            /// </summary>
            public List<PumpCompressibilitySettingsData> PumpDataList
            {
                // Null until assigned. UpdateUI reads entries 0 to 2 from it, and GetData always
                // assigns a new list.
                set;
                get;
            }
        }
    }
}

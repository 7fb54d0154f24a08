/*
 * A WinForms user control that edits compressibility settings either for one mobile-phase line or,
 * when mixing is on, for four solvent lines A to D. Each line pairs a composition combo with a
 * numeric editor, and the constructor links the two through the combo's Tag. When a combo's text
 * changes, its editor becomes editable only for Userdefined and is filled with a preset or a
 * remembered user value. Remembered user values live in five fields that UpdateUI loads and
 * Numeric_Leave updates. The host calls UpdateUI to load data and GetData to validate and read it
 * back, and hears about changes through DirtyEvent and AddErrorEvent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.Pump.Properties;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// Class for pump compressibility setting
    /// </summary>
    public partial class PumpCompressibilitySettingsUI : UserControl
    {
        #region "Event"

        /// <summary>
        /// 値変化イベントDirtyイベント
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// 画面遷移制御のエラー付加イベント
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        #endregion

        #region "Fields"

        /// <summary>
        /// Pixel margin used by the MobilePhaseMixing setter to size the control's height.
        /// </summary>
        private static readonly Int32 PADDING = 3;
        /// <summary>
        /// Added to a control's TabIndex to build the SenderID reported through AddErrorEvent; with
        /// 0 the SenderID equals the TabIndex.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 0;

        /// <summary>
        /// Formatted into the mobile-phase label text by the PumpLabel setter and by the non-LPGE
        /// branch of IsLPGE.
        /// </summary>
        private string _pumpLabel = "A";

        /// <summary>
        /// Forced to true by the MobilePhaseMixing setter while IsLPGE is true.
        /// </summary>
        private bool _mobilePhaseMixing = false;

        /// <summary>
        /// Remembered user-defined value for the mobile-phase row, restored by GetUserDefinedValue
        /// when its combo returns to Userdefined. UpdateUI loads it, and SetUserDefinedValue
        /// replaces it only while the row shows Userdefined.
        /// </summary>
        private double _userDefinedMobilePhase;
        /// <summary>
        /// Same remembered user-defined values for solvent rows A to D, matched to their combos by
        /// reference in GetUserDefinedValue and to their editors in SetUserDefinedValue.
        /// </summary>
        private double _userDefinedSolventA;
        private double _userDefinedSolventB;
        private double _userDefinedSolventC;
        private double _userDefinedSolventD;


        /// <summary>
        /// When true, the MobilePhaseMixing setter ignores the value it is given and forces mixing
        /// on.
        /// </summary>
        private bool _isLPGE = false;
        /// <summary>
        /// Data object last passed to UpdateUI. GetData reads its lines, so UpdateUI must have run
        /// before GetData is called.
        /// </summary>
        private CompressibilitySettingsUI.PumpCompressibilitySettingsData _pumpData = null;
        #endregion

        #region "Props"

        /// <summary>
        /// ポンプ名
        /// </summary>
        public string PumpLabel
        {
            get
            {
                return _pumpLabel;
            }
            set
            {
                // The label is rewritten on every set, which replaces any text the IsLPGE setter
                // put there.
                _pumpLabel = value;
                _ultraLabelMobilePhase.Text = String.Format(Properties.Resources.MobilePhaseSettings_MobilePhaseLabel, _pumpLabel);
            }
        }

        /// <summary>
        /// 移動相混合
        /// </summary>
        public bool MobilePhaseMixing
        {
            get
            {
                return _mobilePhaseMixing;
            }
            set
            {
                // In LPGE mode the solvent rows must stay shown, so the incoming value is
                // discarded and mixing stays true.
                if (IsLPGE)
                {
                    _mobilePhaseMixing = true;
                }
                else
                {

                    _mobilePhaseMixing = value;
                }
                // The mobile-phase row and the four solvent rows are shown in turn, never
                // together. Hidden editors pass ValidateCompressibility, so only the visible rows
                // can block GetData.
                _ultraComboMobilePhase2.Visible = !_mobilePhaseMixing;
                _ultraNumericMobilePhase.Visible = !_mobilePhaseMixing;

                _ultraLabelSolventA.Visible = _mobilePhaseMixing;
                _ultraComboSolventA2.Visible = _mobilePhaseMixing;
                _ultraNumericSolventA.Visible = _mobilePhaseMixing;

                _ultraLabelSolventB.Visible = _mobilePhaseMixing;
                _ultraComboSolventB2.Visible = _mobilePhaseMixing;
                _ultraNumericSolventB.Visible = _mobilePhaseMixing;

                _ultraLabelSolventC.Visible = _mobilePhaseMixing;
                _ultraComboSolventC2.Visible = _mobilePhaseMixing;
                _ultraNumericSolventC.Visible = _mobilePhaseMixing;

                _ultraLabelSolventD.Visible = _mobilePhaseMixing;
                _ultraComboSolventD2.Visible = _mobilePhaseMixing;
                _ultraNumericSolventD.Visible = _mobilePhaseMixing;

                if (_mobilePhaseMixing)
                {
                    // Mixed layout: the height ends PADDING below the bottom of the D combo. For
                    // example, a D combo at Y 90 that is 21 high gives 90 + 21 + 3 = 114.
                    this.Height = _ultraComboSolventD2.Location.Y + _ultraComboSolventD2.Height + PADDING;
                }
                else
                {
                    // Single-row layout: the combo height with PADDING above and below. For
                    // example, a combo 21 high gives 21 + 3 + 3 = 27.
                    this.Height = _ultraComboMobilePhase2.Height + PADDING + PADDING;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Dirty Flag
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// LPGEモード？
        /// </summary>
        public bool IsLPGE
        {
            get
            {
                return _isLPGE;
            }

            set
            {
                // Turning LPGE off only changes labels, so mixing keeps its current value and must
                // be reset through MobilePhaseMixing if needed.
                _isLPGE = value;

                if (_isLPGE)
                {
                    this.MobilePhaseMixing = true;
                }

                if (_isLPGE)
                {
                    // In LPGE mode the solvent rows are labelled with the mobile-phase format
                    // filled with letters A to D, and the top label uses the LPGE name.
                    _ultraLabelMobilePhase.Text = Properties.Resources.MobliePhaseSettings_LPGE_Name;
                    _ultraLabelSolventA.Text = String.Format(Properties.Resources.MobilePhaseSettings_MobilePhaseLabel, "A");
                    _ultraLabelSolventB.Text = String.Format(Properties.Resources.MobilePhaseSettings_MobilePhaseLabel, "B");
                    _ultraLabelSolventC.Text = String.Format(Properties.Resources.MobilePhaseSettings_MobilePhaseLabel, "C");
                    _ultraLabelSolventD.Text = String.Format(Properties.Resources.MobilePhaseSettings_MobilePhaseLabel, "D");
                }
                else
                {
                    // Outside LPGE mode the top label shows the pump label and the solvent rows
                    // use their fixed solvent label resources.
                    _ultraLabelMobilePhase.Text = String.Format(Properties.Resources.MobilePhaseSettings_MobilePhaseLabel, _pumpLabel);
                    _ultraLabelSolventA.Text = Properties.Resources.MobilePhaseSettings_SolventLabelA;
                    _ultraLabelSolventB.Text = Properties.Resources.MobilePhaseSettings_SolventLabelB;
                    _ultraLabelSolventC.Text = Properties.Resources.MobilePhaseSettings_SolventLabelC;
                    _ultraLabelSolventD.Text = Properties.Resources.MobilePhaseSettings_SolventLabelD;
                }
            }
        }


        #endregion

        #region "public Method"
        /// <summary>
        /// ポンプ画面のユーザーコントロール内スペース
        /// </summary>
        public PumpCompressibilitySettingsUI()
        {
            // Must come first, because the combos, editors and labels used below are created here.
            InitializeComponent();

            #region Initialize Combo Items
            // Every combo gets the same five items, in the order Water, Acetonitrile, Methanol,
            // Hexane, Userdefined, so index 0 is Water.
            CreateComboEditor(_ultraComboMobilePhase2);
            CreateComboEditor(_ultraComboSolventA2);
            CreateComboEditor(_ultraComboSolventB2);
            CreateComboEditor(_ultraComboSolventC2);
            CreateComboEditor(_ultraComboSolventD2);

            // ComboComposition_TextChanged reads this Tag to find the numeric editor that belongs
            // to the combo that raised the event.
            _ultraComboMobilePhase2.Tag = _ultraNumericMobilePhase;
            _ultraComboSolventA2.Tag = _ultraNumericSolventA;
            _ultraComboSolventB2.Tag = _ultraNumericSolventB;
            _ultraComboSolventC2.Tag = _ultraNumericSolventC;
            _ultraComboSolventD2.Tag = _ultraNumericSolventD;

            #endregion

            // Applies the non-LPGE label texts; mixing and row visibility are left as they are.
            this.IsLPGE = false;
        }

        private void CreateComboEditor(Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditor)
        {
            // Clearing first keeps a repeated call from adding the five items twice.
            comboEditor.Items.Clear();
            comboEditor.Items.Add(MethodData.EnumCompressibilityComposition.Water, GetCompositionText(MethodData.EnumCompressibilityComposition.Water));
            comboEditor.Items.Add(MethodData.EnumCompressibilityComposition.Acetonitrile, GetCompositionText(MethodData.EnumCompressibilityComposition.Acetonitrile));
            comboEditor.Items.Add(MethodData.EnumCompressibilityComposition.Methanol, GetCompositionText(MethodData.EnumCompressibilityComposition.Methanol));
            comboEditor.Items.Add(MethodData.EnumCompressibilityComposition.Hexane, GetCompositionText(MethodData.EnumCompressibilityComposition.Hexane));
            comboEditor.Items.Add(MethodData.EnumCompressibilityComposition.Userdefined, GetCompositionText(MethodData.EnumCompressibilityComposition.Userdefined));
        }

        /// <summary>
        /// update UI with current parameter
        /// </summary>
        /// <param name="data">CompressibilitySettingsのパラメータ</param>
        public void UpdateUI(CompressibilitySettingsUI.PumpCompressibilitySettingsData data)
        {
            // The reference is kept, not copied, and the loop below changes the caller's object.
            _pumpData = data;

            #region Set Initial Compressibility Value

            // A line that is not Userdefined gets its remembered value reset to the initial
            // constant. Switching such a line to Userdefined later then starts from that constant,
            // not from an old stored value.
            if (data.MobilePhase.Composition != MethodData.EnumCompressibilityComposition.Userdefined)
            {
                data.MobilePhase.UserDefinedCompressibilityValue = MethodData.INIT_COMPRESSIBILITY_USER_DEFINED;
            }
            if (data.SolventA.Composition != MethodData.EnumCompressibilityComposition.Userdefined)
            {
                data.SolventA.UserDefinedCompressibilityValue = MethodData.INIT_COMPRESSIBILITY_USER_DEFINED;
            }
            if (data.SolventB.Composition != MethodData.EnumCompressibilityComposition.Userdefined)
            {
                data.SolventB.UserDefinedCompressibilityValue = MethodData.INIT_COMPRESSIBILITY_USER_DEFINED;
            }
            if (data.SolventC.Composition != MethodData.EnumCompressibilityComposition.Userdefined)
            {
                data.SolventC.UserDefinedCompressibilityValue = MethodData.INIT_COMPRESSIBILITY_USER_DEFINED;
            }
            if (data.SolventD.Composition != MethodData.EnumCompressibilityComposition.Userdefined)
            {
                data.SolventD.UserDefinedCompressibilityValue = MethodData.INIT_COMPRESSIBILITY_USER_DEFINED;
            }

            // Each combo is reset to Water before the user values are loaded. The Value
            // assignments below then change the text and let ComboComposition_TextChanged refill
            // each editor from the freshly loaded fields.
            _ultraComboMobilePhase2.SelectedIndex = 0;
            _ultraComboSolventA2.SelectedIndex = 0;
            _ultraComboSolventB2.SelectedIndex = 0;
            _ultraComboSolventC2.SelectedIndex = 0;
            _ultraComboSolventD2.SelectedIndex = 0;

            // Must be loaded before the Value assignments, because the TextChanged handler for a
            // Userdefined line reads these fields.
            _userDefinedMobilePhase = data.MobilePhase.UserDefinedCompressibilityValue;
            _userDefinedSolventA = data.SolventA.UserDefinedCompressibilityValue;
            _userDefinedSolventB = data.SolventB.UserDefinedCompressibilityValue;
            _userDefinedSolventC = data.SolventC.UserDefinedCompressibilityValue;
            _userDefinedSolventD = data.SolventD.UserDefinedCompressibilityValue;
            #endregion

            // Each assignment can raise ComboComposition_TextChanged, which sets the editor's
            // value and read-only state and marks the control dirty.
            _ultraComboMobilePhase2.Value = data.MobilePhase.Composition;
            _ultraComboSolventA2.Value = data.SolventA.Composition;
            _ultraComboSolventB2.Value = data.SolventB.Composition;
            _ultraComboSolventC2.Value = data.SolventC.Composition;
            _ultraComboSolventD2.Value = data.SolventD.Composition;

            // Cleared last so the dirty marks raised by the assignments above are undone;
            // DirtyEvent has still been raised by then.
            this.IsDirty = false;
        }

        /// <summary>
        /// 画面上のデータを取得する
        /// </summary>
        /// <param name="data">Pump Data</param>
        /// <returns></returns>
        public Boolean GetData(out CompressibilitySettingsUI.PumpCompressibilitySettingsData data)
        {
            // On any failed row, data is null and nothing is built; error texts have been set on
            // the failing editor.
            bool validateResult = this.ValidateData();

            if (!validateResult)
            {
                data = null;
                return false;
            }

            // A new object is built from what the controls show now; _pumpData itself is not
            // changed here.
            data = new CompressibilitySettingsUI.PumpCompressibilitySettingsData();

            // The composition comes from the combo's Value and the number from the editor, so a
            // preset line returns the preset shown in its editor.
            data.MobilePhase = CreateLineCompressibilitySettingsData(_ultraComboMobilePhase2, _ultraNumericMobilePhase,
                                                            _pumpData.MobilePhase.UserDefinedCompressibilityValue);
            data.SolventA = CreateLineCompressibilitySettingsData(_ultraComboSolventA2, _ultraNumericSolventA,
                                                            _pumpData.SolventA.UserDefinedCompressibilityValue);
            data.SolventB = CreateLineCompressibilitySettingsData(_ultraComboSolventB2, _ultraNumericSolventB,
                                                            _pumpData.SolventB.UserDefinedCompressibilityValue);
            data.SolventC = CreateLineCompressibilitySettingsData(_ultraComboSolventC2, _ultraNumericSolventC,
                                                            _pumpData.SolventC.UserDefinedCompressibilityValue);
            data.SolventD = CreateLineCompressibilitySettingsData(_ultraComboSolventD2, _ultraNumericSolventD,
                                                            _pumpData.SolventD.UserDefinedCompressibilityValue);

            return true;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>入力OKの場合true、NGの場合false</returns>
        public Boolean ValidateData()
        {
            // The && chain stops at the first invalid row, so rows after it are not checked and
            // their error text is not refreshed on that call.
            bool ret = true;
            ret = ret && ValidateCompressibility(_ultraNumericMobilePhase);
            ret = ret && ValidateCompressibility(_ultraNumericSolventA);
            ret = ret && ValidateCompressibility(_ultraNumericSolventB);
            ret = ret && ValidateCompressibility(_ultraNumericSolventC);
            ret = ret && ValidateCompressibility(_ultraNumericSolventD);

            return ret;
        }

        /// <summary>
        /// 権限のない人には画面修正不可となる
        /// </summary>
        /// <param name="readOnly">読み取りオンリー</param>
        public void SetReadOnly(bool readOnly)
        {
            // The combos always follow readOnly, so a caller can lock the whole line selection.
            _ultraComboMobilePhase2.ReadOnly = readOnly;
            _ultraComboSolventA2.ReadOnly = readOnly;
            _ultraComboSolventB2.ReadOnly = readOnly;
            _ultraComboSolventC2.ReadOnly = readOnly;
            _ultraComboSolventD2.ReadOnly = readOnly;

            // Numeric editors change only for Userdefined rows; preset rows stay read-only as
            // ComboComposition_TextChanged left them, even when readOnly is false. The casts need
            // every combo to hold a value, as UpdateUI ensures.
            MethodData.EnumCompressibilityComposition composition = (MethodData.EnumCompressibilityComposition)_ultraComboMobilePhase2.Value;
            if (composition == MethodData.EnumCompressibilityComposition.Userdefined)
            {
                _ultraNumericMobilePhase.ReadOnly = readOnly;
            }
            composition = (MethodData.EnumCompressibilityComposition)_ultraComboSolventA2.Value;
            if (composition == MethodData.EnumCompressibilityComposition.Userdefined)
            {
                _ultraNumericSolventA.ReadOnly = readOnly;
            }
            composition = (MethodData.EnumCompressibilityComposition)_ultraComboSolventB2.Value;
            if (composition == MethodData.EnumCompressibilityComposition.Userdefined)
            {
                _ultraNumericSolventB.ReadOnly = readOnly;
            }
            composition = (MethodData.EnumCompressibilityComposition)_ultraComboSolventC2.Value;
            if (composition == MethodData.EnumCompressibilityComposition.Userdefined)
            {
                _ultraNumericSolventC.ReadOnly = readOnly;
            }
            composition = (MethodData.EnumCompressibilityComposition)_ultraComboSolventD2.Value;
            if (composition == MethodData.EnumCompressibilityComposition.Userdefined)
            {
                _ultraNumericSolventD.ReadOnly = readOnly;
            }
        }

        #endregion

        #region "Infragistics Event"
        private void ComboComposition_TextChanged(Object sender, EventArgs e)
        {
            // Shared handler for all five combos; the sender and its Tag pick which row is
            // updated.
            var comboEditor = sender as Infragistics.Win.UltraWinEditors.UltraComboEditor;

            if (comboEditor != null)
            {
                var editor = comboEditor.Tag as CalvetixNumericEditor;
                if (editor != null)
                {
                    MethodData.EnumCompressibilityComposition composition = (MethodData.EnumCompressibilityComposition)comboEditor.Value;
                    // Only Userdefined lets the user type a value; the preset compositions lock
                    // the editor.
                    if (composition == MethodData.EnumCompressibilityComposition.Userdefined)
                    {
                        editor.ReadOnly = false;
                    }
                    else
                    {
                        editor.ReadOnly = true;
                    }

                    // Fills the editor with the preset for the composition or the row's remembered
                    // user value, then runs the Leave logic to validate it and store it when the
                    // row is Userdefined.
                    editor.Value = GetCompresibilityValue(composition, comboEditor);
                    //Leave Event内で不正な値を補正
                    Numeric_Leave(editor, null);
                }

                // Marks the control dirty on every text change of a combo, including those caused
                // by UpdateUI.
                SetDirtyFlag();
            }
        }

        private void Numeric_Leave(object sender, EventArgs e)
        {
            CalvetixNumericEditor editor = sender as CalvetixNumericEditor;
            if (editor != null)
            {
                // An out-of-range value gets an error shown and is not stored, so the remembered
                // user value keeps its last valid number.
                if (ValidateCompressibility(editor))
                {
                    // SetUserDefinedValue stores the number only when the row's combo shows
                    // Userdefined.
                    SetUserDefinedValue(editor, (double)editor.Value);
                }
            }
        }

        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Raised for programmatic changes too, such as the preset values written by
            // ComboComposition_TextChanged.
            SetDirtyFlag();
        }
        #endregion

        #region "Method"
        /// <summary>
        /// Builds one line's result from the combo's selected composition and the editor's current
        /// number.
        /// </summary>
        private CompressibilitySettingsUI.LineCompressibilitySettingsData CreateLineCompressibilitySettingsData(Infragistics.Win.UltraWinEditors.UltraComboEditor ultraCombo, CalvetixNumericEditor ultraNumericMobile, double baseCompressibilityValue)
        {
            MethodData.EnumCompressibilityComposition composition = MethodData.EnumCompressibilityComposition.Water;
            Double compressibilityValue = 0.0;

            composition = (MethodData.EnumCompressibilityComposition)ultraCombo.Value;
            // GetNumericValue also refreshes the editor's error text.
            compressibilityValue = GetNumericValue(ultraNumericMobile);

            return new CompressibilitySettingsUI.LineCompressibilitySettingsData(composition, compressibilityValue);
        }

        /// <summary>
        /// Composition文字列リソース取得
        /// </summary>
        /// <param name="composition">composition</param>
        /// <returns>文字列</returns>
        private String GetCompositionText(MethodData.EnumCompressibilityComposition composition)
        {
            // Any enum value not listed below yields this empty string.
            string retString = String.Empty;

            switch (composition)
            {
                case MethodData.EnumCompressibilityComposition.Water:
                    retString = Properties.Resources.Composition_Water;
                    break;
                case MethodData.EnumCompressibilityComposition.Acetonitrile:
                    retString = Properties.Resources.Composition_Acetonitrile;
                    break;
                case MethodData.EnumCompressibilityComposition.Methanol:
                    retString = Properties.Resources.Composition_Methanol;
                    break;
                case MethodData.EnumCompressibilityComposition.Hexane:
                    retString = Properties.Resources.Composition_Hexane;
                    break;
                case MethodData.EnumCompressibilityComposition.Userdefined:
                    retString = Properties.Resources.Composition_UserDefined;
                    break;
            }
            return retString;
        }

        /// <summary>
        /// The four named solvents take their fixed value from LineCompressibilitySettingsData.
        /// Userdefined takes the row's remembered value, and any other value falls back to the
        /// initial constant.
        /// </summary>
        private Double GetCompresibilityValue(MethodData.EnumCompressibilityComposition compositon, Infragistics.Win.UltraWinEditors.UltraComboEditor combo)
        {
            Double compressibility = MethodData.INIT_COMPRESSIBILITY_USER_DEFINED;

            switch (compositon)
            {
                case MethodData.EnumCompressibilityComposition.Water:
                case MethodData.EnumCompressibilityComposition.Acetonitrile:
                case MethodData.EnumCompressibilityComposition.Methanol:
                case MethodData.EnumCompressibilityComposition.Hexane:
                    // The four named solvents share one call, so their preset numbers come only
                    // from LineCompressibilitySettingsData.
                    compressibility = CompressibilitySettingsUI.LineCompressibilitySettingsData.GetCompresibilityValue(compositon);
                    break;
                case MethodData.EnumCompressibilityComposition.Userdefined:
                    compressibility = this.GetUserDefinedValue(combo);
                    break;
            }

            return compressibility;
        }


        /// <summary>
        /// The combo is matched by reference to pick its remembered value; a combo that matches
        /// none returns the initial constant.
        /// </summary>
        private double GetUserDefinedValue(Infragistics.Win.UltraWinEditors.UltraComboEditor combo)
        {
            double ret = MethodData.INIT_COMPRESSIBILITY_USER_DEFINED;
            if (ReferenceEquals(combo, _ultraComboMobilePhase2))
            {
                ret = _userDefinedMobilePhase;
            }
            else if (ReferenceEquals(combo, _ultraComboSolventA2))
            {
                ret = _userDefinedSolventA;
            }
            else if (ReferenceEquals(combo, _ultraComboSolventB2))
            {
                ret = _userDefinedSolventB;
            }
            else if (ReferenceEquals(combo, _ultraComboSolventC2))
            {
                ret = _userDefinedSolventC;
            }
            else if (ReferenceEquals(combo, _ultraComboSolventD2))
            {
                ret = _userDefinedSolventD;
            }
            return ret;
        }

        private void SetUserDefinedValue(CalvetixNumericEditor editor, Double value)
        {
            // The editor is matched by reference to its row. For example, a user enters a value on
            // row A as Userdefined and leaves it, and the value is stored. Switching to Water
            // shows its preset without storing it, and switching back restores the entered value.
            if (ReferenceEquals(editor, _ultraNumericMobilePhase))
            {
                if ((MethodData.EnumCompressibilityComposition)_ultraComboMobilePhase2.Value == MethodData.EnumCompressibilityComposition.Userdefined)
                {
                    _userDefinedMobilePhase = value;
                }
            }
            else if (ReferenceEquals(editor, _ultraNumericSolventA))
            {
                if ((MethodData.EnumCompressibilityComposition)_ultraComboSolventA2.Value == MethodData.EnumCompressibilityComposition.Userdefined)
                {
                    _userDefinedSolventA = value;
                }
            }
            else if (ReferenceEquals(editor, _ultraNumericSolventB))
            {
                if ((MethodData.EnumCompressibilityComposition)_ultraComboSolventB2.Value == MethodData.EnumCompressibilityComposition.Userdefined)
                {
                    _userDefinedSolventB = value;
                }
            }
            else if (ReferenceEquals(editor, _ultraNumericSolventC))
            {
                if ((MethodData.EnumCompressibilityComposition)_ultraComboSolventC2.Value == MethodData.EnumCompressibilityComposition.Userdefined)
                {
                    _userDefinedSolventC = value;
                }
            }
            else if (ReferenceEquals(editor, _ultraNumericSolventD))
            {
                if ((MethodData.EnumCompressibilityComposition)_ultraComboSolventD2.Value == MethodData.EnumCompressibilityComposition.Userdefined)
                {
                    _userDefinedSolventD = value;
                }
            }
        }

        /// <summary>
        /// 入力の妥当性をチェックする
        /// </summary>
        /// <param name="editor">チェック対象コントロール</param>
        /// <returns>入力OKの場合true、NGの場合false</returns>
        private bool ValidateCompressibility(CalvetixNumericEditor editor)
        {
            // Hidden rows, such as the solvent rows when mixing is off, clear their error and
            // always pass.
            if (editor.Visible == false)
            {
                SetErrorProvider(editor, String.Empty);
                return true;
            }

            // The allowed range is the user-defined minimum and maximum constants, and it is
            // applied to preset values as well.
            bool result = editor.ValidateValue(MethodData.MIN_COMPRESSIBILITY_USER_DEFINED, MethodData.MAX_COMPRESSIBILITY_USER_DEFINED);

            if (result)
            {
                SetErrorProvider(editor, String.Empty);
            }
            else
            {

                // Passes on the error text the editor holds after ValidateValue, so the host
                // receives the same message.
                SetErrorProvider(editor, editor.ErrorText);
            }
            return result;
        }

        private double GetNumericValue(CalvetixNumericEditor ultraNumericEditor)
        {
            // Called only for its side effect on the error display. The value is returned even
            // when it fails, but in GetData every visible row has already passed ValidateData.
            ValidateCompressibility(ultraNumericEditor);

            return (double)ultraNumericEditor.Value;
        }

        /// <summary>
        /// DirtyFlagの保存と通知
        /// </summary>
        private void SetDirtyFlag()
        {
            // The flag stays set until UpdateUI clears it.
            this.IsDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// エラープロバイダの内容の設定と通知
        /// </summary>
        /// <param name="sender">エラーメッセージ設定コントロール</param>
        /// <param name="message">エラーメッセージ</param>
        private void SetErrorProvider(Control sender, String message)
        {
            // Numeric editors show errors through their own ErrorText; any other control uses the
            // shared ErrorProvider.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            // 画面遷移制御へエラー付加を通知
            if (this.AddErrorEvent != null)
            {
                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
                // For example, an editor with TabIndex 7 reports SenderID 7 + 0 = 7.
                e.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                e.Message = message;
                this.AddErrorEvent(sender, e);
            }
        }
        #endregion


    }
}

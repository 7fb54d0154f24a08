/*
 * Presents a pump's compressibility settings as rows that each pair a composition combo with a
 * numeric editor: one row for a single mobile phase, or four rows for solvents A to D when mixing
 * is on. UpdateUI stores the source data, fills the per-row user-defined caches and then sets each
 * combo. Each combo's TextChanged handler finds the linked numeric editor through the combo's Tag,
 * fills it with a fixed value or the cached user value, and marks the control dirty. Leaving a
 * numeric editor validates it against the MethodData user-defined range and, for rows set to
 * Userdefined, stores the value in that row's cache. GetData validates the visible editors and
 * builds a new settings object from the combos and editors, reading _pumpData, so UpdateUI must
 * have run first.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.Pump.Properties;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using static Calvetix.LCDriver.CBM20A.Pump.CompressibilitySettingsUI;
using static Calvetix.LCDriver.CBM20A.Pump.MethodData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// 圧縮率UI。
    /// </summary>
    public class PumpCompressibilitySettingsUI : UserControl
    {
        /// <summary>ボタン配置間の間隔</summary>
        private static readonly int PADDING = 3;
        /// <summary>
        /// Offset added to a control's TabIndex to form the SenderID sent with AddErrorEvent; at 0
        /// the ID is the TabIndex itself, e.g. an editor with TabIndex 7 reports SenderID 7.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 0;

        /// <summary>親ビューとの更新情報</summary>
        public event DirtyEventHandler DirtyEvent;
        /// <summary>
        /// Raised from SetErrorProvider; SenderID identifies the control and Message is empty when
        /// an error is being cleared rather than added.
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>ポンプラベル。A, B, C, D（デフォルト値はA)</summary>
        string _pumpLabel = "A";

        /// <summary>
        /// ポンプラベル。A, B, C, D（デフォルト値はA)。
        /// Mobile PhaseのGroupBoxのテキストを書き換える。
        /// </summary>
        public string PumpLabel
        {
            get { return _pumpLabel; }
            set
            {
                // Only the group label is rewritten; when IsLPGE is true this replaces the LPGE
                // name, so setting PumpLabel after IsLPGE = true loses that text.
                _pumpLabel = value;
                _ultraLabelMobilePhase.Text =
                        string.Format(Properties.Resources.MobilePhaseSettings_MobilePhaseLabel, _pumpLabel);
            }
        }

        /// <summary>混合フラグ。混合時はtrueにする。</summary>
        private bool _mobilePhaseMixing = false;
        /// <summary>
        /// Switches between the single mobile-phase row (false) and the four solvent rows (true);
        /// hidden editors are skipped by ValidateCompressibility, so only the shown rows can fail
        /// ValidateData.
        /// </summary>
        public bool MobilePhaseMixing
        {
            get { return _mobilePhaseMixing; }
            set
            {
                // IsLPGE is read here, and its setter assigns _isLPGE before calling this one, so
                // while LPGE is on a false value is ignored.
                if (IsLPGE)
                {   // LPGEの場合は強制固定
                    _mobilePhaseMixing = true;
                }
                else
                {
                    _mobilePhaseMixing = value;
                }

                // The mobile-phase label stays visible in both modes; only the editing controls
                // and the solvent labels swap.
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
                    // Height ends just below solvent D's combo, e.g. a combo at Y = 90 with height
                    // 21 gives 90 + 21 + 3 = 114.
                    this.Height = _ultraComboSolventD2.Location.Y + _ultraComboSolventD2.Height + PADDING;
                }
                else
                {
                    // Only the mobile-phase row remains, so the height is the combo height plus
                    // PADDING above and below, e.g. 21 + 3 + 3 = 27.
                    this.Height = _ultraComboMobilePhase2.Height + PADDING + PADDING;
                }
                this.Refresh();
            }
        }

        /// <summary>データ変更フラグ</summary>
        public bool IsDirty { get; set; }

        bool _isLPGE;
        public bool IsLPGE
        {
            get { return _isLPGE; }
            set
            {
                // Stored before the mixing change below because the MobilePhaseMixing setter reads
                // IsLPGE to decide whether to force mixing on.
                _isLPGE = value;
                if (_isLPGE)
                {   // LPGEの場合は強制固定
                    // Turning LPGE off does not reset MobilePhaseMixing; the caller must set it
                    // explicitly if the single row is wanted again.
                    MobilePhaseMixing = true;
                }

                if (_isLPGE)
                {
                    // In LPGE mode the rows are labelled as mobile phases A to D with the same
                    // format resource PumpLabel uses, and the group label gets the LPGE name.
                    _ultraLabelMobilePhase.Text = Properties.Resources.MobliePhaseSettings_LPGE_Name;
                    _ultraLabelSolventA.Text =
                        string.Format(Properties.Resources.MobilePhaseSettings_MobilePhaseLabel, "A");
                    _ultraLabelSolventB.Text =
                            string.Format(Properties.Resources.MobilePhaseSettings_MobilePhaseLabel, "B");
                    _ultraLabelSolventC.Text =
                            string.Format(Properties.Resources.MobilePhaseSettings_MobilePhaseLabel, "C");
                    _ultraLabelSolventD.Text =
                        string.Format(Properties.Resources.MobilePhaseSettings_MobilePhaseLabel, "D");
                }
                else
                {
                    // Restores the group label from the current PumpLabel and the solvent rows to
                    // their fixed solvent resource texts.
                    _ultraLabelMobilePhase.Text =
                        string.Format(Properties.Resources.MobilePhaseSettings_MobilePhaseLabel, _pumpLabel); ;
                    _ultraLabelSolventA.Text = Properties.Resources.MobilePhaseSettings_SolventLabelA;
                    _ultraLabelSolventB.Text = Properties.Resources.MobilePhaseSettings_SolventLabelB;
                    _ultraLabelSolventC.Text = Properties.Resources.MobilePhaseSettings_SolventLabelC;
                    _ultraLabelSolventD.Text = Properties.Resources.MobilePhaseSettings_SolventLabelD;
                }
            }
        }

        /// <summary>ユーザ定義用値。Mobile Phase</summary>
        double _userDefinedMobilePhase = 0.0;
        /// <summary>ユーザ定義用値。Solvent A</summary>
        double _userDefinedSolventA = 0.0;
        /// <summary>ユーザ定義用値。Solvent B</summary>
        double _userDefinedSolventB = 0.0;
        /// <summary>ユーザ定義用値。Solvent C</summary>
        double _userDefinedSolventC = 0.0;
        /// <summary>ユーザ定義用値。Solvent D</summary>
        double _userDefinedSolventD = 0.0;

        /// <summary>表示元データ</summary>
        PumpCompressibilitySettingsData _pumpData = null;

        private System.ComponentModel.IContainer components = null;
        private UltraLabel _ultraLabelSolventD;
        private UltraLabel _ultraLabelSolventC;
        private UltraLabel _ultraLabelSolventB;
        private UltraLabel _ultraLabelSolventA;
        private UltraLabel _ultraLabelMobilePhase;
        private CalvetixNumericEditor _ultraNumericMobilePhase;
        private CalvetixNumericEditor _ultraNumericSolventA;
        private CalvetixNumericEditor _ultraNumericSolventB;
        private CalvetixNumericEditor _ultraNumericSolventC;
        private CalvetixNumericEditor _ultraNumericSolventD;
        private ErrorProvider _errorProvider;
        /// <summary>
        /// Each combo's Tag is set in the constructor to the numeric editor of its row;
        /// ComboComposition_TextChanged depends on that link.
        /// </summary>
        private UltraComboEditor _ultraComboSolventD2;
        private UltraComboEditor _ultraComboSolventC2;
        private UltraComboEditor _ultraComboSolventB2;
        private UltraComboEditor _ultraComboSolventA2;
        private UltraComboEditor _ultraComboMobilePhase2;

        /// <summary>
        /// コンストラクタ。
        /// 各部品の設定を行う。
        /// </summary>
        public PumpCompressibilitySettingsUI()
        {
            // Creates the controls and wires the combo TextChanged, numeric ValueChanged and Leave
            // handlers, so the combos exist before their items are filled below.
            InitializeComponent();

            // 部品の初期設定
            this.CreateComboEditor(_ultraComboMobilePhase2);
            // All five combos get the same item list in the same order, so index 0 means Water in
            // every row.
            this.CreateComboEditor(_ultraComboSolventA2);
            this.CreateComboEditor(_ultraComboSolventB2);
            this.CreateComboEditor(_ultraComboSolventC2);
            this.CreateComboEditor(_ultraComboSolventD2);

            // ビジュアルデザイナだけではむずかしい、クラス間で連携するものの設定
            _ultraComboMobilePhase2.Tag = _ultraNumericMobilePhase;
            // Without these links the TextChanged handler finds no editor and only marks the
            // control dirty.
            _ultraComboSolventA2.Tag = _ultraNumericSolventA;
            _ultraComboSolventB2.Tag = _ultraNumericSolventB;
            _ultraComboSolventC2.Tag = _ultraNumericSolventC;
            _ultraComboSolventD2.Tag = _ultraNumericSolventD;

            // Runs the IsLPGE setter to give the labels their non-LPGE texts with the default pump
            // label A; visibility stays as laid out until MobilePhaseMixing is set.
            this.IsLPGE = false;
        }

        /// <summary>
        /// コンボボックスの中身を書き換える。
        /// </summary>
        /// <param name="comboEditor">操作対象のUltraComboEditor</param>
        private void CreateComboEditor(UltraComboEditor comboEditor)
        {
            // コンボボックスの中身をクリアする
            comboEditor.Items.Clear();

            // Items are keyed by the enum value, so combo.Value returns an
            // EnumCompressibilityComposition and the casts elsewhere in this class work; the list
            // is cleared first so a second call does not duplicate entries.
            comboEditor.Items.Add(EnumCompressibilityComposition.Water
                , this.GetCompositionText(EnumCompressibilityComposition.Water));
            comboEditor.Items.Add(EnumCompressibilityComposition.Acetonitrile
                , this.GetCompositionText(EnumCompressibilityComposition.Acetonitrile));
            comboEditor.Items.Add(EnumCompressibilityComposition.Methanol
                , this.GetCompositionText(EnumCompressibilityComposition.Methanol));
            comboEditor.Items.Add(EnumCompressibilityComposition.Hexane
                , this.GetCompositionText(EnumCompressibilityComposition.Hexane));
            comboEditor.Items.Add(EnumCompressibilityComposition.Userdefined
                , this.GetCompositionText(EnumCompressibilityComposition.Userdefined));
        }

        /// <summary>
        /// データを渡してUIを表示する。
        /// </summary>
        /// <param name="data">表示元データ</param>
        public void UpdateUI(PumpCompressibilitySettingsData data)
        {
            // Kept for GetData, which reads it; the object is also modified in place by the resets
            // below.
            _pumpData = data;

            // Resetting a non-user-defined row to INIT_COMPRESSIBILITY_USER_DEFINED means that
            // switching that row to Userdefined later starts from the initial value rather than a
            // leftover one.
            if (data.MobilePhase.Composition != EnumCompressibilityComposition.Userdefined)
            {  // ユーザ定義時以外はデフォルト値表示
                data.MobilePhase.UserDefinedCompressibilityValue = INIT_COMPRESSIBILITY_USER_DEFINED;
            }

            if (data.SolventA.Composition != EnumCompressibilityComposition.Userdefined)
            {  // ユーザ定義時以外はデフォルト値表示
                data.SolventA.UserDefinedCompressibilityValue = INIT_COMPRESSIBILITY_USER_DEFINED;
            }

            if (data.SolventB.Composition != EnumCompressibilityComposition.Userdefined)
            {  // ユーザ定義時以外はデフォルト値表示
                data.SolventB.UserDefinedCompressibilityValue = INIT_COMPRESSIBILITY_USER_DEFINED;
            }

            if (data.SolventC.Composition != EnumCompressibilityComposition.Userdefined)
            {  // ユーザ定義時以外はデフォルト値表示
                data.SolventC.UserDefinedCompressibilityValue = INIT_COMPRESSIBILITY_USER_DEFINED;
            }

            if (data.SolventD.Composition != EnumCompressibilityComposition.Userdefined)
            {  // ユーザ定義時以外はデフォルト値表示
                data.SolventD.UserDefinedCompressibilityValue = INIT_COMPRESSIBILITY_USER_DEFINED;
            }

            // ※ここが重要！下の_userDefinedSolventX には範囲チェックがないため、設定ファイルから読み込んだデータに不正な値があっても
            // 解除されないまま、保存時にファイルに再度不正な値を設定してしまう。
            // よってここで1度初期化する。
            this._ultraComboMobilePhase2.SelectedIndex = 0;
            // Moving every combo to Water first makes the Value assignments below change the text
            // of any row whose composition differs, so the TextChanged handler runs and rewrites
            // that row's numeric editor and read-only state.
            this._ultraComboSolventA2.SelectedIndex = 0;
            this._ultraComboSolventB2.SelectedIndex = 0;
            this._ultraComboSolventC2.SelectedIndex = 0;
            this._ultraComboSolventD2.SelectedIndex = 0;

            // ユーザー定義圧縮率でのUIを生成
            _userDefinedMobilePhase = data.MobilePhase.UserDefinedCompressibilityValue;
            // The caches must be filled before the combos are set, because the TextChanged handler
            // reads them through GetUserDefinedValue when a row lands on Userdefined.
            _userDefinedSolventA = data.SolventA.UserDefinedCompressibilityValue;
            _userDefinedSolventB = data.SolventB.UserDefinedCompressibilityValue;
            _userDefinedSolventC = data.SolventC.UserDefinedCompressibilityValue;
            _userDefinedSolventD = data.SolventD.UserDefinedCompressibilityValue;

            // Each assignment can raise TextChanged, which calls SetDirtyFlag and so raises
            // DirtyEvent during loading; IsDirty is cleared afterwards, but those events have
            // already reached the parent.
            _ultraComboMobilePhase2.Value = data.MobilePhase.Composition;
            _ultraComboSolventA2.Value = data.SolventA.Composition;
            _ultraComboSolventB2.Value = data.SolventB.Composition;
            _ultraComboSolventC2.Value = data.SolventC.Composition;
            _ultraComboSolventD2.Value = data.SolventD.Composition;

            // データ変更フラグ
            this.IsDirty = false;
        }

        /// <summary>
        /// 入力値を受け取る。
        /// </summary>
        /// <param name="data">受け取り元のデータ</param>
        /// <returns>入力値が完了した場合はtrue</returns>
        public bool GetData(out PumpCompressibilitySettingsData data)
        {
            // Validation comes first so no partial object is built; on failure the out value is
            // null and the editors' error texts show the cause.
            if (!ValidateData())
            {
                data = null;
                return false;
            }

            // A fresh object is returned and _pumpData is only read, so the caller decides whether
            // to replace its own copy.
            data = new PumpCompressibilitySettingsData();

            // 値取得
            data.MobilePhase =
                this.CreateLineCompressibilitySettingsData(
                _ultraComboMobilePhase2, _ultraNumericMobilePhase,
                _pumpData.MobilePhase.UserDefinedCompressibilityValue);
            // Each row takes its composition from the combo and its value from the numeric editor,
            // including rows hidden in the current mode.
            data.SolventA =
                this.CreateLineCompressibilitySettingsData(
                _ultraComboSolventA2, _ultraNumericSolventA,
                _pumpData.SolventA.UserDefinedCompressibilityValue);
            data.SolventB =
                this.CreateLineCompressibilitySettingsData(
                _ultraComboSolventB2, _ultraNumericSolventB,
                _pumpData.SolventB.UserDefinedCompressibilityValue);
            data.SolventC =
                this.CreateLineCompressibilitySettingsData(
                _ultraComboSolventC2, _ultraNumericSolventC,
                _pumpData.SolventC.UserDefinedCompressibilityValue);
            data.SolventD =
                this.CreateLineCompressibilitySettingsData(
                _ultraComboSolventD2, _ultraNumericSolventD,
                _pumpData.SolventD.UserDefinedCompressibilityValue);

            return true;
        }

        /// <summary>
        /// 全体の入力チェックを行う。
        /// </summary> 
        /// <returns>true:OK false:NG</returns>
        public bool ValidateData()
        {
            // The && chain stops at the first failing editor, so editors after it keep whatever
            // error text they already had.
            return
                (true)
                && ValidateCompressibility(_ultraNumericMobilePhase)
                && ValidateCompressibility(_ultraNumericSolventA)
                && ValidateCompressibility(_ultraNumericSolventB)
                && ValidateCompressibility(_ultraNumericSolventC)
                && ValidateCompressibility(_ultraNumericSolventD);
        }

        /// <summary>
        /// 各要素を読み取り専用にする。
        /// ユーザー定義時、Numericを読取専用にする。
        /// </summary>
        /// <param name="readOnly">読取専用ならtrue</param>
        public void SetReadOnly(bool readOnly)
        {
            // Combos follow readOnly directly; numeric editors change only for Userdefined rows,
            // since fixed-composition rows are kept read-only by the TextChanged handler and stay
            // so even after SetReadOnly(false).
            _ultraComboMobilePhase2.ReadOnly = readOnly;
            _ultraComboSolventA2.ReadOnly = readOnly;
            _ultraComboSolventB2.ReadOnly = readOnly;
            _ultraComboSolventC2.ReadOnly = readOnly;
            _ultraComboSolventD2.ReadOnly = readOnly;

            // ユーザー定義時、Numericを読取専用にする。
            if ((EnumCompressibilityComposition)_ultraComboMobilePhase2.Value == EnumCompressibilityComposition.Userdefined)
            {
                _ultraNumericMobilePhase.ReadOnly = readOnly;
            }
            // These casts unbox each combo's Value, so they rely on UpdateUI having selected an
            // item in every combo.
            if ((EnumCompressibilityComposition)_ultraComboSolventA2.Value == EnumCompressibilityComposition.Userdefined)
            {
                _ultraNumericSolventA.ReadOnly = readOnly;
            }
            if ((EnumCompressibilityComposition)_ultraComboSolventB2.Value == EnumCompressibilityComposition.Userdefined)
            {
                _ultraNumericSolventB.ReadOnly = readOnly;
            }
            if ((EnumCompressibilityComposition)_ultraComboSolventC2.Value == EnumCompressibilityComposition.Userdefined)
            {
                _ultraNumericSolventC.ReadOnly = readOnly;
            }
            if ((EnumCompressibilityComposition)_ultraComboSolventD2.Value == EnumCompressibilityComposition.Userdefined)
            {
                _ultraNumericSolventD.ReadOnly = readOnly;
            }
        }

        /// <summary>
        /// 各コントロールからデータを作成する。
        /// </summary>
        /// <param name="ultraCombo">composition取得元UltraCombo</param>
        /// <param name="ultraNumericMobile">value取得元UltraNumeric</param>
        /// <param name="baseCompressibilityValue">ベースの圧縮率</param>
        /// <returns>データ</returns>
        private LineCompressibilitySettingsData CreateLineCompressibilitySettingsData(
            UltraComboEditor ultraCombo, CalvetixNumericEditor ultraNumericMobile,
            double baseCompressibilityValue)
        {
            double compressibilityValue = 0;
            EnumCompressibilityComposition composition;

            // The combo holds the enum as its item value, so the cast yields the chosen
            // composition directly.
            composition = (EnumCompressibilityComposition)ultraCombo.Value;
            // The editor already holds the fixed or user-defined compressibility that the
            // TextChanged handler wrote for this composition.
            compressibilityValue = this.GetNumericValue(ultraNumericMobile);

            return new LineCompressibilitySettingsData(composition, compressibilityValue);
        }

        /// <summary>
        /// 圧縮率組成列挙型から文字列を取得する。
        /// </summary>
        /// <param name="composition">圧縮率組成列挙型</param>
        /// <returns>文字列</returns>
        private string GetCompositionText(EnumCompressibilityComposition composition)
        {
            // Any composition not listed in the switch yields an empty string, which would show as
            // a blank combo entry.
            string text = string.Empty;

            switch (composition)
            {
                case EnumCompressibilityComposition.Water:
                    text = Properties.Resources.Composition_Water;
                    break;

                case EnumCompressibilityComposition.Acetonitrile:
                    text = Properties.Resources.Composition_Acetonitrile;
                    break;

                case EnumCompressibilityComposition.Methanol:
                    text = Properties.Resources.Composition_Methanol;
                    break;

                case EnumCompressibilityComposition.Hexane:
                    text = Properties.Resources.Composition_Hexane;
                    break;

                case EnumCompressibilityComposition.Userdefined:
                    text = Properties.Resources.Composition_UserDefined;
                    break;
            }

            return text;
        }

        /// <summary>
        /// 圧縮率取得する。
        /// </summary>
        /// <param name="compositon">圧縮率組成</param>
        /// <param name="combo">Compressibility取得元コンボ</param>
        /// <returns>圧縮率</returns>
        private double GetCompresibilityValue(EnumCompressibilityComposition compositon, UltraComboEditor combo)
        {
            // Starts from the user-defined initial value, which is returned for any composition
            // outside the switch.
            double compressibilityValue = MethodData.INIT_COMPRESSIBILITY_USER_DEFINED;
            switch (compositon)
            {
                case EnumCompressibilityComposition.Water:
                case EnumCompressibilityComposition.Acetonitrile:
                case EnumCompressibilityComposition.Methanol:
                case EnumCompressibilityComposition.Hexane:
                    // Fixed compositions take their value from LineCompressibilitySettingsData
                    // rather than from the editor.
                    compressibilityValue = LineCompressibilitySettingsData.GetCompresibilityValue(compositon);
                    break;
                case EnumCompressibilityComposition.Userdefined:
                    // Userdefined returns the value cached for the row that owns the combo, e.g.
                    // 0.5 if the user last entered 0.5 there.
                    compressibilityValue = this.GetUserDefinedValue(combo);
                    break;
            }
            return compressibilityValue;
        }

        /// <summary>
        /// ユーザ定義用の値を取得する。
        /// </summary>
        /// <param name="combo">取得元コンボ</param>
        /// <returns>ユーザ定義用の値</returns>
        private double GetUserDefinedValue(UltraComboEditor combo)
        {
            double compressibilityValue = MethodData.INIT_COMPRESSIBILITY_USER_DEFINED;
            // Rows are told apart by reference comparison with the five combos; a combo not among
            // them gets the initial value.
            if (combo == this._ultraComboMobilePhase2)
            {
                compressibilityValue = _userDefinedMobilePhase;
            }
            else if (combo == this._ultraComboSolventA2)
            {
                compressibilityValue = _userDefinedSolventA;
            }
            else if (combo == this._ultraComboSolventB2)
            {
                compressibilityValue = _userDefinedSolventB;
            }
            else if (combo == this._ultraComboSolventC2)
            {
                compressibilityValue = _userDefinedSolventC;
            }
            else if (combo == this._ultraComboSolventD2)
            {
                compressibilityValue = _userDefinedSolventD;
            }
            return compressibilityValue;
        }

        /// <summary>
        /// ユーザ定義用圧縮率の値を取っておく。
        /// </summary>
        /// <param name="editor">値設定元エディタ</param>
        /// <param name="value">値</param>
        private void SetUserDefinedValue(CalvetixNumericEditor editor, double value)
        {
            // Matches the editor by reference, then stores the value only while that row's combo
            // is Userdefined. E.g. with 0.5 entered under Userdefined, switching to Water shows
            // Water's fixed value without touching the cache, and switching back restores 0.5.
            if (editor == this._ultraNumericMobilePhase)
            {
                if ((EnumCompressibilityComposition)_ultraComboMobilePhase2.Value == EnumCompressibilityComposition.Userdefined)
                {
                    _userDefinedMobilePhase = value;
                }
            }
            else if (editor == this._ultraNumericSolventA)
            {
                if ((EnumCompressibilityComposition)_ultraComboSolventA2.Value == EnumCompressibilityComposition.Userdefined)
                {
                    _userDefinedSolventA = value;
                }
            }
            else if (editor == this._ultraNumericSolventB)
            {
                if ((EnumCompressibilityComposition)_ultraComboSolventB2.Value == EnumCompressibilityComposition.Userdefined)
                {
                    _userDefinedSolventB = value;
                }
            }
            else if (editor == this._ultraNumericSolventC)
            {
                if ((EnumCompressibilityComposition)_ultraComboSolventC2.Value == EnumCompressibilityComposition.Userdefined)
                {
                    _userDefinedSolventC = value;
                }
            }
            else if (editor == this._ultraNumericSolventD)
            {
                if ((EnumCompressibilityComposition)_ultraComboSolventD2.Value == EnumCompressibilityComposition.Userdefined)
                {
                    _userDefinedSolventD = value;
                }
            }
        }

        /// <summary>
        /// 圧縮率の有効範囲チェックする。
        /// </summary>
        /// <param name="editor">有効範囲チェック対象編集部品</param>
        /// <returns>true OK false NG</returns>
        private bool ValidateCompressibility(CalvetixNumericEditor editor)
        {
            // A hidden editor passes and has any earlier error cleared, so rows not shown in the
            // current mixing mode never block ValidateData.
            if (!editor.Visible)
            {   // 不可視状態ならチェックを抜ける
                this.SetErrorProvider(editor, string.Empty);
                return true;
            }

            // The same MIN to MAX user-defined range applies to every row, fixed compositions
            // included; on failure the editor fills its own ErrorText, which is passed on below.
            bool res = editor.ValidateValue(
                MethodData.MIN_COMPRESSIBILITY_USER_DEFINED,
                MethodData.MAX_COMPRESSIBILITY_USER_DEFINED);
            if (!res)
            {
                this.SetErrorProvider(editor, editor.ErrorText);
            }
            else
            {
                // A passing check still raises AddErrorEvent with an empty message so the parent
                // can drop the editor's earlier error.
                this.SetErrorProvider(editor, string.Empty);
            }
            return res;
        }

        /// <summary>
        /// CalvetixNumericEditorから値を取得する。値はvalidateしてから取得する。
        /// </summary>
        /// <param name="ultraNumericEditor">取得元UltraNumericEditor</param>
        /// <returns>値</returns>
        private double GetNumericValue(CalvetixNumericEditor ultraNumericEditor)
        {
            double value = 0.0;

            // Running the range check here refreshes this editor's error display as part of
            // reading it.
            if (this.ValidateCompressibility(ultraNumericEditor))
            {
                value = (double)ultraNumericEditor.Value;
            }

            // Unboxing relies on the editors being configured with NumericType.Double in
            // InitializeComponent.
            return (double)ultraNumericEditor.Value;
        }

        /// <summary>
        /// データ変更フラグを立てる。
        /// </summary>
        private void SetDirtyFlag()
        {
            // IsDirty is set before the event fires, so a parent handler that reads it sees true;
            // with no subscriber only the flag changes.
            this.IsDirty = true;

            // 親viewに通知する
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary> エラープロバイダにメッセージを設定する。</summary> 
        /// <param name="sender">エラー原因となったコントロール</param> 
        /// <param name="message">エラーメッセージ</param> 
        private void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors show errors through their own ErrorText; any other control goes
            // through the shared ErrorProvider.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                this._errorProvider.SetError(sender, message);
            }

            // エラー用の値をPageViewに通知する
            if (this.AddErrorEvent != null)
            {
                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
                // SenderID is the control's TabIndex plus FORM_ERROR_BASE_INDEX, so two controls
                // with the same TabIndex report the same ID.
                e.SenderID = sender.TabIndex + PumpCompressibilitySettingsUI.FORM_ERROR_BASE_INDEX;
                e.Message = message;
                this.AddErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// UltraComboのTextChangedイベント
        /// 選択された組成に応じた圧縮率を表示する。
        /// </summary>
        /// <param name="sender">発信元</param>
        /// <param name="e">パラメータ</param>
        private void ComboComposition_TextChanged(object sender, EventArgs e)
        {
            // Shared by all five combos; the row is found through the sender rather than by name.
            UltraComboEditor combo = sender as UltraComboEditor;
            if (combo != null)
            {
                // The Tag link made in the constructor gives the row's numeric editor; without it
                // the editor is left as is and only the dirty flag is raised.
                CalvetixNumericEditor numeric = combo.Tag as CalvetixNumericEditor;
                if (numeric != null)
                {
                    // Unboxing assumes the combo holds one of the enum items added by
                    // CreateComboEditor.
                    EnumCompressibilityComposition composition =
                        (EnumCompressibilityComposition)combo.Value;

                    // ユーザー定義以外の場合はコントロール不可とする
                    if (composition == EnumCompressibilityComposition.Userdefined)
                    {
                        // Only Userdefined rows can be typed into; fixed compositions show a value
                        // the user cannot edit.
                        numeric.ReadOnly = false;
                    }
                    else
                    {
                        numeric.ReadOnly = true;
                    }

                    // 各コンボ項目表示固定値
                    numeric.Value = this.GetCompresibilityValue(composition, combo);
                    // Called directly with null arguments because setting Value does not move
                    // focus; this validates the new value and, for Userdefined rows, caches it
                    // just as leaving the editor would.
                    this.Numeric_Leave(numeric, null);
                }

                // 親viewに通知する
                this.SetDirtyFlag();
            }
        }

        /// <summary>
        /// UltraNumericEditorのLeaveイベント
        /// ユーザ定義用の値の設定、及び、値を正しいものにする為の処理を行う。
        /// </summary>
        /// <param name="sender">発信元</param>
        /// <param name="e">パラメータ</param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Only an in-range value is cached; an out-of-range entry keeps its error text and the
            // cache keeps its previous value, e.g. an earlier 0.5 stays if the user types a value
            // above MAX.
            CalvetixNumericEditor numeric = sender as CalvetixNumericEditor;
            if ((numeric != null) && (this.ValidateCompressibility(numeric)))
            {
                this.SetUserDefinedValue(numeric, (double)numeric.Value);
            }
        }

        /// <summary>
        /// UltraNumericEditorのValueChangedイベント
        /// データ変更フラグを立てる。
        /// </summary>
        /// <param name="sender">発信元</param>
        /// <param name="e">パラメータ</param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // 親viewに通知する
            this.SetDirtyFlag();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the ErrorProvider created with it; the child
            // controls are disposed by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls from resources and wires the event handlers. The numeric
        /// editors have MinValue and MaxValue set to null and a two-decimal mask, so the
        /// compressibility range is enforced only by ValidateCompressibility, and the combos use
        /// DropDownList so only the items added by CreateComboEditor can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PumpCompressibilitySettingsUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this._ultraLabelSolventD = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSolventC = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSolventB = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSolventA = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMobilePhase = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraComboMobilePhase2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSolventA2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSolventB2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSolventC2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSolventD2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraNumericSolventD = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericMobilePhase = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericSolventA = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericSolventB = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericSolventC = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMobilePhase2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventB2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMobilePhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventC)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelSolventD
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelSolventD.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelSolventD, "_ultraLabelSolventD");
            this._ultraLabelSolventD.Name = "_ultraLabelSolventD";
            // 
            // _ultraLabelSolventC
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelSolventC.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelSolventC, "_ultraLabelSolventC");
            this._ultraLabelSolventC.Name = "_ultraLabelSolventC";
            // 
            // _ultraLabelSolventB
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelSolventB.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelSolventB, "_ultraLabelSolventB");
            this._ultraLabelSolventB.Name = "_ultraLabelSolventB";
            // 
            // _ultraLabelSolventA
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelSolventA.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelSolventA, "_ultraLabelSolventA");
            this._ultraLabelSolventA.Name = "_ultraLabelSolventA";
            // 
            // _ultraLabelMobilePhase
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelMobilePhase.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelMobilePhase, "_ultraLabelMobilePhase");
            this._ultraLabelMobilePhase.Name = "_ultraLabelMobilePhase";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraComboMobilePhase2
            // 
            this._ultraComboMobilePhase2.DropDownListWidth = -1;
            this._ultraComboMobilePhase2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboMobilePhase2, "_ultraComboMobilePhase2");
            this._ultraComboMobilePhase2.Name = "_ultraComboMobilePhase2";
            this._ultraComboMobilePhase2.ShowOverflowIndicator = true;
            this._ultraComboMobilePhase2.TextChanged += new System.EventHandler(this.ComboComposition_TextChanged);
            // 
            // _ultraComboSolventA2
            // 
            this._ultraComboSolventA2.DropDownListWidth = -1;
            this._ultraComboSolventA2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSolventA2, "_ultraComboSolventA2");
            this._ultraComboSolventA2.Name = "_ultraComboSolventA2";
            this._ultraComboSolventA2.ShowOverflowIndicator = true;
            this._ultraComboSolventA2.TextChanged += new System.EventHandler(this.ComboComposition_TextChanged);
            // 
            // _ultraComboSolventB2
            // 
            this._ultraComboSolventB2.DropDownListWidth = -1;
            this._ultraComboSolventB2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSolventB2, "_ultraComboSolventB2");
            this._ultraComboSolventB2.Name = "_ultraComboSolventB2";
            this._ultraComboSolventB2.ShowOverflowIndicator = true;
            this._ultraComboSolventB2.TextChanged += new System.EventHandler(this.ComboComposition_TextChanged);
            // 
            // _ultraComboSolventC2
            // 
            this._ultraComboSolventC2.DropDownListWidth = -1;
            this._ultraComboSolventC2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSolventC2, "_ultraComboSolventC2");
            this._ultraComboSolventC2.Name = "_ultraComboSolventC2";
            this._ultraComboSolventC2.ShowOverflowIndicator = true;
            this._ultraComboSolventC2.TextChanged += new System.EventHandler(this.ComboComposition_TextChanged);
            // 
            // _ultraComboSolventD2
            // 
            this._ultraComboSolventD2.DropDownListWidth = -1;
            this._ultraComboSolventD2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSolventD2, "_ultraComboSolventD2");
            this._ultraComboSolventD2.Name = "_ultraComboSolventD2";
            this._ultraComboSolventD2.ShowOverflowIndicator = true;
            this._ultraComboSolventD2.TextChanged += new System.EventHandler(this.ComboComposition_TextChanged);
            // 
            // _ultraNumericSolventD
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericSolventD.Appearance = appearance6;
            this._ultraNumericSolventD.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericSolventD, "_ultraNumericSolventD");
            this._ultraNumericSolventD.MaskInput = "n.nn";
            this._ultraNumericSolventD.MaxLength = 15;
            this._ultraNumericSolventD.MaxValue = null;
            this._ultraNumericSolventD.MinValue = null;
            this._ultraNumericSolventD.Name = "_ultraNumericSolventD";
            this._ultraNumericSolventD.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericSolventD.PromptChar = ' ';
            this._ultraNumericSolventD.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericSolventD.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericSolventD.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericMobilePhase
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraNumericMobilePhase.Appearance = appearance10;
            this._ultraNumericMobilePhase.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMobilePhase, "_ultraNumericMobilePhase");
            this._ultraNumericMobilePhase.MaskInput = "n.nn";
            this._ultraNumericMobilePhase.MaxLength = 15;
            this._ultraNumericMobilePhase.MaxValue = null;
            this._ultraNumericMobilePhase.MinValue = null;
            this._ultraNumericMobilePhase.Name = "_ultraNumericMobilePhase";
            this._ultraNumericMobilePhase.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMobilePhase.PromptChar = ' ';
            this._ultraNumericMobilePhase.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericMobilePhase.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericMobilePhase.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericSolventA
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraNumericSolventA.Appearance = appearance9;
            this._ultraNumericSolventA.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericSolventA, "_ultraNumericSolventA");
            this._ultraNumericSolventA.MaskInput = "n.nn";
            this._ultraNumericSolventA.MaxLength = 15;
            this._ultraNumericSolventA.MaxValue = null;
            this._ultraNumericSolventA.MinValue = null;
            this._ultraNumericSolventA.Name = "_ultraNumericSolventA";
            this._ultraNumericSolventA.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericSolventA.PromptChar = ' ';
            this._ultraNumericSolventA.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericSolventA.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericSolventA.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericSolventB
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraNumericSolventB.Appearance = appearance8;
            this._ultraNumericSolventB.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericSolventB, "_ultraNumericSolventB");
            this._ultraNumericSolventB.MaskInput = "n.nn";
            this._ultraNumericSolventB.MaxLength = 15;
            this._ultraNumericSolventB.MaxValue = null;
            this._ultraNumericSolventB.MinValue = null;
            this._ultraNumericSolventB.Name = "_ultraNumericSolventB";
            this._ultraNumericSolventB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericSolventB.PromptChar = ' ';
            this._ultraNumericSolventB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericSolventB.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericSolventB.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericSolventC
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraNumericSolventC.Appearance = appearance7;
            this._ultraNumericSolventC.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericSolventC, "_ultraNumericSolventC");
            this._ultraNumericSolventC.MaskInput = "n.nn";
            this._ultraNumericSolventC.MaxLength = 15;
            this._ultraNumericSolventC.MaxValue = null;
            this._ultraNumericSolventC.MinValue = null;
            this._ultraNumericSolventC.Name = "_ultraNumericSolventC";
            this._ultraNumericSolventC.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericSolventC.PromptChar = ' ';
            this._ultraNumericSolventC.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericSolventC.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericSolventC.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // PumpCompressibilitySettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraComboSolventD2);
            this.Controls.Add(this._ultraComboSolventC2);
            this.Controls.Add(this._ultraComboSolventB2);
            this.Controls.Add(this._ultraComboSolventA2);
            this.Controls.Add(this._ultraComboMobilePhase2);
            this.Controls.Add(this._ultraNumericSolventD);
            this.Controls.Add(this._ultraNumericSolventC);
            this.Controls.Add(this._ultraNumericSolventB);
            this.Controls.Add(this._ultraNumericSolventA);
            this.Controls.Add(this._ultraNumericMobilePhase);
            this.Controls.Add(this._ultraLabelMobilePhase);
            this.Controls.Add(this._ultraLabelSolventD);
            this.Controls.Add(this._ultraLabelSolventC);
            this.Controls.Add(this._ultraLabelSolventB);
            this.Controls.Add(this._ultraLabelSolventA);
            this.Name = "PumpCompressibilitySettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMobilePhase2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventA2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventB2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolventD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMobilePhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSolventC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Edits one pretreatment reagent step: how the source vial is chosen (automatically, with an
 * offset, or by tray and vial number), the source volume, up to three reagents, the mixing
 * settings and a free comment. UpdateUI loads a PretreatmentReagentData into the editors and the
 * _current* backing fields, and GetData validates everything and builds a new instance from them.
 * The _current* fields remember the values of fields that are blanked and disabled, so switching
 * the source mode or unticking a reagent and turning it back on restores the earlier numbers.
 * Tray, vial and offset limits depend on the rack state that ChangeSampleRack and UseRackChanger
 * set, and the mixing volume limit depends on SetVolume, so callers set these before validating.
 * Every edit raises DirtyEvent through FireDirtyEvent, and every error change is reported through
 * SetErrorProvider and AddErrorEvent.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Calvetix.BELRARO.CBM20A.Autosampler.Properties;

using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// 前処理ユニットを定義するユーザコントロールクラスです。
    /// </summary>
    public partial class PretreatReagentUI : UserControl
    {
        #region デリゲート・イベント
        /// <summary>
        /// データは変更されました デリゲートです。
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// エラー情報追加 デリゲートです。
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;
        #endregion

        #region 定数
        /// <summary>
        /// Values held by the source vial combo. The integer values are also what
        /// PretreatmentReagentData.SourceVial stores, because UpdateUI and GetData cast directly
        /// between the two.
        /// </summary>
        private enum EnumVialSetting
        {
            /// <summary>
            /// Source position comes from the offset editor; tray and vial are blank and disabled.
            /// </summary>
            Auto = 0,
            /// <summary>
            /// Source position comes from the tray and vial editors; the offset is blank and
            /// disabled.
            /// </summary>
            SpecifyVial = 1,
        }
        /// <summary>
        /// Item indexes in _ultraOptionSetMixingUpperAir: index 0 means upper air is used and index
        /// 1 means it is not. They must match the order in which InitializeComponent adds the two
        /// items.
        /// </summary>
        private static readonly int USE_MIXING_AIR = 0;
        private static readonly int NOT_USE_MIXING_AIR = 1;

        /// <summary>
        /// Added to a control's TabIndex to form the SenderID sent with AddErrorEvent. For example,
        /// a control with TabIndex 5 reports as 3105.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 3100;
        #endregion

        #region privateメンバ変数
        /// <summary>
        /// Remembered source values. Tray and vial are kept while the combo is on Auto, and the
        /// offset is kept while it is on SpecifyVial, so they can be put back when the mode is
        /// switched back.
        /// </summary>
        private int _currentSourceVialTray = PretreatData.INIT_TRAY_NUMBER;
        private int _currentSourceVial = PretreatData.INIT_VIAL_NUMBER;
        private int _currentSourceOffset = PretreatData.INIT_OFFSET;

        /// <summary>
        /// Remembered tray, vial and volume for each reagent. They are used while its check box is
        /// off and its editors are blank, and are written back into the editors when it is ticked
        /// again.
        /// </summary>
        private int _currentReagent1Tray = PretreatData.INIT_TRAY_NUMBER;
        private int _currentReagent2Tray = PretreatData.INIT_TRAY_NUMBER;
        private int _currentReagent3Tray = PretreatData.INIT_TRAY_NUMBER;
        private int _currentReagent1Vial = PretreatData.INIT_VIAL_NUMBER;
        private int _currentReagent2Vial = PretreatData.INIT_VIAL_NUMBER;
        private int _currentReagent3Vial = PretreatData.INIT_VIAL_NUMBER;
        private int _currentReagent1Volume = PretreatData.INIT_REAGENT_VOLUME;
        private int _currentReagent2Volume = PretreatData.INIT_REAGENT_VOLUME;
        private int _currentReagent3Volume = PretreatData.INIT_REAGENT_VOLUME;

        /// <summary>
        /// When true and the rack type is ChangerRack, tray, vial and offset limits come from the
        /// changer constants and the A–D plates instead of the rack type alone.
        /// </summary>
        private bool _useRackChanger = false;

        /// <summary>
        /// Chooses which argument SetVolume uses to compute the mixing volume limit.
        /// </summary>
        private ConfigData.EnumInjectionType _injectionType = ConfigData.EnumInjectionType.Loop;

        /// <summary>
        /// Whether a sample rack is specified; ValidateNumeric_Offset and GetMaxVialNumber only use
        /// the rack-specific vial limit when this is true.
        /// </summary>
        private bool _specifyRack = false;
        /// <summary>
        /// Rack type used by the tray and vial limit lookups until ChangeSampleRack replaces it.
        /// </summary>
        private NeedleStrokeRackData.EnumRackType _sampleRackType = NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105;
        /// <summary>
        /// Plate types for the A–D tray ranges of a changer rack; each one decides the vial limit
        /// for trays in its range and takes part in the offset limit.
        /// </summary>
        private NeedleStrokeStackData.EnumPlateType _plateA = NeedleStrokeStackData.EnumPlateType.None;
        private NeedleStrokeStackData.EnumPlateType _plateB = NeedleStrokeStackData.EnumPlateType.None;
        private NeedleStrokeStackData.EnumPlateType _plateC = NeedleStrokeStackData.EnumPlateType.None;
        private NeedleStrokeStackData.EnumPlateType _plateD = NeedleStrokeStackData.EnumPlateType.None;

        /// <summary>
        /// Read-only flag for Check_ValidateCheckState. The reagent check boxes are not given a
        /// ReadOnly setting, so that handler is what keeps them from toggling.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// Upper limit for the mixing volume. It starts at the minimum, so until SetVolume is
        /// called the only valid mixing volume is MIN_MIXING_VOLUME itself.
        /// </summary>
        private int _maxMixingVolume = PretreatData.MIN_MIXING_VOLUME;
        #endregion

        #region publicプロパティ
        /// <summary>
        /// ラックチェンジャー使用の有無
        /// </summary>
        public bool UseRackChanger
        {
            get
            {
                return this._useRackChanger;
            }
            set
            {
                // Only stores the flag. Existing error marks are not recomputed until the next
                // validation, such as ValidateData or leaving a field.
                this._useRackChanger = value;
            }
        }

        /// <summary>
        /// 注入/分取タイプ
        /// </summary>
        public ConfigData.EnumInjectionType InjectionType
        {
            get
            {
                return this._injectionType;
            }
            set
            {
                // Only stores the type. _maxMixingVolume keeps its old value until SetVolume is
                // called again.
                this._injectionType = value;
            }
        }

        /// <summary>
        /// 親画面の情報更新が必要かどうかの判断用データ
        /// </summary>
        public bool IsDirty
        {
            // Set to true by FireDirtyEvent on any edit, and reset to false at the end of UpdateUI
            // after the loaded values have raised their change events.
            get;
            set;
        }

        /// <summary>
        /// シーケンス設定UI
        /// </summary>
        public PretreatProgramUI ProgramUI
        {
            // Receiver of the Apply button's data. When it is null, the button only marks the
            // control dirty.
            get;
            set;
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// PretreatReagentUIコンストラクタです。
        /// </summary>
        public PretreatReagentUI()
        {
            // Must run first: it creates the combo that CreateSourceVialCombo fills and wires the
            // event handlers that the later value changes raise.
            InitializeComponent();

            // Fills the combo and selects Auto, which puts the source fields into offset mode.
            CreateSourceVialCombo();

            // The Apply button is only shown when the program-mode option is enabled in the
            // optional settings.
            if (!(Calvetix.BELRARO.CBM20A.CommonData.OptionalSettings.Settings.PretreatmentProgramProgramModeEnabled))
            {
                this._ultraButtonApply.Hide();
            }                
        }
        #endregion

        #region publicメソッド
        /// <summary>
        /// 画面情報表示処理
        /// </summary>
        /// <param name="data">表示情報</param>
        internal void UpdateUI(PretreatmentReagentData data)
        {
            // A null argument is treated as a default-constructed data object, so the control
            // shows default values instead of failing.
            if (data == null)
            {
                data = new PretreatmentReagentData();
            }

            // Auto mode: the tray and vial caches go back to their initial values and the editors
            // are blanked, and the offset from the data is both cached and shown. The else branch
            // does the reverse, keeping tray and vial and resetting the offset cache.
            if (data.SourceVial == (int)EnumVialSetting.Auto)
            {
                this._currentSourceVialTray = PretreatData.INIT_TRAY_NUMBER;
                this._currentSourceVial = PretreatData.INIT_VIAL_NUMBER;
                this._currentSourceOffset = data.SourceVialOffset;
                this._ultraNumericSourceTray.Text = "";
                this._ultraNumericSourceVial.Text = "";
                this._ultraNumericSourceOffset.Value = this._currentSourceOffset;
            }
            else
            {
                this._currentSourceVialTray = data.SourceVialTrayNumber;
                this._currentSourceVial = data.SourceVialNumber;
                this._currentSourceOffset = PretreatData.INIT_OFFSET;
                this._ultraNumericSourceTray.Value = this._currentSourceVialTray;
                this._ultraNumericSourceVial.Value = this._currentSourceVial;
                this._ultraNumericSourceOffset.Text = "";
            }
            // The combo is set after the editors and caches, so if its ValueChanged handler runs
            // it finds consistent values. In Auto it sees blank tray and vial editors and reshows
            // the cached offset. In SpecifyVial it writes the just-cached tray and vial back.
            this._ultraComboSourceVial.Value = (EnumVialSetting)data.SourceVial;
            this._ultraNumericSourceVolume.Value = data.SourceVialVolume;

            // A used reagent caches and shows the values from the data. An unused one resets its
            // caches to initial values and blanks its editors, so the check box handler below has
            // nothing stale to save.
            if (data.Reagent1Use)
            {
                this._currentReagent1Tray = data.Reagent1TrayNumber;
                this._currentReagent1Vial = data.Reagent1VialNumber;
                this._currentReagent1Volume = data.Reagent1Volume;
                this._ultraNumericReagent1TrayNumber.Value = data.Reagent1TrayNumber;
                this._ultraNumericReagent1VialNumber.Value = data.Reagent1VialNumber;
                this._ultraNumericReagent1Volume.Value = data.Reagent1Volume;
            }
            else
            {
                this._currentReagent1Tray = PretreatData.INIT_TRAY_NUMBER;
                this._currentReagent1Vial = PretreatData.INIT_VIAL_NUMBER;
                this._currentReagent1Volume = PretreatData.INIT_REAGENT_VOLUME;
                this._ultraNumericReagent1TrayNumber.Text = "";
                this._ultraNumericReagent1VialNumber.Text = "";
                this._ultraNumericReagent1Volume.Text = "";
            }
            // Set after the editors. If the handler runs, ticking refills the editors from the
            // caches just set, and unticking leaves the initial caches in place because the
            // editors are already blank.
            this._ultraCheckReagent1.Checked = data.Reagent1Use;

            // Same handling for reagent 2.
            if (data.Reagent2Use)
            {
                this._currentReagent2Tray = data.Reagent2TrayNumber;
                this._currentReagent2Vial = data.Reagent2VialNumber;
                this._currentReagent2Volume = data.Reagent2Volume;
                this._ultraNumericReagent2VialNumber.Value = data.Reagent2VialNumber;
                this._ultraNumericReagent2TrayNumber.Value = data.Reagent2TrayNumber;
                this._ultraNumericReagent2Volume.Value = data.Reagent2Volume;
            }
            else
            {
                this._currentReagent2Tray = PretreatData.INIT_TRAY_NUMBER;
                this._currentReagent2Vial = PretreatData.INIT_VIAL_NUMBER;
                this._currentReagent2Volume = PretreatData.INIT_REAGENT_VOLUME;
                this._ultraNumericReagent2VialNumber.Text = "";
                this._ultraNumericReagent2TrayNumber.Text = "";
                this._ultraNumericReagent2Volume.Text = "";
            }
            this._ultraCheckReagent2.Checked = data.Reagent2Use;

            // Same handling for reagent 3.
            if (data.Reagent3Use)
            {
                this._currentReagent3Tray = data.Reagent3TrayNumber;
                this._currentReagent3Vial = data.Reagent3VialNumber;
                this._currentReagent3Volume = data.Reagent3Volume;
                this._ultraNumericReagent3TrayNumber.Value = data.Reagent3TrayNumber;
                this._ultraNumericReagent3VialNumber.Value = data.Reagent3VialNumber;
                this._ultraNumericReagent3Volume.Value = data.Reagent3Volume;
            }
            else
            {
                this._currentReagent3Tray = PretreatData.INIT_TRAY_NUMBER;
                this._currentReagent3Vial = PretreatData.INIT_VIAL_NUMBER;
                this._currentReagent3Volume = PretreatData.INIT_REAGENT_VOLUME;
                this._ultraNumericReagent3TrayNumber.Text = "";
                this._ultraNumericReagent3VialNumber.Text = "";
                this._ultraNumericReagent3Volume.Text = "";
            }
            this._ultraCheckReagent3.Checked = data.Reagent3Use;

            this._ultraNumericMixingCount.Value = data.MixingCount;
            this._ultraNumericMixingVolume.Value = data.MixingVolume;
            // Maps the boolean onto the option set index, with true giving USE_MIXING_AIR (index
            // 0).
            this._ultraOptionSetMixingUpperAir.CheckedIndex = data.UseMixingUpperAir ? USE_MIXING_AIR : NOT_USE_MIXING_AIR;
            this._ultraNumericWaitTime.Value = data.MixingWaitTime;

            this._ultraTextEditorComment.Text = data.Comment;
            // The assignments above can raise change events that set IsDirty. It is cleared
            // afterwards so that freshly loaded data does not count as an edit, although
            // DirtyEvent may already have fired.
            this.IsDirty = false;
            // Marks any loaded value that is out of range for the current rack and volume limits;
            // the result is not used here.
            this.ValidateData();
        }

        /// <summary>
        /// 画面情報取得処理
        /// </summary>
        /// <param name="data">設定画面情報</param>
        internal void GetData(out PretreatmentReagentData data)
        {
            // Returns null when any field is invalid, so callers must check for null before using
            // the result.
            if (!this.ValidateData())
            {
                data = null;
                return;
            }

            // Refreshes the caches from the enabled editors and clamps the remembered values of
            // disabled ones. This way the data also carries in-range values for the source mode
            // and reagents that are not in use.
            this.GetCurrentSourceVial();
            this.GetCurrentReagent1Setting();
            this.GetCurrentReagent2Setting();
            this.GetCurrentReagent3Setting();

            data = new PretreatmentReagentData();
            // The combo items hold EnumVialSetting values, so this unboxes straight to the enum's
            // integer value (0 or 1).
            data.SourceVial = (int)this._ultraComboSourceVial.Value;
            data.SourceVialTrayNumber = this._currentSourceVialTray;
            data.SourceVialNumber = this._currentSourceVial;
            data.SourceVialOffset = this._currentSourceOffset;
            // The source volume editor is validated above and is never disabled in this control,
            // so it holds a value in range at this point.
            data.SourceVialVolume = (int)this._ultraNumericSourceVolume.Value;
            data.Reagent1Use = this._ultraCheckReagent1.Checked;
            data.Reagent2Use = this._ultraCheckReagent2.Checked;
            data.Reagent3Use = this._ultraCheckReagent3.Checked;
            data.Reagent1TrayNumber = this._currentReagent1Tray;
            data.Reagent2TrayNumber = this._currentReagent2Tray;
            data.Reagent3TrayNumber = this._currentReagent3Tray;
            data.Reagent1VialNumber = this._currentReagent1Vial;
            data.Reagent2VialNumber = this._currentReagent2Vial;
            data.Reagent3VialNumber = this._currentReagent3Vial;
            data.Reagent1Volume = this._currentReagent1Volume;
            data.Reagent2Volume = this._currentReagent2Volume;
            data.Reagent3Volume = this._currentReagent3Volume;
            data.MixingCount = (int)this._ultraNumericMixingCount.Value;
            data.MixingVolume = (int)this._ultraNumericMixingVolume.Value;
            // Option set index 0 (USE_MIXING_AIR) becomes true; any other index, including 1,
            // becomes false.
            data.UseMixingUpperAir = this._ultraOptionSetMixingUpperAir.CheckedIndex == USE_MIXING_AIR ? true : false;
            // The wait time editor is set up in InitializeComponent as a Double editor with an
            // "n.n" mask, so its value is read as double rather than int.
            data.MixingWaitTime = (double)this._ultraNumericWaitTime.Value;
            data.Comment = this._ultraTextEditorComment.Text;
        }

        /// <summary>
        /// データ検証
        /// </summary>
        /// <returns></returns>
        internal bool ValidateData()
        {
            // Clears marks on controls that use _errorProvider, which in this control is only the
            // comment editor. Numeric editors clear their own ErrorText inside ValidateNumeric.
            this._errorProvider.Clear();

            // Each check runs even after one fails, so every invalid field gets its error mark in
            // a single pass.
            bool valid = true;

            // Source tray, vial and offset are checked in both modes. The disabled ones pass
            // because ValidateNumeric skips disabled editors. The tray goes before the vial
            // because the vial limit reads the tray's ErrorText.
            if (!this.ValidateNumeric_TrayNumber(this._ultraNumericSourceTray))
            {
                valid = false;
            }

            if (!this.ValidateNumeric_VialNumber(this._ultraNumericSourceVial))
            {
                valid = false;
            }

            if (!this.ValidateNumeric_Offset(this._ultraNumericSourceOffset))
            {
                valid = false;
            }

            if (!this.ValidateNumeric(this._ultraNumericSourceVolume, PretreatData.MIN_SOURCE_VOLUME, PretreatData.MAX_SOURCE_VOLUME))
            {
                valid = false;
            }
            // All three reagent trays are checked before any reagent vial, for the same
            // tray-before-vial reason. Unticked reagents have disabled editors and pass.
            if (!this.ValidateNumeric_TrayNumber(this._ultraNumericReagent1TrayNumber))
            {
                valid = false;
            }

            if (!this.ValidateNumeric_TrayNumber(this._ultraNumericReagent2TrayNumber))
            {
                valid = false;
            }

            if (!this.ValidateNumeric_TrayNumber(this._ultraNumericReagent3TrayNumber))
            {
                valid = false;
            }

            if (!this.ValidateNumeric_VialNumber(this._ultraNumericReagent1VialNumber))
            {
                valid = false;
            }

            if (!this.ValidateNumeric_VialNumber(this._ultraNumericReagent2VialNumber))
            {
                valid = false;
            }

            if (!this.ValidateNumeric_VialNumber(this._ultraNumericReagent3VialNumber))
            {
                valid = false;
            }

            if (!this.ValidateNumeric(this._ultraNumericReagent1Volume, PretreatData.MIN_REAGENT_VOLUME, PretreatData.MAX_REAGENT_VOLUME))
            {
                valid = false;
            }

            if (!this.ValidateNumeric(this._ultraNumericReagent2Volume, PretreatData.MIN_REAGENT_VOLUME, PretreatData.MAX_REAGENT_VOLUME))
            {
                valid = false;
            }

            if (!this.ValidateNumeric(this._ultraNumericReagent3Volume, PretreatData.MIN_REAGENT_VOLUME, PretreatData.MAX_REAGENT_VOLUME))
            {
                valid = false;
            }


            if (!this.ValidateNumeric(this._ultraNumericMixingCount, PretreatData.MIN_MIXING_COUNT, PretreatData.MAX_MIXING_COUNT))
            {
                valid = false;
            }

            // The upper bound here is the value last computed by SetVolume, not a fixed constant.
            if (!this.ValidateNumeric(this._ultraNumericMixingVolume, PretreatData.MIN_MIXING_VOLUME, this._maxMixingVolume))
            {
                valid = false;
            }

            if (!this.ValidateNumeric(this._ultraNumericWaitTime, PretreatData.MIN_MIXING_WAIT_TIME, PretreatData.MAX_MIXING_WAIT_TIME))
            {
                valid = false;
            }

            // The comment is checked last, against the rule in PretreatData.ValidateComment.
            if (!this.ValidateComment())
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// 画面参照モード切り替え
        /// </summary>
        /// <param name="readOnly"></param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // The flag is kept for Check_ValidateCheckState. The check boxes themselves are not
            // touched here; the option set and the Apply button are disabled instead of made
            // read-only.
            this._isReadOnly = readOnly;
            this._ultraComboSourceVial.ReadOnly = readOnly;
            this._ultraNumericSourceTray.ReadOnly = readOnly;
            this._ultraNumericSourceVial.ReadOnly = readOnly;
            this._ultraNumericSourceOffset.ReadOnly = readOnly;
            this._ultraNumericSourceVolume.ReadOnly = readOnly;
            this._ultraNumericReagent1TrayNumber.ReadOnly = readOnly;
            this._ultraNumericReagent2TrayNumber.ReadOnly = readOnly;
            this._ultraNumericReagent3TrayNumber.ReadOnly = readOnly;
            this._ultraNumericReagent1VialNumber.ReadOnly = readOnly;
            this._ultraNumericReagent2VialNumber.ReadOnly = readOnly;
            this._ultraNumericReagent3VialNumber.ReadOnly = readOnly;
            this._ultraNumericReagent1Volume.ReadOnly = readOnly;
            this._ultraNumericReagent2Volume.ReadOnly = readOnly;
            this._ultraNumericReagent3Volume.ReadOnly = readOnly;
            this._ultraNumericMixingCount.ReadOnly = readOnly;
            this._ultraNumericMixingVolume.ReadOnly = readOnly;
            this._ultraNumericWaitTime.ReadOnly = readOnly;
            this._ultraTextEditorComment.ReadOnly = readOnly;
            this._ultraOptionSetMixingUpperAir.Enabled = !readOnly;
            this._ultraButtonApply.Enabled = !readOnly;
        }

        /// <summary>
        /// Mixing Volume 設定用
        /// </summary>
        /// <param name="maxInjectionVolume"></param>
        /// <param name="loopVolume"></param>
        internal void SetVolume(int maxInjectionVolume, int loopVolume)
        {
            // Loop injection subtracts MAX_MIXING_VOLUME_OFFSET from maxInjectionVolume; any other
            // type subtracts it from loopVolume. For example, arguments 100 and 50 with an offset
            // of 10 would give 90 for Loop and 40 otherwise. Nothing is revalidated here.
            if (this._injectionType == ConfigData.EnumInjectionType.Loop)
            {
                this._maxMixingVolume = maxInjectionVolume - PretreatData.MAX_MIXING_VOLUME_OFFSET;
            }
            else
            {
                this._maxMixingVolume = loopVolume - PretreatData.MAX_MIXING_VOLUME_OFFSET;
            }
        }

        /// <summary>
        /// 検体ラックの変更画面連動
        /// </summary>
        /// <param name="specifyRack">検体ラック使用有無</param>
        /// <param name="sampleRackType">検体ラック種類</param>
        /// <param name="plateA">Aプレート</param>
        /// <param name="plateB">Bプレート</param>
        /// <param name="plateC">Cプレート</param>
        /// <param name="plateD">Dプレート</param>
        internal void ChangeSampleRack(bool specifyRack,
                                        NeedleStrokeRackData.EnumRackType sampleRackType,
                                        NeedleStrokeStackData.EnumPlateType plateA,
                                        NeedleStrokeStackData.EnumPlateType plateB,
                                        NeedleStrokeStackData.EnumPlateType plateC,
                                        NeedleStrokeStackData.EnumPlateType plateD)
        {
            // The rack state is stored before the checks below, because the tray, vial and offset
            // limit methods read these fields.
            this._specifyRack = specifyRack;
            this._sampleRackType = sampleRackType;
            this._plateA = plateA;
            this._plateB = plateB;
            this._plateC = plateC;
            this._plateD = plateD;

            // Each tray that no longer fits the new rack is reset to MIN_TRAY_NUMBER and its error
            // cleared. Disabled editors always pass and are left alone. Trays are handled before
            // vials, so a vial check sees the reset, error-free tray.
            if (!this.ValidateNumeric_TrayNumber(this._ultraNumericSourceTray))
            {
                this._ultraNumericSourceTray.Value = PretreatData.MIN_TRAY_NUMBER;
                this.SetErrorProvider(this._ultraNumericSourceTray, string.Empty);
            }
            if (!this.ValidateNumeric_TrayNumber(this._ultraNumericReagent1TrayNumber))
            {
                this._ultraNumericReagent1TrayNumber.Value = PretreatData.MIN_TRAY_NUMBER;
                this.SetErrorProvider(this._ultraNumericReagent1TrayNumber, string.Empty);
            }
            if (!this.ValidateNumeric_TrayNumber(this._ultraNumericReagent2TrayNumber))
            {
                this._ultraNumericReagent2TrayNumber.Value = PretreatData.MIN_TRAY_NUMBER;
                this.SetErrorProvider(this._ultraNumericReagent2TrayNumber, string.Empty);
            }
            if (!this.ValidateNumeric_TrayNumber(this._ultraNumericReagent3TrayNumber))
            {
                this._ultraNumericReagent3TrayNumber.Value = PretreatData.MIN_TRAY_NUMBER;
                this.SetErrorProvider(this._ultraNumericReagent3TrayNumber, string.Empty);
            }
            // Vials are checked against the limits for their possibly reset trays. Any that do not
            // fit are reset to MIN_VIAL_NUMBER and their error cleared.
            if (!this.ValidateNumeric_VialNumber(this._ultraNumericSourceVial))
            {
                this._ultraNumericSourceVial.Value = PretreatData.MIN_VIAL_NUMBER;
                this.SetErrorProvider(this._ultraNumericSourceVial, string.Empty);
            }
            if (!this.ValidateNumeric_VialNumber(this._ultraNumericReagent1VialNumber))
            {
                this._ultraNumericReagent1VialNumber.Value = PretreatData.MIN_VIAL_NUMBER;
                this.SetErrorProvider(this._ultraNumericReagent1VialNumber, string.Empty);
            }
            if (!this.ValidateNumeric_VialNumber(this._ultraNumericReagent2VialNumber))
            {
                this._ultraNumericReagent2VialNumber.Value = PretreatData.MIN_VIAL_NUMBER;
                this.SetErrorProvider(this._ultraNumericReagent2VialNumber, string.Empty);
            }
            if (!this.ValidateNumeric_VialNumber(this._ultraNumericReagent3VialNumber))
            {
                this._ultraNumericReagent3VialNumber.Value = PretreatData.MIN_VIAL_NUMBER;
                this.SetErrorProvider(this._ultraNumericReagent3VialNumber, string.Empty);
            }
            // An offset that no longer fits the reduced vial range is reset to MIN_OFFSET.
            if (!this.ValidateNumeric_Offset(this._ultraNumericSourceOffset))
            {
                this._ultraNumericSourceOffset.Value = PretreatData.MIN_OFFSET;
                this.SetErrorProvider(this._ultraNumericSourceOffset, string.Empty);
            }
        }
        #endregion

        #region privateメソッド
        /// <summary>
        /// SourceVialの設定値取得
        /// </summary>
        private void GetCurrentSourceVial()
        {
            // SpecifyVial reads tray and vial from their editors, which were validated just
            // before, and keeps the cached offset unless it is outside MIN_OFFSET..MAX_OFFSET, in
            // which case it is reset to INIT_OFFSET. Auto does the reverse: it reads the offset
            // and resets cached tray or vial values that are out of range.
            if ((EnumVialSetting)this._ultraComboSourceVial.Value == EnumVialSetting.SpecifyVial)
            {
                this._currentSourceVialTray = (int)this._ultraNumericSourceTray.Value;
                this._currentSourceVial = (int)this._ultraNumericSourceVial.Value;
                if (PretreatData.MIN_OFFSET > this._currentSourceOffset || PretreatData.MAX_OFFSET < this._currentSourceOffset)
                {
                    this._currentSourceOffset = PretreatData.INIT_OFFSET;
                }
            }
            else
            {
                this._currentSourceOffset = (int)this._ultraNumericSourceOffset.Value;
                // The remembered tray is checked against the rack-changer maximum whatever the
                // current rack type is.
                if (this._currentSourceVialTray < PretreatData.MIN_TRAY_NUMBER
                    || PretreatData.MAX_TRAY_NUMBER_USE_RACK_CHANGER < this._currentSourceVialTray)
                {
                    this._currentSourceVialTray = PretreatData.INIT_TRAY_NUMBER;
                }
                if (this._currentSourceVial < PretreatData.MIN_VIAL_NUMBER
                    || PretreatData.MAX_VIAL_NUMBER < this._currentSourceVial)
                {
                    this._currentSourceVial = PretreatData.INIT_VIAL_NUMBER;
                }
            }
        }

        /// <summary>
        /// Reagent1の設定値取得
        /// </summary>
        private void GetCurrentReagent1Setting()
        {
            // A ticked reagent takes its values from the editors. An unticked one keeps its cached
            // values, but each one outside its range is replaced with an initial value.
            if (this._ultraCheckReagent1.Checked)
            {
                this._currentReagent1Tray = (int)this._ultraNumericReagent1TrayNumber.Value;
                this._currentReagent1Vial = (int)this._ultraNumericReagent1VialNumber.Value;
                this._currentReagent1Volume = (int)this._ultraNumericReagent1Volume.Value;
            }
            else
            {
                if (this._currentReagent1Tray < PretreatData.MIN_TRAY_NUMBER
                    || PretreatData.MAX_TRAY_NUMBER_USE_RACK_CHANGER < this._currentReagent1Tray)
                {
                    this._currentReagent1Tray = PretreatData.INIT_TRAY_NUMBER;
                }
                if (this._currentReagent1Vial < PretreatData.MIN_VIAL_NUMBER
                    || PretreatData.MAX_VIAL_NUMBER < this._currentReagent1Vial)
                {
                    this._currentReagent1Vial = PretreatData.INIT_TRAY_NUMBER;
                }
                if (this._currentReagent1Volume < PretreatData.MIN_REAGENT_VOLUME
                    || PretreatData.MAX_REAGENT_VOLUME < this._currentReagent1Volume)
                {
                    this._currentReagent1Volume = PretreatData.INIT_REAGENT_VOLUME;
                }
            }
        }

        /// <summary>
        /// Reagent2の設定値取得
        /// </summary>
        private void GetCurrentReagent2Setting()
        {
            // Same pattern as GetCurrentReagent1Setting, applied to reagent 2.
            if (this._ultraCheckReagent2.Checked)
            {
                this._currentReagent2Tray = (int)this._ultraNumericReagent2TrayNumber.Value;
                this._currentReagent2Vial = (int)this._ultraNumericReagent2VialNumber.Value;
                this._currentReagent2Volume = (int)this._ultraNumericReagent2Volume.Value;
            }
            else
            {
                if (this._currentReagent2Tray < PretreatData.MIN_TRAY_NUMBER
                    || PretreatData.MAX_TRAY_NUMBER_USE_RACK_CHANGER < this._currentReagent2Tray)
                {
                    this._currentReagent2Tray = PretreatData.INIT_TRAY_NUMBER;
                }
                if (this._currentReagent2Vial < PretreatData.MIN_VIAL_NUMBER
                    || PretreatData.MAX_VIAL_NUMBER < this._currentReagent2Vial)
                {
                    this._currentReagent2Vial = PretreatData.INIT_TRAY_NUMBER;
                }
                if (this._currentReagent2Volume < PretreatData.MIN_REAGENT_VOLUME
                    || PretreatData.MAX_REAGENT_VOLUME < this._currentReagent2Volume)
                {
                    this._currentReagent2Volume = PretreatData.INIT_REAGENT_VOLUME;
                }
            }
        }

        /// <summary>
        /// Reagent3の設定値取得
        /// </summary>
        private void GetCurrentReagent3Setting()
        {
            // Same pattern as GetCurrentReagent1Setting, applied to reagent 3.
            if (this._ultraCheckReagent3.Checked)
            {
                this._currentReagent3Tray = (int)this._ultraNumericReagent3TrayNumber.Value;
                this._currentReagent3Vial = (int)this._ultraNumericReagent3VialNumber.Value;
                this._currentReagent3Volume = (int)this._ultraNumericReagent3Volume.Value;
            }
            else
            {
                if (this._currentReagent3Tray < PretreatData.MIN_TRAY_NUMBER
                    || PretreatData.MAX_TRAY_NUMBER_USE_RACK_CHANGER < this._currentReagent3Tray)
                {
                    this._currentReagent3Tray = PretreatData.INIT_TRAY_NUMBER;
                }
                if (this._currentReagent3Vial < PretreatData.MIN_VIAL_NUMBER
                    || PretreatData.MAX_VIAL_NUMBER < this._currentReagent3Vial)
                {
                    this._currentReagent3Vial = PretreatData.INIT_TRAY_NUMBER;
                }
                if (this._currentReagent3Volume < PretreatData.MIN_REAGENT_VOLUME
                    || PretreatData.MAX_REAGENT_VOLUME < this._currentReagent3Volume)
                {
                    this._currentReagent3Volume = PretreatData.INIT_REAGENT_VOLUME;
                }
            }
        }

        /// <summary>
        /// Tray用の値検証
        /// </summary>
        /// <param name="ultraNumericEditor"></param>
        /// <returns></returns>
        private bool ValidateNumeric_TrayNumber(CalvetixNumericEditor ultraNumericEditor)
        {
            // The valid range is MIN_TRAY_NUMBER up to the rack-changer maximum when the changer
            // is in use with a ChangerRack. Otherwise the maximum is the one NeedleStrokeRackData
            // gives for the current rack type.
            bool valid = true;
            int maxTrayNumber = 0;

            if (this.UseRackChanger && this._sampleRackType == NeedleStrokeRackData.EnumRackType.ChangerRack)
            {
                maxTrayNumber = PretreatData.MAX_TRAY_NUMBER_USE_RACK_CHANGER;
            }
            else
            {
                maxTrayNumber = NeedleStrokeRackData.GetMaxTrayNumber(this._sampleRackType);
            }

            valid = this.ValidateNumeric(ultraNumericEditor, PretreatData.MIN_TRAY_NUMBER, maxTrayNumber);

            return valid;
        }

        /// <summary>
        /// Vial用の値検証
        /// </summary>
        /// <param name="ultraNumericEditor"></param>
        /// <returns></returns>
        private bool ValidateNumeric_VialNumber(CalvetixNumericEditor ultraNumericEditor)
        {
            // Finds the tray editor paired with this vial editor. A tray that is blank, or that
            // currently shows an error, counts as 0, and tray 0 selects the control vial rack
            // limits below.
            int currentTrayNumber = 0;

            // The editors are identified by reference. Passing any other editor leaves the tray at
            // 0.
            if (ultraNumericEditor == this._ultraNumericSourceVial)
            {
                // Relies on the tray's ErrorText being current, so the paired tray must be
                // validated first in the same pass.
                if (string.IsNullOrEmpty(this._ultraNumericSourceTray.ErrorText))
                {
                    currentTrayNumber = (this._ultraNumericSourceTray.Value == null) ? 0 : (int)this._ultraNumericSourceTray.Value;
                }
                else
                {
                    currentTrayNumber = 0;
                }
            }
            else if (ultraNumericEditor == this._ultraNumericReagent1VialNumber)
            {
                if (string.IsNullOrEmpty(this._ultraNumericReagent1TrayNumber.ErrorText))
                {
                    currentTrayNumber = (this._ultraNumericReagent1TrayNumber.Value == null) ? 0 : (int)this._ultraNumericReagent1TrayNumber.Value;
                }
                else
                {
                    currentTrayNumber = 0;
                }
            }
            else if (ultraNumericEditor == this._ultraNumericReagent2VialNumber)
            {
                if (string.IsNullOrEmpty(this._ultraNumericReagent2TrayNumber.ErrorText))
                {
                    currentTrayNumber = (this._ultraNumericReagent2TrayNumber.Value == null) ? 0 : (int)this._ultraNumericReagent2TrayNumber.Value;
                }
                else
                {
                    currentTrayNumber = 0;
                }
            }
            else if (ultraNumericEditor == this._ultraNumericReagent3VialNumber)
            {
                if (string.IsNullOrEmpty(this._ultraNumericReagent3TrayNumber.ErrorText))
                {
                    currentTrayNumber = (this._ultraNumericReagent3TrayNumber.Value == null) ? 0 : (int)this._ultraNumericReagent3TrayNumber.Value;
                }
                else
                {
                    currentTrayNumber = 0;
                }
            }

            // MAX_VIAL_NUMBER stays the limit when no branch below applies, for example a changer
            // tray number above the RACK_D bound.
            bool valid = true;
            int maxVialNumber = PretreatData.MAX_VIAL_NUMBER;

            // Changer mode chooses a plate by tray range: 1 up to the RACK_A bound uses plate A,
            // then up to RACK_B uses plate B, and so on. For example, with bounds 4 and 8, tray 6
            // uses plate B's vial limit.
            if (this.UseRackChanger && this._sampleRackType == NeedleStrokeRackData.EnumRackType.ChangerRack)
            {
                if (currentTrayNumber == 0)
                {
                    maxVialNumber = NeedleStrokeStackData.GetMaxVialNumber_ControlVialRack();
                }
                else if (1 <= currentTrayNumber && currentTrayNumber <= PretreatData.MAX_VIAL_CHANGER_RACK_A)
                {
                    maxVialNumber = NeedleStrokeStackData.GetMaxVialNumber(this._plateA);

                }
                else if (currentTrayNumber <= PretreatData.MAX_VIAL_CHANGER_RACK_B)
                {
                    maxVialNumber = NeedleStrokeStackData.GetMaxVialNumber(this._plateB);
                }
                else if (currentTrayNumber <= PretreatData.MAX_VIAL_CHANGER_RACK_C)
                {
                    maxVialNumber = NeedleStrokeStackData.GetMaxVialNumber(this._plateC);
                }
                else if (currentTrayNumber <= PretreatData.MAX_VIAL_CHANGER_RACK_D)
                {
                    maxVialNumber = NeedleStrokeStackData.GetMaxVialNumber(this._plateD);
                }
            }
            else
            {
                // Without the changer, tray 0 uses the control vial rack's limit and any other
                // tray uses the sample rack type's limit.
                if (currentTrayNumber == 0)
                {
                    maxVialNumber = NeedleStrokeRackData.GetMaxVialNumber(
                                                            NeedleStrokeRackData.EnumRackType.ControlVialRack);
                }
                else
                {
                    maxVialNumber = NeedleStrokeRackData.GetMaxVialNumber(this._sampleRackType);
                }
            }
            valid = this.ValidateNumeric(ultraNumericEditor, PretreatData.MIN_VIAL_NUMBER, maxVialNumber);

            return valid;
        }

        /// <summary>
        /// Offset用の値検証
        /// </summary>
        /// <param name="ultraNumericEditor"></param>
        /// <returns></returns>
        private bool ValidateNumeric_Offset(CalvetixNumericEditor ultraNumericEditor)
        {
            // The offset range is MIN_OFFSET to one less than the vial limit found here. For
            // example, a vial limit of 50 allows offsets up to 49.
            bool valid = true;
            int maxVialNumber = PretreatData.MAX_VIAL_NUMBER;

            // Changer mode takes the largest vial count over all plates. Otherwise the rack type's
            // limit is used only when a rack is specified, and MAX_VIAL_NUMBER when it is not.
            if (this.UseRackChanger && this._sampleRackType == NeedleStrokeRackData.EnumRackType.ChangerRack)
            {
                maxVialNumber = this.GetMaxVialNumber();
            }
            else
            {
                if (this._specifyRack)
                {
                    maxVialNumber = NeedleStrokeRackData.GetMaxVialNumber(this._sampleRackType);
                }
            }

            maxVialNumber -= 1;

            valid = this.ValidateNumeric(ultraNumericEditor, PretreatData.MIN_OFFSET, maxVialNumber);

            return valid;
        }

        /// <summary>
        /// 現在の検体ラックコンフィグから検体ラックのVialの最大番号取得
        /// </summary>
        /// <returns></returns>
        private int GetMaxVialNumber()
        {
            // Without a specified rack, the general MAX_VIAL_NUMBER applies.
            if (!this._specifyRack)
            {
                return PretreatData.MAX_VIAL_NUMBER;
            }

            if (this._sampleRackType != NeedleStrokeRackData.EnumRackType.ChangerRack)
            {
                return NeedleStrokeRackData.GetMaxVialNumber(this._sampleRackType);
            }

            // For a changer rack the result is the largest of the four plate limits. For example,
            // plates giving 10, 40, 20 and 0 yield 40.
            int max = NeedleStrokeStackData.GetMaxVialNumber(this._plateA);
            int m = NeedleStrokeStackData.GetMaxVialNumber(this._plateB);
            if (max < m) { max = m; }
            m = NeedleStrokeStackData.GetMaxVialNumber(this._plateC);
            if (max < m) { max = m; }
            m = NeedleStrokeStackData.GetMaxVialNumber(this._plateD);
            if (max < m) { max = m; }

            return max;
        }

        /// <summary>
        /// 値検証
        /// </summary>
        /// <param name="ultraNumericEditor"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {
            // Used by every numeric check. A disabled editor, or a disabled control as a whole,
            // has its error cleared and counts as valid, which is how unused source fields and
            // unticked reagents pass.
            if (this.Enabled == false || !(ultraNumericEditor.Enabled))
            {
                // UI操作不可
                this.SetErrorProvider(ultraNumericEditor, "");

                // エラー無し判定
                return true;
            }

            // Clears the old mark first, so AddErrorEvent is raised once with an empty message and
            // then again with the result. ValidateValue decides validity and sets the editor's
            // ErrorText, which is then republished.
            this.SetErrorProvider(ultraNumericEditor, string.Empty);

            bool valid = ultraNumericEditor.ValidateValue(min, max);
            this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);

            return valid;
        }

        /// <summary>
        /// 値検証
        /// </summary>
        /// <param name="ultraNumericEditor"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            // Double-valued variant of the check above. There is no clearing call before
            // ValidateValue, so an enabled editor raises AddErrorEvent only once.
            if (this.Enabled == false || !(ultraNumericEditor.Enabled))
            {
                // UI操作不可
                this.SetErrorProvider(ultraNumericEditor, "");

                // エラー無し判定
                return true;
            }

            bool valid = ultraNumericEditor.ValidateValue(min, max);
            this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);

            return valid;
        }

        /// <summary>
        /// データ変更にフラグを立てる
        /// </summary>
        private void FireDirtyEvent()
        {
            // Sets the flag before raising the event, so handlers already see IsDirty as true.
            this.IsDirty = true;

            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// エラー情報表示
        /// </summary>
        /// <param name="sender">エラー情報表示対象</param>
        /// <param name="message">エラー情報</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors show the message through their own ErrorText; any other control,
            // such as the comment editor, goes through _errorProvider.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                this._errorProvider.SetError(sender, message);
            }

            // Listeners get every change, including clears with an empty message, with an ID of
            // TabIndex plus FORM_ERROR_BASE_INDEX.
            if (this.AddErrorEvent != null)
            {
                AddErrorInformationEventArgs arg = new AddErrorInformationEventArgs(this);
                arg.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                arg.Message = message;
                AddErrorEvent(sender, arg);
            }
        }
        #endregion

        #region 画面イベント
        /// <summary>
        /// SourceVial 値更新時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboSourceVial_ValueChanged(object sender, EventArgs e)
        {
            // Marks the control dirty on every mode change, including ones made in code such as by
            // UpdateUI and CreateSourceVialCombo.
            this.FireDirtyEvent();

            // SpecifyVial enables tray and vial and disables the offset; Auto does the opposite.
            // The enabled state is changed before the values below, so the validation that follows
            // checks the right fields.
            this._ultraNumericSourceTray.Enabled = ((EnumVialSetting)this._ultraComboSourceVial.Value == EnumVialSetting.SpecifyVial);
            this._ultraNumericSourceVial.Enabled = ((EnumVialSetting)this._ultraComboSourceVial.Value == EnumVialSetting.SpecifyVial);
            this._ultraNumericSourceOffset.Enabled = !((EnumVialSetting)this._ultraComboSourceVial.Value == EnumVialSetting.SpecifyVial);

            // Switching to Auto saves any non-null tray and vial into the caches, blanks those
            // editors and clears their errors, then restores and checks the cached offset.
            if ((EnumVialSetting)this._ultraComboSourceVial.Value == EnumVialSetting.Auto)
            {
                if (this._ultraNumericSourceTray.Value != null)
                {
                    this._currentSourceVialTray = (int)this._ultraNumericSourceTray.Value;
                }
                if (this._ultraNumericSourceVial.Value != null)
                {
                    this._currentSourceVial = (int)this._ultraNumericSourceVial.Value;
                }
                this._ultraNumericSourceTray.Text = string.Empty;
                this._ultraNumericSourceVial.Text = string.Empty;
                this._ultraNumericSourceOffset.Value = this._currentSourceOffset;

                this.SetErrorProvider(this._ultraNumericSourceTray, string.Empty);
                this.SetErrorProvider(this._ultraNumericSourceVial, string.Empty);
                this.ValidateNumeric_Offset(this._ultraNumericSourceOffset);
            }
            else
            {
                // Switching to SpecifyVial restores tray and vial from the caches, saves any
                // non-null offset and blanks it, then checks the tray before the vial, since the
                // vial limit depends on the tray.
                this._ultraNumericSourceTray.Value = this._currentSourceVialTray;
                this._ultraNumericSourceVial.Value = this._currentSourceVial;
                if (this._ultraNumericSourceOffset.Value != null)
                {
                    this._currentSourceOffset = (int)this._ultraNumericSourceOffset.Value;
                }
                this._ultraNumericSourceOffset.Text = string.Empty;
                this.ValidateNumeric_TrayNumber(this._ultraNumericSourceTray);
                this.ValidateNumeric_VialNumber(this._ultraNumericSourceVial);
                this.SetErrorProvider(this._ultraNumericSourceOffset, string.Empty);
            }
        }

        /// <summary>
        /// 数値入力(CalvetixNumericEditor)更新時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Shared by every numeric editor and by the option set's TextChanged, so any edit to
            // these fields marks the control dirty.
            this.FireDirtyEvent();
        }

        /// <summary>
        /// 数値入力(CalvetixNumericEditor)フォーカス変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "無駄行の表記に基づく余計な改修を行わない為")]
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Validates the editor that lost focus. When a tray is valid, its dependent vial is
            // rechecked too, and for the source also the offset. When a tray is invalid, the vial
            // keeps its previous mark.
            if (sender == this._ultraNumericSourceTray)
            {
                bool valid = this.ValidateNumeric_TrayNumber(this._ultraNumericSourceTray);

                if (valid)
                {
                    // 連動チェック
                    this.ValidateNumeric_VialNumber(this._ultraNumericSourceVial);
                    this.ValidateNumeric_Offset(this._ultraNumericSourceOffset);
                }
            }
            else if (sender == this._ultraNumericSourceVial)
            {
                this.ValidateNumeric_VialNumber(this._ultraNumericSourceVial);
            }
            else if (sender == this._ultraNumericSourceOffset)
            {
                this.ValidateNumeric_Offset(this._ultraNumericSourceOffset);
            }
            else if (sender == this._ultraNumericSourceVolume)
            {
                this.ValidateNumeric(this._ultraNumericSourceVolume,
                                    PretreatData.MIN_SOURCE_VOLUME,
                                    PretreatData.MAX_SOURCE_VOLUME);
            }
            else if (sender == this._ultraNumericReagent1TrayNumber)
            {
                bool valid = this.ValidateNumeric_TrayNumber(this._ultraNumericReagent1TrayNumber);
                if (valid)
                {
                    // 連動チェック
                    this.ValidateNumeric_VialNumber(this._ultraNumericReagent1VialNumber);
                }
            }
            else if (sender == this._ultraNumericReagent2TrayNumber)
            {
                bool valid = this.ValidateNumeric_TrayNumber(this._ultraNumericReagent2TrayNumber);
                if (valid)
                {
                    // 連動チェック
                    this.ValidateNumeric_VialNumber(this._ultraNumericReagent2VialNumber);
                }
            }
            else if (sender == this._ultraNumericReagent3TrayNumber)
            {
                bool valid = this.ValidateNumeric_TrayNumber(this._ultraNumericReagent3TrayNumber);
                if (valid)
                {
                    // 連動チェック
                    this.ValidateNumeric_VialNumber(this._ultraNumericReagent3VialNumber);
                }
            }
            else if (sender == this._ultraNumericReagent1VialNumber)
            {
                this.ValidateNumeric_VialNumber(this._ultraNumericReagent1VialNumber);
            }
            else if (sender == this._ultraNumericReagent2VialNumber)
            {
                this.ValidateNumeric_VialNumber(this._ultraNumericReagent2VialNumber);
            }
            else if (sender == this._ultraNumericReagent3VialNumber)
            {
                this.ValidateNumeric_VialNumber(this._ultraNumericReagent3VialNumber);
            }
            else if (sender == this._ultraNumericReagent1Volume)
            {
                this.ValidateNumeric(this._ultraNumericReagent1Volume,
                                    PretreatData.MIN_REAGENT_VOLUME,
                                    PretreatData.MAX_REAGENT_VOLUME);
            }
            else if (sender == this._ultraNumericReagent2Volume)
            {
                this.ValidateNumeric(this._ultraNumericReagent2Volume,
                                    PretreatData.MIN_REAGENT_VOLUME,
                                    PretreatData.MAX_REAGENT_VOLUME);
            }
            else if (sender == this._ultraNumericReagent3Volume)
            {
                this.ValidateNumeric(this._ultraNumericReagent3Volume,
                                    PretreatData.MIN_REAGENT_VOLUME,
                                    PretreatData.MAX_REAGENT_VOLUME);
            }
            else if (sender == this._ultraNumericMixingCount)
            {
                this.ValidateNumeric(this._ultraNumericMixingCount,
                                    PretreatData.MIN_MIXING_COUNT,
                                    PretreatData.MAX_MIXING_COUNT);
            }
            else if (sender == this._ultraNumericMixingVolume)
            {
                this.ValidateNumeric(this._ultraNumericMixingVolume,
                                    PretreatData.MIN_MIXING_VOLUME,
                                    this._maxMixingVolume);
            }
            else if (sender == this._ultraNumericWaitTime)
            {
                this.ValidateNumeric(this._ultraNumericWaitTime,
                                    PretreatData.MIN_MIXING_WAIT_TIME,
                                    PretreatData.MAX_MIXING_WAIT_TIME);
            }
            else if (sender == this._ultraTextEditorComment)
            {
                // The comment editor's Leave is also wired to this handler in InitializeComponent,
                // so it is dispatched here.
                this.ValidateComment();
            }
        }

        /// <summary>
        /// Unlike ValidateNumeric, this only checks whether the whole control is disabled, not the
        /// comment editor itself. The rule comes from PretreatData.ValidateComment, and the message
        /// is shown through _errorProvider.
        /// </summary>
        private bool ValidateComment()
        {
            if (this.Enabled == false)
            {
                // UI操作不可
                this.SetErrorProvider(this._ultraTextEditorComment, "");

                // エラー無し判定
                return true;
            }

            string errorMessage = "";

            bool valid = PretreatData.ValidateComment(this._ultraTextEditorComment.Text, out errorMessage);

            if (valid)
            {
                this.SetErrorProvider(this._ultraTextEditorComment, "");
            }
            else
            {
                this.SetErrorProvider(this._ultraTextEditorComment, errorMessage);
            }

            return valid;
        }

        /// <summary>
        /// チェックボタン値取得時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Check_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // In read-only mode the new check state is forced back to the current one, so clicks
            // do not toggle the reagent check boxes.
            Infragistics.Win.UltraWinEditors.UltraCheckEditor seConfig = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
            if (seConfig != null && this._isReadOnly)
            {
                e.NewCheckState = seConfig.CheckState;
            }
        }

        /// <summary>
        /// チェックボタン更新時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "無駄行の表記に基づく余計な改修を行わない為")]
        private void Check_CheckedChanged(object sender, EventArgs e)
        {
            // Marks the control dirty, then handles the reagent whose check box changed.
            this.FireDirtyEvent();

            if (sender == this._ultraCheckReagent1)
            {
                // The editors are enabled or disabled before their values are set, so that when
                // the box is ticked the checks below are not skipped as disabled.
                this._ultraNumericReagent1TrayNumber.Enabled = this._ultraCheckReagent1.Checked;
                this._ultraNumericReagent1VialNumber.Enabled = this._ultraCheckReagent1.Checked;
                this._ultraNumericReagent1Volume.Enabled = this._ultraCheckReagent1.Checked;

                // Ticking refills the editors from the caches and checks tray, then vial, then
                // volume; the vial check needs the tray's fresh ErrorText.
                if (this._ultraCheckReagent1.Checked)
                {
                    this._ultraNumericReagent1TrayNumber.Value = this._currentReagent1Tray;
                    this._ultraNumericReagent1VialNumber.Value = this._currentReagent1Vial;
                    this._ultraNumericReagent1Volume.Value = this._currentReagent1Volume;
                    this.ValidateNumeric_TrayNumber(this._ultraNumericReagent1TrayNumber);
                    this.ValidateNumeric_VialNumber(this._ultraNumericReagent1VialNumber);
                    this.ValidateNumeric(this._ultraNumericReagent1Volume,
                                        PretreatData.MIN_REAGENT_VOLUME,
                                        PretreatData.MAX_REAGENT_VOLUME);
                }
                else
                {
                    // Unticking saves only non-null editor values into the caches, so a blank
                    // editor keeps the last remembered value. The editors are then blanked and
                    // their errors cleared.
                    if (this._ultraNumericReagent1TrayNumber.Value != null)
                    {
                        this._currentReagent1Tray = (int)this._ultraNumericReagent1TrayNumber.Value;
                    }
                    if (this._ultraNumericReagent1VialNumber.Value != null)
                    {
                        this._currentReagent1Vial = (int)this._ultraNumericReagent1VialNumber.Value;
                    }
                    if (this._ultraNumericReagent1Volume.Value != null)
                    {
                        this._currentReagent1Volume = (int)this._ultraNumericReagent1Volume.Value;
                    }
                    this._ultraNumericReagent1TrayNumber.Text = string.Empty;
                    this._ultraNumericReagent1VialNumber.Text = string.Empty;
                    this._ultraNumericReagent1Volume.Text = string.Empty;

                    this.SetErrorProvider(this._ultraNumericReagent1TrayNumber, string.Empty);
                    this.SetErrorProvider(this._ultraNumericReagent1VialNumber, string.Empty);
                    this.SetErrorProvider(this._ultraNumericReagent1Volume, string.Empty);
                }
            }
            else if (sender == this._ultraCheckReagent2)
            {
                // Same handling as reagent 1, applied to reagent 2.
                this._ultraNumericReagent2TrayNumber.Enabled = this._ultraCheckReagent2.Checked;
                this._ultraNumericReagent2VialNumber.Enabled = this._ultraCheckReagent2.Checked;
                this._ultraNumericReagent2Volume.Enabled = this._ultraCheckReagent2.Checked;
                if (this._ultraCheckReagent2.Checked)
                {
                    this._ultraNumericReagent2TrayNumber.Value = this._currentReagent2Tray;
                    this._ultraNumericReagent2VialNumber.Value = this._currentReagent2Vial;
                    this._ultraNumericReagent2Volume.Value = this._currentReagent2Volume;
                    this.ValidateNumeric_TrayNumber(this._ultraNumericReagent2TrayNumber);
                    this.ValidateNumeric_VialNumber(this._ultraNumericReagent2VialNumber);
                    this.ValidateNumeric(this._ultraNumericReagent2Volume,
                                        PretreatData.MIN_REAGENT_VOLUME,
                                        PretreatData.MAX_REAGENT_VOLUME);
                }
                else
                {
                    if (this._ultraNumericReagent2TrayNumber.Value != null)
                    {
                        this._currentReagent2Tray = (int)this._ultraNumericReagent2TrayNumber.Value;
                    }
                    if (this._ultraNumericReagent2VialNumber.Value != null)
                    {
                        this._currentReagent2Vial = (int)this._ultraNumericReagent2VialNumber.Value;
                    }
                    if (this._ultraNumericReagent2Volume.Value != null)
                    {
                        this._currentReagent2Volume = (int)this._ultraNumericReagent2Volume.Value;
                    }
                    this._ultraNumericReagent2TrayNumber.Text = string.Empty;
                    this._ultraNumericReagent2VialNumber.Text = string.Empty;
                    this._ultraNumericReagent2Volume.Text = string.Empty;

                    this.SetErrorProvider(this._ultraNumericReagent2TrayNumber, string.Empty);
                    this.SetErrorProvider(this._ultraNumericReagent2VialNumber, string.Empty);
                    this.SetErrorProvider(this._ultraNumericReagent2Volume, string.Empty);
                }
            }
            else if (sender == this._ultraCheckReagent3)
            {
                // Same handling as reagent 1, applied to reagent 3.
                this._ultraNumericReagent3TrayNumber.Enabled = this._ultraCheckReagent3.Checked;
                this._ultraNumericReagent3VialNumber.Enabled = this._ultraCheckReagent3.Checked;
                this._ultraNumericReagent3Volume.Enabled = this._ultraCheckReagent3.Checked;
                if (this._ultraCheckReagent3.Checked)
                {
                    this._ultraNumericReagent3TrayNumber.Value = this._currentReagent3Tray;
                    this._ultraNumericReagent3VialNumber.Value = this._currentReagent3Vial;
                    this._ultraNumericReagent3Volume.Value = this._currentReagent3Volume;
                    this.ValidateNumeric_TrayNumber(this._ultraNumericReagent3TrayNumber);
                    this.ValidateNumeric_VialNumber(this._ultraNumericReagent3VialNumber);
                    this.ValidateNumeric(this._ultraNumericReagent3Volume,
                                        PretreatData.MIN_REAGENT_VOLUME,
                                        PretreatData.MAX_REAGENT_VOLUME);
                }
                else
                {
                    if (this._ultraNumericReagent3TrayNumber.Value != null)
                    {
                        this._currentReagent3Tray = (int)this._ultraNumericReagent3TrayNumber.Value;
                    }
                    if (this._ultraNumericReagent3VialNumber.Value != null)
                    {
                        this._currentReagent3Vial = (int)this._ultraNumericReagent3VialNumber.Value;
                    }
                    if (this._ultraNumericReagent3Volume.Value != null)
                    {
                        this._currentReagent3Volume = (int)this._ultraNumericReagent3Volume.Value;
                    }
                    this._ultraNumericReagent3TrayNumber.Text = string.Empty;
                    this._ultraNumericReagent3VialNumber.Text = string.Empty;
                    this._ultraNumericReagent3Volume.Text = string.Empty;

                    this.SetErrorProvider(this._ultraNumericReagent3TrayNumber, string.Empty);
                    this.SetErrorProvider(this._ultraNumericReagent3VialNumber, string.Empty);
                    this.SetErrorProvider(this._ultraNumericReagent3Volume, string.Empty);
                }
            }
        }

        /// <summary>
        /// TextEditor更新時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraTextEditorCommnet_ValueChanged(object sender, EventArgs e)
        {
            // Any change to the comment text marks the control dirty; the comment is validated
            // only when the editor loses focus.
            this.FireDirtyEvent();
        }

        /// <summary>
        /// 【送行】ボタン押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraButtonApply_Click(object sender, EventArgs e)
        {
            // The control is marked dirty even when nothing is sent on, that is when ProgramUI is
            // null or validation fails.
            this.FireDirtyEvent();

            // ValidateData runs here and again inside GetData, so setData is not null when it
            // reaches SetReagentData.
            if (this.ProgramUI != null && this.ValidateData())
            {
                PretreatmentReagentData setData;
                this.GetData(out setData);
                this.ProgramUI.SetReagentData(setData);
            }
        }
        #endregion

        #region コンボ描画内容
        /// <summary>
        /// Called from the constructor. It clears the combo first so there are exactly two items,
        /// whose values are EnumVialSetting members and whose texts come from the resources.
        /// </summary>
        private void CreateSourceVialCombo()
        {
            this._ultraComboSourceVial.Items.Clear();
            this._ultraComboSourceVial.Items.Add(EnumVialSetting.Auto, Properties.Resources.SourceVial_AutoSettings);
            this._ultraComboSourceVial.Items.Add(EnumVialSetting.SpecifyVial, Properties.Resources.SourceVial_SpecifyVial);
            // Auto is the starting mode. If this changes the combo value,
            // ComboSourceVial_ValueChanged disables tray and vial and enables the offset.
            this._ultraComboSourceVial.Value = EnumVialSetting.Auto;
        }
        #endregion

    }
}

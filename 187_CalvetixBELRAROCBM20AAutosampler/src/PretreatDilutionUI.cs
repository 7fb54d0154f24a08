/*
 * A WinForms user control for editing the dilution step of a pretreatment program: the source vial
 * (chosen automatically with an offset, or as a fixed tray and vial), the diluent vial (rinse port
 * R0 or a fixed tray and vial), the dilution factor and total volume, and the mixing settings.
 * UpdateUI loads a PretreatmentDilutionData into the editors; GetData validates them and builds a
 * new one. Switching a vial combo stores the hidden tray, vial or offset in the _current* fields
 * and restores them when the user switches back. Validation limits depend on rack and plate state
 * set through ChangeSampleRack, UseRackChanger and SetVolume, so those should be set before
 * validating. Edits raise DirtyEvent, and every error set or cleared is reported through
 * AddErrorEvent.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    public partial class PretreatDilutionUI : UserControl
    {
        /// <summary>
        /// ダーティー判定発生通知イベント
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// エラー情報追加通知イベント
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>
        /// Items of the source vial combo. Their integer values are stored as
        /// PretreatmentDilutionData.SourceVial, and ComboSourceVial_ValueChanged also treats
        /// SpecifyVial's value 1 as a combo index, so the combo must list Auto first and
        /// SpecifyVial second.
        /// </summary>
        private enum EnumSourceVialSetting
        {
            /// <summary>自動</summary>
            Auto = 0,
            /// <summary>特定のバイアルを指定</summary>
            SpecifyVial = 1,
        }

        /// <summary>
        /// Values stored as PretreatmentDilutionData.DiluentVial. CreateDiluentVialCombo adds only
        /// R0 and SpecifyVial to the combo, yet UpdateUI casts any stored integer to this enum, so
        /// R1 or R2 can still arrive from loaded data.
        /// </summary>
        private enum EnumDiluentVialSetting
        {
            /// <summary>リンスポート R0</summary>
            R0 = 0,
            /// <summary>リンスポート R1</summary>
            R1 = -1,
            /// <summary>リンスポート R2</summary>
            R2 = -2,
            /// <summary>特定のバイアルを指定</summary>
            SpecifyVial = 1,
        }

        /// <summary>
        /// ラックチェンジャーを使用するか
        /// </summary>
        public bool UseRackChanger
        {
            // Read by every tray, vial and offset validation; changing it does not revalidate, so
            // call ValidateData or ChangeSampleRack afterwards to refresh the error marks.
            get { return _useRackChanger; }
            set { _useRackChanger = value; }
        }

        /// <summary>
        /// 注入方法
        /// </summary>
        public ConfigData.EnumInjectionType InjectionType
        {
            // SetVolume reads this to choose between the injection volume and the loop volume, so
            // it must be assigned before SetVolume is called.
            get { return _injectionType; }
            set { _injectionType = value; }
        }

        /// <summary>
        /// 画面の変更有無
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// 親のプログラム画面
        /// </summary>
        public PretreatProgramUI ProgramUI { get; set; }

        /// <summary>
        /// The rack type used for tray and vial limits until ChangeSampleRack replaces it.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.EnumRackType _sampleRackType = Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105;

        /// <summary>
        /// The upper bound for the mixing volume. It starts at the minimum, so until SetVolume
        /// runs, only MIN_MIXING_VOLUME itself passes validation.
        /// </summary>
        private int _maxMixingVolume = PretreatData.MIN_MIXING_VOLUME;

        /// <summary>
        /// Indices into _ultraOptionSetMixingUpperAir: index 0 means mixing air is used and index 1
        /// means it is not. UpdateUI and GetData convert the boolean through these.
        /// </summary>
        private static readonly int USE_MIXING_AIR = 0;
        private static readonly int NOT_USE_MIXING_AIR = 1;

        /// <summary>
        /// Added to a control's TabIndex to form the SenderID sent with AddErrorEvent; for example,
        /// TabIndex 5 is sent as 3205.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 3200;

        /// <summary>
        /// These hold the tray, vial and offset while their editors are blank or hidden, so
        /// switching a combo away and back restores the last value the user entered.
        /// </summary>
        private int _currentSourceVialTray;
        private int _currentSourceVial;
        private int _currentSourceVialOffset;
        private int _currentDiluentVialTray;
        private int _currentDiluentVial;
        private bool _useRackChanger;
        private ConfigData.EnumInjectionType _injectionType;
        private bool _specifyRack;
        /// <summary>
        /// Plate types for the four plate positions of a changer rack. They set the vial limits for
        /// tray ranges A to D and, through GetMaxVialNumber, the limit for the offset.
        /// </summary>
        private NeedleStrokeStackData.EnumPlateType _plateA;
        private NeedleStrokeStackData.EnumPlateType _plateB;
        private NeedleStrokeStackData.EnumPlateType _plateC;
        private NeedleStrokeStackData.EnumPlateType _plateD;
        private bool _isReadOnly;

        /// <summary>
        /// The combos are filled after InitializeComponent has created them. The Apply button is
        /// hidden unless pretreatment program mode is enabled in the optional settings.
        /// </summary>
        public PretreatDilutionUI()
        {
            this.InitializeComponent();

            // The diluent combo is built first with the Off rinse type; the argument plays no part
            // in which items are added.
            CreateSourceVialCombo();
            CreateDiluentVialCombo(EnumRinseType.Off);

            bool enableProgrammode = OptionalSettings.Settings.PretreatmentProgramProgramModeEnabled;
            if (!enableProgrammode)
            {
                this._ultraButtonApply.Hide();
            }
        }

        /// <summary>
        /// Rebuilds the source combo with Auto and SpecifyVial, selects Auto and blanks the tray
        /// and vial editors, because those editors only have a meaning while a specific vial is
        /// chosen.
        /// </summary>
        private void CreateSourceVialCombo()
        {
            _ultraComboSourceVial.Items.Clear();
            _ultraComboSourceVial.Items.Add(EnumSourceVialSetting.Auto, Properties.Resources.SourceVial_AutoSettings);
            _ultraComboSourceVial.Items.Add(EnumSourceVialSetting.SpecifyVial, Properties.Resources.SourceVial_SpecifyVial);

            // When this assignment changes the selection, ValueChanged runs
            // ComboSourceVial_ValueChanged, which enables or disables the editors and raises the
            // dirty event.
            _ultraComboSourceVial.Value = EnumSourceVialSetting.Auto;

            this._ultraNumericSourceTray.Text = String.Empty;
            this._ultraNumericSourceVial.Text = String.Empty;
        }

        /// <summary>
        /// Rebuilds the diluent combo and tries to keep the previous selection. The old value is
        /// read before Items.Clear, because clearing the list would lose it.
        /// </summary>
        private void CreateDiluentVialCombo(EnumRinseType rinseType)
        {
            // With no previous selection (for example on the first build), the combo falls back to
            // R0.
            EnumDiluentVialSetting diluentVial = EnumDiluentVialSetting.R0;
            if (_ultraComboDiluentVial.Value != null)
            {
                diluentVial = (EnumDiluentVialSetting)_ultraComboDiluentVial.Value;
            }

            // Only R0 and SpecifyVial are offered. A stored previous value of R1 or R2 therefore
            // has no matching item.
            _ultraComboDiluentVial.Items.Clear();
            _ultraComboDiluentVial.Items.Add(EnumDiluentVialSetting.R0, Properties.Resources.RinsePortLiquid_R0);
            _ultraComboDiluentVial.Items.Add(EnumDiluentVialSetting.SpecifyVial, Properties.Resources.SourceVial_SpecifyVial);

            try
            {
                this._ultraComboDiluentVial.Value = diluentVial;

                this._ultraNumericDiluentTray.Text = String.Empty;
                this._ultraNumericDiluentVial.Text = String.Empty;
            }
            catch (NullReferenceException)
            {
                // If reselecting the old value throws NullReferenceException, the selection drops
                // to R0, and the tray and vial editors are not blanked on this path.
                this._ultraComboDiluentVial.Value = EnumDiluentVialSetting.R0;
            }
        }

        /// <summary>
        /// プログラム情報のInstanceDataの画面更新情報を更新する
        /// </summary>
        /// <param name="data">変更情報</param>
        internal void UpdateUI(PretreatmentDilutionData data)
        {
            // A null argument loads the defaults of a new PretreatmentDilutionData instead of
            // failing.
            if (data == null)
            {
                data = new PretreatmentDilutionData();
            }

            // The _current* fields are filled before the combos are assigned further down. When a
            // combo assignment changes the selection, its ValueChanged handler copies these fields
            // back into the editors, for example restoring the tray and vial when SpecifyVial is
            // chosen.
            if (data.SourceVial == (int)EnumSourceVialSetting.Auto)
            {
                // 自動に切り替わり時はUI上のトレイ番号とバイアル番号を抹消する
                _currentSourceVialTray = PretreatData.INIT_TRAY_NUMBER;
                _currentSourceVial = PretreatData.INIT_VIAL_NUMBER;
                // In Auto mode only the offset has a meaning, so it is taken from the data and
                // shown, while tray and vial are reset to their initial constants.
                _currentSourceVialOffset = data.SourceVialOffset;

                _ultraNumericSourceOffset.Value = _currentSourceVialOffset;

                this._ultraNumericSourceTray.Text = "";
                this._ultraNumericSourceVial.Text = "";
            }
            else
            {
                // 選択切り替わりならトレイ番号とバイアル番号をUIに表示
                _currentSourceVialTray = data.SourceVialTrayNumber;
                _currentSourceVial = data.SourceVialNumber;
                // In SpecifyVial mode the offset is not used; it is reset to INIT_OFFSET and its
                // editor is blanked.
                _currentSourceVialOffset = PretreatData.INIT_OFFSET;

                _ultraNumericSourceTray.Value = _currentSourceVialTray;
                _ultraNumericSourceVial.Value = _currentSourceVial;

                this._ultraNumericSourceOffset.Text = "";
            }

            // Any DiluentVial other than R0, including R1, R2 or SpecifyVial, takes the tray and
            // vial from the data.
            if (data.DiluentVial == (int)EnumDiluentVialSetting.R0)
            {
                _currentDiluentVialTray = PretreatData.INIT_TRAY_NUMBER;
                _currentDiluentVial = PretreatData.INIT_VIAL_NUMBER;

                this._ultraNumericDiluentTray.Text = "";
                this._ultraNumericDiluentVial.Text = "";
            }
            else
            {
                _currentDiluentVialTray = data.DiluentVialTrayNumber;
                _currentDiluentVial = data.DiluentVialNumber;

                _ultraNumericDiluentTray.Value = _currentDiluentVialTray;
                _ultraNumericDiluentVial.Value = _currentDiluentVial;
            }

            // 溶媒バイアル
            this._ultraComboSourceVial.Value = (EnumSourceVialSetting)data.SourceVial;

            // 希釈液バイアル
            this._ultraComboDiluentVial.Value = (EnumDiluentVialSetting)data.DiluentVial;

            // 全液合量
            this._ultraNumericTotalVolume.Value = data.DilutionTotalVolume;

            // 希釈倍率
            this._ultraNumericDilutionFactor.Value = data.DilutionFactor;

            // 混和回数
            this._ultraNumericMixingCount.Value = data.MixingCount;

            // 混和量
            this._ultraNumericMixingVolume.Value = data.MixingVolume;

            // 上下混和
            this._ultraOptionSetMixingUpperAir.CheckedIndex = data.UseMixingUpperAir ? USE_MIXING_AIR : NOT_USE_MIXING_AIR;

            // 混和待機時間
            this._ultraNumericWaitTime.Value = data.MixingWaitTime;

            // A null Comment leaves the text editor empty.
            this._ultraTextEditorComment.Text = data.Comment;

            // Loading the editors raises dirty events through the ValueChanged handlers, so the
            // flag is cleared only after all values are set. A freshly loaded screen then counts
            // as unchanged.
            this.IsDirty = false;

            // Runs validation only to show error marks for the loaded values; the result is
            // ignored here.
            ValidateData();
        }

        /// <summary>
        /// プログラム情報のInstanceDataの画面更新情報を更新する
        /// </summary>
        /// <param name="data">変更情報</param>
        internal void GetData(out PretreatmentDilutionData data)
        {
            // Invalid input gives data = null and leaves the _current* fields untouched. Callers
            // must check for null.
            if (!ValidateData())
            {
                data = null;
                return;
            }

            // Brings the _current* fields in line with the editors before they are copied out.
            // This also keeps hidden tray and vial values inside their range.
            this.GetCurrentSourceVial();
            this.GetCurrentDiluentVial();

            data = new PretreatmentDilutionData();

            // UI上で一時保存されたトレイ番号とバイアル番号をマスターに保存
            data.SourceVial = (int)this._ultraComboSourceVial.Value;
            // The diluent enum's SpecifyVial has the same value 1 as the source enum's, so this
            // check is true exactly when the source combo is set to SpecifyVial.
            if (data.SourceVial == (int)EnumDiluentVialSetting.SpecifyVial)
            {
                data.SourceVialTrayNumber = _currentSourceVialTray;
                data.SourceVialNumber = _currentSourceVial;
                data.SourceVialOffset = PretreatData.INIT_OFFSET;
            }
            else
            {
                data.SourceVialTrayNumber = PretreatData.INIT_TRAY_NUMBER;
                data.SourceVialNumber = PretreatData.INIT_VIAL_NUMBER;
                data.SourceVialOffset = _currentSourceVialOffset;
            }

            data.DiluentVial = (int)this._ultraComboDiluentVial.Value;
            // R0, R1 and R2 all store the initial tray and vial constants; only SpecifyVial stores
            // the remembered tray and vial.
            if (data.DiluentVial == (int)EnumDiluentVialSetting.SpecifyVial)
            {
                data.DiluentVialTrayNumber = _currentDiluentVialTray;
                data.DiluentVialNumber = _currentDiluentVial;
            }
            else
            {
                data.DiluentVialTrayNumber = PretreatData.INIT_TRAY_NUMBER;
                data.DiluentVialNumber = PretreatData.INIT_VIAL_NUMBER;
            }

            // These casts assume each editor holds a value. ValidateData passed just before, and
            // these editors stay enabled, so they are checked against their ranges.
            data.DilutionTotalVolume = (int)this._ultraNumericTotalVolume.Value;

            data.DilutionFactor = (int)this._ultraNumericDilutionFactor.Value;

            data.MixingCount = (int)this._ultraNumericMixingCount.Value;

            data.MixingVolume = (int)this._ultraNumericMixingVolume.Value;

            // Only option index 0 (USE_MIXING_AIR) maps to true; any other index, including -1 for
            // no selection, maps to false.
            data.UseMixingUpperAir = (this._ultraOptionSetMixingUpperAir.CheckedIndex == USE_MIXING_AIR);

            // The wait time editor is configured as a Double with a decimal mask, unlike the
            // integer fields above.
            data.MixingWaitTime = (double)this._ultraNumericWaitTime.Value;

            data.Comment = this._ultraTextEditorComment.Text;

        }

        /// <summary>
        /// Checks every editor and does not stop at the first failure, so all error marks appear at
        /// once. An editor that is disabled, such as tray and vial in Auto mode, always counts as
        /// valid.
        /// </summary>
        internal bool ValidateData()
        {
            bool result = true;

            // Clears only the marks held by the ErrorProvider, which here means the comment
            // editor. Numeric editors keep their own ErrorText, and each check below overwrites
            // it.
            _errorProvider.Clear();

            // 溶媒バイアルテーブル
            if(!ValidateNumeric_TrayNumber(_ultraNumericSourceTray))
            {
                result = false;
            }

            // Must come after the tray check: vial validation reads the tray editor's ErrorText to
            // decide which tray's vial limit applies.
            if (!ValidateNumeric_VialNumber(_ultraNumericSourceVial))
            {
                result = false;
            }

            if (!ValidateNumeric_Offset(_ultraNumericSourceOffset))
            {
                result = false;
            }

            // 希釈液バイアルテーブル
            if (!ValidateNumeric_TrayNumber(_ultraNumericDiluentTray))
            {
                result = false;
            }

            if (!ValidateNumeric_VialNumber(_ultraNumericDiluentVial))
            {
                result = false;
            }

            // 希釈設定テーブル
            if (!ValidateNumeric(_ultraNumericTotalVolume,
                PretreatData.MIN_TOTAL_VOLUME, PretreatData.MAX_TOTAL_VOLUME))
            {
                result = false;
            }

            if (!ValidateNumeric(_ultraNumericDilutionFactor,
                PretreatData.MIN_DILUTION_FACTOR, PretreatData.MAX_DILUTION_FACTOR))
            {
                result = false;
            }

            if (!ValidateNumeric(_ultraNumericMixingCount,
                PretreatData.MIN_MIXING_COUNT, PretreatData.MAX_MIXING_COUNT))
            {
                result = false;
            }

            // 混和設定テーブル
            if (!ValidateNumeric(_ultraNumericMixingVolume,
                PretreatData.MIN_MIXING_VOLUME, this._maxMixingVolume))
            {
                result = false;
            }

            if (!ValidateNumeric(_ultraNumericWaitTime,
                PretreatData.MIN_MIXING_WAIT_TIME, PretreatData.MAX_MIXING_WAIT_TIME))
            {
                result = false;
            }
            
            // The comment check is skipped, and passes, when the whole user control is disabled.
            if (!ValidateComment())
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Editors become read-only, so their values stay visible. The option set and the Apply
        /// button have no ReadOnly here and are disabled instead.
        /// </summary>
        internal void SetReadOnlyMode(bool readOnly)
        {
            this._isReadOnly = readOnly;

            this._ultraComboSourceVial.ReadOnly = readOnly;

            this._ultraComboDiluentVial.ReadOnly = readOnly;
            this._ultraNumericSourceTray.ReadOnly = readOnly;
            this._ultraNumericSourceVial.ReadOnly = readOnly;
            this._ultraNumericSourceOffset.ReadOnly = readOnly;
            this._ultraNumericDiluentTray.ReadOnly = readOnly;
            this._ultraNumericDiluentVial.ReadOnly = readOnly;
            this._ultraNumericTotalVolume.ReadOnly = readOnly;
            this._ultraNumericDilutionFactor.ReadOnly = readOnly;
            this._ultraNumericMixingCount.ReadOnly = readOnly;

            this._ultraNumericMixingVolume.ReadOnly = readOnly;
            this._ultraNumericWaitTime.ReadOnly = readOnly;
            this._ultraTextEditorComment.ReadOnly = readOnly;

            this._ultraOptionSetMixingUpperAir.Enabled = !readOnly;
            this._ultraButtonApply.Enabled = !readOnly; ;
        }

        internal void SetRinseType(EnumRinseType rinseType)
        {
        }

        /// <summary>
        /// 注入量からシリンジ最大容量設定
        /// </summary>
        internal void SetVolume(int maxInjectionVolume, int loopVolume)
        {
            // Direct injection limits mixing by the maximum injection volume; any other injection
            // type uses the loop volume. In both cases MAX_MIXING_VOLUME_OFFSET is subtracted. For
            // example, a loop volume of 50 with an offset of 10 gives a limit of 40.
            if (_injectionType == ConfigData.EnumInjectionType.Direct)
            {
                // フラッシュ注入
                _maxMixingVolume = maxInjectionVolume - PretreatData.MAX_MIXING_VOLUME_OFFSET;
            }
            else
            {
                // レギュラー注入
                _maxMixingVolume = loopVolume - PretreatData.MAX_MIXING_VOLUME_OFFSET;
            }

            // A result below the minimum, for example a small or zero loop volume, is raised to
            // MIN_MIXING_VOLUME, so the range is never empty. The new limit takes effect at the
            // next validation; nothing is revalidated here.
            if (_maxMixingVolume < PretreatData.MIN_MIXING_VOLUME)
            {
                _maxMixingVolume = PretreatData.MIN_MIXING_VOLUME;
            }
        }

        /// <summary>
        /// Stores the rack and plate configuration, then rechecks the vial editors against the new
        /// limits. An out-of-range value is replaced by the minimum and its error is cleared, so a
        /// rack change corrects values quietly instead of flagging them. Assigning a new value
        /// raises ValueChanged, which marks the control dirty.
        /// </summary>
        internal void ChangeSampleRack(
            bool specifyRack,
            NeedleStrokeRackData.EnumRackType sampleRackType,
            NeedleStrokeStackData.EnumPlateType plateA,
            NeedleStrokeStackData.EnumPlateType plateB,
            NeedleStrokeStackData.EnumPlateType plateC,
            NeedleStrokeStackData.EnumPlateType plateD)
        {
            _specifyRack = specifyRack;
            _sampleRackType = sampleRackType;
            _plateA = plateA;
            _plateB = plateB;
            _plateC = plateC;
            _plateD = plateD;

            // Trays are fixed before vials: after a tray is reset, its ErrorText is empty, so the
            // vial check below uses the corrected tray number.
            if(!ValidateNumeric_TrayNumber(_ultraNumericSourceTray))
            {
                _ultraNumericSourceTray.Value = PretreatData.MIN_TRAY_NUMBER;
                SetErrorProvider(this._ultraNumericSourceTray, string.Empty);
            }
            if (!ValidateNumeric_TrayNumber(_ultraNumericDiluentTray))
            {
                _ultraNumericDiluentTray.Value = PretreatData.MIN_TRAY_NUMBER;
                SetErrorProvider(this._ultraNumericDiluentTray, string.Empty);
            }

            // A disabled editor always passes, so a hidden tray, vial or offset is never reset
            // here.
            if (!ValidateNumeric_VialNumber(_ultraNumericSourceVial))
            {
                _ultraNumericSourceVial.Value = PretreatData.MIN_VIAL_NUMBER;
                SetErrorProvider(this._ultraNumericSourceVial, string.Empty);
            }
            if (!ValidateNumeric_VialNumber(_ultraNumericDiluentVial))
            {
                _ultraNumericDiluentVial.Value = PretreatData.MIN_VIAL_NUMBER;
                SetErrorProvider(this._ultraNumericDiluentVial, string.Empty);
            }

            if (!ValidateNumeric_Offset(_ultraNumericSourceOffset))
            {
                _ultraNumericSourceOffset.Value = PretreatData.MIN_OFFSET;
                SetErrorProvider(this._ultraNumericSourceOffset, string.Empty);
            }
        }


        /// <summary>
        /// 溶媒バイアルで不正チェックがないトレイ・バイアル番号を一時保存
        /// </summary>
        private void GetCurrentSourceVial()
        {
            // Called only from GetData after validation passed, so in SpecifyVial mode the tray
            // and vial editors hold in-range values and the casts succeed.
            if ((EnumSourceVialSetting)this._ultraComboSourceVial.Value == EnumSourceVialSetting.SpecifyVial)
            {
                _currentSourceVialTray = (int)this._ultraNumericSourceTray.Value;
                _currentSourceVial = (int)this._ultraNumericSourceVial.Value;

                // オフセットの保存データが初期データになっていたら異常データなので初期化
                if ((_currentSourceVialOffset < PretreatData.MIN_OFFSET) ||
                    (PretreatData.MAX_OFFSET < _currentSourceVialOffset))
                {
                    _currentSourceVialOffset = PretreatData.MIN_OFFSET;
                }
            }
            else
            {
                // In Auto mode the offset editor is the live value, while the tray and vial fields
                // keep what was last entered. Values out of range, such as initial constants from
                // UpdateUI, are replaced by the minimums so that a later switch to SpecifyVial
                // shows a usable number.
                _currentSourceVialOffset = (int)this._ultraNumericSourceOffset.Value;

                // トレイ番号・バイアル番号がマスターに保存されていないなら
                // 前回入力値で初期化
                if ((_currentSourceVialTray < PretreatData.MIN_TRAY_NUMBER) ||
                    (PretreatData.MAX_TRAY_NUMBER_USE_RACK_CHANGER < _currentSourceVialTray))
                {
                    // The upper bound is the changer-rack tray maximum whatever rack is
                    // configured, so a value can pass here yet fail ValidateNumeric_TrayNumber
                    // later.
                    _currentSourceVialTray = PretreatData.MIN_TRAY_NUMBER;
                }

                if ((_currentSourceVial < PretreatData.MIN_VIAL_NUMBER) ||
                    (PretreatData.MAX_VIAL_NUMBER < _currentSourceVial))
                {
                    _currentSourceVial = PretreatData.MIN_VIAL_NUMBER;
                }
            }
        }

        /// <summary>
        /// 希釈液バイアルで不正チェックがないトレイ・バイアル番号を一時保存
        /// </summary>
        private void GetCurrentDiluentVial()
        {
            // Same pattern as GetCurrentSourceVial, without an offset. For R0, R1 or R2 the
            // remembered tray and vial are only forced into range.
            if ((EnumDiluentVialSetting)this._ultraComboDiluentVial.Value == EnumDiluentVialSetting.SpecifyVial)
            {
                _currentDiluentVialTray = (int)this._ultraNumericDiluentTray.Value;
                _currentDiluentVial = (int)this._ultraNumericDiluentVial.Value;
            }
            else
            {
                // トレイ番号・バイアル番号がマスターに保存されていないなら
                // 前回入力値で初期化
                if ((_currentDiluentVialTray < PretreatData.MIN_TRAY_NUMBER) ||
                    (PretreatData.MAX_TRAY_NUMBER_USE_RACK_CHANGER < _currentDiluentVialTray))
                {
                    _currentDiluentVialTray = PretreatData.MIN_TRAY_NUMBER;
                }

                if ((_currentDiluentVial < PretreatData.MIN_VIAL_NUMBER) ||
                    (PretreatData.MAX_VIAL_NUMBER < _currentDiluentVial))
                {
                    _currentDiluentVial = PretreatData.MIN_VIAL_NUMBER;
                }
            }
        }

        /// <summary>
        /// トレイ番号のバリデートチェック
        /// </summary>
        /// <param name="ultraNumericEditor">バリデート対象のエディタ</param>
        /// <returns>true=エラー無し,false=エラー有り</returns>
        private bool ValidateNumeric_TrayNumber(
            CalvetixNumericEditor ultraNumericEditor)
        {
            bool result = true;

            // トレイ番号
            // 使用可能なトレイ番号の範囲を取得
            int maxTrayNumber = 0;

            // チェンジャーの有無を考えて変数を入れる場所を変更
            if (UseRackChanger && (_sampleRackType == NeedleStrokeRackData.EnumRackType.ChangerRack))
            {
                // A larger tray range applies only when a rack changer is in use and the sample
                // rack type is ChangerRack; otherwise the rack type alone gives the maximum.
                maxTrayNumber = PretreatData.MAX_TRAY_NUMBER_USE_RACK_CHANGER;
            }
            else
            {
                maxTrayNumber = NeedleStrokeRackData.GetMaxTrayNumber(_sampleRackType);
            }
            // The result also sets or clears the editor's error mark through ValidateNumeric, and
            // when the editor is disabled it always returns true.
            result = ValidateNumeric(ultraNumericEditor,
                PretreatData.MIN_TRAY_NUMBER, maxTrayNumber);
                
            return result;
        }

        /// <summary>
        /// バイアル番号のバリデートチェック
        /// </summary>
        /// <param name="ultraNumericEditor">バリデート対象のエディタ</param>
        /// <returns>true=エラー無し,false=エラー有り</returns>
        private bool ValidateNumeric_VialNumber(
            CalvetixNumericEditor ultraNumericEditor)
        {
            // Tray 0 selects the rinse-port limits below. It is also used when this method is
            // called for any editor other than the two vial editors.
            int trayNumber = 0;

            // トレイ番号がエラー状態ならバイアル番号のバリデートチェックは
            // チェック対象は溶媒バイアルの番号もしくは希釈液バイアル
            if (ultraNumericEditor == this._ultraNumericSourceVial)
            {
                // If the tray editor currently shows an error, its value cannot be trusted, so the
                // vial is checked as if tray 0 were chosen. An empty tray editor also counts as 0.
                if (String.IsNullOrEmpty(_ultraNumericSourceTray.ErrorText))
                {
                    trayNumber = this._ultraNumericSourceTray.Value == null ? 0 : (int)this._ultraNumericSourceTray.Value;
                }
                else
                {
                    // 0ならリンスポート
                    trayNumber = 0;
                }
            }
            else if (ultraNumericEditor == this._ultraNumericDiluentVial)
            {
                if (String.IsNullOrEmpty(_ultraNumericDiluentTray.ErrorText))
                {
                    trayNumber = this._ultraNumericDiluentTray.Value == null ? 0 : (int)this._ultraNumericDiluentTray.Value;
                }
                else
                {
                    // 0ならリンスポート
                    trayNumber = 0;
                }
            }

            bool result = true;

            // バイアル番号
            // 使用可能なバイアル番号の範囲を取得
            int maxVialNumber = PretreatData.MAX_VIAL_NUMBER;

            // With a changer rack, the tray number picks which plate's vial limit applies. Tray 0
            // uses the control vial rack, and each later branch covers the trays above the
            // previous RACK_* bound. A tray above MAX_VIAL_CHANGER_RACK_D keeps MAX_VIAL_NUMBER.
            if (UseRackChanger && (_sampleRackType == NeedleStrokeRackData.EnumRackType.ChangerRack))
            {
                if (trayNumber == 0)
                {
                    maxVialNumber = NeedleStrokeStackData.GetMaxVialNumber_ControlVialRack();
                }
                else if ((1 <= trayNumber) && (trayNumber <= PretreatData.MAX_VIAL_CHANGER_RACK_A))
                {
                    maxVialNumber = NeedleStrokeStackData.GetMaxVialNumber(_plateA);
                }
                else if (trayNumber <= PretreatData.MAX_VIAL_CHANGER_RACK_B)
                {
                    maxVialNumber = NeedleStrokeStackData.GetMaxVialNumber(_plateB);
                }
                else if (trayNumber <= PretreatData.MAX_VIAL_CHANGER_RACK_C)
                {
                    maxVialNumber = NeedleStrokeStackData.GetMaxVialNumber(_plateC);
                }
                else if (trayNumber <= PretreatData.MAX_VIAL_CHANGER_RACK_D)
                {
                    maxVialNumber = NeedleStrokeStackData.GetMaxVialNumber(_plateD);
                }
            }
            else
            {
                // トレイ番号が0ならリンスポートチェンジャー無しでも使用可能
                // なので0を渡して強制的にリンスポートの数を設定させる
                if (trayNumber == 0)
                {
                    // default(EnumRackType) is the enum member with value 0; its limit is what
                    // applies for tray 0.
                    maxVialNumber = NeedleStrokeRackData.GetMaxVialNumber(
                        default(NeedleStrokeRackData.EnumRackType));
                }
                else
                {
                    maxVialNumber = NeedleStrokeRackData.GetMaxVialNumber(_sampleRackType);
                }
            }

            // Vial numbers are checked from MIN_VIAL_NUMBER up to the limit chosen above.
            result = ValidateNumeric(ultraNumericEditor,
                PretreatData.MIN_VIAL_NUMBER, maxVialNumber);

            return result;
        }

        /// <summary>
        /// オフセットのバリデートチェック
        /// </summary>
        /// <param name="ultraNumericEditor">バリデート対象のエディタ</param>
        /// <returns>true=エラー無し,false=エラー有り</returns>
        private bool ValidateNumeric_Offset(
            CalvetixNumericEditor ultraNumericEditor)
        {
            // The offset counts vial positions on the rack, so its upper bound is one less than
            // the largest vial number that applies.
            bool result = true;

            // バイアル番号
            // 使用可能なバイアル番号の範囲を取得
            int maxVialNumber = PretreatData.MAX_VIAL_NUMBER;

            // With a changer rack, the largest vial count among the four plates applies. Otherwise
            // the configured rack's count applies only when _specifyRack is set, and
            // MAX_VIAL_NUMBER applies when it is not.
            if (UseRackChanger && (_sampleRackType == NeedleStrokeRackData.EnumRackType.ChangerRack))
            {
                maxVialNumber = this.GetMaxVialNumber();
            }
            else if (_specifyRack)
            {
                maxVialNumber = NeedleStrokeRackData.GetMaxVialNumber(_sampleRackType);
            }

            // For example, a rack whose largest vial number is 50 allows offsets from MIN_OFFSET
            // to 49.
            maxVialNumber -= 1;

            result = ValidateNumeric(ultraNumericEditor,
                PretreatData.MIN_OFFSET, maxVialNumber);

            return result;
        }

        /// <summary>
        /// Returns the vial maximum used for offsets. Without a specified rack this is the global
        /// MAX_VIAL_NUMBER; for a changer rack it is the largest of the four plates' maxima, for
        /// example 384 for plates with 96, 48, 96 and 384 vials. Any other rack gives its own
        /// maximum.
        /// </summary>
        private int GetMaxVialNumber()
        {
            if (!_specifyRack)
            {
                return PretreatData.MAX_VIAL_NUMBER;
            }

            if (_sampleRackType == NeedleStrokeRackData.EnumRackType.ChangerRack)
            {
                // チェンジャーラック選択時
                int maxVial = NeedleStrokeStackData.GetMaxVialNumber(_plateA);

                int maxA = NeedleStrokeStackData.GetMaxVialNumber(_plateB);
                if (maxVial < maxA)
                {
                    maxVial = maxA;
                }

                maxA = NeedleStrokeStackData.GetMaxVialNumber(_plateC);
                if (maxVial < maxA)
                {
                    maxVial = maxA;
                }

                maxA = NeedleStrokeStackData.GetMaxVialNumber(_plateD);
                if (maxVial < maxA)
                {
                    maxVial = maxA;
                }

                return maxVial;
            }
            else
            {
                // 通常ラック選択時
                return NeedleStrokeRackData.GetMaxVialNumber(_sampleRackType);
            }
        }

        /// <summary>
        /// Numeric入力欄のバリデートチェック
        /// </summary>
        /// <param name="ultraNumericEditor">バリデート対象のエディタ</param>
        /// <param name="min">最小</param>
        /// <param name="max">最大</param>
        /// <returns>true=エラー無し,false=エラー有り</returns>
        private bool ValidateNumeric(
            CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {
            // チェックフラグがOFFなら無条件OK
            if (!ultraNumericEditor.Enabled)
            {
                // A disabled editor, such as the tray and vial in Auto mode, counts as valid, and
                // any old error mark on it is cleared.
                SetErrorProvider(ultraNumericEditor, String.Empty);
                return true;
            }

            bool result;

            // Clearing first reports the removed error through AddErrorEvent. ValidateValue then
            // sets the editor's ErrorText, and the next call reports that text, which is empty
            // when the value is in range.
            this.SetErrorProvider(ultraNumericEditor, string.Empty);

            result = ultraNumericEditor.ValidateValue(min, max);

            this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
            return result;
        }

        /// <summary>
        /// Numeric入力欄のバリデートチェック
        /// </summary>
        /// <param name="ultraNumericEditor">バリデート対象のエディタ</param>
        /// <param name="min">最小</param>
        /// <param name="max">最大</param>
        /// <returns>true=エラー無し,false=エラー有り</returns>
        private bool ValidateNumeric(
            CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            // チェックフラグがOFFなら無条件OK
            if (!ultraNumericEditor.Enabled)
            {
                // Double overload, chosen when the limits are floating-point. It also treats a
                // disabled editor as valid.
                SetErrorProvider(ultraNumericEditor, String.Empty);
                return true;
            }

            bool result;

            // ValidateValue leaves its message in the editor's ErrorText, which is then sent on
            // through SetErrorProvider.
            result = ultraNumericEditor.ValidateValue(min, max);

            this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
            return result;
        }

        /// <summary>
        /// ダーティ判定通知イベントを発生する
        /// </summary>
        private void FireDirtyEvent()
        {
            // The flag is set before the event is raised, so handlers that read IsDirty already
            // see true. The event carries no arguments.
            this.IsDirty = true;

            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// 指定したコントロールに対してエラープロバダ、UIパネルにエラー状態を送信する
        /// </summary>
        /// <param name="sender">エラーメッセージを表示するコントロール</param>
        /// <param name="message">エラーメッセージ
        /// 空文字が空ならエラー箇所解除の通知、それ以外はエラーメッセージを通知
        /// </param>
        private void SetErrorProvider(Control sender, String message)
        {
            // Numeric editors show their own error through ErrorText; every other control, such as
            // the comment editor, uses the shared ErrorProvider. An empty message clears the mark.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            if(this.AddErrorEvent != null)
            {
                var Param = new AddErrorInformationEventArgs(this);
                // Listeners receive an ID based on the control's TabIndex, together with the
                // message. An empty message tells them the error on that control is resolved.
                Param.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                Param.Message = message;

                this.AddErrorEvent(sender, Param);
            }
        }

        /// <summary>
        /// Runs after every change of the source combo, including changes made by code in UpdateUI
        /// and CreateSourceVialCombo. It enables only the editors that apply to the chosen mode,
        /// then swaps the remembered and shown values.
        /// </summary>
        private void ComboSourceVial_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();

            // 溶剤バイアル設定変更
            this._ultraNumericSourceTray.Enabled =
                ((EnumSourceVialSetting)this._ultraComboSourceVial.Value == EnumSourceVialSetting.SpecifyVial);
            this._ultraNumericSourceVial.Enabled =
                ((EnumSourceVialSetting)this._ultraComboSourceVial.Value == EnumSourceVialSetting.SpecifyVial);
            // This compares SelectedIndex with SpecifyVial's value 1, which relies on the item
            // order set in CreateSourceVialCombo.
            this._ultraNumericSourceOffset.Enabled =
                (this._ultraComboSourceVial.SelectedIndex != (int)EnumSourceVialSetting.SpecifyVial);

            // Switching to Auto: the tray and vial on screen are saved before the editors are
            // blanked, the saved offset is shown again, and the tray and vial error marks are
            // cleared because those editors no longer apply.
            if ((int)(EnumSourceVialSetting)this._ultraComboSourceVial.Value == (int)EnumSourceVialSetting.Auto)
            {
                // 特定トレイ・ナンバーから自動に変わったとき
                if (_ultraNumericSourceTray.Value != null)
                {
                    // An empty editor leaves the previously remembered value in place.
                    _currentSourceVialTray = (int)_ultraNumericSourceTray.Value;
                }
                if (_ultraNumericSourceVial.Value != null)
                {
                    _currentSourceVial = (int)_ultraNumericSourceVial.Value;
                }

                this._ultraNumericSourceTray.Text = String.Empty;
                this._ultraNumericSourceVial.Text = String.Empty;
                this._ultraNumericSourceOffset.Value = _currentSourceVialOffset;

                SetErrorProvider(this._ultraNumericSourceTray, String.Empty);
                SetErrorProvider(this._ultraNumericSourceVial, String.Empty);

                // Only the offset is checked here; the tray and vial editors are now disabled and
                // need no check.
                ValidateNumeric_Offset(this._ultraNumericSourceOffset);
            }
            else
            {
                // 自動からトレイ・ナンバー設定に変わったときはオフセット値保持
                if (_ultraNumericSourceOffset.Value != null)
                {
                    // Switching to SpecifyVial: the offset is saved, the remembered tray and vial
                    // are shown again, and both are checked at once, tray first, because the vial
                    // limit depends on the tray.
                    _currentSourceVialOffset = (int)_ultraNumericSourceOffset.Value;
                }

                this._ultraNumericSourceTray.Value = _currentSourceVialTray;
                this._ultraNumericSourceVial.Value = _currentSourceVial;
                this._ultraNumericSourceOffset.Text = String.Empty;

                ValidateNumeric_TrayNumber(_ultraNumericSourceTray);
                ValidateNumeric_VialNumber(_ultraNumericSourceVial);

                SetErrorProvider(this._ultraNumericSourceOffset, String.Empty);
            }
        }

        /// <summary>
        /// Same swap as for the source combo, without an offset. Any selection other than
        /// SpecifyVial disables and blanks the tray and vial editors.
        /// </summary>
        private void ComboDiluentVial_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();

            // 希釈液バイアル設定変更
            this._ultraNumericDiluentTray.Enabled =
                ((EnumDiluentVialSetting)this._ultraComboDiluentVial.Value == EnumDiluentVialSetting.SpecifyVial);
            this._ultraNumericDiluentVial.Enabled =
                ((EnumDiluentVialSetting)this._ultraComboDiluentVial.Value == EnumDiluentVialSetting.SpecifyVial);

            if ((EnumDiluentVialSetting)this._ultraComboDiluentVial.Value != EnumDiluentVialSetting.SpecifyVial)
            {
                // 特定トレイ・ナンバーからR0ポートに変わったとき
                if (this._ultraNumericDiluentTray.Value != null)
                {
                    // If the value cannot be cast, the exception is swallowed and the previously
                    // remembered tray stays in place.
                    try
                    {
                        _currentDiluentVialTray = (int)_ultraNumericDiluentTray.Value;
                    }
                    catch (Exception)
                    {
                    }
                }

                if (this._ultraNumericDiluentVial.Value != null)
                {
                    try
                    {
                        _currentDiluentVial = (int)_ultraNumericDiluentVial.Value;
                    }
                    catch
                    {
                    }
                }

                // The editors are blanked after their values are saved, so switching back to
                // SpecifyVial can restore them.
                this._ultraNumericDiluentTray.Text = String.Empty;
                this._ultraNumericDiluentVial.Text = String.Empty;

                SetErrorProvider(this._ultraNumericDiluentTray, String.Empty);
                SetErrorProvider(this._ultraNumericDiluentVial, String.Empty);
            }
            else
            {
                // R0ポートからトレイ・ナンバー設定に変わったとき
                this._ultraNumericDiluentTray.Value = _currentDiluentVialTray;
                // Restores the values saved when the user last left SpecifyVial, or those loaded
                // by UpdateUI, and checks them against the current rack limits.
                this._ultraNumericDiluentVial.Value = _currentDiluentVial;

                ValidateNumeric_TrayNumber(_ultraNumericDiluentTray);
                ValidateNumeric_VialNumber(_ultraNumericDiluentVial);
            }
        }

        /// <summary>
        /// Shared handler for the numeric editors and for the mixing option set's TextChanged.
        /// Every change marks the control dirty, and a change to the dilution factor also
        /// recomputes the read-only dilute-to display.
        /// </summary>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();

            if (sender == this._ultraNumericDilutionFactor)
            {
                // 希釈濃度
                int? dilution = this._ultraNumericDilutionFactor.Value as Int32?;
                // A value that is not an Int32, such as an empty editor, leaves the dilute-to
                // display unchanged.
                if(dilution.HasValue)
                {
                    // 有限値を有効な数値が入っていたら
                    if ((PretreatData.MIN_DILUTION_FACTOR <= dilution) &&
                        (dilution <= PretreatData.MAX_DILUTION_FACTOR))
                    {
                        // Integer division, so the result is truncated. For example, with a
                        // FULL_PERCENT of 100 and a factor of 3, the display shows 33.
                        int diluteTo = PretreatData.FULL_PERCENT / dilution.Value;
                        this._ultraNumericDiluteTo.Value = diluteTo;
                    }
                    else
                    {
                        // それ以外は無効にする
                        this._ultraNumericDiluteTo.Value = DBNull.Value;
                    }
                }

            }
        }

        private void Numeric_Leave(object sender, EventArgs e)
        {
            // トレイ番号のバリデートチェック
            bool result = true;
            // Validates only the editor that lost focus. Leaving a valid tray also rechecks the
            // vial (and, for the source, the offset), because their limits depend on the tray
            // number.
            if (sender == this._ultraNumericSourceTray)
            {
                result = ValidateNumeric_TrayNumber(this._ultraNumericSourceTray);
                if (result)
                {
                    ValidateNumeric_VialNumber(this._ultraNumericSourceVial);
                    ValidateNumeric_Offset(this._ultraNumericSourceOffset);
                }
            }
            else if (sender == this._ultraNumericSourceVial)
            {
                // Only the vial is checked here. Its limit uses the tray editor's current value,
                // or tray 0 while the tray shows an error.
                ValidateNumeric_VialNumber(this._ultraNumericSourceVial);
            }
            else if (sender == this._ultraNumericSourceOffset)
            {
                ValidateNumeric_Offset(this._ultraNumericSourceOffset);
            }
            else if (sender == this._ultraNumericDiluentTray)
            {
                // When the tray is invalid, the vial is not rechecked, so its mark stays as it was
                // until the tray is fixed.
                result = ValidateNumeric_TrayNumber(this._ultraNumericDiluentTray);
                if (result)
                {
                    ValidateNumeric_VialNumber(this._ultraNumericDiluentVial);
                }
            }
            else if (sender == this._ultraNumericDiluentVial)
            {
                ValidateNumeric_VialNumber(this._ultraNumericDiluentVial);
            }
            else if (sender == this._ultraNumericTotalVolume)
            {
                ValidateNumeric(this._ultraNumericTotalVolume,
                    PretreatData.MIN_TOTAL_VOLUME, PretreatData.MAX_TOTAL_VOLUME);
            }
            else if (sender == this._ultraNumericDilutionFactor)
            {
                ValidateNumeric(this._ultraNumericDilutionFactor,
                    PretreatData.MIN_DILUTION_FACTOR, PretreatData.MAX_DILUTION_FACTOR);
            }
            else if (sender == this._ultraNumericMixingCount)
            {
                ValidateNumeric(this._ultraNumericMixingCount,
                    PretreatData.MIN_MIXING_COUNT, PretreatData.MAX_MIXING_COUNT);
            }
            else if (sender == this._ultraNumericMixingVolume)
            {
                ValidateNumeric(this._ultraNumericMixingVolume,
                    PretreatData.MIN_MIXING_VOLUME, this._maxMixingVolume);
            }
            else if (sender == this._ultraNumericWaitTime)
            {
                ValidateNumeric(this._ultraNumericWaitTime,
                    PretreatData.MIN_MIXING_WAIT_TIME, PretreatData.MAX_MIXING_WAIT_TIME);
            }
            else if (sender == this._ultraTextEditorComment)
            {
                // The comment editor is wired to this handler too, so leaving it checks the
                // comment text.
                this.ValidateComment();
            }
        }

        /// <summary>
        /// Checks the comment with PretreatData.ValidateComment and shows or clears the resulting
        /// message on the comment editor.
        /// </summary>
        private bool ValidateComment()
        {
            // This tests the whole user control, not the comment editor: when the control is
            // disabled, the comment always passes and its mark is cleared.
            if(!this.Enabled)
            {
                SetErrorProvider(_ultraTextEditorComment, string.Empty);
                return true;
            }
            
            String errorMessage = String.Empty;
            // PretreatData.ValidateComment supplies the message shown when the comment is
            // rejected.
            bool result = PretreatData.ValidateComment(this._ultraTextEditorComment.Text, out errorMessage);            

            if (result)
            {
                this.SetErrorProvider(this._ultraTextEditorComment, String.Empty);
            }
            else
            {
                this.SetErrorProvider(this._ultraTextEditorComment, errorMessage);
            }
            return result;
        }

        /// <summary>
        /// A comment edit only marks the control dirty; the text is validated when the editor loses
        /// focus.
        /// </summary>
        private void _ultraTextEditorCommnet_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }

        /// <summary>
        /// Pushes the current settings to the parent program screen through
        /// ProgramUI.SetDilutionData. This happens only when a ProgramUI is attached and all fields
        /// pass validation.
        /// </summary>
        private void _ultraButtonApply_Click(object sender, EventArgs e)
        {
            // The dirty event is raised even when nothing is applied, for example when validation
            // fails or no ProgramUI is set.
            this.FireDirtyEvent();

            // 現設定を自動注入設定画面に出る値に設定した設定で更新する
            if (this.ProgramUI != null)
            {
                if (this.ValidateData())
                {
                    PretreatmentDilutionData diluteData = null;
                    this.GetData(out diluteData);

                    // 検証バリデートは内部でやっちゃってるので
                    this.ProgramUI.SetDilutionData(diluteData);
                }
            }
        }
    }
}

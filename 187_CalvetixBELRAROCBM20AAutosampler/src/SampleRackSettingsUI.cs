/*
 * Edits an autosampler method's sample rack, changer stack and L/M/R plate settings, together with
 * the needle stroke for each selected type, and keeps the stroke tables inside the embedded needle
 * stroke child control. UpdateUI loads method data and stroke tables into the combos and numeric
 * editors. The combo, check box and leave handlers write edited strokes back into the child
 * control's rack and stack tables and revalidate them, and GetData reads the screen back into a
 * new method data object. HasNeedleStrokeTable, driven by Model, chooses between the rack/stack
 * panel with stroke editors and the plate panel that holds only three plate combos. Each stroke is
 * checked against a fixed min/max range for its type, and a failed check locks the matching combo
 * as read-only. Edits set IsDirty and raise DirtyEvent, errors go to the parent through
 * AddErrorEvent with IDs offset by 200, and every sample rack state update is reported through the
 * ChangeSampleRack delegate.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    public partial class SampleRackSettingsUI : UserControl
    {
        #region Constant

        /// <summary>
        /// 座標の余白
        /// </summary>
        private static readonly int PADDING = 3;

        /// <summary>
        /// 入力不正発生時のエラーメッセージのインデックスの開始番号
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 200;

        /// <summary>
        /// ニードルストローク設定可能最小値（1.5mLバイアル105本）
        /// </summary>
        private static readonly int RACK_1P5ML_VIAL105_MIN = 17;

        /// <summary>
        /// ニードルストローク設定可能最大値（1.5mLバイアル105本）
        /// </summary>
        private static readonly int RACK_1P5ML_VIAL105_MAX = 54;

        /// <summary>
        /// ニードルストローク設定可能最小値（1.5mLバイアル70本）
        /// </summary>
        private static readonly int RACK_1P5ML_VIAL70_MIN = 17;

        /// <summary>
        /// ニードルストローク設定可能最大値（1.5mLバイアル70本）
        /// </summary>
        private static readonly int RACK_1P5ML_VIAL70_MAX = 54;

        /// <summary>
        /// ニードルストローク設定可能最小値（1ml COOL）
        /// </summary>
        private static readonly int RACK_1ML_COOL_MIN = 17;

        /// <summary>
        /// ニードルストローク設定可能最大値（1ml COOL）
        /// </summary>
        private static readonly int RACK_1ML_COOL_MAX = 54;

        /// <summary>
        /// ニードルストローク設定可能最小値（4ml COOL）
        /// </summary>
        private static readonly int RACK_4ML_COOL_MIN = 17;

        /// <summary>
        /// ニードルストローク設定可能最大値（4ml COOL）
        /// </summary>
        private static readonly int RACK_4ML_COOL_MAX = 54;

        /// <summary>
        /// ニードルストローク設定可能最小値（MTP96 COOL）
        /// </summary>
        private static readonly int RACK_MTP96_COOL_MIN = 10;

        /// <summary>
        /// ニードルストローク設定可能最大値（MTP96 COOL）
        /// </summary>
        private static readonly int RACK_MTP96_COOL_MAX = 52;

        /// <summary>
        /// ニードルストローク設定可能最小値（MTP384 COOL）
        /// </summary>
        private static readonly int RACK_MTP384_COOL_MIN = 10;

        /// <summary>
        /// ニードルストローク設定可能最大値（MTP384 COOL）
        /// </summary>
        private static readonly int RACK_MTP384_COOL_MAX = 52;

        /// <summary>
        /// ニードルストローク設定可能最小値（DeepWell96 COOL）
        /// </summary>
        private static readonly int RACK_DEEP_WELL_96_COOL_MIN = 10;

        /// <summary>
        /// ニードルストローク設定可能最大値（DeepWell96 COOL）
        /// </summary>
        private static readonly int RACK_DEEP_WELL_96_COOL_MAX = 52;

        /// <summary>
        /// ニードルストローク設定可能最小値（DeepWell384 COOL）
        /// </summary>
        private static readonly int RACK_DEEP_WELL_384_COOL_MIN = 10;

        /// <summary>
        /// ニードルストローク設定可能最大値（DeepWell384 COOL）
        /// </summary>
        private static readonly int RACK_DEEP_WELL_384_COOL_MAX = 52;

        /// <summary>
        /// ニードルストローク設定可能最小値（Control Vial）
        /// </summary>
        private static readonly int CONTROL_VIAL_RACK_MIN = 17;

        /// <summary>
        /// ニードルストローク設定可能最大値（Control Vial）
        /// </summary>
        private static readonly int CONTROL_VIAL_RACK_MAX = 54;

        /// <summary>
        /// ニードルストローク設定可能最小値（MTP96）
        /// </summary>
        private static readonly int RACK_MTP_96_MIN = 10;

        /// <summary>
        /// ニードルストローク設定可能最大値（MTP96）
        /// </summary>
        private static readonly int RACK_MTP_96_MAX = 52;

        /// <summary>
        /// ニードルストローク設定可能最小値（DeepWell96）
        /// </summary>
        private static readonly int RACK_DWP_96_MIN = 10;

        /// <summary>
        /// ニードルストローク設定可能最大値（DeepWell96）
        /// </summary>
        private static readonly int RACK_DWP_96_MAX = 52;

        /// <summary>
        /// ニードルストローク設定可能最小値（1.5mLバイアル）
        /// </summary>
        private static readonly int RACK_1P5ML_MIN = 10;

        /// <summary>
        /// ニードルストローク設定可能最大値（1.5mLバイアル）
        /// </summary>
        private static readonly int RACK_1P5ML_MAX = 46;

        /// <summary>
        /// ニードルストローク設定可能最小値（MTP384）
        /// </summary>
        private static readonly int RACK_MTP_384_MIN = 10;

        /// <summary>
        /// ニードルストローク設定可能最大値（MTP384）
        /// </summary>
        private static readonly int RACK_MTP_384_MAX = 52;

        /// <summary>
        /// ニードルストローク設定可能最小値（DeepWell384）
        /// </summary>
        private static readonly int RACK_DWP_384_MIN = 10;

        /// <summary>
        /// ニードルストローク設定可能最大値（DeepWell384）
        /// </summary>
        private static readonly int RACK_DWP_384_MAX = 52;

        #endregion

        #region Event Definition

        /// <summary>
        /// DirtyEvent
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// AddErrorEvent
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>
        /// サンプルラック変更イベントのデリゲート
        /// </summary>
        /// <param name="specifyRacl">サンプルラックを使用するかどうか</param>
        /// <param name="sampleRackType">サンプラックのタイプ</param>
        /// <param name="plateA">チェンジャスタックAのタイプ</param>
        /// <param name="plateB">チェンジャスタックBのタイプ</param>
        /// <param name="plateC">チェンジャスタックCのタイプ</param>
        /// <param name="plateD">チェンジャスタックDのタイプ</param>
        internal delegate void DelegateChangeSampleRack(bool specifyRacl, NeedleStrokeRackData.EnumRackType sampleRackType,
                                                      NeedleStrokeStackData.EnumPlateType plateA,
                                                      NeedleStrokeStackData.EnumPlateType plateB,
                                                      NeedleStrokeStackData.EnumPlateType plateC,
                                                      NeedleStrokeStackData.EnumPlateType plateD);

        /// <summary>
        /// サンプルラック変更
        /// </summary>
        internal DelegateChangeSampleRack ChangeSampleRack;

        #endregion

        #region Member

        /// <summary>
        /// Starts as SIL30AC, which HasNeedleStrokeTable accepts, so until Model is assigned the
        /// control follows the rack/stack layout in every check. Only the Model setter switches the
        /// panels; every other method reads this field directly.
        /// </summary>
        private EnumSamplerType _model = EnumSamplerType.SIL30AC;

        /// <summary>
        /// ラックチェンジャ使用の有無(チェンジャ：true/ラック：false)
        /// </summary>
        private bool _rackChanger = false;

        /// <summary>
        /// IsDirtyプロパティ（画面の情報が編集されたかどうか）
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// 読み取り専用モードかどうか
        /// </summary>
        private bool _isReadOnly = false;

        /// <summary>
        /// 読取専用モード時のデフォルト背景色
        /// </summary>
        private Color _readonlyDefaultBackColor;

        /// <summary>
        /// 読取専用モード時の入力エラー背景色
        /// </summary>
        private Color _readonlyEditErrorBackColor = Color.White;

        #endregion

        #region Property

        /// <summary>
        /// オートサンプラの機種
        /// </summary>
        public EnumSamplerType Model
        {
            get
            {
                return _model;
            }
            set
            {
                // The field is stored before HasNeedleStrokeTable runs because that method
                // switches on _model, not on the value passed to the setter.
                _model = value;

                // Only panel visibility changes here. Combo lists and editor values are not
                // reloaded, so the values shown still come from the last UpdateUI call.
                if (HasNeedleStrokeTable())
                {
                    this._ultraPanelRackStack.Visible = true;
                    this._ultraPanelPlate.Visible = false;
                    return;
                }

                // SIL30ACMP, Unknown and any other model show only the three plate combos, and the
                // rack/stack row is hidden.
                this._ultraPanelRackStack.Visible = false;
                this._ultraPanelPlate.Visible = true;
            }
        }

        /// <summary>
        /// ラックチェンジャ使用の有無(チェンジャ：true/ラック：false)
        /// </summary>
        public bool RackChanger
        {
            get
            {
                return _rackChanger;
            }
            set
            {
                // Every stack label, combo, stroke editor and unit label follows this one flag, so
                // without a changer the row shows only the sample rack combo and its stroke
                // editor.
                _rackChanger = value;

                this._ultraLabelStackA.Visible = _rackChanger;
                this._ultraLabelStackB.Visible = _rackChanger;
                this._ultraLabelStackC.Visible = _rackChanger;
                this._ultraLabelStackD.Visible = _rackChanger;
                this._ultraComboStackA.Visible = _rackChanger;
                this._ultraComboStackB.Visible = _rackChanger;
                this._ultraComboStackC.Visible = _rackChanger;
                this._ultraComboStackD.Visible = _rackChanger;
                this._ultraNumericStackANs.Visible = _rackChanger;
                this._ultraNumericStackBNs.Visible = _rackChanger;
                this._ultraNumericStackCNs.Visible = _rackChanger;
                this._ultraNumericStackDNs.Visible = _rackChanger;
                this._ultraLabelStackANsUnit.Visible = _rackChanger;
                this._ultraLabelStackBNsUnit.Visible = _rackChanger;
                this._ultraLabelStackCNsUnit.Visible = _rackChanger;
                this._ultraLabelStackDNsUnit.Visible = _rackChanger;

                // The child stroke control gets the same flag, so both parts of the screen agree
                // on whether a changer is present.
                this._needleStrokeCommonUI.HasRackChanger = _rackChanger;

                // パネルの高さを調整
                if (!_rackChanger)
                {
                    // Without a changer the panel is sized to the sample rack row plus fixed
                    // space. For example, a combo 21 pixels high gives 21 + 3 + 3 + 100 = 127.
                    this._ultraPanelRackStack.Height = this._ultraComboSampleRack.Height + PADDING + PADDING + 100;
                }
                else
                {
                    // With a changer the panel ends just below the stack A combo. For example,
                    // with Top 120 and Height 21 the result is 120 + 21 + 3 = 144.
                    this._ultraPanelRackStack.Height = this._ultraComboStackA.Top + this._ultraComboStackA.Height + PADDING;
                }

                // ラック選択肢を再作成
                CreateComboRack(this._ultraComboSampleRack);
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// 初期化処理
        /// </summary>
        public SampleRackSettingsUI()
        {
            // Creates every control and wires its handlers. All of the calls below touch those
            // controls, so they must come after it.
            InitializeComponent();

            // Enable状態のの変更
            _needleStrokeCommonUI.UpdateUI();

            // コンボボックスにアイテムを格納
            CreateComboRack(this._ultraComboSampleRack);
            // All four changer stacks and the three L/M/R plates share one list of five plate
            // types, and each starts on its first entry, Rack_MTP_96.
            CreateComboStack(this._ultraComboStackA);
            CreateComboStack(this._ultraComboStackB);
            CreateComboStack(this._ultraComboStackC);
            CreateComboStack(this._ultraComboStackD);
            CreateComboStack(this._ultraComboPlateL);
            CreateComboStack(this._ultraComboPlateR);
            CreateComboStack(this._ultraComboPlateM);

            //デフォルトの背景色を保持しておく。
            _readonlyDefaultBackColor = this._ultraComboSampleRack.Appearance.BackColorDisabled;
        }

        #endregion

        #region Method

        /// <summary>
        /// 読み取り専用モードの設定
        /// </summary>
        /// <param name="readOnly">読み取り専用モード(true/false編集モード)</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // The flag outlives this call. ValidataRackData and ValidataStackData restore a
            // combo's ReadOnly to this value after a passing check, and the check box handler uses
            // it to block toggling.
            _isReadOnly = readOnly;

            // Only the eight combos and the child control are switched here. The five numeric
            // stroke editors keep their own state.
            this._ultraComboSampleRack.ReadOnly = readOnly;
            this._ultraComboStackA.ReadOnly = readOnly;
            this._ultraComboStackB.ReadOnly = readOnly;
            this._ultraComboStackC.ReadOnly = readOnly;
            this._ultraComboStackD.ReadOnly = readOnly;
            this._ultraComboPlateL.ReadOnly = readOnly;
            this._ultraComboPlateM.ReadOnly = readOnly;
            this._ultraComboPlateR.ReadOnly = readOnly;
            this._needleStrokeCommonUI.SetReadOnlyMode(readOnly);

        }

        /// <summary>
        /// 画面の更新
        /// </summary>
        /// <param name="data">サンプルラック情報</param>
        /// <param name="rack">ラックのニードルストローク</param>
        /// <param name="stackA">ラックチェンジャスタックAのニードルストローク</param>
        /// <param name="stackB">ラックチェンジャスタックBのニードルストローク</param>
        /// <param name="stackC">ラックチェンジャスタックCのニードルストローク</param>
        /// <param name="stackD">ラックチェンジャスタックDのニードルストローク</param>
        public void UpdateUI(MethodData.InjectionSettingsData data,
                          CommonData.NeedleStrokeRackData rack,
                          CommonData.NeedleStrokeStackData stackA,
                          CommonData.NeedleStrokeStackData stackB,
                          CommonData.NeedleStrokeStackData stackC,
                          CommonData.NeedleStrokeStackData stackD)
        {
            // Setting Checked can raise CheckedChanged, which marks the form dirty and runs
            // UpdateSampleRackType. This is why IsDirty is cleared at the very end rather than
            // here.
            this._ultraCheckSpecifyRack.Checked = data.CheckRackInAnalysis;
            // Enum.IsDefined rejects stored numbers outside the rack enum. For such a number,
            // neither the combo nor its stroke editor is touched.
            if (Enum.IsDefined(typeof(NeedleStrokeRackData.EnumRackType), data.SamplerRack))
            {
                // FindByDataValue returns null when the type is not in the list, for example
                // ChangerRack while RackChanger is false. The combo then keeps its current
                // selection, and the stroke below is read for that selection.
                if (null != this._ultraComboSampleRack.Items.ValueList.FindByDataValue(data.SamplerRack))
                {
                    this._ultraComboSampleRack.Value = data.SamplerRack;
                }
                // Fills the stroke editor from the table entry that matches whatever the combo now
                // shows, then runs Numeric_Leave on it so the value is written back and
                // range-checked.
                SetEditorValueFromRackData(this._ultraComboSampleRack, this._ultraNumericSampleRackNs, rack);
            }
            // Each changer stack repeats the rack pattern with its own combo, editor and table.
            // Stacks are loaded even while RackChanger is false and their controls are hidden.
            if (Enum.IsDefined(typeof(NeedleStrokeStackData.EnumPlateType), data.ChangerStackA))
            {
                if (null != this._ultraComboStackA.Items.ValueList.FindByDataValue(data.ChangerStackA))
                {
                    this._ultraComboStackA.Value = data.ChangerStackA;
                }
                SetEditorValueFromStackData(this._ultraComboStackA, this._ultraNumericStackANs, stackA);
            }
            if (Enum.IsDefined(typeof(NeedleStrokeStackData.EnumPlateType), data.ChangerStackB))
            {
                if (null != this._ultraComboStackB.Items.ValueList.FindByDataValue(data.ChangerStackB))
                {
                    this._ultraComboStackB.Value = data.ChangerStackB;
                }
                SetEditorValueFromStackData(this._ultraComboStackB, this._ultraNumericStackBNs, stackB);
            }
            if (Enum.IsDefined(typeof(NeedleStrokeStackData.EnumPlateType), data.ChangerStackC))
            {
                if (null != this._ultraComboStackC.Items.ValueList.FindByDataValue(data.ChangerStackC))
                {
                    this._ultraComboStackC.Value = data.ChangerStackC;
                }
                SetEditorValueFromStackData(this._ultraComboStackC, this._ultraNumericStackCNs, stackC);
            }
            if (Enum.IsDefined(typeof(NeedleStrokeStackData.EnumPlateType), data.ChangerStackD))
            {
                if (null != this._ultraComboStackD.Items.ValueList.FindByDataValue(data.ChangerStackD))
                {
                    this._ultraComboStackD.Value = data.ChangerStackD;
                }
                SetEditorValueFromStackData(this._ultraComboStackD, this._ultraNumericStackDNs, stackD);
            }

            // The plates test for None instead of using Enum.IsDefined. None falls back to
            // Rack_MTP_96, the first plate type, while a value missing from the list keeps the
            // current selection.
            if (NeedleStrokeStackData.EnumPlateType.None != data.RackPlateL)
            {
                if (null != this._ultraComboPlateL.Items.ValueList.FindByDataValue(data.RackPlateL))
                {
                    this._ultraComboPlateL.Value = data.RackPlateL;
                }
            }
            else
            {
                this._ultraComboPlateL.Value = NeedleStrokeStackData.EnumPlateType.Rack_MTP_96;
            }
            if (NeedleStrokeStackData.EnumPlateType.None != data.RackPlateM)
            {
                if (null != this._ultraComboPlateM.Items.ValueList.FindByDataValue(data.RackPlateM))
                {
                    this._ultraComboPlateM.Value = data.RackPlateM;
                }
            }
            else
            {
                this._ultraComboPlateM.Value = NeedleStrokeStackData.EnumPlateType.Rack_MTP_96;
            }
            if (NeedleStrokeStackData.EnumPlateType.None != data.RackPlateR)
            {
                if (null != this._ultraComboPlateR.Items.ValueList.FindByDataValue(data.RackPlateR))
                {
                    this._ultraComboPlateR.Value = data.RackPlateR;
                }
            }
            else
            {
                this._ultraComboPlateR.Value = NeedleStrokeStackData.EnumPlateType.Rack_MTP_96;
            }

            // Runs after every combo holds its loaded value, so the enabled states and the
            // ChangeSampleRack notification reflect the loaded selection rather than the index-0
            // defaults.
            UpdateSampleRackType();

            // Hands the five stroke tables to the child control and redraws it before validation.
            // ValidateData looks at the child grid's rows and its own check.
            this._needleStrokeCommonUI.RackData = rack;
            this._needleStrokeCommonUI.StackA = stackA;
            this._needleStrokeCommonUI.StackB = stackB;
            this._needleStrokeCommonUI.StackC = stackC;
            this._needleStrokeCommonUI.StackD = stackD;
            this._needleStrokeCommonUI.UpdateUI();
            // Validation runs while loading so that loaded strokes already outside their range
            // show error markers and lock their combos at once.
            ValidateData();
            // Cleared last because the assignments above can raise change handlers that set
            // IsDirty through FireDirtyEvent.
            this.IsDirty = false;
        }

        /// <summary>
        /// 画面表示項目情報取得
        /// </summary>
        /// <param name="data">サンプルラック情報</param>
        /// <param name="rack">ラックのニードルストローク</param>
        /// <param name="stackA">ラックチェンジャスタックAのニードルストローク</param>
        /// <param name="stackB">ラックチェンジャスタックBのニードルストローク</param>
        /// <param name="stackC">ラックチェンジャスタックCのニードルストローク</param>
        /// <param name="stackD">ラックチェンジャスタックDのニードルストローク</param>
        public void GetData(out MethodData.InjectionSettingsData data,
                            out CommonData.NeedleStrokeRackData rack,
                            out CommonData.NeedleStrokeStackData stackA,
                            out CommonData.NeedleStrokeStackData stackB,
                            out CommonData.NeedleStrokeStackData stackC,
                            out CommonData.NeedleStrokeStackData stackD)
        {
            // Commits any cell still being edited in the child grid, so GetNeedleStrokeData below
            // sees the typed value instead of the old one.
            this._needleStrokeCommonUI._ultraGridNeedleStroke.PerformAction(UltraGridAction.ExitEditMode);

            // A fresh object is filled, so any field not written below keeps the default value of
            // InjectionSettingsData.
            data = new MethodData.InjectionSettingsData();

            data.CheckRackInAnalysis = this._ultraCheckSpecifyRack.Checked;

            // Stroke-table models write the sample rack and, with a changer, the four stacks.
            // Other models write only the three plates, so the two groups are never both taken
            // from the screen.
            if (HasNeedleStrokeTable())    //LCレットの場合
            {
                data.SamplerRack = (NeedleStrokeRackData.EnumRackType)this._ultraComboSampleRack.Value;
                if (this.RackChanger)
                {
                    // A stack combo without a value leaves its field at the default instead of
                    // failing on the cast.
                    if (null != this._ultraComboStackA.Value)
                    {
                        data.ChangerStackA = (NeedleStrokeStackData.EnumPlateType)this._ultraComboStackA.Value;
                    }
                    if (null != this._ultraComboStackB.Value)
                    {
                        data.ChangerStackB = (NeedleStrokeStackData.EnumPlateType)this._ultraComboStackB.Value;
                    }
                    if (null != this._ultraComboStackC.Value)
                    {
                        data.ChangerStackC = (NeedleStrokeStackData.EnumPlateType)this._ultraComboStackC.Value;
                    }
                    if (null != this._ultraComboStackD.Value)
                    {
                        data.ChangerStackD = (NeedleStrokeStackData.EnumPlateType)this._ultraComboStackD.Value;
                    }
                }
            }
            else
            {
                // Plate combos are cast directly. UpdateUI gives each of them a value, using
                // Rack_MTP_96 when the stored plate is None.
                data.RackPlateL = (NeedleStrokeStackData.EnumPlateType)this._ultraComboPlateL.Value;
                data.RackPlateM = (NeedleStrokeStackData.EnumPlateType)this._ultraComboPlateM.Value;
                data.RackPlateR = (NeedleStrokeStackData.EnumPlateType)this._ultraComboPlateR.Value;
            }

            // Grid edits are pulled into the child tables first. GetRackData and GetStackData then
            // overwrite the entry for each selected type with the value in its numeric editor, so
            // the editor wins over the grid for that entry.
            this._needleStrokeCommonUI.GetNeedleStrokeData();
            // Each result is the table that came in. It is updated in place while the check box is
            // set and returned unchanged while it is clear.
            rack = GetRackData(this._needleStrokeCommonUI.RackData, this._ultraComboSampleRack, this._ultraNumericSampleRackNs);
            stackA = GetStackData(this._needleStrokeCommonUI.StackA, this._ultraComboStackA, this._ultraNumericStackANs);
            stackB = GetStackData(this._needleStrokeCommonUI.StackB, this._ultraComboStackB, this._ultraNumericStackBNs);
            stackC = GetStackData(this._needleStrokeCommonUI.StackC, this._ultraComboStackC, this._ultraNumericStackCNs);
            stackD = GetStackData(this._needleStrokeCommonUI.StackD, this._ultraComboStackD, this._ultraNumericStackDNs);
        }

        /// <summary>
        /// 入力値検証処理
        /// </summary>
        /// <returns></returns>
        public bool ValidateData()
        {
            // Commits a pending grid edit before anything is checked, as in GetData.
            this._needleStrokeCommonUI._ultraGridNeedleStroke.PerformAction(UltraGridAction.ExitEditMode);

            bool res = true;

            // グリッドデータ存在チェック
            if (0 == this._needleStrokeCommonUI._ultraGridNeedleStroke.Rows.Count)
            {
                // An empty stroke grid counts as valid and skips every editor check, so no editor
                // error is set or cleared in that case.
                return true;
            }

            // Models without a stroke table have no editors to range-check and return true here.
            if (HasNeedleStrokeTable()) //LCレットの場合
            {
                // Starts from the child grid's own result. Each later check can only turn res
                // false, and all checks still run, so every failing editor shows its error in one
                // pass.
                res = this._needleStrokeCommonUI.ValidateData();

                // The sample rack stroke is checked only when a type with non-empty display text
                // is selected and that type is not ChangerRack, whose stroke editor is hidden. For
                // example, Rack4mL_Cool with a stroke of 60 fails its 17..54 range.
                if (0 <= this._ultraComboSampleRack.SelectedIndex && !this._ultraComboSampleRack.SelectedItem.DisplayText.Equals("") &&
                    NeedleStrokeRackData.EnumRackType.ChangerRack != (NeedleStrokeRackData.EnumRackType)this._ultraComboSampleRack.SelectedItem.DataValue &&
                    !ValidataRackData(this._ultraComboSampleRack, this._ultraNumericSampleRackNs))
                {
                    res = false;
                }

                // A stack editor is enabled only while ChangerRack is the sample rack (see
                // UpdateSampleRackType). While it is disabled its error is cleared instead of
                // being checked.
                if (0 <= this._ultraComboStackA.SelectedIndex && !this._ultraComboStackA.SelectedItem.DisplayText.Equals(""))
                {
                    if (this._ultraNumericStackANs.Enabled)
                    {
                        if (!ValidataStackData(this._ultraComboStackA, this._ultraNumericStackANs))
                        {
                            res = false;
                        }
                    }
                    else
                    {
                        SetErrorProvider(this._ultraNumericStackANs, "");
                    }
                }

                if (0 <= this._ultraComboStackB.SelectedIndex && !this._ultraComboStackB.SelectedItem.DisplayText.Equals(""))
                {
                    if (this._ultraNumericStackBNs.Enabled)
                    {
                        if (!ValidataStackData(this._ultraComboStackB, this._ultraNumericStackBNs))
                        {
                            res = false;
                        }
                    }
                    else
                    {
                        SetErrorProvider(this._ultraNumericStackBNs, "");
                    }
                }

                if (0 <= this._ultraComboStackC.SelectedIndex && !this._ultraComboStackC.SelectedItem.DisplayText.Equals(""))
                {
                    if (this._ultraNumericStackCNs.Enabled)
                    {
                        if (!ValidataStackData(this._ultraComboStackC, this._ultraNumericStackCNs))
                        {
                            res = false;
                        }
                    }
                    else
                    {
                        SetErrorProvider(this._ultraNumericStackCNs, "");
                    }
                }

                if (0 <= this._ultraComboStackD.SelectedIndex && !this._ultraComboStackD.SelectedItem.DisplayText.Equals(""))
                {
                    if (this._ultraNumericStackDNs.Enabled)
                    {
                        if (!ValidataStackData(this._ultraComboStackD, this._ultraNumericStackDNs))
                        {
                            res = false;
                        }
                    }
                    else
                    {
                        SetErrorProvider(this._ultraNumericStackDNs, "");
                    }
                }

            }

            return res;
        }

        /// <summary>
        /// ラック設定コンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        private void CreateComboRack(UltraComboEditor combo)
        {
            // Clearing first lets this run again each time RackChanger changes, without duplicate
            // entries.
            combo.Items.Clear();
            // The eight fixed rack types are always listed, in this order, before any changer
            // entry.
            combo.Items.Add(NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105, GetShowText(NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105));
            combo.Items.Add(NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial70, GetShowText(NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial70));
            combo.Items.Add(NeedleStrokeRackData.EnumRackType.Rack1mL_Cool, GetShowText(NeedleStrokeRackData.EnumRackType.Rack1mL_Cool));
            combo.Items.Add(NeedleStrokeRackData.EnumRackType.Rack4mL_Cool, GetShowText(NeedleStrokeRackData.EnumRackType.Rack4mL_Cool));
            combo.Items.Add(NeedleStrokeRackData.EnumRackType.RackMTP96_Cool, GetShowText(NeedleStrokeRackData.EnumRackType.RackMTP96_Cool));
            combo.Items.Add(NeedleStrokeRackData.EnumRackType.RackMTP384_Cool, GetShowText(NeedleStrokeRackData.EnumRackType.RackMTP384_Cool));
            combo.Items.Add(NeedleStrokeRackData.EnumRackType.RackDeepWell_96_Cool, GetShowText(NeedleStrokeRackData.EnumRackType.RackDeepWell_96_Cool));
            combo.Items.Add(NeedleStrokeRackData.EnumRackType.RackDeepWell_384_Cool, GetShowText(NeedleStrokeRackData.EnumRackType.RackDeepWell_384_Cool));
            // ChangerRack is appended only with a changer, so when present it is the ninth entry,
            // at index 8.
            if (this._rackChanger)
            {
                combo.Items.Add(NeedleStrokeRackData.EnumRackType.ChangerRack, GetShowText(NeedleStrokeRackData.EnumRackType.ChangerRack));
            }

            // Selection resets to the first type, Rack1p5mL_Vial105, so rebuilding the list drops
            // the previous choice until UpdateUI sets it again.
            combo.SelectedIndex = 0;
        }


        /// <summary>
        /// チェンジャスタック設定コンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        private void CreateComboStack(UltraComboEditor combo)
        {
            // Clearing first keeps the five entries unique if the list is rebuilt.
            combo.Items.Clear();
            combo.Items.Add(NeedleStrokeStackData.EnumPlateType.Rack_MTP_96, GetShowText(NeedleStrokeStackData.EnumPlateType.Rack_MTP_96));
            combo.Items.Add(NeedleStrokeStackData.EnumPlateType.Rack_DWP_96, GetShowText(NeedleStrokeStackData.EnumPlateType.Rack_DWP_96));
            combo.Items.Add(NeedleStrokeStackData.EnumPlateType.Rack_1p5mL, GetShowText(NeedleStrokeStackData.EnumPlateType.Rack_1p5mL));
            combo.Items.Add(NeedleStrokeStackData.EnumPlateType.Rack_MTP_384, GetShowText(NeedleStrokeStackData.EnumPlateType.Rack_MTP_384));
            combo.Items.Add(NeedleStrokeStackData.EnumPlateType.Rack_DWP_384, GetShowText(NeedleStrokeStackData.EnumPlateType.Rack_DWP_384));

            // Index 0 is Rack_MTP_96, the same type UpdateUI uses for a plate stored as None.
            combo.SelectedIndex = 0;
        }

        /// <summary>
        /// サンプルラックニードル情報取得
        /// </summary>
        /// <param name="rackData">サンプルラックのニードルストローク</param>
        /// <param name="combo">コンボボックス</param>
        /// <param name="editor">ニードルストローク入力用エディタ</param>
        /// <returns>サンプルラックニードル情報　<see cref="NeedleStrokeRackData"/></returns>
        private NeedleStrokeRackData GetRackData(NeedleStrokeRackData rackData, UltraComboEditor combo, CalvetixNumericEditor editor)
        {
            // While the check box is clear, the editor value is not written, and the table comes
            // back unchanged.
            if (!this._ultraCheckSpecifyRack.Checked)
            {
                return rackData;
            }

            if (null != rackData)
            {
                // Entries are matched by comparing RackCode with the numeric value of the selected
                // type. Only the first match is updated, and a null table is returned as null.
                foreach (NeedleStrokeRackData.RackNeedleStroke data in rackData.NeedleStrokeData)
                {
                    if (0 <= combo.SelectedIndex && data.RackCode == (int)combo.SelectedItem.DataValue)
                    {
                        try
                        {
                            // Unboxing a null Value throws NullReferenceException. It is caught,
                            // so an empty editor leaves the stored stroke unchanged.
                            data.NeedleStroke = (int)editor.Value;
                        }
                        catch (NullReferenceException)
                        {
                            break;
                        }
                        break;
                    }
                }
            }

            // The same object that came in is returned, so callers that assign the result back
            // keep the same instance.
            return rackData;
        }

        /// <summary>
        /// チェンジャスタックニードル情報取得
        /// </summary>
        /// <param name="stackData">チェンジャスタックのニードルストローク</param>
        /// <param name="combo">コンボボックス</param>
        /// <param name="editor">ニードルストローク入力用エディタ</param>
        /// <returns>チェンジャスタックニードル情報　<see cref="NeedleStrokeStackData"/></returns>
        private NeedleStrokeStackData GetStackData(NeedleStrokeStackData stackData, UltraComboEditor combo, CalvetixNumericEditor editor)
        {
            // Same rule as GetRackData: nothing is written while the check box is clear.
            if (!this._ultraCheckSpecifyRack.Checked)
            {
                return stackData;
            }

            if (null != stackData)
            {
                // Stack entries are matched by RackCode against the selected plate type's number,
                // and only the first hit is touched.
                foreach (NeedleStrokeStackData.StackNeedleStroke data in stackData.NeedleStrokeData)
                {
                    if (0 <= combo.SelectedIndex && data.RackCode == (int)combo.SelectedItem.DataValue)
                    {
                        try
                        {
                            // An empty editor throws on this unboxing cast, and the entry keeps
                            // its old stroke.
                            data.NeedleStroke = (int)editor.Value;
                        }
                        catch (NullReferenceException)
                        {
                            break;
                        }
                        break;
                    }
                }
            }

            return stackData;
        }

        /// <summary>
        /// サンプルラック設定可能数値範囲
        /// </summary>
        /// <param name="rackType">サンプルラック種類　<see cref="NeedleStrokeRackData.EnumRackType"/></param>
        /// <param name="min">サンプルラック設定可能数値範囲(Min)</param>
        /// <param name="max">サンプルラック設定可能数値範囲(Max)</param>
        private void GetLimit(NeedleStrokeRackData.EnumRackType rackType, out int min, out int max)
        {
            // Types without a case, such as ChangerRack, keep 0..0. ValidateData and Numeric_Leave
            // never range-check the sample rack while ChangerRack is selected.
            min = 0;
            max = 0;

            switch (rackType)
            {
                // 1.5mLバイアル105本
                case NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105:
                    // The 1.5 mL vial, 1 mL and 4 mL cool racks share 17..54. The plate-based cool
                    // racks below allow 10..52.
                    min = RACK_1P5ML_VIAL105_MIN;

                    max = RACK_1P5ML_VIAL105_MAX;
                    break;

                // 1.5mLバイアル70本
                case NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial70:
                    min = RACK_1P5ML_VIAL70_MIN;
                    max = RACK_1P5ML_VIAL70_MAX;
                    break;

                // 1ml COOL 40本
                case NeedleStrokeRackData.EnumRackType.Rack1mL_Cool:
                    min = RACK_1ML_COOL_MIN;
                    max = RACK_1ML_COOL_MAX;
                    break;

                // 4ml COOL 24-64本
                case NeedleStrokeRackData.EnumRackType.Rack4mL_Cool:
                    min = RACK_4ML_COOL_MIN;
                    max = RACK_4ML_COOL_MAX;
                    break;

                // MTP96 COOL
                case NeedleStrokeRackData.EnumRackType.RackMTP96_Cool:
                    min = RACK_MTP96_COOL_MIN;
                    max = RACK_MTP96_COOL_MAX;
                    break;

                // MTP384 COOL
                case NeedleStrokeRackData.EnumRackType.RackMTP384_Cool:
                    min = RACK_MTP384_COOL_MIN;
                    max = RACK_MTP384_COOL_MAX;
                    break;

                // DeepWell96 COOL
                case NeedleStrokeRackData.EnumRackType.RackDeepWell_96_Cool:
                    min = RACK_DEEP_WELL_96_COOL_MIN;
                    max = RACK_DEEP_WELL_96_COOL_MAX;
                    break;

                // DeepWell384 COOL
                case NeedleStrokeRackData.EnumRackType.RackDeepWell_384_Cool:
                    min = RACK_DEEP_WELL_384_COOL_MIN;
                    max = RACK_DEEP_WELL_384_COOL_MAX;
                    break;

                // Control Vialラック
                case NeedleStrokeRackData.EnumRackType.ControlVialRack:
                    // The control vial rack range matches the vial racks, 17..54.
                    min = CONTROL_VIAL_RACK_MIN;
                    max = CONTROL_VIAL_RACK_MAX;
                    break;
            }
        }

        /// <summary>
        /// チェンジャスタック設定可能数値範囲
        /// </summary>
        /// <param name="plateType">チェンジャスタック種類　<see cref="NeedleStrokeStackData.EnumPlateType"/></param>
        /// <param name="min">チェンジャスタック設定可能数値範囲(Min)</param>
        /// <param name="max">チェンジャスタック設定可能数値範囲(Max)</param>
        private void GetLimit(NeedleStrokeStackData.EnumPlateType plateType, out int min, out int max)
        {
            // Plate types without a case, None among them, yield 0..0.
            min = 0;
            max = 0;

            switch (plateType)
            {
                // MTP96
                case NeedleStrokeStackData.EnumPlateType.Rack_MTP_96:
                    min = RACK_MTP_96_MIN;
                    max = RACK_MTP_96_MAX;
                    break;

                // DWP96
                case NeedleStrokeStackData.EnumPlateType.Rack_DWP_96:
                    min = RACK_DWP_96_MIN;
                    max = RACK_DWP_96_MAX;
                    break;

                // 1.5mLバイアルHolder×1.5mLバイアル
                case NeedleStrokeStackData.EnumPlateType.Rack_1p5mL:
                    // The 1.5 mL holder has the lowest upper limit, 10..46. The other plates allow
                    // 10..52, so a stroke of 50 passes for Rack_MTP_96 but fails here.
                    min = RACK_1P5ML_MIN;
                    max = RACK_1P5ML_MAX;
                    break;

                // MTP384
                case NeedleStrokeStackData.EnumPlateType.Rack_MTP_384:
                    min = RACK_MTP_384_MIN;
                    max = RACK_MTP_384_MAX;
                    break;

                // DWP384
                case NeedleStrokeStackData.EnumPlateType.Rack_DWP_384:
                    min = RACK_DWP_384_MIN;
                    max = RACK_DWP_384_MAX;
                    break;
            }
        }

        /// <summary>
        /// Enum値から表示用文字列を取得する
        /// </summary>
        /// <param name="rackType">ラック種類　<see cref="EnumRackType"/></param>
        /// <returns>表示用文字列</returns>
        private string GetShowText(NeedleStrokeRackData.EnumRackType rackType)
        {
            // Types without a case return an empty string. ValidateData and Numeric_Leave skip any
            // selected item whose display text is empty.
            string text = string.Empty;

            switch (rackType)
            {
                // 1.5mLバイアル105本
                case NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105:
                    // Texts come from the project resources, so the combo entries follow the UI
                    // culture.
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.RackType_Rack1p5mL_Vial105;
                    break;

                // 1.5mLバイアル70本
                case NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial70:
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.RackType_Rack1p5mL_Vial70;
                    break;

                // 1ml COOL 40本
                case NeedleStrokeRackData.EnumRackType.Rack1mL_Cool:
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.RackType_Rack1mL_Cool;
                    break;

                // 4ml COOL 24-64本
                case NeedleStrokeRackData.EnumRackType.Rack4mL_Cool:
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.RackType_Rack4mL_Cool;
                    break;

                // MTP96 COOL
                case NeedleStrokeRackData.EnumRackType.RackMTP96_Cool:
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.RackType_RackMTP96_Cool;
                    break;

                // MTP384 COOL
                case NeedleStrokeRackData.EnumRackType.RackMTP384_Cool:
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.RackType_RackMTP384_Cool;
                    break;

                // DeepWell96 COOL
                case NeedleStrokeRackData.EnumRackType.RackDeepWell_96_Cool:
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.RackType_RackDeepWell_96_Cool;
                    break;

                // DeepWell384 COOL
                case NeedleStrokeRackData.EnumRackType.RackDeepWell_384_Cool:
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.RackType_RackDeepWell_384_Cool;
                    break;

                // Control Vialラック
                case NeedleStrokeRackData.EnumRackType.ControlVialRack:
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.RackType_ControlVialRack;
                    break;

                // Changerラック
                case NeedleStrokeRackData.EnumRackType.ChangerRack:
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.RackType_ChangerRack;
                    break;
            }

            return text;
        }

        /// <summary>
        /// Enum値から表示用文字列を取得する
        /// </summary>
        /// <param name="stackType">チェンジャスタック種類　<see cref="EnumPlateType"/></param>
        /// <returns>表示用文字列</returns>
        private string GetShowText(NeedleStrokeStackData.EnumPlateType stackType)
        {
            // Same fallback as the rack version: a plate type without a case gets empty text.
            string text = string.Empty;

            switch (stackType)
            {
                // MTP96
                case NeedleStrokeStackData.EnumPlateType.Rack_MTP_96:
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.StackType_MTP96;
                    break;

                // DWP96
                case NeedleStrokeStackData.EnumPlateType.Rack_DWP_96:
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.StackType_DWP96;
                    break;

                // 1.5mLバイアルHolder×1.5mLバイアル
                case NeedleStrokeStackData.EnumPlateType.Rack_1p5mL:
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.StackType_1p5mL;
                    break;

                // MTP384
                case NeedleStrokeStackData.EnumPlateType.Rack_MTP_384:
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.StackType_MTP384;
                    break;

                // DWP384
                case NeedleStrokeStackData.EnumPlateType.Rack_DWP_384:
                    text = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.StackType_DWP384;
                    break;
            }

            return text;
        }

        /// <summary>
        /// DirtyEventを発火させるメソッド
        /// </summary>
        private void FireDirtyEvent()
        {
            // IsDirty is set before the event is raised, so a subscriber that reads it already
            // sees the edit.
            this.IsDirty = true;

            // The event has no arguments and is raised only when a subscriber exists.
            if (null != DirtyEvent)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// ErrorProviderの表示処理
        /// </summary>
        /// <param name="sender">表示対象コントロール</param>
        /// <param name="message">エラーメッセージ</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // 先にエラー情報を取るテキストボックスは、個々のプロパティを使ってエラー表示する
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                // Controls other than the numeric editors show their message through the shared
                // ErrorProvider, which the designer binds to this control.
                this._errorProvider.SetError(sender, message);
            }

            // 取込んだエラー情報を、親に渡す
            if (null != AddErrorEvent)
            {
                // Empty messages are forwarded too, so the parent gets cleared states as well as
                // errors for the same ID.
                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
                // IDs are the control's TabIndex plus 200. For example, an editor with TabIndex 7
                // reports as 207.
                e.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                e.Message = message;
                AddErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// サンプルラック検証処理メソッド
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        /// <param name="editor">正当性を検査する数値編集コントロール。</param>
        private bool ValidataRackData(UltraComboEditor combo, CalvetixNumericEditor editor)
        {
            bool res = false;

            // 数値範囲を決定
            int min = 0;
            int max = 0;
            // The selected item's DataValue picks the range. For example, Rack1p5mL_Vial70 gives
            // 17..54.
            GetLimit((NeedleStrokeRackData.EnumRackType)combo.SelectedItem.DataValue, out min, out max);

            // 入力値検証処理呼び出し
            res = ValidateNumeric(editor, min, max);

            // A failing stroke locks its combo, so the rack type cannot be switched while the
            // value is out of range. In read-only mode the background uses the saved disabled
            // color, otherwise white.
            if (!res)
            {
                combo.ReadOnly = true;
                if (this._isReadOnly)
                {
                    combo.Appearance.BackColor = this._readonlyDefaultBackColor;
                }
                else
                {
                    combo.Appearance.BackColor = this._readonlyEditErrorBackColor;
                }
            }
            else
            {
                // A valid value unlocks the combo again, unless read-only mode is set.
                combo.ReadOnly = this._isReadOnly;
            }

            return res;
        }

        /// <summary>
        /// ラックチェンジャスタック検証処理メソッド
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        /// <param name="editor">編集用の数値エディタ</param>
        private bool ValidataStackData(UltraComboEditor combo, CalvetixNumericEditor editor)
        {
            bool res = false;

            // 数値範囲を決定
            int min = 0;
            int max = 0;
            // The selected plate type picks the range. For example, Rack_DWP_384 gives 10..52.
            GetLimit((NeedleStrokeStackData.EnumPlateType)combo.SelectedItem.DataValue, out min, out max);

            // 入力値検証処理呼び出し
            res = ValidateNumeric(editor, min, max);

            if (!res)
            {
                // On failure the stack combo is locked like the rack combo, with the same two
                // background choices.
                combo.ReadOnly = true;
                if (this._isReadOnly)
                {
                    combo.Appearance.BackColor = this._readonlyDefaultBackColor;
                }
                else
                {
                    combo.Appearance.BackColor = this._readonlyEditErrorBackColor;
                }
            }
            else
            {
                // A passing stroke restores the mode-wide read-only state rather than always
                // unlocking the combo.
                combo.ReadOnly = this._isReadOnly;
            }

            // With ChangerRack selected, the sample rack combo is locked while any stack combo is
            // locked, so changer mode cannot be left while a stack stroke fails. It reads the
            // ReadOnly flags set by earlier calls.
            if (0 <= this._ultraComboSampleRack.SelectedIndex && NeedleStrokeRackData.EnumRackType.ChangerRack == (NeedleStrokeRackData.EnumRackType)this._ultraComboSampleRack.SelectedItem.DataValue)
            {
                if (this._ultraComboStackA.ReadOnly || this._ultraComboStackB.ReadOnly || this._ultraComboStackC.ReadOnly || this._ultraComboStackD.ReadOnly)
                {
                    this._ultraComboSampleRack.ReadOnly = true;
                    if (this._isReadOnly)
                    {
                        this._ultraComboSampleRack.Appearance.BackColor = this._readonlyDefaultBackColor;
                    }
                    else
                    {
                        this._ultraComboSampleRack.Appearance.BackColor = this._readonlyEditErrorBackColor;
                    }
                }
                else
                {
                    this._ultraComboSampleRack.ReadOnly = this._isReadOnly;
                }
            }

            return res;
        }

        /// <summary>
        /// 数値コントロール入力値検証処理
        /// </summary>
        /// <param name="ultraNumericEditor">正当性を検査する数値編集コントロール。</param>
        /// <param name="min">検証時に許可される最小値。</param>
        /// <param name="max">検証時に許可される最大値。</param>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {
            // While the whole control is disabled, the editor's error text is cleared, the parent
            // is told, and the value counts as valid.
            if (!this.Enabled)
            {
                ultraNumericEditor.ErrorText = "";
                SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
                return true;
            }

            // The result comes from the editor's ValidateValue with the given range. Its ErrorText
            // is then shown and forwarded whether the check passed or not.
            bool validateResult = ultraNumericEditor.ValidateValue(min, max);

            // 検証結果をエラー表示に反映
            SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);

            return validateResult;
        }

        /// <summary>
        /// ラックチェンジャスタックラックのニードルストローク 
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        /// <param name="editor">ニードルストローク表示エディタ</param>
        /// <param name="data">ラックチェンジャスタックのニードルストローク</param>
        private void SetEditorValueFromRackData(UltraComboEditor combo, CalvetixNumericEditor editor, NeedleStrokeRackData data)
        {
            // A null table leaves the editor as it is, but the write-back and check below still
            // run.
            if (null != data)
            {
                foreach (NeedleStrokeRackData.RackNeedleStroke rackdata  in data.NeedleStrokeData)
                {
                    // Matching works as in GetRackData: RackCode against the selected type's
                    // number, first match only. With no match the editor keeps its previous value.
                    if (0 <= combo.SelectedIndex && rackdata.RackCode == (int)combo.SelectedItem.DataValue)
                    {
                        editor.Value = rackdata.NeedleStroke;
                        break;
                    }
                }
            }

            // Calls the leave handler directly, so loading a value gets the same write-back and
            // range check as leaving the editor. The null event args are never read by that
            // handler.
            Numeric_Leave(editor, null);
        }

        /// <summary>
        /// ラックチェンジャスタックのニードルストローク
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        /// <param name="editor">ニードルストローク表示エディタ</param>
        /// <param name="data">ラックチェンジャスタックのニードルストローク</param>
        private void SetEditorValueFromStackData(UltraComboEditor combo, CalvetixNumericEditor editor, NeedleStrokeStackData data)
        {
            if (null != data)
            {
                foreach (NeedleStrokeStackData.StackNeedleStroke stackdata in data.NeedleStrokeData)
                {
                    if (0 <= combo.SelectedIndex && stackdata.RackCode == (int)combo.SelectedItem.DataValue)
                    {
                        editor.Value = stackdata.NeedleStroke;
                        break;
                    }
                }
            }

            // Numeric_Leave writes back and checks a stack editor only while that editor is
            // enabled, which requires ChangerRack as the sample rack.
            Numeric_Leave(editor, null);
        }

        /// <summary>
        /// サンプルラック設定状態の更新
        /// </summary>
        private void UpdateSampleRackType()
        {
            // These defaults are sent through ChangeSampleRack when the check box is clear or a
            // combo has no value, so listeners always get concrete types.
            NeedleStrokeRackData.EnumRackType rack = NeedleStrokeRackData.EnumRackType.RackMTP384_Cool;
            NeedleStrokeStackData.EnumPlateType stackA = NeedleStrokeStackData.EnumPlateType.Rack_DWP_384;
            NeedleStrokeStackData.EnumPlateType stackB = NeedleStrokeStackData.EnumPlateType.Rack_DWP_384;
            NeedleStrokeStackData.EnumPlateType stackC = NeedleStrokeStackData.EnumPlateType.Rack_DWP_384;
            NeedleStrokeStackData.EnumPlateType stackD = NeedleStrokeStackData.EnumPlateType.Rack_DWP_384;

            // Every combo first follows the check box. While it is checked, the stack combos are
            // overridden below by the ChangerRack selection.
            this._ultraComboPlateL.Enabled = this._ultraCheckSpecifyRack.Checked;
            this._ultraComboPlateM.Enabled = this._ultraCheckSpecifyRack.Checked;
            this._ultraComboPlateR.Enabled = this._ultraCheckSpecifyRack.Checked;

            this._ultraComboSampleRack.Enabled = this._ultraCheckSpecifyRack.Checked;
            this._ultraComboStackA.Enabled = this._ultraCheckSpecifyRack.Checked;
            this._ultraComboStackB.Enabled = this._ultraCheckSpecifyRack.Checked;
            this._ultraComboStackC.Enabled = this._ultraCheckSpecifyRack.Checked;
            this._ultraComboStackD.Enabled = this._ultraCheckSpecifyRack.Checked;

            // With a rack specified, table models show the rack/stack row and hide the stroke
            // grid. With the box clear they show the grid and hide the row.
            if (this._ultraCheckSpecifyRack.Checked)
            {
                if (HasNeedleStrokeTable()) //LCレットの場合
                {
                    this._ultraPanelRackStack.Visible = true;
                    this._ultraPanelNeedleStroke.Visible = false;
                }
                else
                {
                    // Models without a table keep the plate panel enabled and the grid hidden in
                    // both branches. Only the plate combos' Enabled flags follow the check box.
                    this._ultraPanelPlate.Enabled = true;
                    this._ultraPanelNeedleStroke.Visible = false;
                }

                // 現在値取得
                if (null != this._ultraComboSampleRack.Value)
                {
                    rack = (NeedleStrokeRackData.EnumRackType)this._ultraComboSampleRack.Value;
                }
                if (null != this._ultraComboStackA.Value)
                {
                    stackA = (NeedleStrokeStackData.EnumPlateType)this._ultraComboStackA.Value;
                }
                if (null != this._ultraComboStackB.Value)
                {
                    stackB = (NeedleStrokeStackData.EnumPlateType)this._ultraComboStackB.Value;
                }
                if (null != this._ultraComboStackC.Value)
                {
                    stackC = (NeedleStrokeStackData.EnumPlateType)this._ultraComboStackC.Value;
                }
                if (null != this._ultraComboStackD.Value)
                {
                    stackD = (NeedleStrokeStackData.EnumPlateType)this._ultraComboStackD.Value;
                }

                // ChangerRack moves stroke entry to the four stacks. Their combos and editors are
                // enabled, and the sample rack editor is hidden, which can raise
                // Numeric_VisibleChanged to clear its error.
                if (0 <= this._ultraComboSampleRack.SelectedIndex && NeedleStrokeRackData.EnumRackType.ChangerRack == (NeedleStrokeRackData.EnumRackType)this._ultraComboSampleRack.SelectedItem.DataValue)
                {
                    this._ultraComboStackA.Enabled = true;
                    this._ultraComboStackB.Enabled = true;
                    this._ultraComboStackC.Enabled = true;
                    this._ultraComboStackD.Enabled = true;

                    this._ultraNumericStackANs.Enabled = true;
                    this._ultraNumericStackBNs.Enabled = true;
                    this._ultraNumericStackCNs.Enabled = true;
                    this._ultraNumericStackDNs.Enabled = true;

                    this._ultraNumericSampleRackNs.Visible = false;
                    this._ultraLabelSampleRackNsUnit.Visible = false;
                }
                else
                {
                    // Any other rack disables the stacks, so ValidateData and Numeric_Leave clear
                    // their errors instead of checking them.
                    this._ultraComboStackA.Enabled = false;
                    this._ultraComboStackB.Enabled = false;
                    this._ultraComboStackC.Enabled = false;
                    this._ultraComboStackD.Enabled = false;

                    this._ultraNumericStackANs.Enabled = false;
                    this._ultraNumericStackBNs.Enabled = false;
                    this._ultraNumericStackCNs.Enabled = false;
                    this._ultraNumericStackDNs.Enabled = false;

                    this._ultraNumericSampleRackNs.Visible = true;
                    this._ultraLabelSampleRackNsUnit.Visible = true;
                }
            }
            else
            {
                if (HasNeedleStrokeTable()) //LCレットの場合
                {
                    this._ultraPanelRackStack.Visible = false;
                    this._ultraPanelNeedleStroke.Visible = true;
                }
                else
                {
                    this._ultraPanelPlate.Enabled = true;
                    this._ultraPanelNeedleStroke.Visible = false;
                }
            }

            // Listeners are called on every run, changed or not, with the check box state and the
            // five types gathered above.
            if (null != this.ChangeSampleRack)
            {
                this.ChangeSampleRack(this._ultraCheckSpecifyRack.Checked, rack, stackA, stackB, stackC, stackD);
            }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// コンボボックス変更イベントハンドラ
        /// </summary>
        /// <param name="sender">コンボボックス</param>
        /// <param name="e">イベントデータ</param>
        private void Combo_ValueChanged(object sender, EventArgs e)
        {
            // Every combo change marks the form dirty, including changes raised while values are
            // assigned by code.
            FireDirtyEvent();

            // サンプルラック種類を更新
            if (null != sender && (sender == this._ultraComboSampleRack ||
                                   sender == this._ultraComboStackA ||
                                   sender == this._ultraComboStackB ||
                                   sender == this._ultraComboStackC ||
                                   sender == this._ultraComboStackD))
            {
                // Plate combos do not affect enabled states or the ChangeSampleRack notification,
                // so only rack and stack combos trigger this update.
                UpdateSampleRackType();
            }

            if (HasNeedleStrokeTable())
            {
                // Grid edits are pulled into the child tables first, so the editor is loaded from
                // current data.
                this._needleStrokeCommonUI.GetNeedleStrokeData();

                // 更新
                if (sender == this._ultraComboSampleRack)
                {
                    // Shows the stroke stored for the newly chosen type. Its Numeric_Leave call
                    // then writes the value back and range-checks it.
                    SetEditorValueFromRackData(this._ultraComboSampleRack, this._ultraNumericSampleRackNs, this._needleStrokeCommonUI.RackData);
                }
                else if (sender == this._ultraComboStackA)
                {
                    SetEditorValueFromStackData(this._ultraComboStackA, this._ultraNumericStackANs, this._needleStrokeCommonUI.StackA);
                }
                else if (sender == this._ultraComboStackB)
                {
                    SetEditorValueFromStackData(this._ultraComboStackB, this._ultraNumericStackBNs, this._needleStrokeCommonUI.StackB);
                }
                else if (sender == this._ultraComboStackC)
                {
                    SetEditorValueFromStackData(this._ultraComboStackC, this._ultraNumericStackCNs, this._needleStrokeCommonUI.StackC);
                }
                else if (sender == this._ultraComboStackD)
                {
                    SetEditorValueFromStackData(this._ultraComboStackD, this._ultraNumericStackDNs, this._needleStrokeCommonUI.StackD);
                }
            }

            // A full validation follows every combo change, plate combos included, so locks and
            // markers match the new selection.
            ValidateData();
        }

        /// <summary>
        /// チェックボックスのチェック状態が有効かどうか判断する
        /// <para>Readonly状態の場合はチェック状態を操作できないように</para>
        /// </summary>
        /// <param name="sender">コンボボックス</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraCheckSpecifyRack_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            if (sender is UltraCheckEditor && this._isReadOnly)
            {
                // In read-only mode the proposed state is replaced by the current one, so clicking
                // the box leaves it unchanged.
                e.NewCheckState = ((UltraCheckEditor)sender).CheckState;
            }
        }
        /// <summary>
        /// チェックボックスチェック状態変更イベントハンドラ
        /// </summary>
        /// <param name="sender">コンボボックス</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraCheckSpecifyRack_CheckedChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();

            // Enabled states and panels are updated before the editors are refilled, because
            // Numeric_Leave checks each editor's Enabled flag.
            UpdateSampleRackType();

            if (this._ultraCheckSpecifyRack.Checked)
            {
                if (HasNeedleStrokeTable()) //LCレットの場合
                {
                    // Re-checking reloads all five editors from the child tables. Each load also
                    // writes the value back and validates it.
                    this._needleStrokeCommonUI.GetNeedleStrokeData();

                    // 更新
                    SetEditorValueFromRackData(this._ultraComboSampleRack, this._ultraNumericSampleRackNs, this._needleStrokeCommonUI.RackData);
                    SetEditorValueFromStackData(this._ultraComboStackA, this._ultraNumericStackANs, this._needleStrokeCommonUI.StackA);
                    SetEditorValueFromStackData(this._ultraComboStackB, this._ultraNumericStackBNs, this._needleStrokeCommonUI.StackB);
                    SetEditorValueFromStackData(this._ultraComboStackC, this._ultraNumericStackCNs, this._needleStrokeCommonUI.StackC);
                    SetEditorValueFromStackData(this._ultraComboStackD, this._ultraNumericStackDNs, this._needleStrokeCommonUI.StackD);
                }
            }
            else
            {
                if (HasNeedleStrokeTable()) //LCレットの場合
                {
                    // Unchecking clears the errors on all five stroke editors and revalidates only
                    // the grid, which table models now show in place of the rack row.
                    SetErrorProvider(this._ultraNumericSampleRackNs, string.Empty);
                    SetErrorProvider(this._ultraNumericStackANs, string.Empty);
                    SetErrorProvider(this._ultraNumericStackBNs, string.Empty);
                    SetErrorProvider(this._ultraNumericStackCNs, string.Empty);
                    SetErrorProvider(this._ultraNumericStackDNs, string.Empty);

                    this._needleStrokeCommonUI.ValidateData();
                }
            }
        }

        /// <summary>
        /// Numericテキストボックス変更イベントハンドラ
        /// </summary>
        /// <param name="sender">Numericテキストボックス</param>
        /// <param name="e">イベントデータ</param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Typing only marks the form dirty. The value is written back and checked when the
            // editor loses focus.
            FireDirtyEvent();
        }

        /// <summary>
        /// Numericテキストボックスフォーカスアウトイベントハンドラ
        /// </summary>
        /// <param name="sender">Numericテキストボックス</param>
        /// <param name="e">イベントデータ</param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Only table models keep strokes in the child tables, so for other models this handler
            // does nothing.
            if (HasNeedleStrokeTable()) //LCレットの場合
            {
                // Grid edits are pulled first, so the write-back below merges into current tables
                // rather than stale ones.
                this._needleStrokeCommonUI.GetNeedleStrokeData();

                // For the sample rack editor, the value is stored and checked only for a listed,
                // non-ChangerRack type. With the control disabled or ChangerRack chosen, its error
                // is cleared instead.
                if (sender == this._ultraNumericSampleRackNs)
                {
                    if (!this.Enabled)
                    {
                        SetErrorProvider(this._ultraNumericSampleRackNs, String.Empty);
                    }
                    else if (0 <= this._ultraComboSampleRack.SelectedIndex && !this._ultraComboSampleRack.SelectedItem.DisplayText.Equals("") &&
                             NeedleStrokeRackData.EnumRackType.ChangerRack != (NeedleStrokeRackData.EnumRackType)this._ultraComboSampleRack.SelectedItem.DataValue)
                    {
                        // 更新
                        this._needleStrokeCommonUI.RackData = GetRackData(this._needleStrokeCommonUI.RackData, this._ultraComboSampleRack, this._ultraNumericSampleRackNs);

                        //LCレットの場合
                        ValidataRackData(this._ultraComboSampleRack, this._ultraNumericSampleRackNs);
                    }
                    else
                    {
                        SetErrorProvider(this._ultraNumericSampleRackNs, String.Empty);
                    }
                }
                else if (sender == this._ultraNumericStackANs)
                {
                    // Stack editors follow the same pattern: store and check only while the editor
                    // is enabled and its combo shows a listed type, otherwise clear the error.
                    if (!this.Enabled)
                    {
                        SetErrorProvider(this._ultraNumericStackANs, String.Empty);
                    }
                    else if (this._ultraNumericStackANs.Enabled)
                    {
                        if (0 <= this._ultraComboStackA.SelectedIndex && !this._ultraComboStackA.SelectedItem.DisplayText.Equals(""))
                        {
                            // 更新
                            this._needleStrokeCommonUI.StackA = GetStackData(this._needleStrokeCommonUI.StackA, this._ultraComboStackA, this._ultraNumericStackANs);

                            ValidataStackData(this._ultraComboStackA, this._ultraNumericStackANs);
                        }
                    }
                    else
                    {
                        SetErrorProvider(this._ultraNumericStackANs, String.Empty);
                    }
                }
                else if (sender == this._ultraNumericStackBNs)
                {
                    if (this._ultraNumericStackBNs.Enabled)
                    {
                        if (0 <= this._ultraComboStackB.SelectedIndex && !this._ultraComboStackB.SelectedItem.DisplayText.Equals(""))
                        {
                            // 更新
                            this._needleStrokeCommonUI.StackB = GetStackData(this._needleStrokeCommonUI.StackB, this._ultraComboStackB, this._ultraNumericStackBNs);

                            ValidataStackData(this._ultraComboStackB, this._ultraNumericStackBNs);
                        }
                    }
                    else
                    {
                        SetErrorProvider(this._ultraNumericStackBNs, String.Empty);
                    }
                }
                else if (sender == this._ultraNumericStackCNs)
                {
                    if (!this.Enabled)
                    {
                        SetErrorProvider(this._ultraNumericStackCNs, String.Empty);
                    }
                    else if (this._ultraNumericStackCNs.Enabled)
                    {
                        if (0 <= this._ultraComboStackC.SelectedIndex && !this._ultraComboStackC.SelectedItem.DisplayText.Equals(""))
                        {
                            // 更新
                            this._needleStrokeCommonUI.StackC = GetStackData(this._needleStrokeCommonUI.StackC, this._ultraComboStackC, this._ultraNumericStackCNs);

                            ValidataStackData(this._ultraComboStackC, this._ultraNumericStackCNs);
                        }
                    }
                    else
                    {
                        SetErrorProvider(this._ultraNumericStackCNs, String.Empty);
                    }
                }
                else if (sender == this._ultraNumericStackDNs)
                {
                    if (!this.Enabled)
                    {
                        SetErrorProvider(this._ultraNumericStackDNs, String.Empty);
                    }

                    if (this._ultraNumericStackDNs.Enabled)
                    {
                        if (0 <= this._ultraComboStackD.SelectedIndex && !this._ultraComboStackD.SelectedItem.DisplayText.Equals(""))
                        {
                            // 更新
                            this._needleStrokeCommonUI.StackD = GetStackData(this._needleStrokeCommonUI.StackD, this._ultraComboStackD, this._ultraNumericStackDNs);

                            ValidataStackData(this._ultraComboStackD, this._ultraNumericStackDNs);
                        }
                    }
                    else
                    {
                        SetErrorProvider(this._ultraNumericStackDNs, String.Empty);
                    }
                }

                // After any write-back the child grid is redrawn and revalidated, so it shows and
                // checks the stroke just entered.
                this._needleStrokeCommonUI.UpdateUI();
                this._needleStrokeCommonUI.ValidateData();
            }
        }

        /// <summary>
        /// Numericテキストボックス表示関係のイベントハンドラ
        /// </summary>
        /// <param name="sender">Numericテキストボックス</param>
        /// <param name="e">イベントデータ</param>
        private void Numeric_VisibleChanged(object sender, EventArgs e)
        {
            // Only the sample rack editor is wired to this handler. Hiding it when ChangerRack is
            // chosen drops any error it still shows.
            CalvetixNumericEditor ultraNumericEditor = sender as CalvetixNumericEditor;

            if (null != ultraNumericEditor && !ultraNumericEditor.Visible)
            {
                SetErrorProvider(ultraNumericEditor, String.Empty);
            }
        }

        /// <summary>
        /// (ニードルストローク)<AddErrorEvent>イベント処理
        /// </summary>
        /// <param name="sender"><see cref="NeedleStrokeCommonUI"/></param>
        /// <param name="e">入力エラー情報</param>
        private void UserControlUI_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            if (null != AddErrorEvent)
            {
                // Child IDs are shifted by 200 and the parent is set to this control. For example,
                // ID 4 becomes 204. Without a subscriber the args are left untouched.
                e.SenderID += FORM_ERROR_BASE_INDEX;
                e.Parent = this;
                AddErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// (ニードルストローク)<DirtyEvent>イベント処理
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Unlike FireDirtyEvent, this forwards the child's dirty notice without setting
            // IsDirty.
            if (null != DirtyEvent)
            {
                DirtyEvent();
            }
        }
        /// <summary>
        /// (自身)<EnabledChanged>イベント処理
        /// </summary>
        /// <param name="sender"><see cref="SampleRackSettingsUI"/></param>
        /// <param name="e">イベント情報</param>
        private void SampleRackSettingsUI_EnabledChanged(object sender, EventArgs e)
        {
            // Revalidating on enable changes works through ValidateNumeric: while disabled, stroke
            // errors are cleared and count as valid, and on re-enable they are checked again.
            ValidateData();

        }
  
        #endregion

        /// <summary>
        /// ニードルストロークテーブルを持つ機種かどうか
        /// </summary>
        /// <returns>有無</returns>
        private bool HasNeedleStrokeTable()
        {
            // True only for SIL30AC, SIL20A and SIL20AC. SIL30ACMP, Unknown and any other value
            // use the plate layout.
            bool has = false;
            switch (_model)
            {
                case EnumSamplerType.SIL30ACMP:
                    has = false;
                    break;
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20AC:
                    has = true;
                    break;
                case EnumSamplerType.Unknown:
                    has = false;
                    break;
                default:
                    has = false;
                    break;
            }
            return has;
        }
    }
}

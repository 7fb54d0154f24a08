/*
 * A WinForms control for editing the settings of two analog outputs, each with an output-signal
 * combo and a recorder-range combo. UpdateUI loads a DAOutputData into the combos and GetData
 * reads them back into a new DAOutputData; both calls clear IsDirty. SetWavelengthMode and
 * SetTemperature rebuild the signal item lists and keep the current selection where they can. Any
 * combo change goes through Combo_ValueChanged, which raises DirtyEvent and enables a range combo
 * only while its output is in a recorder mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.LCBaseUI;
using CommonEvent = Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.CBM20A.FLD.Properties;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>
    /// DAOutputUIのクラス
    /// </summary>
    public class DAOutputUI : UserControl
    {
        #region DAOutputの値
        /// <summary>
        /// DAOutputの設定データを取得する
        /// </summary>
        public class DAOutputData
        {
            /// <summary>
            /// アナログ出力1のモード
            /// </summary>
            public int AnalogOutput1Mode { get; set; }

            /// <summary>
            /// アナログ出力1のレンジ
            /// </summary>
            public int AnalogOutput1Range { get; set; }

            /// <summary>
            /// アナログ出力2のモード
            /// </summary>
            public int AnalogOutput2Mode { get; set; }

            /// <summary>
            /// アナログ出力2のレンジ
            /// </summary>
            public int AnalogOutput2Range { get; set; }
        }
        #endregion //DAOutputの値

        #region メンバ変数
        private bool isReadOnly;
        /// <summary>
        /// Set by SetTemperature; the cell temperature item is listed only when this and
        /// InstalledTemperetureControlUnit are both true.
        /// </summary>
        private bool controlTemperature;
        private IContainer components;
        /// <summary>
        /// Starts at 4, so all four channel pairs are listed until SetWavelengthMode picks a
        /// smaller mode.
        /// </summary>
        private int wavelengthMode = WAVELENGTH_4_MODE; //波長モード
        #endregion //メンバ変数

        #region 定数
        /// <summary>
        /// Inclusive upper bound, so each range combo gets ten items with values 0 through 9.
        /// </summary>
        private static readonly int MAX_RECORDER_RANGE = 9; //レコーダレンジの最大値

        //アナログ出力コンボボックスの項目番号
        private static readonly int OUTPUT_SIGNAL_CH1_INTEGRATOR = 0; //Integrator
        /// <summary>
        /// These are item data values, not list positions; the two match only while every lower
        /// item is present. With wavelength mode 2, cell temperature (value 8) sits at index 4.
        /// </summary>
        private static readonly int OUTPUT_SIGNAL_CH1_RECORDER = 1; //Recorder(CH1)
        private static readonly int OUTPUT_SIGNAL_CH2_INTEGRATOR = 2; //Integrator
        private static readonly int OUTPUT_SIGNAL_CH2_RECORDER = 3; //Recorder(CH2)
        private static readonly int OUTPUT_SIGNAL_CH3_INTEGRATOR = 4; //Integrator
        private static readonly int OUTPUT_SIGNAL_CH3_RECORDER = 5; //Recorder(CH3)
        private static readonly int OUTPUT_SIGNAL_CH4_INTEGRATOR = 6; //Integrator
        private static readonly int OUTPUT_SIGNAL_CH4_RECORDER = 7; //Recorder(CH4)
        private static readonly int OUTPUT_SIGNAL_CELL_TEMPERATURE = 8; //CellTemperature

        //パラメータチェック用
        private static readonly int WAVELENGTH_2_MODE = 2;
        /// <summary>
        /// UpdateOutputSignalCombo compares each of these with &lt;= against wavelengthMode, so a
        /// larger mode adds the item pairs of every smaller mode as well.
        /// </summary>
        private static readonly int WAVELENGTH_3_MODE = 3;
        private static readonly int WAVELENGTH_4_MODE = 4;
        #endregion //定数

        #region プロパティ
        /// <summary>
        /// IsDirtyプロパティ
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Is Installed TemperatureControlUnit
        /// Default is true.
        /// </summary>
        public bool InstalledTemperetureControlUnit { get; set; }
        #endregion //プロパティ

        #region イベント
        /// <summary>
        /// 変更があったイベント
        /// </summary>
        public event CommonEvent.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// エラー情報を追加するための通知を出す
        /// </summary>
        public event CommonEvent.AddErrorInformationEventHandler AddErrorEvent;
        #endregion //イベント

        #region 初期化処理・解放処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DAOutputUI()
        {
            // InitializeComponent hooks every combo's ValueChanged to Combo_ValueChanged, so the
            // value assignments below and in later calls run that handler.
            InitializeComponent();

            //レコーダレンジのコンボボックスを作成する
            CreateRecorderRangeCombo(_ultraComboRecorderRange1);
            CreateRecorderRangeCombo(_ultraComboRecorderRange2);

            // Only the range combos are filled here; the signal combos stay empty until UpdateUI,
            // SetWavelengthMode or SetTemperature builds them.
            InstalledTemperetureControlUnit = true;
        }

        /// <summary>
        /// 破棄処理を行う
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion //初期化処理、解放処理

        #region コマンド
        /// <summary>
        /// 表示内容を更新する
        /// </summary>
        /// <param name="data"></param>
        public void UpdateUI(DAOutputData data)
        {
            // The item lists are rebuilt first so the incoming modes are matched against the items
            // allowed by the current wavelength mode and temperature setting.
            UpdateOutputSignal();

            //アナログ出力1
            //CBMから取得したデータがリストから見つからなかったら
            //見つからない分を追加する。
            //CBMから取得したデータはどうすることもできない
            try
            {
                _ultraComboOutputSignal1.Value = data.AnalogOutput1Mode;
                // Assigning a value that no item carries leaves SelectedItem null. For example,
                // mode 8 with temperature control off falls back to CH1 integrator (value 0), and
                // that value is written back into data so the caller's object matches what is
                // shown.
                if (_ultraComboOutputSignal1.SelectedItem == null)
                {
                    _ultraComboOutputSignal1.Value = OUTPUT_SIGNAL_CH1_INTEGRATOR;
                    data.AnalogOutput1Mode = OUTPUT_SIGNAL_CH1_INTEGRATOR;
                }
            }
            catch(NullReferenceException)
            {
                // The catch path applies the same CH1 integrator fallback as a missing item.
                _ultraComboOutputSignal1.Value = OUTPUT_SIGNAL_CH1_INTEGRATOR;
                data.AnalogOutput1Mode = OUTPUT_SIGNAL_CH1_INTEGRATOR;
            }
            
            //アナログ出力2
            //CBMから取得したデータがリストから見つからなかったら
            //見つからない分を追加する。
            //CBMから取得したデータはどうすることもできない
            try
            {
                _ultraComboOutputSignal2.Value = data.AnalogOutput2Mode;
                if (_ultraComboOutputSignal2.SelectedItem == null)
                {
                    // Output 2 also falls back to value 0 here, while GetAnalogOutputSignalIndex
                    // falls back to index 1 for this combo.
                    _ultraComboOutputSignal2.Value = OUTPUT_SIGNAL_CH1_INTEGRATOR;
                    data.AnalogOutput2Mode = OUTPUT_SIGNAL_CH1_INTEGRATOR;
                }
            }
            catch(NullReferenceException)
            {
                _ultraComboOutputSignal2.Value = OUTPUT_SIGNAL_CH1_INTEGRATOR;
                data.AnalogOutput2Mode = OUTPUT_SIGNAL_CH1_INTEGRATOR;
            }

            //レコーダレンジ1 
            if (data.AnalogOutput1Mode == OUTPUT_SIGNAL_CH1_RECORDER ||
                data.AnalogOutput1Mode == OUTPUT_SIGNAL_CH2_RECORDER ||
                data.AnalogOutput1Mode == OUTPUT_SIGNAL_CH3_RECORDER ||
                data.AnalogOutput1Mode == OUTPUT_SIGNAL_CH4_RECORDER)
            {
                // A stored range is shown only for the four recorder modes; every other mode
                // resets the range combo to MethodData.INIT_RECORDER_RANGE.
                _ultraComboRecorderRange1.Value = data.AnalogOutput1Range;
            }
            else
            {
                _ultraComboRecorderRange1.Value = MethodData.INIT_RECORDER_RANGE;
            }
            
            //レコーダレンジ2
            if (data.AnalogOutput2Mode == OUTPUT_SIGNAL_CH1_RECORDER ||
                data.AnalogOutput2Mode == OUTPUT_SIGNAL_CH2_RECORDER ||
                data.AnalogOutput2Mode == OUTPUT_SIGNAL_CH3_RECORDER ||
                data.AnalogOutput2Mode == OUTPUT_SIGNAL_CH4_RECORDER)
            {
                _ultraComboRecorderRange2.Value = data.AnalogOutput2Range;
            }
            else
            {
                _ultraComboRecorderRange2.Value = MethodData.INIT_RECORDER_RANGE;
            }
            
            // Cleared last, because the assignments above run Combo_ValueChanged, which sets
            // IsDirty to true.
            IsDirty = false;
        }

        /// <summary>
        /// 表示されているデータを取得する
        /// </summary>
        /// <param name="data"></param>
        public void GetData(out DAOutputData data)
        {
            // A new object is built on every call, so the caller never shares an instance with
            // this control.
            data = new DAOutputData();

            // UpdateUI leaves an item selected in each signal combo, so SelectedItem is read
            // without a check.
            data.AnalogOutput1Mode = (int)_ultraComboOutputSignal1.SelectedItem.DataValue;
            // Each range is read even while its combo is disabled for a non-recorder mode, so the
            // value returned is whatever that combo last held.
            data.AnalogOutput1Range = (int)_ultraComboRecorderRange1.Value;
            data.AnalogOutput2Mode = (int)_ultraComboOutputSignal2.SelectedItem.DataValue;
            data.AnalogOutput2Range = (int)_ultraComboRecorderRange2.Value;

            // Reading the data counts as taking the edit, so the dirty flag is reset.
            IsDirty = false;
        }

        /// <summary>
        /// データの整合性を確認する
        /// OKならtrueを返す
        /// NGならfalseを返す。
        /// </summary>
        /// <returns></returns>
        public bool ValidateData()
        {
            //今のところ数値チェックなし
            return true;
        }

        /// <summary>
        /// リードオンリーモードにする
        /// </summary>
        /// <param name="readOnly"></param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            isReadOnly = readOnly;
            // Only ReadOnly is changed here; the Enabled state of the range combos stays under the
            // control of Combo_ValueChanged.
            _ultraComboOutputSignal1.ReadOnly = readOnly;
            _ultraComboOutputSignal2.ReadOnly = readOnly;
            _ultraComboRecorderRange1.ReadOnly = readOnly;
            _ultraComboRecorderRange2.ReadOnly = readOnly;
        }

        /// <summary>
        /// 波長モードを設定する
        /// </summary>
        /// <param name="mode">波長モードの数</param>
        internal void SetWavelengthMode(int mode)
        {
            wavelengthMode = mode;

            // Rebuilding right away keeps the current selection when its item still exists and
            // otherwise moves it to the combo's fallback index.
            UpdateOutputSignal();
        }

        /// <summary>
        /// アナログ出力のコンボボックスを更新する。
        /// </summary>
        private void UpdateOutputSignal()
        {
            UpdateOutputSignalCombo(_ultraComboOutputSignal1);
            UpdateOutputSignalCombo(_ultraComboOutputSignal2);
        }

        /// <summary>
        /// レコーダレンジのコンボボックスを作成する。
        /// </summary>
        /// <param name="ultraComboRecorderRange"></param>
        private void CreateRecorderRangeCombo(UltraComboEditor ultraComboRecorderRange)
        {
            // Clearing first means a repeated call does not duplicate items; each item's value is
            // the integer range and its text is that number's digits.
            ultraComboRecorderRange.Items.Clear();

            for (int range = 0; range <= MAX_RECORDER_RANGE; range++)
            {
                ultraComboRecorderRange.Items.Add(range, range.ToString());
            }

            // Starts on range 0 until UpdateUI sets a stored or initial range.
            ultraComboRecorderRange.Value = 0;
        }

        /// <summary>
        /// アナログ出力1、アナログ出力2のコンボボックスを更新する。
        /// </summary>
        /// <param name="comboOutputSignal"></param>
        private void UpdateOutputSignalCombo(UltraComboEditor comboOutputSignal)
        {
            //選択されているアイテムを取っておく
            int selectedItemMode = 0;
            // Value is null before the combo is first filled, so the remembered mode is then 0
            // (CH1 integrator).
            if (null != comboOutputSignal.Value)
            {
                // The mode is saved before Items.Clear, which would otherwise lose the selection.
                selectedItemMode = (int)comboOutputSignal.Value;
            }

            //アナログ出力コンボボックスのアイテムを作る
            comboOutputSignal.Items.Clear();
            // The CH1 pair is always present, so indexes 0 and 1 exist in every rebuilt list.
            comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH1_INTEGRATOR,
                Properties.Resources.OutputSignal_Ch1Integrator);
            comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH1_RECORDER,
                Properties.Resources.OutputSignal_Ch1Recorder);

            // For example, wavelength mode 3 adds the CH2 and CH3 pairs, giving six items with
            // values 0 to 5.
            if (WAVELENGTH_2_MODE <= wavelengthMode)
            {
                comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH2_INTEGRATOR,
                    Properties.Resources.OutputSignal_Ch2Integrator);
                comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH2_RECORDER,
                    Properties.Resources.OutputSignal_Ch2Recorder);
            }

            if (WAVELENGTH_3_MODE <= wavelengthMode)
            {
                comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH3_INTEGRATOR,
                    Properties.Resources.OutputSignal_Ch3Integrator);
                comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH3_RECORDER,
                    Properties.Resources.OutputSignal_Ch3Recorder);
            }

            if (WAVELENGTH_4_MODE <= wavelengthMode)
            {
                comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH4_INTEGRATOR,
                    Properties.Resources.OutputSignal_Ch4Integrator);
                comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH4_RECORDER,
                    Properties.Resources.OutputSignal_Ch4Recorder);
            }

            // The cell temperature item is added only when a temperature control unit is installed
            // and SetTemperature has turned control on.
            if (InstalledTemperetureControlUnit && controlTemperature)
            {
                comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CELL_TEMPERATURE,
                    Properties.Resources.OutputSignal_Celltemperature);                
            }

            //選択する項目を選ぶ
            comboOutputSignal.SelectedIndex = GetAnalogOutputSignalIndex(comboOutputSignal, selectedItemMode);
        }

        /// <summary>
        /// 引数のアナログ出力モードからコンボボックスの
        /// インデックスを返す。
        /// </summary>
        /// <param name="comboOutputSignal"></param>
        /// <param name="mode"></param>
        private int GetAnalogOutputSignalIndex(UltraComboEditor comboOutputSignal, int mode)
        {
            // When the mode is not in the list, output 1 falls back to index 0 and output 2 to
            // index 1; both are always present through the CH1 pair.
            int index = OUTPUT_SIGNAL_CH1_INTEGRATOR;

            if (comboOutputSignal == _ultraComboOutputSignal2)
            {
                index = OUTPUT_SIGNAL_CH1_RECORDER;
            }

            // The search compares each item's data value and returns the list position. With
            // wavelength mode 2 and temperature on, the values are 0, 1, 2, 3, 8, so mode 8 gives
            // index 4.
            for(int i = 0; i < comboOutputSignal.Items.Count; i++)
            {
                if (mode == (int)comboOutputSignal.Items[i].DataValue)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// 変更があった時に発行されるイベント
        /// </summary>
        private void FireDirtyEvent()
        {
            // The flag is set before the event is raised, so handlers already see IsDirty as true.
            IsDirty = true;
            // DirtyEvent is raised only when a handler is attached.
            if (null != DirtyEvent)
            {
                DirtyEvent();
            }
        }
        #endregion //コマンド

        #region ウィンドウイベント
        /// <summary>
        /// コンボボックスに変更があった時
        /// UI上の制御を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo_ValueChanged(object sender, EventArgs e)
        {
            // Every combo, including both range combos, marks the control dirty; only the two
            // signal combos go on to the enable logic below.
            FireDirtyEvent();

            if (sender == _ultraComboOutputSignal1)
            {
                if ((int)_ultraComboOutputSignal1.Value == OUTPUT_SIGNAL_CH1_RECORDER ||
                    (int)_ultraComboOutputSignal1.Value == OUTPUT_SIGNAL_CH2_RECORDER ||
                    (int)_ultraComboOutputSignal1.Value == OUTPUT_SIGNAL_CH3_RECORDER ||
                    (int)_ultraComboOutputSignal1.Value == OUTPUT_SIGNAL_CH4_RECORDER)
                {
                    // Only the recorder values 1, 3, 5 and 7 use a range, so integrator and cell
                    // temperature modes disable the range combo.
                    _ultraComboRecorderRange1.Enabled = true;
                }
                else
                {
                    _ultraComboRecorderRange1.Enabled = false;
                }
            }
            else if (sender == _ultraComboOutputSignal2)
            {
                // Output 2 uses the same recorder-only rule for its own range combo.
                if ((int)_ultraComboOutputSignal2.Value == OUTPUT_SIGNAL_CH1_RECORDER ||
                    (int)_ultraComboOutputSignal2.Value == OUTPUT_SIGNAL_CH2_RECORDER ||
                    (int)_ultraComboOutputSignal2.Value == OUTPUT_SIGNAL_CH3_RECORDER ||
                    (int)_ultraComboOutputSignal2.Value == OUTPUT_SIGNAL_CH4_RECORDER)
                {
                    _ultraComboRecorderRange2.Enabled = true;
                }
                else
                {
                    _ultraComboRecorderRange2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 警告情報を返す。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="parent"></param>
        private void FireAddErrorEvent(object sender, Control parent)
        {
            // AddErrorEvent is raised with the parent control wrapped in
            // AddErrorInformationEventArgs, and only when a handler is attached.
            if (null != AddErrorEvent)
            {
                AddErrorEvent(sender, new CommonEvent.AddErrorInformationEventArgs(parent));
            }
        }

        /// <summary>
        /// Set temperature
        /// </summary>
        /// <param name="isControl">Is Control temperature</param>
        internal void SetTemperature(bool isControl)
        {
            // Both lists are rebuilt so the cell temperature item appears or goes away right away,
            // with the selection restored as in SetWavelengthMode.
            controlTemperature = isControl;
            UpdateOutputSignalCombo(_ultraComboOutputSignal1);
            UpdateOutputSignalCombo(_ultraComboOutputSignal2);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Misc.UltraLabel _ultraLabelOutputSignal1;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DAOutputUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelRecorderRange;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelOutputSignal2;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRecorderRange2;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this._ultraComboRecorderRange1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            _ultraLabelOutputSignal1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboOutputSignal1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            _ultraLabelRecorderRange = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboRecorderRange2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ultraLabelOutputSignal2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboOutputSignal2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            _ultraLabelRecorderRange2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraGroupBoxAnalog1 = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxAnalog2 = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRecorderRange1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboOutputSignal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRecorderRange2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboOutputSignal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAnalog1)).BeginInit();
            this._ultraGroupBoxAnalog1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAnalog2)).BeginInit();
            this._ultraGroupBoxAnalog2.SuspendLayout();
            this.SuspendLayout();
            // 
            // appearance1
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelOutputSignal1.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelOutputSignal1, "_ultraLabelOutputSignal1");
            _ultraLabelOutputSignal1.Name = "_ultraLabelOutputSignal1";
            // 
            // appearance2
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelRecorderRange.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelRecorderRange, "_ultraLabelRecorderRange");
            _ultraLabelRecorderRange.Name = "_ultraLabelRecorderRange";
            // 
            // appearance3
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            ultraLabelOutputSignal2.Appearance = appearance3;
            resources.ApplyResources(ultraLabelOutputSignal2, "ultraLabelOutputSignal2");
            ultraLabelOutputSignal2.Name = "ultraLabelOutputSignal2";
            // 
            // appearance4
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelRecorderRange2.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelRecorderRange2, "_ultraLabelRecorderRange2");
            _ultraLabelRecorderRange2.Name = "_ultraLabelRecorderRange2";
            // 
            // _ultraComboRecorderRange1
            // 
            this._ultraComboRecorderRange1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRecorderRange1, "_ultraComboRecorderRange1");
            this._ultraComboRecorderRange1.Name = "_ultraComboRecorderRange1";
            this._ultraComboRecorderRange1.ValueChanged += new System.EventHandler(Combo_ValueChanged);
            // 
            // _ultraComboOutputSignal1
            // 
            this._ultraComboOutputSignal1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboOutputSignal1, "_ultraComboOutputSignal1");
            this._ultraComboOutputSignal1.Name = "_ultraComboOutputSignal1";
            this._ultraComboOutputSignal1.ValueChanged += new System.EventHandler(Combo_ValueChanged);
            // 
            // _ultraComboRecorderRange2
            // 
            this._ultraComboRecorderRange2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRecorderRange2, "_ultraComboRecorderRange2");
            this._ultraComboRecorderRange2.Name = "_ultraComboRecorderRange2";
            this._ultraComboRecorderRange2.ValueChanged += new System.EventHandler(Combo_ValueChanged);
            // 
            // _ultraComboOutputSignal2
            // 
            this._ultraComboOutputSignal2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboOutputSignal2, "_ultraComboOutputSignal2");
            this._ultraComboOutputSignal2.Name = "_ultraComboOutputSignal2";
            this._ultraComboOutputSignal2.ValueChanged += new System.EventHandler(Combo_ValueChanged);
            // 
            // appearance5
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBoxAnalog1.Appearance = appearance5;
            this._ultraGroupBoxAnalog1.Controls.Add(this._ultraComboRecorderRange1);
            this._ultraGroupBoxAnalog1.Controls.Add(this._ultraComboOutputSignal1);
            this._ultraGroupBoxAnalog1.Controls.Add(_ultraLabelRecorderRange);
            this._ultraGroupBoxAnalog1.Controls.Add(_ultraLabelOutputSignal1);
            this._ultraGroupBoxAnalog1.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxAnalog1, "_ultraGroupBoxAnalog1");
            this._ultraGroupBoxAnalog1.Name = "_ultraGroupBoxAnalog1";
            // 
            // appearance6
            // 
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBoxAnalog2.Appearance = appearance6;
            this._ultraGroupBoxAnalog2.Controls.Add(this._ultraComboRecorderRange2);
            this._ultraGroupBoxAnalog2.Controls.Add(this._ultraComboOutputSignal2);
            this._ultraGroupBoxAnalog2.Controls.Add(ultraLabelOutputSignal2);
            this._ultraGroupBoxAnalog2.Controls.Add(_ultraLabelRecorderRange2);
            this._ultraGroupBoxAnalog2.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxAnalog2, "_ultraGroupBoxAnalog2");
            this._ultraGroupBoxAnalog2.Name = "_ultraGroupBoxAnalog2";
            // 
            // DAOutputUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraGroupBoxAnalog2);
            this.Controls.Add(this._ultraGroupBoxAnalog1);
            this.Name = "DAOutputUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRecorderRange1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboOutputSignal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRecorderRange2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboOutputSignal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAnalog1)).EndInit();
            this._ultraGroupBoxAnalog1.ResumeLayout(false);
            this._ultraGroupBoxAnalog1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAnalog2)).EndInit();
            this._ultraGroupBoxAnalog2.ResumeLayout(false);
            this._ultraGroupBoxAnalog2.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// The range combos are filled in the constructor, and the signal combos are rebuilt by
        /// UpdateOutputSignalCombo.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRecorderRange1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboOutputSignal1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRecorderRange2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboOutputSignal2;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxAnalog1;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxAnalog2;

        #endregion
    }
}

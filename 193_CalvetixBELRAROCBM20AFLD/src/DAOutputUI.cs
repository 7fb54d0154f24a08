/*
 * A user control for two analog outputs, each with an output-signal combo and a recorder-range
 * combo, that moves values between the combos and a DAOutputData object. UpdateUI first rebuilds
 * both signal lists for the current wavelength mode and temperature flags, then loads the data.
 * GetData reads the selections back. The internal setters rebuild the signal lists when the mode
 * or the temperature flags change. Every combo shares Combo_ValueChanged, which marks the control
 * dirty and turns the matching range combo on or off. Signal codes are stored as item DataValues,
 * so lists are always searched by value, not by position.
 */
using System;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.FLD.Properties;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// DAOutputUI:提供分析計輸出設定相關的UI。
    /// </summary>
    public partial class DAOutputUI : UserControl
    {
        /// <summary>
        /// 資料輸出範本設定資訊。
        /// </summary>
        public class DAOutputData
        {
            /// <summary>
            /// Analog Output 1 的輸出訊號。
            /// </summary>
            public int AnalogOutput1Mode { get; set; }
            /// <summary>
            /// Analog Output 1 的Recorder Range。
            /// </summary>
            public int AnalogOutput1Range { get; set; }
            /// <summary>
            /// Analog Output 2 的輸出訊號。
            /// </summary>
            public int AnalogOutput2Mode { get; set; }
            /// <summary>
            /// Analog Output 2 的Recorder Range。
            /// </summary>
            public int AnalogOutput2Range { get; set; }
        }

        /// <summary>
        /// The range combos hold the integers 0 to MAX_RECORDER_RANGE inclusive, which is ten items
        /// for 9.
        /// </summary>
        private static readonly int MAX_RECORDER_RANGE = 9;
        /// <summary>
        /// Signal codes stored as item DataValues and in the DAOutputData mode fields: even codes
        /// are integrators, odd codes 1, 3, 5 and 7 are recorders, and 8 is cell temperature.
        /// </summary>
        private static readonly int OUTPUT_SIGNAL_CH1_INTEGRATOR = 0;
        private static readonly int OUTPUT_SIGNAL_CH1_RECORDER = 1;
        private static readonly int OUTPUT_SIGNAL_CH2_INTEGRATOR = 2;
        private static readonly int OUTPUT_SIGNAL_CH2_RECORDER = 3;
        private static readonly int OUTPUT_SIGNAL_CH3_INTEGRATOR = 4;
        private static readonly int OUTPUT_SIGNAL_CH3_RECORDER = 5;
        private static readonly int OUTPUT_SIGNAL_CH4_INTEGRATOR = 6;
        private static readonly int OUTPUT_SIGNAL_CH4_RECORDER = 7;
        private static readonly int OUTPUT_SIGNAL_CELL_TEMPERATURE = 8;

        /// <summary>
        /// Thresholds compared with &lt;= against _wavelengthMode: a mode of N adds the channel
        /// pairs 2 to N, and a mode below 2 leaves only the Ch1 pair.
        /// </summary>
        private static readonly int WAVELENGTH_2_MODE = 2;
        private static readonly int WAVELENGTH_3_MODE = 3;
        private static readonly int WAVELENGTH_4_MODE = 4;

        /// <summary>
        /// 資料輸出在編輯中的資料可否保存事件
        /// </summary>
        public event DirtyEventHandler DirtyEvent;
        /// <summary>
        /// 所有Control的資料驗證失敗時的事件
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        private bool _isReadOnly;
        /// <summary>
        /// Cell temperature appears in the signal lists only when this and
        /// InstalledTemperetureControlUnit are both true. It starts false, so the item is absent
        /// until SetTemperature(true) is called.
        /// </summary>
        private bool _controlTemperature;
        /// <summary>
        /// 資料輸出在編輯中的資料，是否被修改並沒有保存
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// 表示是否裝備了温度調整ユニット
        /// </summary>
        public bool InstalledTemperetureControlUnit { get; set; }

        /// <summary>
        /// 波長數
        /// </summary>
        private int _wavelengthMode = WAVELENGTH_4_MODE;

        /// <summary>
        /// DAOutputUI的constructor
        /// </summary>
        public DAOutputUI()
        {
            // Must run first, because the combos filled below are created here.
            InitializeComponent();

            // recorder Range值初期化
            CreateRecorderRangeCombo(_ultraComboRecorderRange1);
            CreateRecorderRangeCombo(_ultraComboRecorderRange2);

            // 初期時有温度調整ユニット
            InstalledTemperetureControlUnit = true;
        }

        /// <summary>
        /// 更新UI
        /// </summary>
        /// <param name="data">資料。</param>
        public void UpdateUI(DAOutputData data)
        {
            // Control値初期化
            UpdateOutputSignal();

            // Falls back to code 0 when the stored mode is not offered, and writes the fallback
            // back into the caller's object. Example: with wavelength mode 2 the list holds codes
            // 0 to 3, so a stored mode of 5 leaves SelectedItem null and both the combo and
            // data.AnalogOutput1Mode become 0.
            try
            {
                _ultraComboOutputSignal1.Value = data.AnalogOutput1Mode;
                if (_ultraComboOutputSignal1.SelectedItem == null)
                {
                    _ultraComboOutputSignal1.Value = OUTPUT_SIGNAL_CH1_INTEGRATOR;
                    data.AnalogOutput1Mode = OUTPUT_SIGNAL_CH1_INTEGRATOR;
                }
            }
            catch (NullReferenceException)
            {
                // Applies the same fallback as the null-selection branch when the assignment
                // throws.
                _ultraComboOutputSignal1.Value = OUTPUT_SIGNAL_CH1_INTEGRATOR;
                data.AnalogOutput1Mode = OUTPUT_SIGNAL_CH1_INTEGRATOR;
            }
            // Output 2 uses the same fallback code 0 as output 1.
            try
            {
                _ultraComboOutputSignal2.Value = data.AnalogOutput2Mode;
                if (_ultraComboOutputSignal2.SelectedItem == null)
                {
                    _ultraComboOutputSignal2.Value = OUTPUT_SIGNAL_CH1_INTEGRATOR;
                    data.AnalogOutput2Mode = OUTPUT_SIGNAL_CH1_INTEGRATOR;
                }
            }
            catch (NullReferenceException)
            {
                _ultraComboOutputSignal2.Value = OUTPUT_SIGNAL_CH1_INTEGRATOR;
                data.AnalogOutput2Mode = OUTPUT_SIGNAL_CH1_INTEGRATOR;
            }


            // The stored range is kept only for recorder codes. Any other signal gets
            // MethodData.INIT_RECORDER_RANGE, and this check reads the mode after any fallback
            // above.
            if ((OUTPUT_SIGNAL_CH1_RECORDER == data.AnalogOutput1Mode) ||
                (OUTPUT_SIGNAL_CH2_RECORDER == data.AnalogOutput1Mode) ||
                (OUTPUT_SIGNAL_CH3_RECORDER == data.AnalogOutput1Mode) ||
                (OUTPUT_SIGNAL_CH4_RECORDER == data.AnalogOutput1Mode))
            {
                _ultraComboRecorderRange1.Value = data.AnalogOutput1Range;
            }
            else
            {
                _ultraComboRecorderRange1.Value = MethodData.INIT_RECORDER_RANGE;
            }

            if ((OUTPUT_SIGNAL_CH1_RECORDER == data.AnalogOutput2Mode) ||
                (OUTPUT_SIGNAL_CH2_RECORDER == data.AnalogOutput2Mode) ||
                (OUTPUT_SIGNAL_CH3_RECORDER == data.AnalogOutput2Mode) ||
                (OUTPUT_SIGNAL_CH4_RECORDER == data.AnalogOutput2Mode))
            {
                _ultraComboRecorderRange2.Value = data.AnalogOutput2Range;
            }
            else
            {
                _ultraComboRecorderRange2.Value = MethodData.INIT_RECORDER_RANGE;
            }

            // The assignments above go through Combo_ValueChanged, which sets IsDirty, so freshly
            // loaded data is marked clean last.
            IsDirty = false;
        }

        /// <summary>
        /// 取得UI完成編輯的資料
        /// </summary>
        /// <param name="data">資料。</param>
        public void GetData(out DAOutputData data)
        {
            // Reads the selected item's DataValue for the signal and the raw Value for the range.
            // The range is read even when its combo is disabled, so a non-recorder output returns
            // whatever the range combo currently holds.
            data = new DAOutputData();
            data.AnalogOutput1Mode = (int)_ultraComboOutputSignal1.SelectedItem.DataValue;
            data.AnalogOutput1Range = (int)_ultraComboRecorderRange1.Value;
            data.AnalogOutput2Mode = (int)_ultraComboOutputSignal2.SelectedItem.DataValue;
            data.AnalogOutput2Range = (int)_ultraComboRecorderRange2.Value;

            // Handing the data out counts as saving, so the dirty flag is cleared.
            IsDirty = false;
        }

        /// <summary>
        /// 驗證目前在UI顯示的資料
        /// </summary>
        /// <returns>
        /// 若驗證成功回傳True，否則回傳False。
        /// </returns>
        public bool ValidateData()
        {
            // No checks are made, so the result is always true.
            bool returnValue = true;

            // なにもなし

            return returnValue;
        }

        /// <summary>
        /// Changes only ReadOnly on the four combos and leaves the Enabled state set by
        /// Combo_ValueChanged untouched.
        /// </summary>
        internal void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;
            _ultraComboOutputSignal1.ReadOnly = readOnly;
            _ultraComboOutputSignal2.ReadOnly = readOnly;
            _ultraComboRecorderRange1.ReadOnly = readOnly;
            _ultraComboRecorderRange2.ReadOnly = readOnly;
        }

        /// <summary>
        /// Rebuilds both lists at once, so channels beyond the new count disappear. A selection
        /// that is no longer offered moves to the default index from GetAnalogOutputSignalIndex.
        /// </summary>
        internal void SetWavelengthMode(int mode)
        {
            _wavelengthMode = mode;
            UpdateOutputSignal();
        }

        private void UpdateOutputSignal()
        {
            UpdateOutputSignalCombo(_ultraComboOutputSignal1);
            UpdateOutputSignalCombo(_ultraComboOutputSignal2);
        }

        /// <summary>
        /// Fills the combo with items whose DataValue and text are the same integer, and starts it
        /// at 0.
        /// </summary>
        private void CreateRecorderRangeCombo(Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboRecorderRange)
        {
            ultraComboRecorderRange.Items.Clear();
            for (int i = 0; i <= MAX_RECORDER_RANGE; ++i)
            {
                ultraComboRecorderRange.Items.Add(i, i.ToString());
            }
            ultraComboRecorderRange.Value = 0;
        }

        /// <summary>
        /// Rebuilds the list in ascending code order for the current wavelength mode and
        /// temperature flags, then reselects the previous code if it is still offered.
        /// </summary>
        private void UpdateOutputSignalCombo(Infragistics.Win.UltraWinEditors.UltraComboEditor comboOutputSignal)
        {
            // The current code is captured before Items.Clear drops the selection, and a null
            // Value counts as code 0.
            int analogOutputMode = 0;
            if(comboOutputSignal.Value != null)
            {
                analogOutputMode = (int)comboOutputSignal.Value;
            }

            comboOutputSignal.Items.Clear();
            comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH1_INTEGRATOR, Properties.Resources.OutputSignal_Ch1Integrator);
            comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH1_RECORDER, Properties.Resources.OutputSignal_Ch1Recorder);
            if (WAVELENGTH_2_MODE <= _wavelengthMode)
            {
                comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH2_INTEGRATOR, Properties.Resources.OutputSignal_Ch2Integrator);
                comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH2_RECORDER, Properties.Resources.OutputSignal_Ch2Recorder);
            }
            if (WAVELENGTH_3_MODE <= _wavelengthMode)
            {
                comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH3_INTEGRATOR, Properties.Resources.OutputSignal_Ch3Integrator);
                comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH3_RECORDER, Properties.Resources.OutputSignal_Ch3Recorder);
            }
            if (WAVELENGTH_4_MODE <= _wavelengthMode)
            {
                comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH4_INTEGRATOR, Properties.Resources.OutputSignal_Ch4Integrator);
                comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CH4_RECORDER, Properties.Resources.OutputSignal_Ch4Recorder);
            }
            // The temperature item goes last, so its position depends on the wavelength mode. With
            // mode 4 it sits at index 8, and with mode 2 at index 4, which is why selection
            // searches by DataValue.
            if (InstalledTemperetureControlUnit && _controlTemperature)
            {
                comboOutputSignal.Items.Add(OUTPUT_SIGNAL_CELL_TEMPERATURE, Properties.Resources.OutputSignal_Celltemperature);
            }

            comboOutputSignal.SelectedIndex = GetAnalogOutputSignalIndex(comboOutputSignal, analogOutputMode);
        }

        /// <summary>
        /// Returns the position of the item whose DataValue equals mode, or a default position when
        /// none matches. Example: with list [0,1,2,3] and mode 5, output 1 gets index 0 and output
        /// 2 gets index 1, the Ch1 recorder item.
        /// </summary>
        private int GetAnalogOutputSignalIndex(Infragistics.Win.UltraWinEditors.UltraComboEditor comboOutputSignal, int mode)
        {
            int index = OUTPUT_SIGNAL_CH1_INTEGRATOR;
            if (comboOutputSignal == _ultraComboOutputSignal2)
            {
                // For output 2 the code constant is used as a position, so the default here is the
                // second item.
                index = OUTPUT_SIGNAL_CH1_RECORDER;
            }
            for (int i = 0; i < comboOutputSignal.Items.Count; ++i)
            {
                if ((int)comboOutputSignal.Items[i].DataValue == mode)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// 觸發DirtyEvent
        /// </summary>
        private void FireDirtyEvent()
        {
            // IsDirty is set before the event is raised, so handlers already see true. The null
            // check covers the case where nothing has subscribed.
            this.IsDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// 資料有變更時，觸發IsDirty，代表資料與原本内容不一致
        /// </summary> 
        private void Combo_ValueChanged(object sender, EventArgs e)
        {
            // Any change to any of the four combos marks the data dirty, including a change made
            // by code.
            FireDirtyEvent();

            // Only the signal combos toggle a range combo: its range is enabled for recorder codes
            // 1, 3, 5 and 7 and disabled otherwise. A change to a range combo only marks the data
            // dirty.
            if (sender == _ultraComboOutputSignal1)
            {
                if ((((int)_ultraComboOutputSignal1.Value) == OUTPUT_SIGNAL_CH1_RECORDER) ||
                    (((int)_ultraComboOutputSignal1.Value) == OUTPUT_SIGNAL_CH2_RECORDER) ||
                    (((int)_ultraComboOutputSignal1.Value) == OUTPUT_SIGNAL_CH3_RECORDER) ||
                    (((int)_ultraComboOutputSignal1.Value) == OUTPUT_SIGNAL_CH4_RECORDER))
                {
                    _ultraComboRecorderRange1.Enabled = true;
                }
                else
                {
                    _ultraComboRecorderRange1.Enabled = false;
                }
            }
            else if (sender == _ultraComboOutputSignal2)
            {
                if ((((int)_ultraComboOutputSignal2.Value) == OUTPUT_SIGNAL_CH1_RECORDER) ||
                    (((int)_ultraComboOutputSignal2.Value) == OUTPUT_SIGNAL_CH2_RECORDER) ||
                    (((int)_ultraComboOutputSignal2.Value) == OUTPUT_SIGNAL_CH3_RECORDER) ||
                    (((int)_ultraComboOutputSignal2.Value) == OUTPUT_SIGNAL_CH4_RECORDER))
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
        /// Raises AddErrorEvent with the given sender, and wraps the parent control in
        /// AddErrorInformationEventArgs.
        /// </summary>
        private void FireAddErrorEvent(object sender, Control parent)
        {
            if (this.AddErrorEvent != null)
            {
                this.AddErrorEvent(sender, new
                    AddErrorInformationEventArgs(parent));
            }
        }

        /// <summary>
        /// 指定是否測量Cell Temperature
        /// </summary>
        /// <param name="isControl">true:控制 false:非控制</param>
        internal void SetTemperature(bool isControl)
        {
            // Rebuilds both lists so that code 8 is added or removed. If code 8 was selected and
            // is removed, the combo falls back to its default index. Changing
            // InstalledTemperetureControlUnit alone has no visible effect until a rebuild like
            // this one runs.
            _controlTemperature = isControl;
            UpdateOutputSignalCombo(_ultraComboOutputSignal1);
            UpdateOutputSignalCombo(_ultraComboOutputSignal2);
        }
    }
}

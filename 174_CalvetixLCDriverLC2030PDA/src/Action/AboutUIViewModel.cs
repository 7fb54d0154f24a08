/*
 * Turns a model's configuration and status data into display strings for the flow cell and the D2
 * and W lamps, and reports each change through PropertyChanged. The constructor formats the lamp
 * limit hours from ConfigData once, then subscribes to the model's StatusDataChanged event. Each
 * event reformats every flow cell string and both lamp operating-time strings, appending unit text
 * and decoding the flow cell function bit field into a comma-separated list of names. Each
 * property setter raises PropertyChanged only when the new string differs. Dispose detaches the
 * handler and drops the model, after which Close does nothing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.LC2030.PDA.Properties;

namespace Calvetix.LCDriver.LC2030.PDA.Action
{
    /// <summary>
    /// AboutUIViewModelクラス
    /// </summary>
    internal class AboutUIViewModel : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Appended after every function name and then stripped from the end in
        /// GetCellFunctionString, so the list reads like "A, B".
        /// </summary>
        private static readonly string FunctionDelimiter = ", ";

        /// <summary>
        /// モデル
        /// </summary>
        private IAboutUIModel<ConfigData, StatusData> _model;

        // ------------- private変数 -------------

        private string _FlowCellType; // フローセル種類
        private string _FlowCellID; // フローセルID
        private string _FlowCellFunction;   // フローセル機能
        private string _FlowCellOpticalPathLength; // フローセル光路長
        private string _FlowCellVolume; // フローセル容量
        private string _FlowCellInletVolume; // 移送ライン前後容量 - 入口側
        private string _FlowCellOutletVolume; // 移送ライン前後容量 - 出口側

        /// <summary>
        /// The two limit fields are filled from ConfigData at construction, while the two
        /// operating-time fields, like all flow cell fields, stay null until the first
        /// StatusDataChanged event.
        /// </summary>
        private string _D2LampOperatingTimeLimit; // D2 寿命まで使用可能な時間
        private string _D2LampOperatingTime; // D2点灯時間
        private string _WLampOperatingTimeLimit; // Wランプ 推奨交換時間
        private string _WLampOperatingTime; // Wランプ 点灯時間

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AboutUIViewModel(IAboutUIModel<ConfigData, StatusData> model)
        {
            // The model must not be null, because UpdateConfigData reads it right away and the
            // constructor then subscribes to its event.
            _model = model;

            // Runs only here, so the lamp limit hours reflect ConfigData as it was at
            // construction; an interval of 2000 becomes "2000" followed by a space and the hour
            // unit text.
            this.UpdateConfigData();

            // From here on every status change rebuilds all seven flow cell strings and both
            // operating-time strings; the flow cell type joins ConfigData.ModelName and the status
            // cell type with a space.
            _model.StatusDataChanged += this.OnStatusDataChanged;
        }

        /// <summary>
        /// ConfigData更新
        /// </summary>
        private void UpdateConfigData()
        {
            // D2 寿命まで使用可能な時間
            this.D2LampOperatingTimeLimit = string.Format("{0} {1}", _model.ConfigData.SystemCheck_D2LampChangeInterval, UnitString.Unit_Hour);
            // Wランプ 推奨交換時間
            this.WLampOperatingTimeLimit = string.Format("{0} {1}", _model.ConfigData.SystemCheck_WLampChangeInterval, UnitString.Unit_Hour);
        }

        /// <summary>
        /// StatusData変更通知時のイベントハンドラです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnStatusDataChanged(object sender, EventArgs e)
        {
            // フローセル 種類
            this.FlowCellType = string.Format("{0} {1}", _model.ConfigData.ModelName, _model.StatusData.FlowCellType);
            // フローセル ID
            this.FlowCellID = _model.StatusData.FlowCellID;
            // フローセル 機能ビット列
            this.FlowCellFunction = this.GetCellFunctionString(_model.StatusData.FlowCellFunction);
            // フローセル 光路長
            this.FlowCellOpticalPathLength = string.Format("{0} {1}", _model.StatusData.FlowCellOpticalPathLength, UnitString.Unit_mm);
            // フローセル 容量
            this.FlowCellVolume = string.Format("{0} {1}", _model.StatusData.FlowCellVolume, UnitString.Unit_uL); // 容量 FlowCellVolume

            // 移送ライン前後容量 - 入口側
            this.FlowCellInletVolume = string.Format("{0} {1}", _model.StatusData.FlowCellInletVolume, UnitString.Unit_uL);
            // 移送ライン前後容量 - 出口側
            this.FlowCellOutletVolume = string.Format("{0} {1}", _model.StatusData.FlowCellOutletVolume, UnitString.Unit_uL);

            // D2 点灯時間
            this.D2LampOperatingTime = string.Format("{0} {1}", _model.StatusData.D2LampOperatingTime, UnitString.Unit_Hour);
            // Wランプ 
            this.WLampOperatingTime = string.Format("{0} {1}", _model.StatusData.WLampOperatingTime, UnitString.Unit_Hour);
        }

        /// <summary>
        /// 機能ビット列 文字列取得
        /// ※0xの先頭ビットから順に
        /// ・Bit0  …  温調
        /// ・Bit1  …  可変光路長
        /// ・Bit2~ …  拡張
        /// </summary>
        /// <param name="cellFunction"></param>
        /// <returns></returns>
        private string GetCellFunctionString(int cellFunction)
        {
            // 0x00 … 機能なし
            if (cellFunction == 0)
            {
                // Zero has no set bits, so without this case the loop below would produce an empty
                // string instead of the none text.
                return Properties.Resources.CellFunctionString_None;
            }

            // ビット配列に詰め替える
            var functionBits = Convert.ToString(cellFunction, 2).Select(bitString =>
            {
                // Convert.ToString with base 2 writes the most significant bit first, so Reverse
                // puts bit 0 at index 0; for 6 the string "110" becomes false, true, true. A
                // negative value yields a 32-character two's-complement string, so bit 31 is then
                // listed as well.
                return bitString.Equals('1');
            }).Reverse().ToList();

            // 機能文字列取得
            StringBuilder functionBuilder = new StringBuilder();
            for (int index = 0; index < functionBits.Count(); index++)
            {
                // Clear bits are skipped; for 5 (bits 0 and 2) the builder ends up with the
                // temperature control name, a delimiter, the extra text formatted with 2, and a
                // trailing delimiter.
                if (!functionBits[index]) continue;

                functionBuilder.Append(this.GetCellFunctionName(index));
                functionBuilder.Append(FunctionDelimiter);
            }

            // TrimEnd treats the delimiter as a set of characters, removing every trailing comma
            // and space rather than exactly one ", " pair.
            return functionBuilder.ToString().TrimEnd(FunctionDelimiter.ToArray());
        }

        /// <summary>
        /// 機能名称取得
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private string GetCellFunctionName(int index)
        {
            // The index is the bit position counted from the least significant bit, as produced by
            // the reversed list in GetCellFunctionString.
            switch (index)
            {
                // 温調
                case 0:
                    return Properties.Resources.CellFunctionString_TemperatureControl;
                // 可変光路長
                case 1:
                    return Properties.Resources.CellFunctionString_VariableOpticalPathLength;
                // 拡張
                default:
                    // Bits 2 and above have no fixed name, so the bit index is inserted into the
                    // extra-function format string, giving each a distinct label.
                    return string.Format(Properties.Resources.CellFunctionFormat_Extra, index);
            }
        }

        /// <summary>
        /// Close
        /// </summary>
        public void Close()
        {
            // After Dispose the model is null, so Close returns here instead of throwing.
            if (_model == null) return;

            _model.RequestClose();
        }

        // ---------------------- フローセル情報 -----------------------

        /// <summary>
        /// フローセル 種類
        /// </summary>
        public string FlowCellType
        {
            get
            {
                return _FlowCellType;
            }
            set
            {
                // String == compares contents, so assigning an equal text raises no
                // PropertyChanged; every property below follows this same pattern.
                if (_FlowCellType == value) return;

                _FlowCellType = value;
                RaisePropertyChanged(@"FlowCellType");
            }
        }

        /// <summary>
        /// フローセル ID
        /// </summary>
        public string FlowCellID
        {
            get
            {
                return _FlowCellID;
            }
            set
            {
                if (_FlowCellID == value) return;

                _FlowCellID = value;
                RaisePropertyChanged(@"FlowCellID");
            }
        }

        /// <summary>
        /// フローセル 機能 
        /// </summary>
        public string FlowCellFunction
        {
            get
            {
                return _FlowCellFunction;
            }
            set
            {
                if (_FlowCellFunction == value) return;

                _FlowCellFunction = value;
                // The function text is rebuilt on every status event, but listeners are notified
                // only when the decoded name list actually changes.
                RaisePropertyChanged(@"FlowCellFunction");
            }
        }

        /// <summary>
        /// フローセル 光路長 
        /// </summary>
        public string FlowCellOpticalPathLength
        {
            get
            {
                return _FlowCellOpticalPathLength;
            }
            set
            {
                if (_FlowCellOpticalPathLength == value) return;

                _FlowCellOpticalPathLength = value;
                RaisePropertyChanged(@"FlowCellOpticalPathLength");
            }
        }

        /// <summary>
        /// フローセル 容量 
        /// </summary>
        public string FlowCellVolume
        {
            get
            {
                return _FlowCellVolume;
            }
            set
            {
                if (_FlowCellVolume == value) return;

                _FlowCellVolume = value;
                RaisePropertyChanged(@"FlowCellVolume");
            }
        }

        /// <summary>
        /// フローセル 入口側 容量 
        /// </summary>
        public string FlowCellInletVolume
        {
            get
            {
                return _FlowCellInletVolume;
            }
            set
            {
                if (_FlowCellInletVolume == value) return;

                _FlowCellInletVolume = value;
                RaisePropertyChanged(@"FlowCellInletVolume");
            }
        }

        /// <summary>
        /// フローセル 出口側 容量 
        /// </summary>
        public string FlowCellOutletVolume
        {
            get
            {
                return _FlowCellOutletVolume;
            }
            set
            {
                if (_FlowCellOutletVolume == value) return;

                _FlowCellOutletVolume = value;
                RaisePropertyChanged(@"FlowCellOutletVolume");
            }
        }

        // ---------------------- D2 -----------------------

        /// <summary>
        /// D2 寿命まで使用可能な時間
        /// </summary>
        public string D2LampOperatingTimeLimit
        {
            get
            {
                return _D2LampOperatingTimeLimit;
            }
            set
            {
                if (_D2LampOperatingTimeLimit == value) return;

                _D2LampOperatingTimeLimit = value;
                RaisePropertyChanged(@"D2LampOperatingTimeLimit");
            }
        }

        /// <summary>
        /// D2 点灯時間
        /// </summary>
        public string D2LampOperatingTime
        {
            get
            {
                return _D2LampOperatingTime;
            }
            set
            {
                if (_D2LampOperatingTime == value) return;

                _D2LampOperatingTime = value;
                RaisePropertyChanged(@"D2LampOperatingTime");
            }
        }

        // ---------------------- Wランプ -----------------------
        /// <summary>
        /// Wランプ 推奨交換時間
        /// </summary>
        public string WLampOperatingTimeLimit
        {
            get
            {
                return _WLampOperatingTimeLimit;
            }
            set
            {
                if (_WLampOperatingTimeLimit == value) return;

                _WLampOperatingTimeLimit = value;
                RaisePropertyChanged(@"WLampOperatingTimeLimit");
            }
        }
        /// <summary>
        /// Wランプ 点灯時間
        /// </summary>
        public string WLampOperatingTime
        {
            get
            {
                return _WLampOperatingTime;
            }
            set
            {
                if (_WLampOperatingTime == value) return;

                _WLampOperatingTime = value;
                RaisePropertyChanged(@"WLampOperatingTime");
            }
        }

        # region INotifyPropertyChanged 実装
        /// <summary>
        /// プロパティ変更通知を送信する
        /// </summary>
        /// <param name="propertyName"></param>
        private void RaisePropertyChanged(String propertyName)
        {
            // With no subscriber the event field is null, so invoking it without this check would
            // throw.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// プロパティ変更通知イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region IDispose 実装
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // A second Dispose call returns here, so unsubscribing happens at most once.
            if (_model == null) return;

            // Removing the handler stops the model from calling back into this object and from
            // keeping it reachable through the event.
            _model.StatusDataChanged -= this.OnStatusDataChanged;
            // Clearing the model makes later Close and Dispose calls return early.
            _model = null;
        }
        # endregion

        # region プロパティ

        /// <summary>
        /// フローセル情報を表示するかどうか
        /// </summary>
        public bool HasCellInformation
        {
            get
            {
                // Always false and never raises PropertyChanged, independent of the model's data.
                return false;
            }
        }

        /// <summary>
        /// Wランプ検出器の場合はtrue
        /// </summary>
        public bool HasWLamp
        {
            get
            {
                // Always true, likewise independent of the model and without change notification.
                return true;
            }
        }
        # endregion
    }
}

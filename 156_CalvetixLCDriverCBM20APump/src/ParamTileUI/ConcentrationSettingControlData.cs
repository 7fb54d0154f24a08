/*
 * Backs the concentration keypad the same way the mixing-ratio data does. Pumps B, C and D each
 * have a numeric editor, and the pump A concentration is computed as 100 minus their sum.
 * Initialize gives the three editors the Double type, a starting value and the shared 0–100,
 * one-decimal description. Each edit then fires ConcentrationTextChangedCommand, whose handler
 * refreshes ConcentrationA and IsConcentrationAValid together. ComponentID and the OK and Cancel
 * commands are plain notifying properties; nothing in this class assigns them.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.StatusTile;
using Calvetix.LCDriver.LCBaseUI.UIData;
using System.Windows.Input;

namespace Calvetix.LCDriver.CBM20A.Pump.ParamTileUI
{
    /// <summary>
    /// 濃度の設定の UI データを記述するクラスです．
    /// </summary>
    public class ConcentrationSettingControlData : ViewModelBase
    {
        private const double MIN_PERCENTAGE = 0.0;
        private const double MAX_PERCENTAGE = 100.0;
        private const int DECIMAL_POINT_PERCENTAGE = 1;

        private EnumComponentID _componentID;
        public EnumComponentID ComponentID
        {
            get => _componentID;
            set
            {
                if (_componentID == value)
                    return;
                _componentID = value;
                NotifyPropertyChanged(nameof(ComponentID));
            }
        }

        private string _concentrationA;
        public string ConcentrationA
        {
            get => _concentrationA;
            set
            {
                if (_concentrationA == value)
                    return;
                _concentrationA = value;
                NotifyPropertyChanged(nameof(ConcentrationA));
            }
        }

        /// <summary>
        /// Holds the shared limits, 0 to 100 with one decimal, taken from the constants above.
        /// Initialize hands it to every editor, and the handler checks A against it.
        /// </summary>
        private UIKeyDescription<double> _validationInfo = new UIKeyDescription<double>(MIN_PERCENTAGE, MAX_PERCENTAGE, 0, DECIMAL_POINT_PERCENTAGE, "");

        /// <summary>
        /// 濃度変更用のテンキー（B）の設定
        /// </summary>
        public CalvetixNumericEditorData PumpBNumericEditorData { get; } = new CalvetixNumericEditorData();

        /// <summary>
        /// 濃度変更用のテンキー（C）の設定
        /// </summary>
        public CalvetixNumericEditorData PumpCNumericEditorData { get; } = new CalvetixNumericEditorData();

        /// <summary>
        /// 濃度変更用のテンキー（D）の設定
        /// </summary>
        public CalvetixNumericEditorData PumpDNumericEditorData { get; } = new CalvetixNumericEditorData();

        private bool _isConcentrationAValid;

        /// <summary>
        /// 濃度変更用のテンキー（A）入力値の妥当性
        /// </summary>
        public bool IsConcentrationAValid
        {
            get => _isConcentrationAValid;
            set
            {
                if (_isConcentrationAValid == value)
                    return;
                _isConcentrationAValid = value;
                NotifyPropertyChanged(nameof(IsConcentrationAValid));
            }
        }

        /// <summary>
        /// テンキー（A,B,C,D）の数値更新時に実行するコマンド
        /// </summary>
        public ICommand ConcentrationTextChangedCommand { get; set; }

        private ICommand _concentrationOKButtonCommand;

        /// <summary>
        /// 濃度変更用のテンキーのOKボタンを押下した場合に実行するコマンド
        /// </summary>
        public ICommand ConcentrationOKButtonCommand
        {
            get => _concentrationOKButtonCommand;
            set
            {
                if (_concentrationOKButtonCommand == value)
                    return;
                _concentrationOKButtonCommand = value;
                NotifyPropertyChanged(nameof(ConcentrationOKButtonCommand));
            }
        }

        private ICommand _concentrationCancelButtonCommand;

        /// <summary>
        /// 濃度変更用のテンキーのCancelボタンを押下した場合に実行するコマンド
        /// </summary>
        public ICommand ConcentrationCancelButtonCommand
        {
            get => _concentrationCancelButtonCommand;
            set
            {
                if (_concentrationCancelButtonCommand == value)
                    return;
                _concentrationCancelButtonCommand = value;
                NotifyPropertyChanged(nameof(ConcentrationCancelButtonCommand));
            }
        }

        /// <summary>
        /// ConcentrationSettingControlData クラスを初期化します．
        /// </summary>
        public ConcentrationSettingControlData()
        {
            // Binds the edit command to the recalculation handler. The OK and Cancel commands stay
            // null until assigned from outside.
            ConcentrationTextChangedCommand = new RelayCommand(OnConcentrationTextChagned);
        }

        /// <summary>
        /// 初期化します
        /// </summary>
        /// <param name="pumpB_Conc">ポンプBの濃度</param>
        /// <param name="pumpC_Conc">ポンプCの濃度</param>
        /// <param name="pumpD_Conc">ポンプDの濃度</param>
        public void Initialize(double pumpB_Conc, double pumpC_Conc, double pumpD_Conc)
        {
            // Sets the Double numeric type on the B editor, then seeds its value and limits. C and
            // D follow the same two steps with the same description.
            PumpBNumericEditorData.NumericType = CalvetixNumericEditorData.EnumNumericType.Double;
            PumpBNumericEditorData.SetData(pumpB_Conc, _validationInfo);

            PumpCNumericEditorData.NumericType = CalvetixNumericEditorData.EnumNumericType.Double;
            PumpCNumericEditorData.SetData(pumpC_Conc, _validationInfo);

            PumpDNumericEditorData.NumericType = CalvetixNumericEditorData.EnumNumericType.Double;
            PumpDNumericEditorData.SetData(pumpD_Conc, _validationInfo);
        }

        private void OnConcentrationTextChagned()
        {
            // Any editor whose text does not parse as a double stops the recalculation, so an
            // unparsable B, C or D leaves A and its validity as they were.
            if (!double.TryParse(PumpBNumericEditorData.Value, out var pumpB_Conc))
                return;
            if (!double.TryParse(PumpCNumericEditorData.Value, out var pumpC_Conc))
                return;
            if (!double.TryParse(PumpDNumericEditorData.Value, out var pumpD_Conc))
                return;

            // Example: B = 25, C = 25 and D = 0 give A = 50, shown as "50.0". B, C and D each at
            // 33.3 leave about 0.1, which "F1" renders as "0.1".
            double pumpA_Conc = MAX_PERCENTAGE - pumpB_Conc - pumpC_Conc - pumpD_Conc;

            // The validity flag is assigned before the text, and both come from the same F1
            // string. A negative remainder, from B + C + D above 100, is therefore checked exactly
            // as it is shown.
            IsConcentrationAValid = ValidateDoubleData(nameof(ConcentrationA), pumpA_Conc.ToString("F1"), _validationInfo, out _, true);
            ConcentrationA = pumpA_Conc.ToString("F1");
        }
    }
}

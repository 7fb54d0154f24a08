/*
 * Backs the mixing-ratio keypad. Three numeric editors hold the B, C and D percentages, and the A
 * percentage is derived as whatever remains of 100. Initialize loads B, C and D into their editors
 * with the limits built from the 0–100 and one-decimal constants. The constructor wires
 * MixingPercentTextChangedCommand so that each edit recomputes the A text and its validity flag. A
 * is never typed directly: only that handler writes it, so it stays null until the command first
 * runs. The OK and Cancel commands are assigned from outside and are only stored and announced
 * here.
 */
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.StatusTile;
using Calvetix.LCDriver.LCBaseUI.UIData;
using System.Windows.Input;

namespace Calvetix.LCDriver.CBM20A.Pump.ParamTileUI
{
    /// <summary>
    /// 混合比の設定の UI データを記述するクラスです．
    /// </summary>
    public class BlendingSettingControlData : ViewModelBase
    {
        private const double MIN_PERCENTAGE = 0.0;
        private const double MAX_PERCENTAGE = 100.0;
        private const int DECIMAL_POINT_PERCENTAGE = 1;

        /// <summary>
        /// 液比変更用のテンキー（A）文字列のプロパティ
        /// </summary>
        private string _mixingPercentA;
        public string MixingPercentA
        {
            get => _mixingPercentA;
            set
            {
                if (_mixingPercentA == value)
                    return;
                _mixingPercentA = value;
                NotifyPropertyChanged(nameof(MixingPercentA));
            }
        }

        /// <summary>
        /// The same description is passed to all three editors in Initialize and to the A check in
        /// the handler, so it sets the limits for all four percentages.
        /// </summary>
        private UIKeyDescription<double> _validationInfo = new UIKeyDescription<double>(MIN_PERCENTAGE, MAX_PERCENTAGE, 0, DECIMAL_POINT_PERCENTAGE, "");

        /// <summary>
        /// 液比変更用のテンキー（B）の設定
        /// </summary>
        public CalvetixNumericEditorData MobilePhaseBNumericEditorData { get; } = new CalvetixNumericEditorData();

        /// <summary>
        /// 液比変更用のテンキー（C）の設定
        /// </summary>
        public CalvetixNumericEditorData MobilePhaseCNumericEditorData { get; } = new CalvetixNumericEditorData();

        /// <summary>
        /// 液比変更用のテンキー（D）の設定
        /// </summary>
        public CalvetixNumericEditorData MobilePhaseDNumericEditorData { get; } = new CalvetixNumericEditorData();

        private bool _isMixingPercentAValid;

        /// <summary>
        /// 液比変更用のテンキー（A）入力値の妥当性
        /// </summary>
        public bool IsMixingPercentAValid
        {
            get => _isMixingPercentAValid;
            set
            {
                if (_isMixingPercentAValid == value)
                    return;
                _isMixingPercentAValid = value;
                NotifyPropertyChanged(nameof(IsMixingPercentAValid));
            }
        }

        /// <summary>
        /// テンキー（A,B,C,D）の数値更新時に実行するコマンド
        /// </summary>
        public ICommand MixingPercentTextChangedCommand { get; set; }

        private ICommand _mixingPercentOKButtonCommand;

        /// <summary>
        /// 液比変更用のテンキーのOKボタンを押下した場合に実行するコマンド
        /// </summary>
        public ICommand MixingPercentOKButtonCommand
        {
            get => _mixingPercentOKButtonCommand;
            set
            {
                if (_mixingPercentOKButtonCommand == value)
                    return;
                _mixingPercentOKButtonCommand = value;
                NotifyPropertyChanged(nameof(MixingPercentOKButtonCommand));
            }
        }

        private ICommand _mixingPercentCancelButtonCommand;

        /// <summary>
        /// 液比変更用のテンキーのCancelボタンを押下した場合に実行するコマンド
        /// </summary>
        public ICommand MixingPercentCancelButtonCommand
        {
            get => _mixingPercentCancelButtonCommand;
            set
            {
                if (_mixingPercentCancelButtonCommand == value)
                    return;
                _mixingPercentCancelButtonCommand = value;
                NotifyPropertyChanged(nameof(MixingPercentCancelButtonCommand));
            }
        }

        /// <summary>
        /// BlendingSettingControlData クラスを初期化します．
        /// </summary>
        public BlendingSettingControlData()
        {
            // Only the text-changed command is created here, and the handler is referenced nowhere
            // else, so without this line edits to B, C or D would not refresh A.
            MixingPercentTextChangedCommand = new RelayCommand(OnMobilePhaseMixingPercentChagned);
        }

        /// <summary>
        /// 初期化します
        /// </summary>
        /// <param name="mobilePhaseB_Percent">ポンプBの液比</param>
        /// <param name="mobilePhaseC_Percent">ポンプCの液比</param>
        /// <param name="mobilePhaseD_Percent">ポンプDの液比</param>
        public void Initialize(double mobilePhaseB_Percent, double mobilePhaseC_Percent, double mobilePhaseD_Percent)
        {
            // Each editor is switched to the Double type before SetData gives it its starting
            // value and the shared limits.
            MobilePhaseBNumericEditorData.NumericType = CalvetixNumericEditorData.EnumNumericType.Double;
            MobilePhaseBNumericEditorData.SetData(mobilePhaseB_Percent, _validationInfo);

            MobilePhaseCNumericEditorData.NumericType = CalvetixNumericEditorData.EnumNumericType.Double;
            MobilePhaseCNumericEditorData.SetData(mobilePhaseC_Percent, _validationInfo);

            MobilePhaseDNumericEditorData.NumericType = CalvetixNumericEditorData.EnumNumericType.Double;
            MobilePhaseDNumericEditorData.SetData(mobilePhaseD_Percent, _validationInfo);
        }

        private void OnMobilePhaseMixingPercentChagned()
        {
            // If any of the three editor strings fails double.TryParse, for example an empty
            // entry, the method returns early, and A keeps its previous text and validity.
            if (!double.TryParse(MobilePhaseBNumericEditorData.Value, out var mobilePhaseB_Percent))
                return;
            if (!double.TryParse(MobilePhaseCNumericEditorData.Value, out var mobilePhaseC_Percent))
                return;
            if (!double.TryParse(MobilePhaseDNumericEditorData.Value, out var mobilePhaseD_Percent))
                return;

            // A is the remainder of 100. With B = 20, C = 30.5 and D = 10 it is 39.5 and shows as
            // "39.5". With B = 60, C = 50 and D = 0 it is -10 and shows as "-10.0", which is
            // handed to the same 0–100 check.
            double mobilephaseA = MAX_PERCENTAGE - mobilePhaseB_Percent - mobilePhaseC_Percent - mobilePhaseD_Percent;

            // The formatted string is validated rather than the raw double, and the same "F1" text
            // is then displayed, so the flag describes exactly what A shows. Both TryParse and
            // ToString use the current culture.
            IsMixingPercentAValid = ValidateDoubleData(nameof(MixingPercentA), mobilephaseA.ToString("F1"), _validationInfo, out _, true);
            MixingPercentA = mobilephaseA.ToString("F1");
        }
    }
}

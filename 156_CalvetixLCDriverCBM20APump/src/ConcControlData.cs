/*
 * Holds the B, C and D solvent percentages for a component and derives A as the remainder to 100,
 * rounded to one decimal, for display. It also feeds a nested ConcentrationSettingControlData: the
 * component ID and the OK/Cancel commands pass straight through to it. InitializeConcSettingUI
 * seeds its editors from the current percentages, and ValidateValue reads the edited values back
 * as numbers. Any change to B, C or D recomputes all four rounded values and raises change
 * notifications for the four formatted strings.
 */
using System;
using System.Windows.Input;
using Calvetix.LCDriver.CBM20A.Pump.ParamTileUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// コンポーネント条件詳細設定用DataContext
    /// </summary>
    public class ConcControlData : ViewModelBase
    {
        private bool _canDirectControl;
        private EnumComponentID _componentID;
        private ICommand _setConcentrationParamCommand;
        private double _percentB;
        private double _percentC;
        private double _percentD;
        /// <summary>
        /// Rounded one-decimal copies used only for display; _decimalPercentA is only ever computed
        /// in OnConcentrationChanged and never set from outside.
        /// </summary>
        private decimal _decimalPercentA;
        private decimal _decimalPercentB;
        private decimal _decimalPercentC;
        private decimal _decimalPercentD;

        /// <summary>
        /// Setting this raises no notification by itself, so the formatted strings only refresh on
        /// the next concentration change or a call to FirePropertyChangedManually.
        /// </summary>
        public bool ValueAvailable { get; set; }
        public double PercentB
        {
            get => _percentB;
            set
            {
                // A difference smaller than LC_Constant.DoubleEpsilon counts as unchanged, so no
                // recomputation or notification happens.
                if (Math.Abs(_percentB - value) < LC_Constant.DoubleEpsilon)
                {
                    return;
                }

                _percentB = value;
                OnConcentrationChanged();
            }
        }
        public double PercentC
        {
            get => _percentC;
            set
            {
                if (Math.Abs(_percentC - value) < LC_Constant.DoubleEpsilon)
                {
                    return;
                }

                _percentC = value;
                OnConcentrationChanged();
            }
        }
        public double PercentD
        {
            get => _percentD;
            set
            {
                if (Math.Abs(_percentD - value) < LC_Constant.DoubleEpsilon)
                {
                    return;
                }

                _percentD = value;
                OnConcentrationChanged();
            }
        }

        /// <summary>
        /// Created once and never replaced, so values forwarded into it stay attached to the same
        /// dialog data.
        /// </summary>
        public ConcentrationSettingControlData ConcSettingControlData { get; } = new ConcentrationSettingControlData();
        public bool CanDirectControl
        {
            get => _canDirectControl;
            set
            {
                if (_canDirectControl == value)
                {
                    return;
                }

                _canDirectControl = value;
                NotifyPropertyChanged("CanDirectControl");
            }
        }
        public EnumComponentID ComponentID
        {
            get => _componentID;
            set
            {
                if (_componentID == value)
                {
                    return;
                }

                _componentID = value;
                NotifyPropertyChanged("ComponentID");
                // Forwarded so the settings dialog always works on the same component as this
                // object.
                ConcSettingControlData.ComponentID = value;
            }
        }
        public ICommand SetConcentrationParamCommand
        {
            get => _setConcentrationParamCommand;
            set
            {
                if (_setConcentrationParamCommand == value)
                {
                    return;
                }

                _setConcentrationParamCommand = value;
                NotifyPropertyChanged("SetConcentrationParamCommand");
            }
        }

        /// <summary>
        /// Write-only; the command is stored only on the nested dialog data.
        /// </summary>
        public ICommand ConcentrationOKButtonCommand
        {
            set => ConcSettingControlData.ConcentrationOKButtonCommand = value;
        }

        public ICommand ConcentrationCancelButtonCommand
        {
            set => ConcSettingControlData.ConcentrationCancelButtonCommand = value;
        }

        public string FormattedPercentA
        {
            get
            {
                // While no value is available, all four strings are empty rather than showing
                // stale or zero figures.
                if (!ValueAvailable)
                {
                    return string.Empty;
                }
                return _decimalPercentA.ToString("F1");
            }
        }
        public string FormattedPercentB
        {
            get
            {
                if (!ValueAvailable)
                {
                    return string.Empty;
                }
                return _decimalPercentB.ToString("F1");
            }
        }
        public string FormattedPercentC
        {
            get
            {
                if (!ValueAvailable)
                {
                    return string.Empty;
                }
                return _decimalPercentC.ToString("F1");
            }
        }
        public string FormattedPercentD
        {
            get
            {
                if (!ValueAvailable)
                {
                    return string.Empty;
                }
                return _decimalPercentD.ToString("F1");
            }
        }

        private void OnConcentrationChanged()
        {
            // Each value is rounded before A is derived, so A matches what is displayed; e.g.
            // B=30.04, C=20.06, D=10 gives 30.0, 20.1, 10.0 and A=39.9.
            _decimalPercentB = Math.Round((decimal)_percentB, 1);
            _decimalPercentC = Math.Round((decimal)_percentC, 1);
            _decimalPercentD = Math.Round((decimal)_percentD, 1);

            _decimalPercentA = new decimal(100) - _decimalPercentB - _decimalPercentC - _decimalPercentD;
            // If B+C+D exceeds 100 (e.g. 60+50), A would be -10, so it is clamped to 0 and the
            // shown values then sum to more than 100.
            if (_decimalPercentA < decimal.Zero)
            {
                _decimalPercentA = default;
            }

            NotifyPropertyChanged("FormattedPercentA");
            NotifyPropertyChanged("FormattedPercentB");
            NotifyPropertyChanged("FormattedPercentC");
            NotifyPropertyChanged("FormattedPercentD");
        }

        /// <summary>
        /// Re-runs the rounding and re-raises the four formatted-string notifications without any
        /// percentage changing, for example after ValueAvailable is set.
        /// </summary>
        public void FirePropertyChangedManually()
        {
            OnConcentrationChanged();
        }

        public void InitializeConcSettingUI()
        {
            // Copies the current B, C and D into the dialog's editors; edits made there do not
            // change these properties.
            ConcSettingControlData.Initialize(PercentB, PercentC, PercentD);
        }

        public bool ValidateValue(out double percentB, out double percentC, out double percentD)
        {
            // Outputs are zeroed first so they are assigned even when validation fails.
            percentB = 0;
            percentC = 0; 
            percentD = 0;

            // If any one of the three editors reports an invalid value, the method returns false
            // without reading any of them.
            if (!ConcSettingControlData.PumpBNumericEditorData.IsValueValid ||
                !ConcSettingControlData.PumpCNumericEditorData.IsValueValid ||
                !ConcSettingControlData.PumpDNumericEditorData.IsValueValid)
            {
                return false;
            }

            // Parsing uses the current culture and relies on IsValueValid having accepted each
            // text.
            percentB = double.Parse(ConcSettingControlData.PumpBNumericEditorData.Value);
            percentC = double.Parse(ConcSettingControlData.PumpCNumericEditorData.Value);
            percentD = double.Parse(ConcSettingControlData.PumpDNumericEditorData.Value);

            return true;
        }
    }
}

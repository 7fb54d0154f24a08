using System.ComponentModel;
using System.Linq;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.SystemController.Properties;
using System;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.SystemController.Action
{
    /// <summary>
    /// Screen model for the auto-purge window. The configuration decides which groups and rows are
    /// shown, the method fills names, times and flows, and each status update fills progress and
    /// button states. Every change is raised through PropertyChanged.
    /// </summary>
    public class AutoPurgeUIData : INotifyPropertyChanged
    {
        #region Constants
        // Index of the purge line status/progress.
        private const int ConstPumpFirstPurgeProgress = 0;
        /// <summary>
        /// These index LineStatus and LineProgress in AutoPurgeStatusData. The indices for pumps,
        /// sampler-off, initial concentration, warm-up and the two RI detectors must stay in this
        /// order.
        /// </summary>
        private const int ConstPumpSecondPurgeProgress = 1;
        private const int ConstPumpThirdPurgeProgress = 2;
        private const int ConstPumpFourthPurgeProgress = 3;
        private const int ConstAutoSamplerOffProgress = 4;
        private const int ConstInitConcProgress = 5;
        private const int ConstWarmUpProgress = 6;
        private const int ConstRIDetectorAPurgeProgress = 7;
        private const int ConstRIDetectorBPurgeProgress = 8;

        // Index of the sampler status/progress/purge time.
        private const int ConstAutoSamplerOffPurgeTime = 0;
        /// <summary>
        /// Index 0 of SamplerPurgeTime feeds both the Off purge time and the Measuring purge time.
        /// Of SamplerProgress and SamplerStatus, index 0 is the Measuring line.
        /// </summary>
        private const int ConstAutoSamplerOnMeasuringProgress = 0;
        private const int ConstAutoSamplerOnRinse1Progress = 1;
        private const int ConstAutoSamplerOnRinse2Progress = 2;
        private const int ConstAutoSamplerOnRinse3Progress = 3;
        /// <summary>
        /// This shares index 3 with ConstAutoSamplerOnRinse3Progress. The single-rinse layout reads
        /// the same sampler slot as the third row of the port-A layout.
        /// </summary>
        private const int ConstAutoSamplerOnRinse4Progress = 3;

        // Rinse type.
        private const int ConstRinsingTypeFiveOrSevenSyringe = 2;

        // Rinse port solution.
        private const int ConstRinsingPortSolutionPortAIsRinseValve = 0;
        private const int ConstRinsingPortSolutionPortBIsRinseSolution = 1;
        private const int ConstRinsingPortSolutionPortCIsRinseSolution = 2;

        // Purge line.
        private const int ConstPurgeLineNone = 0;
        /// <summary>
        /// These are the values of a PurgeLine entry. 0 means no purge, and its time is forced to
        /// 0.
        /// </summary>
        private const int ConstPurgeLineA = 1;
        private const int ConstPurgeLineB = 2;
        private const int ConstPurgeLineC = 3;
        private const int ConstPurgeLineD = 4;

        // Pump purge order.
        private const int ConstPumpFirst = 0;
        /// <summary>
        /// These positions in PurgeLine and PurgeTime map to the first through fourth pump rows.
        /// </summary>
        private const int ConstPumpSecond = 1;
        private const int ConstPumpThird = 2;
        private const int ConstPumpFourth = 3;
        #endregion

        private string _remainTime;
        private int _remainProgressBar;
        private bool _runButtonEnable;
        private bool _cancelAllButtonEnable;

        /// <summary>
        /// Data is retrieved after READY.
        /// </summary>
        public bool ReadyState
        {
            get;
            set;
        }

        /// <summary>
        /// Auto-purge is being executed.
        /// </summary>
        public bool AutoPurgeRunState
        {
            get;
            set;
        }

        /// <summary>
        /// Solvent delivery mode.
        /// </summary>
        public EnumSolventDeliveryMode PumpOperationMode
        {
            get;
            set;
        }

        public EnumPumpType PumpA_Model
        {
            get;
            set;
        }
        public EnumPumpType PumpB_Model
        {
            get;
            set;
        }
        public EnumPumpType PumpC_Model
        {
            get;
            set;
        }
        public EnumPumpType PumpD_Model
        {
            get;
            set;
        }
        public EnumSamplerType SamplerType
        {
            get;
            set;
        }

        /// <summary>
        /// It is a value that determines the state of the Run purge button.
        /// </summary>
        public bool RunButtonEnable
        {
            get { return _runButtonEnable; }
            set
            {
                // Every setter raises PropertyChanged only when the value differs. Strings compare
                // by content, so assigning the same text again sends nothing to the screen.
                if (value != _runButtonEnable)
                {
                    _runButtonEnable = value;
                    NotifyPropertyChanged("RunButtonEnable");
                }
            }
        }

        /// <summary>
        /// It is a value that determines the state of the Cancel all button.
        /// </summary>
        public bool CancelAllButtonEnable
        {
            get { return _cancelAllButtonEnable; }
            set
            {
                if (value != _cancelAllButtonEnable)
                {
                    _cancelAllButtonEnable = value;
                    NotifyPropertyChanged("CancelAllButtonEnable");
                }
            }
        }

        /// <summary>
        /// Progress bar value.
        /// </summary>
        public int RemainProgressBarValue
        {
            get { return _remainProgressBar; }
            set
            {
                if (value != _remainProgressBar)
                {
                    _remainProgressBar = value;
                    NotifyPropertyChanged("RemainProgressBarValue");
                }
            }
        }

        /// <summary>
        /// Progress bar display text.
        /// </summary>
        public string RemainTime
        {
            get { return _remainTime; }
            set
            {
                if (value != _remainTime)
                {
                    _remainTime = value;
                    NotifyPropertyChanged("RemainTime");
                }
            }
        }

        // ------------ Pump -----------------
        /// <summary>
        /// Pump UI display ON/OFF
        /// </summary>
        private bool _pumpGroupBoxVisible;

        /// <summary>
        /// Pump UI display ON/OFF
        /// </summary>
        public bool PumpGroupBoxVisible
        {
            get { return _pumpGroupBoxVisible; }
            set
            {
                if (value != _pumpGroupBoxVisible)
                {
                    _pumpGroupBoxVisible = value;
                    NotifyPropertyChanged("PumpGroupBoxVisible");
                }
            }
        }

        /// <summary>
        /// Pump 1st line purge flow path name.
        /// </summary>
        private string _pumpFirstPurgeName;

        /// <summary>
        /// Pump 1st line purge flow path name.
        /// </summary>
        public string PumpFirstPurgeName
        {
            get { return _pumpFirstPurgeName; }
            set
            {
                if (value != _pumpFirstPurgeName)
                {
                    _pumpFirstPurgeName = value;
                    NotifyPropertyChanged("PumpFirstPurgeName");
                }
            }
        }

        /// <summary>
        /// Pump 1st line purge time.
        /// </summary>
        private string _pumpFirstPurgeTime;

        /// <summary>
        /// Pump 1st line purge time.
        /// </summary>
        public string PumpFirstPurgeTime
        {
            get { return _pumpFirstPurgeTime; }
            set
            {
                if (value != _pumpFirstPurgeTime)
                {
                    _pumpFirstPurgeTime = value;
                    NotifyPropertyChanged("PumpFirstPurgeTime");
                }
            }
        }

        /// <summary>
        /// The progress display of the pump 1st line purge.
        /// </summary>
        private string _pumpFirstPurgeProgress;

        /// <summary>
        /// The progress display of the pump 1st line purge.
        /// </summary>
        public string PumpFirstPurgeProgress
        {
            get { return _pumpFirstPurgeProgress; }
            set
            {
                if (value != _pumpFirstPurgeProgress)
                {
                    _pumpFirstPurgeProgress = value;
                    NotifyPropertyChanged("PumpFirstPurgeProgress");
                }
            }
        }

        /// <summary>
        /// The status of the pump 1st line purge 'Cancel' button.
        /// </summary>
        private bool _pumpFirstCancelButtonEnable;

        /// <summary>
        /// The status of the pump 1st line purge 'Cancel' button.
        /// </summary>
        public bool PumpFirstCancelButtonEnable
        {
            get { return _pumpFirstCancelButtonEnable; }
            set
            {
                if (value != _pumpFirstCancelButtonEnable)
                {
                    _pumpFirstCancelButtonEnable = value;
                    NotifyPropertyChanged("PumpFirstCancelButtonEnable");
                }
            }
        }

        /// <summary>
        /// Pump 1st line purge UI display
        /// </summary>
        private bool _pumpFirstLineVisible;

        /// <summary>
        /// Pump 1st line purge UI display
        /// </summary>
        public bool PumpFirstLineVisible
        {
            get { return _pumpFirstLineVisible; }
            set
            {
                if (value != _pumpFirstLineVisible)
                {
                    _pumpFirstLineVisible = value;
                    NotifyPropertyChanged("PumpFirstLineVisible");
                }
            }
        }
        /// <summary>
        /// Pump 2nd line purge flow path name.
        /// </summary>
        private string _pumpSecondPurgeName;

        /// <summary>
        /// Pump 2nd line purge flow path name.
        /// </summary>
        public string PumpSecondPurgeName
        {
            get { return _pumpSecondPurgeName; }
            set
            {
                if (value != _pumpSecondPurgeName)
                {
                    _pumpSecondPurgeName = value;
                    NotifyPropertyChanged("PumpSecondPurgeName");
                }
            }
        }

        /// <summary>
        /// Pump 2nd line purge time.
        /// </summary>
        private string _pumpSecondPurgeTime;

        /// <summary>
        /// Pump 2nd line purge time.
        /// </summary>
        public string PumpSecondPurgeTime
        {
            get { return _pumpSecondPurgeTime; }
            set
            {
                if (value != _pumpSecondPurgeTime)
                {
                    _pumpSecondPurgeTime = value;
                    NotifyPropertyChanged("PumpSecondPurgeTime");
                }
            }
        }

        /// <summary>
        /// The progress display of the pump 2nd line purge.
        /// </summary>
        private string _pumpSecondPurgeProgress;

        /// <summary>
        /// The progress display of the pump 2nd line purge.
        /// </summary>
        public string PumpSecondPurgeProgress
        {
            get { return _pumpSecondPurgeProgress; }
            set
            {
                if (value != _pumpSecondPurgeProgress)
                {
                    _pumpSecondPurgeProgress = value;
                    NotifyPropertyChanged("PumpSecondPurgeProgress");
                }
            }
        }

        /// <summary>
        /// The status of the pump 2nd line purge 'Cancel' button.
        /// </summary>
        private bool _pumpSecondCancelButtonEnable;

        /// <summary>
        /// The status of the pump 2nd line purge 'Cancel' button.
        /// </summary>
        public bool PumpSecondCancelButtonEnable
        {
            get { return _pumpSecondCancelButtonEnable; }
            set
            {
                if (value != _pumpSecondCancelButtonEnable)
                {
                    _pumpSecondCancelButtonEnable = value;
                    NotifyPropertyChanged("PumpSecondCancelButtonEnable");
                }
            }
        }

        /// <summary>
        /// Pump 2nd line purge UI display
        /// </summary>
        private bool _pumpSecondLineVisible;

        /// <summary>
        /// Pump 2nd line purge UI display
        /// </summary>
        public bool PumpSecondLineVisible
        {
            get { return _pumpSecondLineVisible; }
            set
            {
                if (value != _pumpSecondLineVisible)
                {
                    _pumpSecondLineVisible = value;
                    NotifyPropertyChanged("PumpSecondLineVisible");
                }
            }
        }
        /// <summary>
        /// Pump 3rd line purge flow path name.
        /// </summary>
        private string _pumpThirdPurgeName;

        /// <summary>
        /// Pump 3rd line purge flow path name.
        /// </summary>
        public string PumpThirdPurgeName
        {
            get { return _pumpThirdPurgeName; }
            set
            {
                if (value != _pumpThirdPurgeName)
                {
                    _pumpThirdPurgeName = value;
                    NotifyPropertyChanged("PumpThirdPurgeName");
                }
            }
        }

        /// <summary>
        /// Pump 3rd line purge time.
        /// </summary>
        private string _pumpThirdPurgeTime;

        /// <summary>
        /// Pump 3rd line purge time.
        /// </summary>
        public string PumpThirdPurgeTime
        {
            get { return _pumpThirdPurgeTime; }
            set
            {
                if (value != _pumpThirdPurgeTime)
                {
                    _pumpThirdPurgeTime = value;
                    NotifyPropertyChanged("PumpThirdPurgeTime");
                }
            }
        }

        /// <summary>
        /// The progress display of the pump 3rd line purge.
        /// </summary>
        private string _pumpThirdPurgeProgress;

        /// <summary>
        /// The progress display of the pump 3rd line purge.
        /// </summary>
        public string PumpThirdPurgeProgress
        {
            get { return _pumpThirdPurgeProgress; }
            set
            {
                if (value != _pumpThirdPurgeProgress)
                {
                    _pumpThirdPurgeProgress = value;
                    NotifyPropertyChanged("PumpThirdPurgeProgress");
                }
            }
        }

        /// <summary>
        /// The status of the pump 3rd line purge 'Cancel' button.
        /// </summary>
        private bool _pumpThirdCancelButtonEnable;

        /// <summary>
        /// The status of the pump 3rd line purge 'Cancel' button.
        /// </summary>
        public bool PumpThirdCancelButtonEnable
        {
            get { return _pumpThirdCancelButtonEnable; }
            set
            {
                if (value != _pumpThirdCancelButtonEnable)
                {
                    _pumpThirdCancelButtonEnable = value;
                    NotifyPropertyChanged("PumpThirdCancelButtonEnable");
                }
            }
        }

        /// <summary>
        /// Pump 3rd line purge UI display
        /// </summary>
        private bool _pumpThirdLineVisible;

        /// <summary>
        /// Pump 3rd line purge UI display
        /// </summary>
        public bool PumpThirdLineVisible
        {
            get { return _pumpThirdLineVisible; }
            set
            {
                if (value != _pumpThirdLineVisible)
                {
                    _pumpThirdLineVisible = value;
                    NotifyPropertyChanged("PumpThirdLineVisible");
                }
            }
        }
        /// <summary>
        /// Pump 4th purge flow path name.
        /// </summary>
        private string _pumpFourthPurgeName;

        /// <summary>
        /// Pump 4th purge flow path name.
        /// </summary>
        public string PumpFourthPurgeName
        {
            get { return _pumpFourthPurgeName; }
            set
            {
                if (value != _pumpFourthPurgeName)
                {
                    _pumpFourthPurgeName = value;
                    NotifyPropertyChanged("PumpFourthPurgeName");
                }
            }
        }

        /// <summary>
        /// Pump 4th purge time.
        /// </summary>
        private string _pumpFourthPurgeTime;

        /// <summary>
        /// Pump 4th purge time.
        /// </summary>
        public string PumpFourthPurgeTime
        {
            get { return _pumpFourthPurgeTime; }
            set
            {
                if (value != _pumpFourthPurgeTime)
                {
                    _pumpFourthPurgeTime = value;
                    NotifyPropertyChanged("PumpFourthPurgeTime");
                }
            }
        }

        /// <summary>
        /// The progress display of the pump 4th purge.
        /// </summary>
        private string _pumpFourthPurgeProgress;

        /// <summary>
        /// The progress display of the pump 4th purge.
        /// </summary>
        public string PumpFourthPurgeProgress
        {
            get { return _pumpFourthPurgeProgress; }
            set
            {
                if (value != _pumpFourthPurgeProgress)
                {
                    _pumpFourthPurgeProgress = value;
                    NotifyPropertyChanged("PumpFourthPurgeProgress");
                }
            }
        }

        /// <summary>
        /// The status of the pump 4th purge 'Cancel' button.
        /// </summary>
        private bool _pumpFourthCancelButtonEnable;

        /// <summary>
        /// The status of the pump 4th purge 'Cancel' button.
        /// </summary>
        public bool PumpFourthCancelButtonEnable
        {
            get { return _pumpFourthCancelButtonEnable; }
            set
            {
                if (value != _pumpFourthCancelButtonEnable)
                {
                    _pumpFourthCancelButtonEnable = value;
                    NotifyPropertyChanged("PumpFourthCancelButtonEnable");
                }
            }
        }

        /// <summary>
        /// Pump 4th line purge UI display
        /// </summary>
        private bool _pumpFourthLineVisible;

        /// <summary>
        /// Pump 4th line purge UI display
        /// </summary>
        public bool PumpFourthLineVisible
        {
            get { return _pumpFourthLineVisible; }
            set
            {
                if (value != _pumpFourthLineVisible)
                {
                    _pumpFourthLineVisible = value;
                    NotifyPropertyChanged("PumpFourthLineVisible");
                }
            }
        }

        // --------------------- Autosampler -------------------
        /// <summary>
        /// Autosampler UI display ON/OFF
        /// </summary>
        private bool _autoSamplerGroupBoxVisible;

        /// <summary>
        /// Autosampler UI display ON/OFF
        /// </summary>
        public bool AutoSamplerGroupBoxVisible
        {
            get { return _autoSamplerGroupBoxVisible; }
            set
            {
                if (value != _autoSamplerGroupBoxVisible)
                {
                    _autoSamplerGroupBoxVisible = value;
                    NotifyPropertyChanged("AutoSamplerGroupBoxVisible");
                }
            }
        }

        /// <summary>
        /// Autosampler group box control.
        /// </summary>
        private bool _autoSamplerGroupBoxEnable;

        /// <summary>
        /// Autosampler group box control.
        /// </summary>
        public bool AutoSamplerGroupBoxEnable
        {
            get { return _autoSamplerGroupBoxEnable; }
            set
            {
                if (value != _autoSamplerGroupBoxEnable)
                {
                    _autoSamplerGroupBoxEnable = value;
                    NotifyPropertyChanged("AutoSamplerGroupBoxEnable");
                }
            }
        }

        /// <summary>
        /// Stop injection During purge time.
        /// </summary>
        private string _autoSamplerOffPurgeTime;

        /// <summary>
        /// Stop injection During purge time.
        /// </summary>
        public string AutoSamplerOffPurgeTime
        {
            get { return _autoSamplerOffPurgeTime; }
            set
            {
                if (value != _autoSamplerOffPurgeTime)
                {
                    _autoSamplerOffPurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOffPurgeTime");
                }
            }
        }

        /// <summary>
        /// The Auto Sampler-Off Progress display.
        /// </summary>
        private string _autoSamplerOffProgress;

        /// <summary>
        /// The Auto Sampler-Off Progress display.
        /// </summary>
        public string AutoSamplerOffProgress
        {
            get { return _autoSamplerOffProgress; }
            set
            {
                if (value != _autoSamplerOffProgress)
                {
                    _autoSamplerOffProgress = value;
                    NotifyPropertyChanged("AutoSamplerOffProgress");
                }
            }
        }

        /// <summary>
        /// The status of the Auto Sampler-Off 'Cancel' button.
        /// </summary>
        private bool _autoSamplerOffCancelButtonEnable;

        /// <summary>
        /// The status of the Auto Sampler-Off 'Cancel' button.
        /// </summary>
        public bool AutoSamplerOffCancelButtonEnable
        {
            get { return _autoSamplerOffCancelButtonEnable; }
            set
            {
                if (value != _autoSamplerOffCancelButtonEnable)
                {
                    _autoSamplerOffCancelButtonEnable = value;
                    NotifyPropertyChanged("AutoSamplerOffCancelButtonEnable");
                }
            }
        }

        /// <summary>
        /// It is a value that determines the state of the Sampler_off line.
        /// </summary>
        private bool _autoSamplerOffVisible;

        /// <summary>
        /// It is a value that determines the state of the Sampler_off line.
        /// </summary>
        public bool AutoSamplerOffVisible
        {
            get { return _autoSamplerOffVisible; }
            set
            {
                if (value != _autoSamplerOffVisible)
                {
                    _autoSamplerOffVisible = value;
                    NotifyPropertyChanged("AutoSamplerOffVisible");
                }
            }
        }

        /// <summary>
        /// The flow path name of the solution name displayed on the sampler's on-line during the purge measurement.
        /// </summary>
        private string _autoSamplerOnMeasuringLineName;

        /// <summary>
        /// The flow path name of the solution name displayed on the sampler's on-line during the purge measurement.
        /// </summary>
        public string AutoSamplerOnMeasuringLineName
        {
            get { return _autoSamplerOnMeasuringLineName; }
            set
            {
                if (value != _autoSamplerOnMeasuringLineName)
                {
                    _autoSamplerOnMeasuringLineName = value;
                    NotifyPropertyChanged("AutoSamplerOnMeasuringLineName");
                }
            }
        }

        /// <summary>
        /// Autosampler-On Purge time during measurement.
        /// </summary>
        private string _autoSamplerOnMeasuringPurgeTime;

        /// <summary>
        /// Autosampler-On Purge time during measurement.
        /// </summary>
        public string AutoSamplerOnMeasuringPurgeTime
        {
            get { return _autoSamplerOnMeasuringPurgeTime; }
            set
            {
                if (value != _autoSamplerOnMeasuringPurgeTime)
                {
                    _autoSamplerOnMeasuringPurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOnMeasuringPurgeTime");
                }
            }
        }

        /// <summary>
        /// Autosampler-On Progress display of Purge time during measurement.
        /// </summary>
        private string _autoSamplerOnMeasuringProgress;

        /// <summary>
        /// Autosampler-On Progress display of Purge time during measurement.
        /// </summary>
        public string AutoSamplerOnMeasuringProgress
        {
            get { return _autoSamplerOnMeasuringProgress; }
            set
            {
                if (value != _autoSamplerOnMeasuringProgress)
                {
                    _autoSamplerOnMeasuringProgress = value;
                    NotifyPropertyChanged("AutoSamplerOnMeasuringProgress");
                }
            }
        }

        /// <summary>
        /// It is a value that determines the state of the Measuring line.
        /// </summary>
        private bool _autoSamplerOnMeasuringVisible;

        /// <summary>
        /// It is a value that determines the state of the Measuring line.
        /// </summary>
        public bool AutoSamplerOnMeasuringVisible
        {
            get { return _autoSamplerOnMeasuringVisible; }
            set
            {
                if (value != _autoSamplerOnMeasuringVisible)
                {
                    _autoSamplerOnMeasuringVisible = value;
                    NotifyPropertyChanged("AutoSamplerOnMeasuringVisible");
                }
            }
        }

        /// <summary>
        /// It is a value that determines the state of the Autosampler-on rinse button group.
        /// </summary>
        private bool _autoSamplerButtonsGroupVisible;

        /// <summary>
        /// It is a value that determines the state of the Autosampler-on rinse button group.
        /// </summary>
        public bool AutoSamplerButtonsGroupVisible
        {
            get { return _autoSamplerButtonsGroupVisible; }
            set
            {
                if (value != _autoSamplerButtonsGroupVisible)
                {
                    _autoSamplerButtonsGroupVisible = value;
                    NotifyPropertyChanged("AutoSamplerButtonsGroupVisible");
                }
            }
        }

        /// <summary>
        /// Cancels the control state of the Autosampler-on rinse group.
        /// </summary>
        private bool _autoSamplerOnCancelButtonEnable;

        /// <summary>
        /// Cancel Autosampler on rinse enable.
        /// </summary>
        public bool AutoSamplerOnCancelButtonEnable
        {
            get { return _autoSamplerOnCancelButtonEnable; }
            set
            {
                if (value != _autoSamplerOnCancelButtonEnable)
                {
                    _autoSamplerOnCancelButtonEnable = value;
                    NotifyPropertyChanged("AutoSamplerOnCancelButtonEnable");
                }
            }
        }

        /// <summary>
        /// Skips the control state of the Autosampler-on rinse group.
        /// </summary>
        private bool _autoSamplerOnSkipButtonEnable;

        /// <summary>
        /// Skip Autosampler on rinse enable.
        /// </summary>
        public bool AutoSamplerOnSkipButtonEnable
        {
            get { return _autoSamplerOnSkipButtonEnable; }
            set
            {
                if (value != _autoSamplerOnSkipButtonEnable)
                {
                    _autoSamplerOnSkipButtonEnable = value;
                    NotifyPropertyChanged("AutoSamplerOnSkipButtonEnable");
                }
            }
        }

        /// <summary>
        /// Whether the Skip button has been pressed.
        /// </summary>
        private bool _autoSamplerSkipTriggered;

        /// <summary>
        /// The line number that was in progress when the Skip button was pressed.
        /// </summary>
        private int _skippedLine;

        /// <summary>
        /// The handling processor when pressing the Skip button.
        /// </summary>
        public void SkipButtonTriggered(AutoPurgeStatus status)
        {
            //If it is not in progress, do not make any changes.
            bool isProgress = status.StatusData.SamplerStatus.Any(state => state == EnumAutoPurgeStatus.Purging);
            // Skip only counts while a sampler line is running. Without this check, a press
            // between lines would record an index of -1 and set the flag, and no later status
            // could clear it by moving to a new line.
            if (!isProgress)
            {
                // Returning here leaves the skip flag and the stored line unchanged, so a press
                // while idle has no effect on later status updates.
                return;
            }

            //Memorize the line number.
            _skippedLine = status.StatusData.SamplerStatus.ToList().FindIndex(state => state == EnumAutoPurgeStatus.Purging);

            //Since it cannot be determined if the Skip button has been pressed at the same time as the completion of purge, set a flag.
            _autoSamplerSkipTriggered = true;

            //disable only the skip button.
            AutoSamplerOnSkipButtonEnable = false;
        }

        /// <summary>
        /// Autosampler Rinse port 1 Label name display.
        /// </summary>
        private string _autoSamplerOnRinse1LabelName;

        /// <summary>
        /// Autosampler Rinse port 1 Label name display.
        /// </summary>
        public string AutoSamplerOnRinse1LabelName
        {
            get { return _autoSamplerOnRinse1LabelName; }
            set
            {
                if (value != _autoSamplerOnRinse1LabelName)
                {
                    _autoSamplerOnRinse1LabelName = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1LabelName");
                }
            }
        }

        /// <summary>
        /// Autosampler Rinse port1 name.
        /// </summary>
        private string _autoSamplerOnRinse1Name;

        /// <summary>
        /// Autosampler Rinse port1 name.
        /// </summary>
        public string AutoSamplerOnRinse1Name
        {
            get { return _autoSamplerOnRinse1Name; }
            set
            {
                if (value != _autoSamplerOnRinse1Name)
                {
                    _autoSamplerOnRinse1Name = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1Name");
                }
            }
        }

        /// <summary>
        /// Autosampler-on rinse port 1 Purge time.
        /// </summary>
        private string _autoSamplerOnRinse1PurgeTime;

        /// <summary>
        /// Autosampler-on rinse port 1 Purge time.
        /// </summary>
        public string AutoSamplerOnRinse1PurgeTime
        {
            get { return _autoSamplerOnRinse1PurgeTime; }
            set
            {
                if (value != _autoSamplerOnRinse1PurgeTime)
                {
                    _autoSamplerOnRinse1PurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1PurgeTime");
                }
            }
        }

        /// <summary>
        /// The Autosampler-on Rinse port 1 progress display.
        /// </summary>
        private string _autoSamplerOnRinse1Progress;

        /// <summary>
        /// The Autosampler-on Rinse port 1 progress display.
        /// </summary>
        public string AutoSamplerOnRinse1Progress
        {
            get { return _autoSamplerOnRinse1Progress; }
            set
            {
                if (value != _autoSamplerOnRinse1Progress)
                {
                    _autoSamplerOnRinse1Progress = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1Progress");
                }
            }
        }

        /// <summary>
        /// This is a value that determines the display of the Autosampler-on rinse port1 UI.
        /// </summary>
        private bool _autoSamplerOnRinse1Visible;

        /// <summary>
        /// This is a value that determines the display of the Autosampler-on rinse port1 UI.
        /// </summary>
        public bool AutoSamplerOnRinse1Visible
        {
            get { return _autoSamplerOnRinse1Visible; }
            set
            {
                if (value != _autoSamplerOnRinse1Visible)
                {
                    _autoSamplerOnRinse1Visible = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1Visible");
                }
            }
        }
        /// <summary>
        /// Autosampler Rinse port 2 name.
        /// </summary>
        private string _autoSamplerOnRinse2Name;

        /// <summary>
        /// Autosampler Rinse port 2 name.
        /// </summary>
        public string AutoSamplerOnRinse2Name
        {
            get { return _autoSamplerOnRinse2Name; }
            set
            {
                if (value != _autoSamplerOnRinse2Name)
                {
                    _autoSamplerOnRinse2Name = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse2Name");
                }
            }
        }

        /// <summary>
        /// Autosampler-on rinse port 2 Purge time.
        /// </summary>
        private string _autoSamplerOnRinse2PurgeTime;

        /// <summary>
        /// Autosampler-on rinse port 2 Purge time.
        /// </summary>
        public string AutoSamplerOnRinse2PurgeTime
        {
            get { return _autoSamplerOnRinse2PurgeTime; }
            set
            {
                if (value != _autoSamplerOnRinse2PurgeTime)
                {
                    _autoSamplerOnRinse2PurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse2PurgeTime");
                }
            }
        }
        /// <summary>
        /// The Autosampler-on Rinse port 2 progress display.
        /// </summary>
        private string _autoSamplerOnRinse2Progress;

        /// <summary>
        /// The Autosampler-on Rinse port 2 progress display.
        /// </summary>
        public string AutoSamplerOnRinse2Progress
        {
            get { return _autoSamplerOnRinse2Progress; }
            set
            {
                if (value != _autoSamplerOnRinse2Progress)
                {
                    _autoSamplerOnRinse2Progress = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse2Progress");
                }
            }
        }

        /// <summary>
        /// This is a value that determines the display of the Autosampler-on rinse port2 UI.
        /// </summary>
        private bool _autoSamplerOnRinse2Visible;

        /// <summary>
        /// This is a value that determines the display of the Autosampler-on rinse port2 UI.
        /// </summary>
        public bool AutoSamplerOnRinse2Visible
        {
            get { return _autoSamplerOnRinse2Visible; }
            set
            {
                if (value != _autoSamplerOnRinse2Visible)
                {
                    _autoSamplerOnRinse2Visible = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse2Visible");
                }
            }
        }
        /// <summary>
        /// Autosampler Rinse port 3 name.
        /// </summary>
        private string _autoSamplerOnRinse3Name;

        /// <summary>
        /// Autosampler Rinse port 3 name.
        /// </summary>
        public string AutoSamplerOnRinse3Name
        {
            get { return _autoSamplerOnRinse3Name; }
            set
            {
                if (value != _autoSamplerOnRinse3Name)
                {
                    _autoSamplerOnRinse3Name = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse3Name");
                }
            }
        }

        /// <summary>
        /// Autosampler-on rinse port 3 Purge time.
        /// </summary>
        private string _autoSamplerOnRinse3PurgeTime;

        /// <summary>
        /// Autosampler-on rinse port 3 Purge time.
        /// </summary>
        public string AutoSamplerOnRinse3PurgeTime
        {
            get { return _autoSamplerOnRinse3PurgeTime; }
            set
            {
                if (value != _autoSamplerOnRinse3PurgeTime)
                {
                    _autoSamplerOnRinse3PurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse3PurgeTime");
                }
            }
        }
        /// <summary>
        /// The Autosampler-on Rinse port 3 progress display.
        /// </summary>
        private string _autoSamplerOnRinse3Progress;

        /// <summary>
        /// The Autosampler-on Rinse port 3 progress display.
        /// </summary>
        public string AutoSamplerOnRinse3Progress
        {
            get { return _autoSamplerOnRinse3Progress; }
            set
            {
                if (value != _autoSamplerOnRinse3Progress)
                {
                    _autoSamplerOnRinse3Progress = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse3Progress");
                }
            }
        }

        /// <summary>
        /// This is a value that determines the display of the Autosampler-on rinse port3 UI.
        /// </summary>
        private bool _autoSamplerOnRinse3Visible;

        /// <summary>
        /// This is a value that determines the display of the Autosampler-on rinse port3 UI.
        /// </summary>
        public bool AutoSamplerOnRinse3Visible
        {
            get { return _autoSamplerOnRinse3Visible; }
            set
            {
                if (value != _autoSamplerOnRinse3Visible)
                {
                    _autoSamplerOnRinse3Visible = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse3Visible");
                }
            }
        }

        //-------------- Initial concentration ----------------
        /// <summary>
        /// Initial concentration UI display ON/OFF
        /// </summary>
        private bool _initConcGroupBoxVisible;

        /// <summary>
        /// Initial concentration UI display ON/OFF
        /// </summary>
        public bool InitConcGroupBoxVisible
        {
            get { return _initConcGroupBoxVisible; }
            set
            {
                if (value != _initConcGroupBoxVisible)
                {
                    _initConcGroupBoxVisible = value;
                    NotifyPropertyChanged("InitConcGroupBoxVisible");
                }
            }
        }

        /// <summary>
        /// Initial concentration group box control.
        /// </summary>
        private bool _initConcGroupBoxEnable;

        /// <summary>
        /// Initial concentration group box control.
        /// </summary>
        public bool InitConcGroupBoxEnable
        {
            get { return _initConcGroupBoxEnable; }
            set
            {
                if (value != _initConcGroupBoxEnable)
                {
                    _initConcGroupBoxEnable = value;
                    NotifyPropertyChanged("InitConcGroupBoxEnable");
                }
            }
        }

        /// <summary>
        /// Initial concentration time.
        /// </summary>
        private string _initConcTime;

        /// <summary>
        /// Initial concentration time.
        /// </summary>
        public string InitConcTime
        {
            get { return _initConcTime; }
            set
            {
                if (value != _initConcTime)
                {
                    _initConcTime = value;
                    NotifyPropertyChanged("InitConcTime");
                }
            }
        }

        /// <summary>
        /// Initial concentration current progress.
        /// </summary>
        private string _initConcProgress;

        /// <summary>
        /// Initial concentration current progress.
        /// </summary>
        public string InitConcProgress
        {
            get { return _initConcProgress; }
            set
            {
                if (value != _initConcProgress)
                {
                    _initConcProgress = value;
                    NotifyPropertyChanged("InitConcProgress");
                }
            }
        }

        /// <summary>
        /// State of 'Cancel' button for initial concentration.
        /// </summary>
        private bool _initConcCancelButtonEnable;

        /// <summary>
        /// State of 'Cancel' button for initial concentration.
        /// </summary>
        public bool InitConcCancelButtonEnable
        {
            get { return _initConcCancelButtonEnable; }
            set
            {
                if (value != _initConcCancelButtonEnable)
                {
                    _initConcCancelButtonEnable = value;
                    NotifyPropertyChanged("InitConcCancelButtonEnable");
                }
            }
        }

        //--------------------------- Warm up ---------------------
        /// <summary>
        /// Warm-up UI display ON/OFF
        /// </summary>
        private bool _warmUpGroupBoxVisible;

        /// <summary>
        /// Warm-up UI display ON/OFF
        /// </summary>
        public bool WarmUpGroupBoxVisible
        {
            get { return _warmUpGroupBoxVisible; }
            set
            {
                if (value != _warmUpGroupBoxVisible)
                {
                    _warmUpGroupBoxVisible = value;
                    NotifyPropertyChanged("WarmUpGroupBoxVisible");
                }
            }
        }

        /// <summary>
        /// Warm-up WaitTime.
        /// </summary>
        private string _warmUpWaitTime;

        /// <summary>
        /// Warm-up WaitTime.
        /// </summary>
        public string WarmUpWaitTime
        {
            get { return _warmUpWaitTime; }
            set
            {
                if (value != _warmUpWaitTime)
                {
                    _warmUpWaitTime = value;
                    NotifyPropertyChanged("WarmUpWaitTime");
                }
            }
        }

        /// <summary>
        /// Warm-up current progress.
        /// </summary>
        private string _warmUpProgress;

        /// <summary>
        /// Warm-up current progress.
        /// </summary>
        public string WarmUpProgress
        {
            get { return _warmUpProgress; }
            set
            {
                if (value != _warmUpProgress)
                {
                    _warmUpProgress = value;
                    NotifyPropertyChanged("WarmUpProgress");
                }
            }
        }

        /// <summary>
        /// State of 'Cancel' button for warm-up.
        /// </summary>
        private bool _warmUpCancelButtonEnable;

        /// <summary>
        /// State of 'Cancel' button for warm-up.
        /// </summary>
        public bool WarmUpCancelButtonEnable
        {
            get { return _warmUpCancelButtonEnable; }
            set
            {
                if (value != _warmUpCancelButtonEnable)
                {
                    _warmUpCancelButtonEnable = value;
                    NotifyPropertyChanged("WarmUpCancelButtonEnable");
                }
            }
        }

        /// <summary>
        ///LC-A flow rate name.
        /// </summary>
        private string _warmUpPumpAName;

        /// <summary>
        /// LC-A flow rate name.
        /// </summary>
        public string WarmUpPump1Name
        {
            get { return _warmUpPumpAName; }
            set
            {
                if (value != _warmUpPumpAName)
                {
                    _warmUpPumpAName = value;
                    NotifyPropertyChanged("WarmUpPump1Name");
                }
            }
        }

        /// <summary>
        /// LC-A flow rate value.
        /// </summary>
        private string _warmUpPumpAFlow;

        /// <summary>
        /// LC-A flow rate value.
        /// </summary>
        public string WarmUpPump1Flow
        {
            get { return _warmUpPumpAFlow; }
            set
            {
                if (value != _warmUpPumpAFlow)
                {
                    _warmUpPumpAFlow = value;
                    NotifyPropertyChanged("WarmUpPump1Flow");
                }
            }
        }

        /// <summary>
        /// LC-A flow rate visible.
        /// </summary>
        private bool _warmUpPumpAVisible;
         
        /// <summary>
        /// LC-A flow rate visible.
        /// </summary>
        public bool WarmUpPump1Visible
        {
            get { return _warmUpPumpAVisible; }
            set
            {
                if (value != _warmUpPumpAVisible)
                {
                    _warmUpPumpAVisible = value;
                    NotifyPropertyChanged("WarmUpPump1Visible");
                }
            }
        }

        /// <summary>
        /// LC-B flow rate name.
        /// </summary>
        private string _warmUpPumpBName;

        /// <summary>
        /// LC-B flow rate name.
        /// </summary>
        public string WarmUpPump2Name
        {
            get { return _warmUpPumpBName; }
            set
            {
                if (value != _warmUpPumpBName)
                {
                    _warmUpPumpBName = value;
                    NotifyPropertyChanged("WarmUpPump2Name");
                }
            }
        }

        /// <summary>
        /// LC-B flow rate value.
        /// </summary>
        private string _warmUpPumpBFlow;

        /// <summary>
        /// LC-B flow rate value.
        /// </summary>
        public string WarmUpPump2Flow
        {
            get { return _warmUpPumpBFlow; }
            set
            {
                if (value != _warmUpPumpBFlow)
                {
                    _warmUpPumpBFlow = value;
                    NotifyPropertyChanged("WarmUpPump2Flow");
                }
            }
        }

        /// <summary>
        /// LC-B flow rate visible.
        /// </summary>
        private bool _warmUpPumpBVisible;

        /// <summary>
        /// LC-B flow rate visible.
        /// </summary>
        public bool WarmUpPump2Visible
        {
            get { return _warmUpPumpBVisible; }
            set
            {
                if (value != _warmUpPumpBVisible)
                {
                    _warmUpPumpBVisible = value;
                    NotifyPropertyChanged("WarmUpPump2Visible");
                }
            }
        }

        /// <summary>
        /// LC-C flow rate name.
        /// </summary>
        private string _warmUpPumpCName;

        /// <summary>
        /// LC-C flow rate name.
        /// </summary>
        public string WarmUpPump3Name
        {
            get { return _warmUpPumpCName; }
            set
            {
                if (value != _warmUpPumpCName)
                {
                    _warmUpPumpCName = value;
                    NotifyPropertyChanged("WarmUpPump3Name");
                }
            }
        }

        /// <summary>
        /// LC-C flow rate value.
        /// </summary>
        private string _warmUpPumpCFlow;

        /// <summary>
        /// LC-C flow rate value.
        /// </summary>
        public string WarmUpPump3Flow
        {
            get { return _warmUpPumpCFlow; }
            set
            {
                if (value != _warmUpPumpCFlow)
                {
                    _warmUpPumpCFlow = value;
                    NotifyPropertyChanged("WarmUpPump3Flow");
                }
            }
        }

        /// <summary>
        /// LC-C flow rate visible.
        /// </summary>
        private bool _warmUpPumpCVisible;

        /// <summary>
        /// LC-C flow rate visible.
        /// </summary>
        public bool WarmUpPump3Visible
        {
            get { return _warmUpPumpCVisible; }
            set
            {
                if (value != _warmUpPumpCVisible)
                {
                    _warmUpPumpCVisible = value;
                    NotifyPropertyChanged("WarmUpPump3Visible");
                }
            }
        }

        /// <summary>
        /// LC-D flow rate name.
        /// </summary>
        private string _warmUpPumpDName;

        /// <summary>
        /// LC-D flow rate name.
        /// </summary>
        public string WarmUpPump4Name
        {
            get { return _warmUpPumpDName; }
            set
            {
                if (value != _warmUpPumpDName)
                {
                    _warmUpPumpDName = value;
                    NotifyPropertyChanged("WarmUpPump4Name");
                }
            }
        }

        /// <summary>
        /// LC-D flow rate value.
        /// </summary>
        private string _warmUpPumpDFlow;

        /// <summary>
        /// LC-D flow rate value.
        /// </summary>
        public string WarmUpPump4Flow
        {
            get { return _warmUpPumpDFlow; }
            set
            {
                if (value != _warmUpPumpDFlow)
                {
                    _warmUpPumpDFlow = value;
                    NotifyPropertyChanged("WarmUpPump4Flow");
                }
            }
        }

        /// <summary>
        /// LC-D flow rate visible.
        /// </summary>
        private bool _warmUpPumpDVisible;

        /// <summary>
        /// LC-D flow rate visible.
        /// </summary>
        public bool WarmUpPump4Visible
        {
            get { return _warmUpPumpDVisible; }
            set
            {
                if (value != _warmUpPumpDVisible)
                {
                    _warmUpPumpDVisible = value;
                    NotifyPropertyChanged("WarmUpPump4Visible");
                }
            }
        }
        //--------------------------- RIDetector ---------------------
        /// <summary>
        /// RI-Detector UI display ON/OFF.
        /// </summary>
        private bool _groupVisibleRIDetector;

        /// <summary>
        /// RI-Detector UI display ON/OFF
        /// </summary>
        public bool RIDetectorGroupVisible
        {
            get { return _groupVisibleRIDetector; }
            set
            {
                if (value != _groupVisibleRIDetector)
                {
                    _groupVisibleRIDetector = value;
                    NotifyPropertyChanged("RIDetectorGroupVisible");
                }
            }
        }

        /// <summary>
        /// The display status of the RID_A_Purge.
        /// </summary>
        private bool _visiblePurgeRIDetectorA;

        /// <summary>
        /// RI-detector status of the RopP live
        /// </summary>
        public bool RIDetectorA_PurgeVisible
        {
            get { return _visiblePurgeRIDetectorA; }
            set
            {
                if (value != _visiblePurgeRIDetectorA)
                {
                    _visiblePurgeRIDetectorA = value;
                    NotifyPropertyChanged("RIDetectorA_PurgeVisible");
                }
            }
        }

        /// <summary>
        /// Control display of the RIDetectorA_Purge.
        /// </summary>
        private bool _enabledPurgeRIDetectorA;

        /// <summary>
        /// RI-Detector execution status of the RopP live
        /// </summary>
        public bool RIDetectorA_PurgeEnabled
        {
            get { return _enabledPurgeRIDetectorA; }
            set
            {
                if (value != _enabledPurgeRIDetectorA)
                {
                    _enabledPurgeRIDetectorA = value;
                    NotifyPropertyChanged("RIDetectorA_PurgeEnabled");
                }
            }
        }


        /// <summary>
        /// The purge time of the RIDetector.
        /// </summary>
        private string _purgeTimeRIDetectorA;

        /// <summary>
        /// RI-detector RopP live time.
        /// </summary>
        public string RIDetectorA_PurgeTime
        {
            get { return _purgeTimeRIDetectorA; }
            set
            {
                if (value != _purgeTimeRIDetectorA)
                {
                    _purgeTimeRIDetectorA = value;
                    NotifyPropertyChanged("RIDetectorA_PurgeTime");
                }
            }
        }
        /// <summary>
        /// The progress display of the RID_A_Purge.
        /// </summary>
        private string _purgeProgressRIDetectorA;

        /// <summary>
        /// The progress display of the RI-detector RopP live
        /// </summary>
        public string RIDetectorA_PurgeProgress
        {
            get { return _purgeProgressRIDetectorA; }
            set
            {
                if (value != _purgeProgressRIDetectorA)
                {
                    _purgeProgressRIDetectorA = value;
                    NotifyPropertyChanged("RIDetectorA_PurgeProgress");
                }
            }
        }

        /// <summary>
        /// The status of the RIDetectorA_Purge 'Cancel' button.
        /// </summary>
        private bool _enablePurgeCancelRIDetectorA = true;

        /// <summary>
        /// The state of the RI-Detector RopP live cancel button.
        /// </summary>
        public bool RIDetectorA_PurgeCancelButtonEnabled
        {
            get { return _enablePurgeCancelRIDetectorA; }
            set
            {
                if (value != _enablePurgeCancelRIDetectorA)
                {
                    _enablePurgeCancelRIDetectorA = value;
                    NotifyPropertyChanged("RIDetectorA_PurgeCancelButtonEnabled");
                }
            }
        }
        /// <summary>
        /// The display status of the RIDetector_B_Purge.
        /// </summary>
        private bool _visiblePurgeRIDetectorB;

        /// <summary>
        /// RI-detector status of the Rop-L live
        /// </summary>
        public bool RIDetectorB_PurgeVisible
        {
            get { return _visiblePurgeRIDetectorB; }
            set
            {
                if (value != _visiblePurgeRIDetectorB)
                {
                    _visiblePurgeRIDetectorB = value;
                    NotifyPropertyChanged("RIDetectorB_PurgeVisible");
                }
            }
        }

        /// <summary>
        /// Control display of the RIDetectorB_Purge.
        /// </summary>
        private bool _enabledPurgeRIDetectorB;

        /// <summary>
        /// RI-Detector execution status of the Rop-L live
        /// </summary>
        public bool RIDetectorB_PurgeEnabled
        {
            get { return _enabledPurgeRIDetectorB; }
            set
            {
                if (value != _enabledPurgeRIDetectorB)
                {
                    _enabledPurgeRIDetectorB = value;
                    NotifyPropertyChanged("RIDetectorB_PurgeEnabled");
                }
            }
        }

        /// <summary>
        /// The purge time of the RIDetector.
        /// </summary>
        private string _purgeTimeRIDetectorB;

        /// <summary>
        /// RI-detector Rop-L live time.
        /// </summary>
        public string RIDetectorB_PurgeTime
        {
            get { return _purgeTimeRIDetectorB; }
            set
            {
                if (value != _purgeTimeRIDetectorB)
                {
                    _purgeTimeRIDetectorB = value;
                    NotifyPropertyChanged("RIDetectorB_PurgeTime");
                }
            }
        }

        /// <summary>
        /// The progress display of the RIDetectorB_Purge.
        /// </summary>
        private string _purgeProgressRIDetectorB;

        /// <summary>
        /// The progress display of the RI-detector Rop-L live
        /// </summary>
        public string RIDetectorB_PurgeProgress
        {
            get { return _purgeProgressRIDetectorB; }
            set
            {
                if (value != _purgeProgressRIDetectorB)
                {
                    _purgeProgressRIDetectorB = value;
                    NotifyPropertyChanged("RIDetectorB_PurgeProgress");
                }
            }
        }


        /// <summary>
        /// The status of the RIDetector_Purge 'Cancel' button.
        /// </summary>
        private bool _enablePurgeCancelRIDetectorB = true;

        /// <summary>
        /// RI-Detector cancel button of the Rop-L live status.
        /// </summary>
        public bool RIDetectorB_PurgeCancelButtonEnabled
        {
            get { return _enablePurgeCancelRIDetectorB; }
            set
            {
                if (value != _enablePurgeCancelRIDetectorB)
                {
                    _enablePurgeCancelRIDetectorB = value;
                    NotifyPropertyChanged("RIDetectorB_PurgeCancelButtonEnabled");
                }
            }
        }
        //---------------------------AfterPurge-------------------
        /// <summary>
        /// After Purge UI display ON/OFF
        /// </summary>
        private bool _afterPurgeGroupVisible;

        /// <summary>
        /// After Purge UI display ON/OFF
        /// </summary>
        public bool AfterPurgeGroupVisible
        {
            get { return _afterPurgeGroupVisible; }
            set
            {
                if (value != _afterPurgeGroupVisible)
                {
                    _afterPurgeGroupVisible = value;
                    NotifyPropertyChanged("AfterPurgeGroupVisible");
                }
            }
        }

        /// <summary>
        /// UI display ON/OFF for Oven After Purge.
        /// </summary>
        private bool _ovenOnAfterPurgeVisible;

        /// <summary>
        /// Oven After Purge UI display ON/OFF
        /// </summary>
        public bool OvenOnAfterPurgeVisible
        {
            get { return _ovenOnAfterPurgeVisible; }
            set
            {
                if (value != _ovenOnAfterPurgeVisible)
                {
                    _ovenOnAfterPurgeVisible = value;
                    NotifyPropertyChanged("OvenOnAfterPurgeVisible");
                }
            }
        }

        /// <summary>
        /// Automatically strainable (do/do not implement).
        /// </summary>
        private string _ovenOnAfterPurge;

        /// <summary>
        /// Automatically strainable (do/do not implement)
        /// </summary>
        public string OvenOnAfterPurge
        {
            get { return _ovenOnAfterPurge; }
            set
            {
                if (value != _ovenOnAfterPurge)
                {
                    _ovenOnAfterPurge = value;
                    NotifyPropertyChanged("OvenOnAfterPurge");
                }
            }
        }

        /// <summary>
        /// UI display ON/OFF for Pump After Purge.
        /// </summary>
        private bool _pumpOnAfterPurgeVisible;

        /// <summary>
        /// UI display ON/OFF for Pump After Purge.
        /// </summary>
        public bool PumpOnAfterPurgeVisible
        {
            get { return _pumpOnAfterPurgeVisible; }
            set
            {
                if (value != _pumpOnAfterPurgeVisible)
                {
                    _pumpOnAfterPurgeVisible = value;
                    NotifyPropertyChanged("PumpOnAfterPurgeVisible");
                }
            }
        }

        /// <summary>
        /// Pump After Purge Wash with good (Do)/no (Do not implement).
        /// </summary>
        private string _pumpOnAfterPurge;

        /// <summary>
        /// Pump After Purge Wash with good (Do)/no (Do not implement)
        /// </summary>
        public string PumpOnAfterPurge
        {
            get { return _pumpOnAfterPurge; }
            set
            {
                if (value != _pumpOnAfterPurge)
                {
                    _pumpOnAfterPurge = value;
                    NotifyPropertyChanged("PumpOnAfterPurge");
                }
            }
        }

        /// <summary>
        /// A value that stores the rinse type.
        /// </summary>
        private int _samplerRinseType = 0;

        /// <summary>
        /// A value that stores the rinse solution to port 1.
        /// </summary>
        private int _samplerRinsingPortSolution = 0;

        /// <summary>
        /// Starts with every group and row visible and enabled and every time at zero until
        /// SetConfigData and SetMethodData narrow them. No handler can be attached yet, so these
        /// assignments raise no events.
        /// </summary>
        public AutoPurgeUIData()
        {
            ReadyState = false;
            AutoPurgeRunState = false;

            PumpOperationMode = EnumSolventDeliveryMode.ISO;
            PumpA_Model = EnumPumpType.Unknown;
            PumpB_Model = EnumPumpType.Unknown;
            PumpC_Model = EnumPumpType.Unknown;
            PumpD_Model = EnumPumpType.Unknown;
            SamplerType = EnumSamplerType.Unknown;

            // "0.0" matches the one-decimal format used in SetStatusData.
            RemainTime = "0.0";
            RemainProgressBarValue = 0;

            // Run starts enabled even though ReadyState is false. The first SetReadyState or
            // SetStatusData call sets it again.
            RunButtonEnable = true;
            CancelAllButtonEnable = true;

            //Pump
            PumpGroupBoxVisible = true;

            PumpFirstLineVisible = true;
            PumpFirstPurgeName = "";
            PumpFirstPurgeTime = "0";
            PumpFirstPurgeProgress = "";
            PumpFirstCancelButtonEnable = true;

            PumpSecondLineVisible = true;
            PumpSecondPurgeName = "";
            PumpSecondPurgeTime = "0";
            PumpSecondPurgeProgress = "";
            PumpSecondCancelButtonEnable = true;

            PumpThirdLineVisible = true;
            PumpThirdPurgeName = "";
            PumpThirdPurgeTime = "0";
            PumpThirdPurgeProgress = "";
            PumpThirdCancelButtonEnable = true;

            PumpFourthLineVisible = true;
            PumpFourthPurgeName = "";
            PumpFourthPurgeTime = "0";
            PumpFourthPurgeProgress = "";
            PumpFourthCancelButtonEnable = true;

            //Autosampler
            AutoSamplerGroupBoxVisible = true;
            AutoSamplerGroupBoxEnable = true;

            AutoSamplerOffVisible = true;
            AutoSamplerOffPurgeTime = "0.0";
            AutoSamplerOffProgress = "";
            AutoSamplerOffCancelButtonEnable = true;

            AutoSamplerOnMeasuringVisible = true;
            AutoSamplerOnMeasuringLineName = "";
            AutoSamplerOnMeasuringPurgeTime = "0.0";
            AutoSamplerOnMeasuringProgress = "";

            AutoSamplerButtonsGroupVisible = true;
            AutoSamplerOnCancelButtonEnable = true;
            AutoSamplerOnSkipButtonEnable = true;

            AutoSamplerOnRinse1Visible = true;
            // Rinse row 1 gets a numbered label by default. SetAutoSamplerMethodData replaces it
            // with the plain label for rinse types other than 2.
            AutoSamplerOnRinse1LabelName = string.Format(Properties.Resources.AutoPurgeUI_RinsePortNo, 1);
            AutoSamplerOnRinse1Name = "";
            AutoSamplerOnRinse1PurgeTime = "0.0";
            AutoSamplerOnRinse1Progress = "";

            AutoSamplerOnRinse2Visible = true;
            AutoSamplerOnRinse2Name = "";
            AutoSamplerOnRinse2PurgeTime = "0.0";
            AutoSamplerOnRinse2Progress = "";

            AutoSamplerOnRinse3Visible = true;
            AutoSamplerOnRinse3Name = "";
            AutoSamplerOnRinse3PurgeTime = "0.0";
            AutoSamplerOnRinse3Progress = "";

            //Initial concentration
            InitConcGroupBoxVisible = true;
            InitConcGroupBoxEnable = true;
            InitConcTime = "0";
            InitConcProgress = "";
            InitConcCancelButtonEnable = true;

            //Warm-up
            WarmUpGroupBoxVisible = true;
            WarmUpWaitTime = "0";
            WarmUpProgress = "";
            WarmUpCancelButtonEnable = true;

            WarmUpPump1Visible = true;
            WarmUpPump1Name = "";
            WarmUpPump1Flow = "0.0000";

            WarmUpPump2Visible = true;
            WarmUpPump2Name = "";
            WarmUpPump2Flow = "0.0000";

            WarmUpPump3Visible = true;
            WarmUpPump3Name = "";
            WarmUpPump3Flow = "0.0000";

            WarmUpPump4Visible = true;
            WarmUpPump4Name = "";
            WarmUpPump4Flow = "0.0000";
			
			//RI-Detector
            RIDetectorGroupVisible = true;

            RIDetectorA_PurgeVisible = true;
            RIDetectorA_PurgeEnabled = true;
            RIDetectorA_PurgeTime = "0";
            RIDetectorA_PurgeProgress = "";
            RIDetectorA_PurgeCancelButtonEnabled = true;

            RIDetectorB_PurgeVisible = true;
            RIDetectorB_PurgeEnabled = true;
            RIDetectorB_PurgeTime = "0";
            RIDetectorB_PurgeProgress = "";
            RIDetectorB_PurgeCancelButtonEnabled = true;
            //After Purge
            AfterPurgeGroupVisible = true;

            OvenOnAfterPurgeVisible = true;
            OvenOnAfterPurge = Properties.Resources.Message_DontExecute;

            // PumpOnAfterPurgeVisible is not set here, so it stays false until
            // SetAfterPurgeConfigData runs.
            PumpOnAfterPurge = Properties.Resources.Message_DontExecute;
        }

        #region SetConfigData
        /// <summary>
        /// Applies the installed-device configuration. Mode and pump models are copied first
        /// because SetPumpConfigData, SetInitConcConfigData and SetWarmUpConfigData read them.
        /// SamplerType is set in SetAutoSamplerConfigData. Call this before SetMethodData so that
        /// flow formats, warm-up row mapping and sampler row visibility use the current devices.
        /// </summary>
        public void SetConfigData(ConfigData configData)
        {
            PumpOperationMode = configData.PumpOperationMode;
            PumpA_Model = configData.InstalledDevice.PumpA_Model;
            PumpB_Model = configData.InstalledDevice.PumpB_Model;
            PumpC_Model = configData.InstalledDevice.PumpC_Model;
            PumpD_Model = configData.InstalledDevice.PumpD_Model;

            // The group calls only read configData and the fields set above, so they can run in
            // any order after these assignments.
            SetPumpConfigData(configData);

            SetAutoSamplerConfigData(configData);

            SetInitConcConfigData(configData);

            SetWarmUpConfigData(configData);

            SetRIDetectorConfigData(configData);

            SetAfterPurgeConfigData(configData);
        }

        /// <summary>
        /// Sets which of the four pump purge lines are shown, by delivery mode. ISO shows one line,
        /// or two when pump A is a MicroPump. BGE and LNG show two lines, TGE three and LPG four.
        /// </summary>
        private void SetPumpConfigData(ConfigData configData)
        {
            // The pump group needs both a pump and a direct-injection sampler. Without direct
            // injection it is hidden whatever the mode.
            PumpGroupBoxVisible = configData.Attribute_ContainPump
                                    & configData.Attribute_AutosamplerIsDirectInjection;

            //Initial state
            PumpFirstLineVisible = true;

            // In ISO mode the second line is shown only for a MicroPump as pump A.
            PumpSecondLineVisible = (PumpOperationMode != EnumSolventDeliveryMode.ISO) ||
                                    (PumpA_Model == EnumPumpType.LC20AB);
            
            PumpThirdLineVisible = (PumpOperationMode == EnumSolventDeliveryMode.TGE) ||
                                   (PumpOperationMode == EnumSolventDeliveryMode.LPGE);

            // Only LPG uses all four purge lines.
            PumpFourthLineVisible = (PumpOperationMode == EnumSolventDeliveryMode.LPGE);
        }

        /// <summary>
        /// Sets the sampler rows from the installed model. SetAutoSamplerMethodData later
        /// recomputes the On rows from SamplerType, so this only decides what shows before a method
        /// arrives.
        /// </summary>
        private void SetAutoSamplerConfigData(ConfigData configData)
        {
            SamplerType = configData.InstalledDevice.Sampler_Model;
            //Off line
            AutoSamplerOffVisible =   //SIL30x Series
                                    (SamplerType == EnumSamplerType.SIL30AC)
                                    || (SamplerType == EnumSamplerType.SIL30ACMP)
                                    || (SamplerType == EnumSamplerType.SIL40C)
                                    || (SamplerType == EnumSamplerType.SIL40CXR);

            // The Off line and the On rows apply to different sampler types, so a sampler of
            // neither kind shows only the group frame.
            AutoSamplerOnMeasuringVisible =   //SIL-20ACHT
                                            (SamplerType == EnumSamplerType.SIL20AC)
                                            //SIL-20ACXR
                                            || (SamplerType == EnumSamplerType.SIL20ACXR);

            AutoSamplerOnRinse1Visible =   //SIL-20ACHT
                                        (SamplerType == EnumSamplerType.SIL20AC)
                                        //SIL-20ACXR
                                        || (SamplerType == EnumSamplerType.SIL20ACXR);

            AutoSamplerOnRinse2Visible =   //SIL-20ACHT
                                           (SamplerType == EnumSamplerType.SIL20AC)
                                           //SIL-20ACXR
                                           || (SamplerType == EnumSamplerType.SIL20ACXR);

            AutoSamplerOnRinse3Visible =   //SIL-20ACHT
                                           (SamplerType == EnumSamplerType.SIL20AC)
                                           //SIL-20ACXR
                                           || (SamplerType == EnumSamplerType.SIL20ACXR);

            AutoSamplerButtonsGroupVisible =  //SIL-20ACHT
                                              (SamplerType == EnumSamplerType.SIL20AC)
                                              //SIL-20ACXR
                                              || (SamplerType == EnumSamplerType.SIL20ACXR);


            // The group frame depends only on whether a sampler is present. The rows inside it
            // depend on the model above.
            AutoSamplerGroupBoxVisible = configData.Attribute_ContainAutosampler;
        }

        private void SetInitConcConfigData(ConfigData configData)
        {
            //InitConc Group Visible is equal to pump group visible
            //and not isocratic
            InitConcGroupBoxVisible = configData.Attribute_ContainPump
                                        && PumpOperationMode != EnumSolventDeliveryMode.ISO
                                        && configData.Attribute_AutosamplerIsDirectInjection;
        }

        /// <summary>
        /// Sets the warm-up group and its four flow rows from the delivery mode. SetConfigData sets
        /// PumpOperationMode before calling this. In gradient modes one row stands for several
        /// pumps, so rows and pumps do not match one to one.
        /// </summary>
        private void SetWarmUpConfigData(ConfigData configData)
        {
            // Warm-up needs a pump, together with either a direct-injection sampler or at least
            // one RI detector.
            WarmUpGroupBoxVisible = (configData.Attribute_ContainPump && configData.Attribute_AutosamplerIsDirectInjection)
                || (configData.Attribute_ContainPump && (configData.InstalledDevice.RidA_Installed || configData.InstalledDevice.RidB_Installed));

            bool pump1inst = configData.InstalledDevice.PumpA_Installed;
            bool pump2inst = configData.InstalledDevice.PumpB_Installed;
            bool pump3inst = configData.InstalledDevice.PumpC_Installed;
            bool pump4inst = configData.InstalledDevice.PumpD_Installed;

            // A mode without a case here leaves every name and visibility unchanged.
            switch (PumpOperationMode)
            {
                // In ISO mode each installed pump gets its own row, numbered 1 to 4.
                case EnumSolventDeliveryMode.ISO:
                    WarmUpPump1Name = string.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 1);
                    WarmUpPump2Name = string.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 2);
                    WarmUpPump3Name = string.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 3);
                    WarmUpPump4Name = string.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 4);
                    WarmUpPump1Visible = pump1inst;
                    WarmUpPump2Visible = pump2inst;
                    WarmUpPump3Visible = pump3inst;
                    WarmUpPump4Visible = pump4inst;
                    break;
                // LPG keeps one row per pump, but row 1 uses the LPG label and rows 2 to 4 are
                // numbered 1 to 3.
                case EnumSolventDeliveryMode.LPGE:
                    WarmUpPump1Name = Properties.Resources.AutoPurgeUI_PumpFlow_LPG;
                    WarmUpPump2Name = string.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 1);
                    WarmUpPump3Name = string.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 2);
                    WarmUpPump4Name = string.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 3);
                    WarmUpPump1Visible = pump1inst;
                    WarmUpPump2Visible = pump2inst;
                    WarmUpPump3Visible = pump3inst;
                    WarmUpPump4Visible = pump4inst;
                    break;
                // In BGE mode row 1 stands for pumps A and B, and is shown only when both are
                // installed. Rows 2 and 3 are pumps C and D.
                case EnumSolventDeliveryMode.BGE:
                    WarmUpPump1Name = Properties.Resources.AutoPurgeUI_PumpFlow_BGE;
                    WarmUpPump2Name = string.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 1);
                    WarmUpPump3Name = string.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 2);
                    WarmUpPump1Visible = pump1inst & pump2inst;
                    WarmUpPump2Visible = pump3inst;
                    WarmUpPump3Visible = pump4inst;
                    // Row 4 is hidden in BGE mode. Its name keeps whatever a previous mode wrote.
                    WarmUpPump4Visible = false;
                    break;
                // In TGE mode row 1 stands for pumps A, B and C together. Row 2 is pump D. Rows 3
                // and 4 are hidden.
                case EnumSolventDeliveryMode.TGE:
                    WarmUpPump1Name = Properties.Resources.AutoPurgeUI_PumpFlow_TGE;
                    WarmUpPump2Name = string.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 1);
                    WarmUpPump1Visible = pump1inst & pump2inst & pump3inst;
                    WarmUpPump2Visible = pump4inst;
                    WarmUpPump3Visible = false;
                    WarmUpPump4Visible = false;
                    break;
                // In LNG mode there are two paired rows, A with B and C with D. Each is shown only
                // when both pumps of its pair are installed.
                case EnumSolventDeliveryMode.BGEx2:
                    WarmUpPump1Name = string.Format(Properties.Resources.AutoPurgeUI_PumpFlow_BGE2, 1);
                    WarmUpPump2Name = string.Format(Properties.Resources.AutoPurgeUI_PumpFlow_BGE2, 2);
                    WarmUpPump1Visible = pump1inst & pump2inst;
                    WarmUpPump2Visible = pump3inst & pump4inst;
                    WarmUpPump3Visible = false;
                    WarmUpPump4Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Each detector row follows its own installed flag, and the group is shown when at least
        /// one is installed.
        /// </summary>
        private void SetRIDetectorConfigData(ConfigData configData)
        {
            RIDetectorGroupVisible=configData.InstalledDevice.RidA_Installed|| configData.InstalledDevice.RidB_Installed;
            RIDetectorA_PurgeVisible = configData.InstalledDevice.RidA_Installed;
            RIDetectorB_PurgeVisible = configData.InstalledDevice.RidB_Installed;
        }

        /// <summary>
        /// The after-purge group is shown when there is an oven or a pump, and each row only for
        /// its own device.
        /// </summary>
        private void SetAfterPurgeConfigData(ConfigData configData)
        {
            AfterPurgeGroupVisible = configData.Attribute_ContainOven 
                                    || configData.Attribute_ContainPump;

            OvenOnAfterPurgeVisible = configData.Attribute_ContainOven;
            PumpOnAfterPurgeVisible = configData.Attribute_ContainPump;
        } 
        #endregion

        #region SetStatusData
        /// <summary>
        /// Applies one status snapshot. RunState is handled first because the button rules below
        /// read AutoPurgeRunState. LineStatus and LineProgress must hold at least nine entries,
        /// indices 0 to 8, and the sampler arrays at least four.
        /// </summary>
        public void SetStatusData(AutoPurgeStatus status)
        {
            // Only the Started state counts as running. Every other run state enables Run again,
            // when READY allows it.
            if (status.RunState == EnumAutoPurgeRunState.Run)
            {
                AutoPurgeRunState = true;
            }
            else
            {
                AutoPurgeRunState = false;
            }

            // The remaining time is shown with one decimal, so 12.34 is shown as "12.3".
            RemainTime = string.Format("{0:f1}", status.StatusData.RemainTime);
            RemainProgressBarValue = status.StatusData.Progress;

            // This follows the same rule as SetReadyState: Run needs READY and no purge in
            // progress. Both places must change together.
            RunButtonEnable = ReadyState & !AutoPurgeRunState;
            // Cancel all is available only while a purge is running, and it does not depend on
            // READY.
            CancelAllButtonEnable = AutoPurgeRunState;

            // Each group below reads its own fixed indices from the same status, so the order of
            // these calls does not matter.
            SetPumpStatusData(status.StatusData);

            SetAutoSamplerStatusData(status.StatusData);

            SetInitConcStatusData(status.StatusData);

            SetWarmUpStatusData(status.StatusData);

            SetRIDetectorStatusData(status.StatusData);
        }

        /// <summary>
        /// Each pump line's Cancel is enabled only while that line is During. A finished, waiting
        /// or canceled line cannot be canceled.
        /// </summary>
        private void SetPumpStatusData(AutoPurgeStatusData statusData)
        {
            //Progress
            PumpFirstPurgeProgress = GetProgressDisplay(statusData.LineProgress[ConstPumpFirstPurgeProgress],
                                                       statusData.LineStatus[ConstPumpFirstPurgeProgress]);
            // Progress is updated for all four lines even when a line is hidden, so the index
            // table must cover every line.
            PumpSecondPurgeProgress = GetProgressDisplay(statusData.LineProgress[ConstPumpSecondPurgeProgress],
                                                       statusData.LineStatus[ConstPumpSecondPurgeProgress]);
            PumpThirdPurgeProgress = GetProgressDisplay(statusData.LineProgress[ConstPumpThirdPurgeProgress],
                                                       statusData.LineStatus[ConstPumpThirdPurgeProgress]);
            PumpFourthPurgeProgress = GetProgressDisplay(statusData.LineProgress[ConstPumpFourthPurgeProgress],
                                                       statusData.LineStatus[ConstPumpFourthPurgeProgress]);

            //Cancel Button
            PumpFirstCancelButtonEnable = (statusData.LineStatus[ConstPumpFirstPurgeProgress] == EnumAutoPurgeStatus.Purging);
            // A status other than During disables Cancel, so each update turns it back off once
            // the line ends.
            PumpSecondCancelButtonEnable = (statusData.LineStatus[ConstPumpSecondPurgeProgress] == EnumAutoPurgeStatus.Purging);
            PumpThirdCancelButtonEnable = (statusData.LineStatus[ConstPumpThirdPurgeProgress] == EnumAutoPurgeStatus.Purging);
            PumpFourthCancelButtonEnable = (statusData.LineStatus[ConstPumpFourthPurgeProgress] == EnumAutoPurgeStatus.Purging);
        }

        /// <summary>
        /// The Off line uses the shared line arrays at index 4. The Measuring and rinse rows use
        /// the separate sampler arrays.
        /// </summary>
        private void SetAutoSamplerStatusData(AutoPurgeStatusData statusData)
        {
            //Progress
            AutoSamplerOffProgress = GetProgressDisplay(statusData.LineProgress[ConstAutoSamplerOffProgress],
                                                       statusData.LineStatus[ConstAutoSamplerOffProgress]);
            //Cancel Button
            AutoSamplerOffCancelButtonEnable = (statusData.LineStatus[ConstAutoSamplerOffProgress] == EnumAutoPurgeStatus.Purging);

            // Collection data is determined depending on the type of rinse.
            AutoSamplerOnMeasuringProgress = GetProgressDisplay(statusData.SamplerProgress[ConstAutoSamplerOnMeasuringProgress],
                                                       statusData.SamplerStatus[ConstAutoSamplerOnMeasuringProgress]);
            // The rinse rows read the sampler slots that SetAutoSamplerMethodData matched to them,
            // so the two methods must map rows to indices in the same way. _samplerRinseType and
            // _samplerRinsingPortSolution stay at 0 until SetMethodData runs. Until then the else
            // branch below is used.
            if (_samplerRinseType == ConstRinsingTypeFiveOrSevenSyringe)
            {
                switch (_samplerRinsingPortSolution)
                {
                    // Port A uses all three rinse rows in index order: row 1 to index 1, row 2 to
                    // index 2, row 3 to index 3.
                    case ConstRinsingPortSolutionPortAIsRinseValve:
                        AutoSamplerOnRinse1Progress = GetProgressDisplay(statusData.SamplerProgress[ConstAutoSamplerOnRinse1Progress],
                                                           statusData.SamplerStatus[ConstAutoSamplerOnRinse1Progress]);
                        AutoSamplerOnRinse2Progress = GetProgressDisplay(statusData.SamplerProgress[ConstAutoSamplerOnRinse2Progress],
                                                           statusData.SamplerStatus[ConstAutoSamplerOnRinse2Progress]);
                        AutoSamplerOnRinse3Progress = GetProgressDisplay(statusData.SamplerProgress[ConstAutoSamplerOnRinse3Progress],
                                                           statusData.SamplerStatus[ConstAutoSamplerOnRinse3Progress]);
                        break;
                    // This matches the swapped names and times set for port B in
                    // SetAutoSamplerMethodData. Row 1 shows sampler index 2 and row 2 shows index
                    // 1. Rinse row 3 is hidden in this case, so its progress is not refreshed.
                    case ConstRinsingPortSolutionPortBIsRinseSolution:
                        AutoSamplerOnRinse1Progress = GetProgressDisplay(statusData.SamplerProgress[ConstAutoSamplerOnRinse2Progress],
                                                          statusData.SamplerStatus[ConstAutoSamplerOnRinse2Progress]);
                        AutoSamplerOnRinse2Progress = GetProgressDisplay(statusData.SamplerProgress[ConstAutoSamplerOnRinse1Progress],
                                                           statusData.SamplerStatus[ConstAutoSamplerOnRinse1Progress]);
                        break;
                    // Port C keeps index order for rows 1 and 2, and row 3 is hidden and not
                    // refreshed.
                    case ConstRinsingPortSolutionPortCIsRinseSolution:
                        AutoSamplerOnRinse1Progress = GetProgressDisplay(statusData.SamplerProgress[ConstAutoSamplerOnRinse1Progress],
                                                          statusData.SamplerStatus[ConstAutoSamplerOnRinse1Progress]);
                        AutoSamplerOnRinse2Progress = GetProgressDisplay(statusData.SamplerProgress[ConstAutoSamplerOnRinse2Progress],
                                                           statusData.SamplerStatus[ConstAutoSamplerOnRinse2Progress]);
                        break;
                    // Any other port value leaves all rinse progress texts as they were.
                    default:
                        break;
                }
            }
            else
            {
                // With any other rinse type, the single rinse row shows sampler index 3, the same
                // slot as the third rinse row of port A.
                AutoSamplerOnRinse1Progress = GetProgressDisplay(statusData.SamplerProgress[ConstAutoSamplerOnRinse4Progress],
                                                           statusData.SamplerStatus[ConstAutoSamplerOnRinse4Progress]);
            }

            // This runs after the progress texts so that one status update refreshes the progress
            // rows and the buttons together.
            UpdateSkippeButton(statusData);
        }

        /// <summary>
        /// Sets the sampler Cancel and Skip buttons from the sampler status. Cancel is enabled
        /// while any of sampler indices 0 to 3 is During. Skip follows the same rule, but after a
        /// press it stays disabled until the status shows a different line running. For example,
        /// press Skip while index 1 runs. It stays disabled while index 1 is still During and is
        /// enabled again once index 2 becomes During.
        /// </summary>
        private void UpdateSkippeButton(AutoPurgeStatusData statusData)
        {
            //Cancel Button
            bool enableCancel = statusData.SamplerStatus[ConstAutoSamplerOnMeasuringProgress] == EnumAutoPurgeStatus.Purging;
            // The rinse checks read fixed sampler indices 1 to 3, whatever the rinse type or port
            // mapping used for the progress rows.
            bool enableRinse1 = statusData.SamplerStatus[ConstAutoSamplerOnRinse1Progress] == EnumAutoPurgeStatus.Purging;
            bool enableRinse2 = statusData.SamplerStatus[ConstAutoSamplerOnRinse2Progress] == EnumAutoPurgeStatus.Purging;
            bool enableRinse3 = statusData.SamplerStatus[ConstAutoSamplerOnRinse3Progress] == EnumAutoPurgeStatus.Purging;
            // Any one of the four indices being During enables Cancel. SamplerStatus must hold at
            // least four entries or this throws.
            AutoSamplerOnCancelButtonEnable = enableCancel | enableRinse1 | enableRinse2 | enableRinse3;

            //Skip Button
            //When pressing the skip button
            if (_autoSamplerSkipTriggered)
            {
                //When the rinse with measurement is completely completed
                bool isProgress = statusData.SamplerStatus.Any(state => state == EnumAutoPurgeStatus.Purging);
                // When no sampler line is During, the method returns before the flag is cleared.
                // Skip keeps the disabled state from SkipButtonTriggered, and the flag survives
                // into later updates.
                if (!isProgress)
                {
                    //Prohibits the operation of the skip button
                    return;
                }

                //If is not the skipped line
                //
                //Presumption:
                //If the same row is rinsing when the skip button is pressed, it will not change.
                //
                int currentIndex = statusData.SamplerStatus.ToList().FindIndex(state => state == EnumAutoPurgeStatus.Purging);
                // This is compared with the first During index, the same lookup
                // SkipButtonTriggered uses, so both sides must keep using FindIndex on the first
                // match. Comparing some other way would re-enable Skip while the skipped line is
                // still running.
                if (currentIndex == _skippedLine)
                {
                    //The skip button operation is prohibited.
                    return;
                }
                //Cancel the skip button prohibit because it is determined that skip press is completed
                _autoSamplerSkipTriggered = false;
            }
            //Visible according to the rinse status
            AutoSamplerOnSkipButtonEnable = enableCancel | enableRinse1 | enableRinse2 | enableRinse3;
        }

        /// <summary>
        /// Initial concentration uses line index 5. Cancel is enabled only while it is During.
        /// </summary>
        private void SetInitConcStatusData(AutoPurgeStatusData statusData)
        {
            //Progress
            InitConcProgress = GetProgressDisplay(statusData.LineProgress[ConstInitConcProgress],
                                                       statusData.LineStatus[ConstInitConcProgress]);
            //Cancel Button
            InitConcCancelButtonEnable = (statusData.LineStatus[ConstInitConcProgress] == EnumAutoPurgeStatus.Purging);
        }

        /// <summary>
        /// Warm-up uses line index 6. Cancel is enabled only while it is During.
        /// </summary>
        private void SetWarmUpStatusData(AutoPurgeStatusData statusData)
        {
            //Progress
            WarmUpProgress = GetProgressDisplay(statusData.LineProgress[ConstWarmUpProgress],
                                                       statusData.LineStatus[ConstWarmUpProgress]);
            //Cancel Button
            WarmUpCancelButtonEnable = (statusData.LineStatus[ConstWarmUpProgress] == EnumAutoPurgeStatus.Purging);
        }

        /// <summary>
        /// The RI detectors use line indices 7 and 8. When the status says During, this enables
        /// Cancel even if the method turned that purge off.
        /// </summary>
        private void SetRIDetectorStatusData(AutoPurgeStatusData statusData)
        {
            //Progress
            RIDetectorA_PurgeProgress = GetProgressDisplay(statusData.LineProgress[ConstRIDetectorAPurgeProgress], statusData.LineStatus[ConstRIDetectorAPurgeProgress]);
            //Cancel Button
            RIDetectorA_PurgeCancelButtonEnabled = (statusData.LineStatus[ConstRIDetectorAPurgeProgress] == EnumAutoPurgeStatus.Purging);

            //Progress
            RIDetectorB_PurgeProgress = GetProgressDisplay(statusData.LineProgress[ConstRIDetectorBPurgeProgress],
                                                       statusData.LineStatus[ConstRIDetectorBPurgeProgress]);
            //Cancel Button
            RIDetectorB_PurgeCancelButtonEnabled = (statusData.LineStatus[ConstRIDetectorBPurgeProgress] == EnumAutoPurgeStatus.Purging);
        }

        /// <summary>
        /// Convert purge progress to display format.
        /// </summary>
        /// <param name="progress">Progress (from numeric value)</param>
        /// <param name="status">Purge status</param>
        /// <returns>Convert each progress to a string</returns>
        private string GetProgressDisplay(int progress, EnumAutoPurgeStatus status)
        {
            // Turns a line's numeric progress into display text. A Canceled status always shows
            // the cancel text and ignores the number. Every other status, including one not yet
            // started, shows the number with " %" appended, so 45 is shown as "45 %".
            string progressDisplay = "";

            // Only Canceled is handled specially, so a finished or waiting line still shows its
            // last percentage.
            if (status == EnumAutoPurgeStatus.Cancel)
            {
                // cancel
                progressDisplay = Properties.Resources.AutoPurgeUI_Cancel;
            }
            else
            {
                // Percent
                progressDisplay = progress.ToString() + " %";
            }
            return progressDisplay;
        } 
        #endregion

        #region SetMethodData
        /// <summary>
        /// Applies a purge method. Run this after SetConfigData, because flow formats, warm-up
        /// mapping and sampler rows depend on the configured mode, models and sampler type.
        /// </summary>
        public void SetMethodData(AutoPurgeMethod method)
        {
            SetPumpMethodData(method.MethodData);

            SetAutoSamplerMethodData(method.MethodData);

            SetInitConcMethodData(method.MethodData);

            SetWarmUpMethodData(method.MethodData);

            SetRIDetectorMethodData(method.MethodData);

            // These show the do text or the don't text, and that text is all the screen receives.
            OvenOnAfterPurge = method.MethodData.OvenOnAfterPurge ? Properties.Resources.Message_DoExecute : Properties.Resources.Message_DontExecute;
            PumpOnAfterPurge = method.MethodData.PumpOnAfterPurge ? Properties.Resources.Message_DoExecute : Properties.Resources.Message_DontExecute;
        }

        /// <summary>
        /// Builds the four pump line names and times from the method. PurgeLine and PurgeTime must
        /// each hold at least four entries, because indices 0 to 3 are read below, and PurgeTime
        /// must be at least as long as PurgeLine. A line value outside 0 to 4 leaves that name
        /// null.
        /// </summary>
        private void SetPumpMethodData(AutoPurgeMethodData methodData)
        {
            //Flow path
            string[] PumpPurgeName = new string[methodData.PurgeLine.Length];

            //Purge Time
            int[] PumpPurgeTime = new int[methodData.PurgeTime.Length];

            for (int i = 0; i < methodData.PurgeLine.Length; i++)
            {
                // A line set to none always shows time 0. For example, PurgeLine {1, 0, 2, 0} with
                // PurgeTime {5, 5, 5, 5} shows the times "5", "0", "5", "0".
                if (methodData.PurgeLine[i] == ConstPurgeLineNone)
                {
                    //When no is specified, purge time becomes 0 regardless of the setting value of other methods.
                    PumpPurgeTime[i] = 0;
                    PumpPurgeName[i] = Properties.Resources.AutoPurgeUI_MobilePhase_None;
                }
                else
                {
                    // The time is copied only for a real line. The switch below only supplies the
                    // name.
                    PumpPurgeTime[i] = methodData.PurgeTime[i];
                    switch (methodData.PurgeLine[i])
                    {
                        case ConstPurgeLineA:
                            PumpPurgeName[i] = Properties.Resources.AutoPurgeUI_MobilePhase_A;
                            break;
                        case ConstPurgeLineB:
                            PumpPurgeName[i] = Properties.Resources.AutoPurgeUI_MobilePhase_B;
                            break;
                        case ConstPurgeLineC:
                            PumpPurgeName[i] = Properties.Resources.AutoPurgeUI_MobilePhase_C;
                            break;
                        case ConstPurgeLineD:
                            PumpPurgeName[i] = Properties.Resources.AutoPurgeUI_MobilePhase_D;
                            break;
                    }
                }
            }
            //Flow path
            PumpFirstPurgeName = PumpPurgeName[ConstPumpFirst];
            // Names are shown for all four lines here even when SetPumpConfigData hid a line.
            // Visibility is not changed by the method.
            PumpSecondPurgeName = PumpPurgeName[ConstPumpSecond];
            PumpThirdPurgeName = PumpPurgeName[ConstPumpThird];
            PumpFourthPurgeName = PumpPurgeName[ConstPumpFourth];

            //PurgeTime
            PumpFirstPurgeTime = PumpPurgeTime[ConstPumpFirst].ToString();
            // Pump times are whole numbers with no decimals, unlike the sampler times.
            PumpSecondPurgeTime = PumpPurgeTime[ConstPumpSecond].ToString();
            PumpThirdPurgeTime = PumpPurgeTime[ConstPumpThird].ToString();
            PumpFourthPurgeTime = PumpPurgeTime[ConstPumpFourth].ToString();
        }

        /// <summary>
        /// Applies method settings to the sampler rows. SetConfigData must run first, because
        /// visibility here is recomputed from SamplerType. For any sampler other than the two types
        /// tested, every On row becomes hidden. These values replace the visibility set in
        /// SetAutoSamplerConfigData.
        /// </summary>
        private void SetAutoSamplerMethodData(AutoPurgeMethodData methodData)
        {
            //Control
            AutoSamplerGroupBoxEnable = methodData.PurgeSampler;

            // "F1" gives one decimal. A value of 3 is shown as "3.0", matching the "0.0" defaults
            // set in the constructor.
            AutoSamplerOffPurgeTime = methodData.SamplerPurgeTime[ConstAutoSamplerOffPurgeTime].ToString("F1");
            // This reads the same slot 0 as the Off purge time above, so both rows show the same
            // number.
            AutoSamplerOnMeasuringPurgeTime = methodData.SamplerPurgeTime[ConstAutoSamplerOnMeasuringProgress].ToString("F1");
            // Both values are stored because SetAutoSamplerStatusData uses them to pick sampler
            // indices on every later status update.
            _samplerRinseType = methodData.SamplerRinseType;
            _samplerRinsingPortSolution = methodData.SamplerRinsingPortSolution;
            // It is judged and selected by the rinse type
            if (_samplerRinseType == ConstRinsingTypeFiveOrSevenSyringe)
            {
                // The numbered label is set again here because the else branch replaces it with
                // the plain rinse-port label.
                AutoSamplerOnRinse1LabelName = string.Format(Properties.Resources.AutoPurgeUI_RinsePortNo, 1);
                // A port value outside the three cases changes no visibility, names or times. The
                // rows keep what the previous method or the config set.
                switch (_samplerRinsingPortSolution)
                {
                    case ConstRinsingPortSolutionPortAIsRinseValve:
                        AutoSamplerOnMeasuringVisible = (SamplerType == EnumSamplerType.SIL20AC)
                                                        || (SamplerType == EnumSamplerType.SIL20ACXR);

                        AutoSamplerOnRinse1Visible = (SamplerType == EnumSamplerType.SIL20AC)
                                                     || (SamplerType == EnumSamplerType.SIL20ACXR);

                        AutoSamplerOnRinse2Visible = (SamplerType == EnumSamplerType.SIL20AC)
                                                     || (SamplerType == EnumSamplerType.SIL20ACXR);

                        AutoSamplerOnRinse3Visible = (SamplerType == EnumSamplerType.SIL20AC)
                                                     || (SamplerType == EnumSamplerType.SIL20ACXR);

                        AutoSamplerOnMeasuringLineName = string.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 0);
                        AutoSamplerOnRinse1Name = string.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 1);
                        AutoSamplerOnRinse2Name = string.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 2);
                        AutoSamplerOnRinse3Name = string.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 0);

                        AutoSamplerOnRinse1PurgeTime = methodData.SamplerPurgeTime[ConstAutoSamplerOnRinse1Progress].ToString("F1");
                        AutoSamplerOnRinse2PurgeTime = methodData.SamplerPurgeTime[ConstAutoSamplerOnRinse2Progress].ToString("F1");
                        AutoSamplerOnRinse3PurgeTime = methodData.SamplerPurgeTime[ConstAutoSamplerOnRinse3Progress].ToString("F1");
                        break;
                    case ConstRinsingPortSolutionPortBIsRinseSolution:
                        AutoSamplerOnMeasuringVisible = (SamplerType == EnumSamplerType.SIL20AC)
                                                        || (SamplerType == EnumSamplerType.SIL20ACXR);

                        AutoSamplerOnRinse1Visible = (SamplerType == EnumSamplerType.SIL20AC)
                                                     || (SamplerType == EnumSamplerType.SIL20ACXR);

                        AutoSamplerOnRinse2Visible = (SamplerType == EnumSamplerType.SIL20AC)
                                                     || (SamplerType == EnumSamplerType.SIL20ACXR);

                        // Only two rinse rows are used for port B, so row 3 is hidden. Its name
                        // and time keep their previous values.
                        AutoSamplerOnRinse3Visible = false;

                        AutoSamplerOnMeasuringLineName = string.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 0);
                        // The names and times of rows 1 and 2 are swapped relative to port C. Row
                        // 1 shows solution 2 with the time from index 2, and row 2 shows solution
                        // 1 with the time from index 1.
                        AutoSamplerOnRinse1Name = string.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 2);
                        AutoSamplerOnRinse2Name = string.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 1);

                        // Progress for these rows is swapped the same way in
                        // SetAutoSamplerStatusData.
                        AutoSamplerOnRinse1PurgeTime = methodData.SamplerPurgeTime[ConstAutoSamplerOnRinse2Progress].ToString("F1");
                        AutoSamplerOnRinse2PurgeTime = methodData.SamplerPurgeTime[ConstAutoSamplerOnRinse1Progress].ToString("F1");
                        break;
                    case ConstRinsingPortSolutionPortCIsRinseSolution:
                        AutoSamplerOnMeasuringVisible = (SamplerType == EnumSamplerType.SIL20AC)
                                                        || (SamplerType == EnumSamplerType.SIL20ACXR);

                        AutoSamplerOnRinse1Visible = (SamplerType == EnumSamplerType.SIL20AC)
                                                     || (SamplerType == EnumSamplerType.SIL20ACXR);

                        AutoSamplerOnRinse2Visible = (SamplerType == EnumSamplerType.SIL20AC)
                                                     || (SamplerType == EnumSamplerType.SIL20ACXR);

                        AutoSamplerOnRinse3Visible = false;

                        AutoSamplerOnMeasuringLineName = string.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 0);
                        AutoSamplerOnRinse1Name = string.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 1);
                        AutoSamplerOnRinse2Name = string.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 2);

                        AutoSamplerOnRinse1PurgeTime = methodData.SamplerPurgeTime[ConstAutoSamplerOnRinse1Progress].ToString("F1");
                        AutoSamplerOnRinse2PurgeTime = methodData.SamplerPurgeTime[ConstAutoSamplerOnRinse2Progress].ToString("F1");
                        break;
                }
            }
            else
            {
                // With any rinse type other than 2, only the Measuring row and one rinse row can
                // be shown.
                AutoSamplerOnMeasuringVisible = (SamplerType == EnumSamplerType.SIL20AC)
                                                || (SamplerType == EnumSamplerType.SIL20ACXR);

                AutoSamplerOnRinse1Visible = (SamplerType == EnumSamplerType.SIL20AC)
                                             || (SamplerType == EnumSamplerType.SIL20ACXR);

                AutoSamplerOnRinse2Visible = false;
                AutoSamplerOnRinse3Visible = false;

                // This label has no port number. Only rinse type 2 sets the numbered label again.
                AutoSamplerOnRinse1LabelName = Properties.Resources.AutoPurgeUI_RinsePort;
                AutoSamplerOnMeasuringLineName = string.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 0);
                AutoSamplerOnRinse1Name = string.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 0);

                // The single rinse row takes its time from sampler index 3.
                AutoSamplerOnRinse1PurgeTime = methodData.SamplerPurgeTime[ConstAutoSamplerOnRinse4Progress].ToString("F1");
            }
        }

        private void SetInitConcMethodData(AutoPurgeMethodData methodData)
        {
            // This only enables or disables the group. Visibility comes from the configuration.
            InitConcGroupBoxEnable = methodData.InitConc;
            InitConcTime = methodData.InitConcTime.ToString();
        }

        /// <summary>
        /// Fills the warm-up flow texts using the same row-to-pump mapping as SetWarmUpConfigData.
        /// Each row takes the flow of the first pump in its group. Rows not listed for a mode keep
        /// their previous text.
        /// </summary>
        private void SetWarmUpMethodData(AutoPurgeMethodData methodData)
        {
            WarmUpWaitTime = methodData.WaitTime.ToString();
            switch (PumpOperationMode)
            {
                // ISO and LPG both have one row per pump, so each row shows its own pump's flow.
                case EnumSolventDeliveryMode.ISO:
                case EnumSolventDeliveryMode.LPGE:
                    WarmUpPump1Flow = string.Format(GetFlowFormat(PumpA_Model), methodData.Flow);
                    WarmUpPump2Flow = string.Format(GetFlowFormat(PumpB_Model), methodData.FlowB);
                    WarmUpPump3Flow = string.Format(GetFlowFormat(PumpC_Model), methodData.FlowC);
                    WarmUpPump4Flow = string.Format(GetFlowFormat(PumpD_Model), methodData.FlowD);
                    break;
                // In BGE mode, row 1 uses Flow with pump A's format, and rows 2 and 3 use FlowC
                // and FlowD, so FlowB is not shown.
                case EnumSolventDeliveryMode.BGE:
                    WarmUpPump1Flow = string.Format(GetFlowFormat(PumpA_Model), methodData.Flow);
                    WarmUpPump2Flow = string.Format(GetFlowFormat(PumpC_Model), methodData.FlowC);
                    WarmUpPump3Flow = string.Format(GetFlowFormat(PumpD_Model), methodData.FlowD);
                    break;
                // In TGE mode, row 1 uses Flow for the A/B/C group and row 2 uses FlowD.
                case EnumSolventDeliveryMode.TGE:
                    WarmUpPump1Flow = string.Format(GetFlowFormat(PumpA_Model), methodData.Flow);
                    WarmUpPump2Flow = string.Format(GetFlowFormat(PumpD_Model), methodData.FlowD);
                    break;
                // In LNG mode, the two pair rows use Flow and FlowC.
                case EnumSolventDeliveryMode.BGEx2:
                    WarmUpPump1Flow = string.Format(GetFlowFormat(PumpA_Model), methodData.Flow);
                    WarmUpPump2Flow = string.Format(GetFlowFormat(PumpC_Model), methodData.FlowC);
                    break;
            }
        }

        /// <summary>
        /// Applies the RI detector method settings. RI detector times are shown with no decimals.
        /// </summary>
        private void SetRIDetectorMethodData(AutoPurgeMethodData methodData)
        {
            RIDetectorA_PurgeEnabled = methodData.RIDetectorA_ExecutePurge;
            RIDetectorA_PurgeTime = String.Format("{0:f0}", methodData.RIDetectorA_PurgeTime);
            RIDetectorB_PurgeEnabled = methodData.RIDetectorB_ExecutePurge;
            RIDetectorB_PurgeTime = String.Format("{0:f0}", methodData.RIDetectorB_PurgeTime);
            // A purge that will not run has its Cancel disabled here. Nothing in this method
            // enables it again when the purge is turned back on. It becomes enabled again only
            // through SetRIDetectorStatusData, when the line reports During.
            if (!methodData.RIDetectorA_ExecutePurge)
            {
                RIDetectorA_PurgeCancelButtonEnabled = false;
            }
            if (!methodData.RIDetectorB_ExecutePurge)
            {
                RIDetectorB_PurgeCancelButtonEnabled = false;
            }
        }

        #endregion

        /// <summary>
        /// Sets the READY state and updates the Run purge button.
        /// </summary>
        public void SetReadyState(bool isReady)
        {
            // Keep this rule the same as in SetStatusData, so Run follows whichever of READY or
            // the run state changed last.
            ReadyState = isReady;
            RunButtonEnable = ReadyState & !AutoPurgeRunState;
        }

        /// <summary>
        /// Returns the composite format for a flow value from the pump model, so set PumpA_Model to
        /// PumpD_Model through SetConfigData first. Until then every model is None and gets four
        /// decimals.
        /// </summary>
        private string GetFlowFormat(EnumPumpType pumpType)
        {
            String format = "";

            //flow range：0～5mL/min
            if ((pumpType == EnumPumpType.LC20AT) || (pumpType == EnumPumpType.LC20ADXR))
            {
                // For the two pump types tested, 1.5 is shown as "1.500".
                format = "{0:f3}";
            }
            //flow range：0～10mL/min
            else
            {
                // For any other pump, including None, 1.5 is shown as "1.5000", matching the
                // "0.0000" default.
                format = "{0:f4}";
            }
            return format;
        }

        #region INotifyPropertyChanged members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name on the caller's thread. The name must match a
        /// bound property name for the screen to update. With no handler attached, nothing happens.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}

namespace Calvetix.LCDriver.CBM20A.CommonUI.UIData.DesignTimeData
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// SystemCheckTileのデザインデータ
    /// </summary>
    internal class SystemCheckTileUIData : SystemCheckTileUIDataBase
    {
        /// <summary>
        /// Expected Run Time
        /// </summary>
        public string ExpectedRunTime
        {
            get
            {
                // These properties hide the base members, so the designer binds to fixed values.
                // 54321 s is shown as "15:05:21".
                return new TimeSpan(0, 0, 54321).ToString();
            }
        }

        /// <summary>
        /// Remaining Time
        /// </summary>
        public string RemainingTime
        {
            get
            {
                // 1234 s is shown as "00:20:34".
                return new TimeSpan(0, 0, 1234).ToString();
            }
        }

        /// <summary>
        /// Progress Bar Value
        /// </summary>
        public int ProgressBarValue
        {
            get
            {
                return 81;
            }
        }

        /// <summary>
        /// ShowResult
        /// </summary>
        public bool ShowResultAfterCheck
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// ReportOutput
        /// </summary>
        public bool ReportOutAfterCheck
        {
            get
            {
                return false;
            }
        }

        public EnumCurrentOptionStatus CurrentOptionStatusInSettingUI
        {
            get
            {
                return EnumCurrentOptionStatus.Complete;
            }
        }

        /// <summary>
        /// System Check Run State
        /// </summary>
        public bool IsSystemCheckRunning
        {
            get { return false; }
        }

        /// <summary>
        /// Showing Report After Check in SettingUI
        /// </summary>
        public bool ReportOutAfterCheckInSettingUI { get; set; }

        /// <summary>
        /// SystemCheckSettingUI is showing, it's "true". SystemCheckSettingUI is not, it's "false".
        /// </summary>
        public override bool IsShowingInformationUI
        {
            get
            {
                return false;
            }

            protected set
            {
            }
        }

        public string DateTime
        {
            get
            {
                // This uses the same "g" current-culture pattern as FormatDate, so the sample
                // looks like real output.
                return new DateTime(2071, 5, 28, 20, 39, 49).ToString("g", CultureInfo.CurrentCulture.DateTimeFormat);
            }
        }

        /// <summary>
        /// System Check Result
        /// </summary>
        public EnumSystemCheckResult SystemCheckResult
        {
            get
            {
                return EnumSystemCheckResult.Pass;
            }
        }

        /// <summary>
        /// Instrument Name
        /// </summary>
        public string InstrumentName
        {
            get
            {
                return "System 1";
            }
        }

        /// <summary>
        /// Instrument Name2
        /// </summary>
        public string InstrumentName2
        {
            get
            {
                return "L12345678901";
            }
        }

        /// <summary>
        /// Design data reads no configuration.
        /// </summary>
        protected override void OnSetConfigData(string configXml)
        {
        }

        #region SystemCheckSettingUIコマンド
        /// <summary>
        /// OK:OK command for SystemCheckSettingUI
        /// </summary>
        public override System.Windows.Input.ICommand SystemCheckSettingUIOKCommand { get; protected set; }

        /// <summary>
        /// Cancel:Cancel command for SystemCheckSettingUI
        /// </summary>
        public override System.Windows.Input.ICommand SystemCheckSettingUICancelCommand { get; protected set; }
        #endregion

        /// <summary>
        /// ModuleStatusDataList
        /// </summary>
        public List<SystemCheckTileModuleStatusData> ModuleStatusDataList { get; } = new List<SystemCheckTileModuleStatusData>()
        {
            new SystemCheckTileModuleStatusData()
            {
                // This plain list has no empty padding rows. A selected index of 2 here points at
                // the third sample row, not the first component.
                ItemName = "ポンプA",
                ProgressBarValue = 0
            },
            new SystemCheckTileModuleStatusData()
            {
                ItemName = "オートサンプラ",
                ProgressBarValue = 10
            },
            new SystemCheckTileModuleStatusData()
            {
                ItemName = "カラムオーブンA",
                ProgressBarValue = 20
            },
            new SystemCheckTileModuleStatusData()
            {
                ItemName = "検出器A",
                ProgressBarValue = 30
            },
            new SystemCheckTileModuleStatusData()
            {
                ItemName = "システムコントローラ",
                ProgressBarValue = 40
            }
        };

        /// <summary>
        /// Selected ItemIndex
        /// </summary>
        public int SelectedItemIndex { get; set; } = 2;

        /// <summary>
        /// Performer
        /// </summary>
        public string Performer { get; set;} = "Perfomer";

        /// <summary>
        /// OutputConsumable in SettingUI
        /// </summary>
        public bool OutputConsumableInSettingUI { get; set; } = true;

        /// <summary>
        /// Showing Result After Check in SettingUI
        /// </summary>
        public bool ShowResultAfterCheckInSettingUI { get; set;} = true;
    }
}

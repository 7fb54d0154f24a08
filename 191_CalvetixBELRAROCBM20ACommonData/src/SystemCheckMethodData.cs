/*
 * Holds the options for one system check run, starts every boolean option as true, and turns them
 * into a check mode and a set of report-type flags. Serialize writes the seven boolean options as
 * child elements of one XML element, and Parse reads them back into a fresh instance. Performer is
 * not part of that XML, so it comes back null after Parse.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Linq;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// Method setting of system check.
    /// </summary>
    public class SystemCheckMethodData
    {
        /// <summary>
        /// 測定者
        /// </summary>
        public string Performer
        {
            get;
            set;
        }

        /// <summary>
        /// 波長校正を行う
        /// </summary>
        public bool WaveLengthCheck
        {
            get;
            set;
        }

        /// <summary>
        /// 最適条件確認表を出力する
        /// </summary>
        public bool OutputConsumable
        {
            get;
            set;
        }

        /// <summary>
        /// 装置確認表を出力する
        /// </summary>
        public bool OutputLC
        {
            get;
            set;
        }

        /// <summary>
        /// 明細表を出力する
        /// </summary>
        public bool OutputDetail
        {
            get;
            set;
        }

        /// <summary>
        /// ログを出力する
        /// </summary>
        public bool OutputLogs
        {
            get;
            set;
        }

        /// <summary>
        /// 確認後に結果を表示する
        /// </summary>
        public bool ShowResultAfterCheck
        {
            get;
            set;
        }

        /// <summary>
        /// 確認後にレポート出力する
        /// </summary>
        public bool ReportOutAfterCheck
        {
            get;
            set;
        }

        /// <summary>
        /// SystemCheckMethodDataのインスタンスを生成します。
        /// </summary>
        public SystemCheckMethodData()
        {
            // Parse starts from these values, so any option it cannot read stays true.
            WaveLengthCheck = true;
            OutputConsumable = true;
            OutputLC = true;
            OutputDetail = true;
            OutputLogs = true;
            ShowResultAfterCheck = true;
            ReportOutAfterCheck = true;
        }

        /// <summary>
        /// EnumSystemCheckModeに変換
        /// </summary>
        public EnumSystemCheckMode GetCheckMode()
        {
            // WaveLengthCheck alone selects the mode: true gives StrictCheck, false gives Check.
            return WaveLengthCheck ? EnumSystemCheckMode.StrictCheck : EnumSystemCheckMode.Check;
        }

        /// <summary>
        /// FlagSystemCheckReportTypeに変換
        /// </summary>
        public FlagSystemCheckReportType GetFlagSystemCheckReportType()
        {
            FlagSystemCheckReportType reportType = FlagSystemCheckReportType.None;
            if (OutputConsumable)
            {
                reportType |= FlagSystemCheckReportType.Consume;
            }
            // Detail is nested under OutputLC, so OutputLC false with OutputDetail true adds
            // neither UnitCheck nor Detail.
            if (OutputLC)
            {
                reportType |= FlagSystemCheckReportType.UnitCheck;
                if (OutputDetail)
                {
                    reportType |= FlagSystemCheckReportType.Detail;
                }
            }
            if (OutputLogs)
            {
                reportType |= FlagSystemCheckReportType.Log;
            }
            // This is the same option that picks StrictCheck in GetCheckMode, so the strict mode
            // and the WaveCheck report are set together. With all defaults the result is Consume,
            // UnitCheck, Detail, Log and WaveCheck.
            if (WaveLengthCheck)
            {
                reportType |= FlagSystemCheckReportType.WaveCheck;
            }
            return reportType;
        }

        /// <summary>
        /// Serialize to xml-document
        /// </summary>
        /// <returns>serialized xml-document</returns>
        public string Serialize()
        {
            // Element names must match the ones Parse reads; OutputDetail is stored under
            // "OutoutDetail" on both sides, so renaming one side alone breaks loading.
            // ShowResultAfterCheck and ReportOutAfterCheck are stored but play no part in the
            // report flags.
            XElement setting =
                new XElement("SystemCheckMethodData",
                    new XElement("WaveLengthCheck", WaveLengthCheck),
                    new XElement("OutputConsumable", OutputConsumable),
                    new XElement("OutputLC", OutputLC),
                    new XElement("OutoutDetail", OutputDetail),
                    new XElement("OutputLogs", OutputLogs),
                    new XElement("ShowResultAfterCheck", ShowResultAfterCheck),
                    new XElement("ReportOutAfterCheck", ReportOutAfterCheck));

            return setting.ToString();
        }

        /// <summary>
        /// Create SystemCheckMethodData instance from xml-document.
        /// </summary>
        /// <param name="methodXml">serialized xml-document</param>
        public static SystemCheckMethodData Parse(string methodXml)
        {
            // The instance is built before the try so that a failure still returns a usable
            // object.
            SystemCheckMethodData instance = new SystemCheckMethodData();
            try
            {
                XElement setting = XElement.Parse(methodXml);

                // The explicit XElement-to-Boolean cast throws when the element is missing or its
                // text is not a valid boolean. Options read before the failure keep their parsed
                // values and later ones keep their defaults. For example, if OutputLC is missing,
                // WaveLengthCheck and OutputConsumable are loaded, while OutputLC and every option
                // after it stay true.
                instance.WaveLengthCheck = (Boolean)setting.Element("WaveLengthCheck");
                instance.OutputConsumable = (Boolean)setting.Element("OutputConsumable");
                instance.OutputLC = (Boolean)setting.Element("OutputLC");
                instance.OutputDetail = (Boolean)setting.Element("OutoutDetail");
                instance.OutputLogs = (Boolean)setting.Element("OutputLogs");
                instance.ShowResultAfterCheck = (Boolean)setting.Element("ShowResultAfterCheck");
                instance.ReportOutAfterCheck = (Boolean)setting.Element("ReportOutAfterCheck");
            }
            catch (Exception e)
            {
                // The error is only logged and not rethrown, so the caller cannot tell a loaded
                // setting from defaults.
                DriverLogger.LogException(DriverLogger.LogLevel.Error, "Failed to load system check setting.", e);
            }
            return instance;
        }
    }
}

using System;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData.Properties;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckReportData;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// Report data of system-check.
    /// </summary>
    [Serializable]
    [XmlRoot("SystemCheckReport")]
    public class SystemCheckReportData
    {
        /// <summary>
        /// Xml-Serializer of this instance.
        /// </summary>
        private static XmlSerializer _xmlSerializer;
        /// <summary>
        /// Xml-Serializer of this instance.
        /// </summary>
        public static XmlSerializer Serializer
        {
            // Shared by all callers; it is built once in the static constructor and is never null
            // after type initialization.
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// Initialize class evnironment.
        /// </summary>
        static SystemCheckReportData()
        {
            // A dedicated serializer type is used rather than building one from typeof at runtime.
            _xmlSerializer = new SystemCheckReportDataSerializer();
        }

        /// <summary>
        /// Check result summary.
        /// </summary>
        public SystemCheckSummary CheckSummary
        {
            // The constructor fills this in, so it is non-null on a new instance; deserialization
            // or callers can still replace it, including with null.
            get;
            set;
        }

        /// <summary>
        /// 確認結果詳細
        /// </summary>
        [XmlArrayItem("CheckResult")]
        public SystemCheckResult[] CheckResults
        {
            // Each entry is written as a "CheckResult" element. Nothing creates this array, so it
            // is null until it is assigned or deserialized.
            get;
            set;
        }

        /// <summary>
        /// Initialize new instance.
        /// </summary>
        public SystemCheckReportData()
        {
            // Only the summary is created here; CheckResults stays null.
            CheckSummary = new SystemCheckSummary();
        }
    }

    /// <summary>
    /// Summary of report data of system-check.
    /// </summary>
    public class SystemCheckSummary
    {
        /// <summary>
        /// Result if test was success.
        /// </summary>
        public const int RESULTCODE_PASS = 1;
        /// <summary>
        /// Result if test was failed.
        /// </summary>
        public const int RESULTCODE_FAIL = 2;
        /// <summary>
        /// Result if test was not run.
        /// </summary>
        public const int RESULTCODE_NOTRUN = 0;
        /// <summary>
        /// Pass.
        /// </summary>
        public static readonly string RESULT_PASS = Properties.Resources.SystemCheckResult_Pass;
        /// <summary>
        /// Fail.
        /// </summary>
        public static readonly string RESULT_FAIL = Properties.Resources.SystemCheckResult_Fail;
        /// <summary>
        /// Not Run.
        /// </summary>
        public static readonly string RESULT_NOTRUN = Properties.Resources.SystemCheckResult_NotRun;

        /// <summary>
        /// System name.
        /// </summary>
        public string SystemName
        {
            get;
            set;
        }

        /// <summary>
        /// Date of starting system-check.
        /// </summary>
        public string DateChecked
        {
            get;
            set;
        }

        /// <summary>
        /// Pass/Fail
        /// </summary>
        public string Result
        {
            // Holds display text such as RESULT_PASS, which comes from resources, so its content
            // can vary with the culture.
            get;
            set;
        }
    }

    /// <summary>
    /// Detail of report data of system-check.
    /// </summary>
    public class SystemCheckResult
    {
        /// <summary>
        /// Report information.
        /// </summary>
        public SystemCheckResultInfo Info
        {
            get;
            set;
        }

        /// <summary>
        /// Checking result items.
        /// </summary>
        [XmlArrayItem("CheckItem")]
        public SystemCheckResultItem[] CheckItems
        {
            // Written as "CheckItem" elements; null until assigned.
            get;
            set;
        }

        /// <summary>
        /// Data of wavelength check.
        /// </summary>
        public WavelengthCheckData WavelengthCheckData
        {
            // A single item next to the list below; both can be set, and nothing shown keeps them
            // in step.
            get;
            set;
        }

        /// <summary>
        /// 波長確認データ
        /// </summary>
        [XmlArrayItem("WavelengthCheckData")]
        public WavelengthCheckData[] WavelengthCheckDataList
        {
            // Each entry is written as a "WavelengthCheckData" element inside this property's own
            // wrapper element.
            get;
            set;
        }

        /// <summary>
        /// Flow-Cell information.
        /// </summary>
        [XmlArrayItem("InfoItem")]
        public SystemCheckResultInfoItem[] FlowCellInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Maintenance log.
        /// </summary>
        [XmlArrayItem("LogItem")]
        public SystemCheckResultLogItem[] MaintenanceLog
        {
            // All three logs use "LogItem" as the element name and are told apart only by their
            // wrapper element.
            get;
            set;
        }

        /// <summary>
        /// Operation log.
        /// </summary>
        [XmlArrayItem("LogItem")]
        public SystemCheckResultLogItem[] OperationLog
        {
            get;
            set;
        }

        /// <summary>
        /// Error log.
        /// </summary>
        [XmlArrayItem("LogItem")]
        public SystemCheckResultLogItem[] ErrorLog
        {
            get;
            set;
        }

        /// <summary>
        /// Info is created up front so it is non-null on a new instance; every array property stays
        /// null.
        /// </summary>
        public SystemCheckResult()
        {
            Info = new SystemCheckResultInfo();
        }
    }

    /// <summary>
    /// Summary of checking result.
    /// </summary>
    public class SystemCheckResultInfo
    {
        /// <summary>
        /// Model of checked module.
        /// </summary>
        public string Model
        {
            get;
            set;
        }

        /// <summary>
        /// Serial number.
        /// </summary>
        public string SerialNumber
        {
            get;
            set;
        }

        /// <summary>
        /// ROM-version.
        /// </summary>
        public string ROMVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Unit-ID.
        /// </summary>
        public string UnitID
        {
            get;
            set;
        }

        /// <summary>
        /// LinkAddress
        /// </summary>
        public string LinkAddress
        {
            // Stored as text, so no format is enforced.
            get;
            set;
        }

        /// <summary>
        /// Date of end of checking.
        /// </summary>
        public string DateChecked
        {
            // Dates in these report classes are plain strings, so format and time zone are
            // whatever the writer supplies.
            get;
            set;
        }
    }

    /// <summary>
    /// Detail of each test item.
    /// </summary>
    public class SystemCheckResultItem
    {
        /// <summary>
        /// Unique key.
        /// </summary>
        public string Key
        {
            get;
            set;
        }

        /// <summary>
        /// Name of this test item.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Date of checking.
        /// </summary>
        public string DateChecked
        {
            get;
            set;
        }

        /// <summary>
        /// Target result of this test item.
        /// </summary>
        public string ResultValue
        {
            get;
            set;
        }

        /// <summary>
        /// Criterion value of this test item.
        /// </summary>
        public string CriterionValue
        {
            get;
            set;
        }

        /// <summary>
        /// Ratio.
        /// </summary>
        public string Percentage
        {
            // Kept as text next to ResultValue and CriterionValue; nothing here computes it from
            // those two.
            get;
            set;
        }

        /// <summary>
        /// Result value of this test item. 
        /// </summary>
        public string Result
        {
            get;
            set;
        }
    }

    /// <summary>
    /// System-check result information item.
    /// </summary>
    public class SystemCheckResultInfoItem
    {
        /// <summary>
        /// Unique key.
        /// </summary>
        public string Key
        {
            get;
            set;
        }

        /// <summary>
        /// Name of this information item.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Value.
        /// </summary>
        public string Value
        {
            get;
            set;
        }
    }

    /// <summary>
    /// System-check result log item.
    /// </summary>
    public class SystemCheckResultLogItem
    {
        /// <summary>
        /// Date.
        /// </summary>
        public string Date
        {
            get;
            set;
        }

        /// <summary>
        /// Message.
        /// </summary>
        public string Message
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Data structure for wavelength check.
    /// </summary>
    public class WavelengthCheckData
    {
        /// <summary>
        /// Data title.
        /// </summary>
        public string Title
        {
            get;
            set;
        }

        /// <summary>
        /// Unit of data.
        /// </summary>
        public string Unit
        {
            get;
            set;
        }

        /// <summary>
        /// Detail of data.
        /// </summary>
        public WavelengthCheckItem[] WavelengthCheckItems
        {
            // Serialized with the default element names, because no XmlArrayItem attribute is
            // given.
            get;
            set;
        }
    }

    /// <summary>
    /// Detail of wavelength check data.
    /// </summary>
    public class WavelengthCheckItem
    {
        /// <summary>
        /// Name of this item.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Result value.
        /// </summary>
        public string ResultValue
        {
            get;
            set;
        }

        /// <summary>
        /// Graph data.
        /// </summary>
        public string Graph
        {
            get;
            set;
        }
    }
}

/*
 * Holds the data passed around by the system check feature: the user's method settings, a request,
 * the time table and progress of a running check, and the report it produces.
 * SystemCheckMethodData round-trips to a small XML string through Serialize and Parse, and turns
 * its flags into a check mode and a report-type flag set. The report, time table, progress and
 * request classes are plain XML-serializable shapes. Each of them exposes one shared serializer
 * that its static constructor builds. The time table, its components and the progress copy
 * themselves through protected copy constructors behind ICloneable.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Linq;

using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// Contains method parameters for SystemCheck.
    /// </summary>
    public class SystemCheckMethodData
    {
        // Performer
        public string Performer { get; set; }

        // Wavelength Check
        public bool WaveLengthCheck { get; set; }

        // Output Consumable
        public bool OutputConsumable { get; set; }

        // Output LC
        public bool OutputLC { get; set; }
        // Output Detail;
        public bool OutputDetail { get; set; }

        // Output Logs
        public bool OutputLogs { get; set; }

        public bool ShowResultAfterCheck { get; set; }
        public bool ReportOutAfterCheck { get; set; }

        /// <summary>
        /// Every option is on except WaveLengthCheck, and these are also the values Parse falls
        /// back to for any element it fails to read.
        /// </summary>
        public SystemCheckMethodData()
        {
            WaveLengthCheck = false;
            OutputConsumable = true;
            OutputLC = true;
            OutputDetail = true;
            OutputLogs = true;
            ShowResultAfterCheck = true;
            ReportOutAfterCheck = true;
        }

        /// <summary>
        /// WaveLengthCheck alone picks the mode: false gives Check and true gives StrictCheck, so
        /// no other mode comes from here.
        /// </summary>
        public EnumSystemCheckMode GetCheckMode()
        {
            EnumSystemCheckMode mode;

            if (!this.WaveLengthCheck)
            {
                mode = EnumSystemCheckMode.Check;
            }
            else
            {
                mode = EnumSystemCheckMode.StrictCheck;
            }

            return mode;
        }

        /// <summary>
        /// Starts from None and ORs in one flag per enabled option. Detail sits inside the OutputLC
        /// branch, so it is dropped whenever OutputLC is false, even if OutputDetail is true. With
        /// the constructor defaults the result is Consume | UnitCheck | Detail | Log, with no
        /// WaveCheck.
        /// </summary>
        public FlagSystemCheckReportType GetFlagSystemCheckReportType()
        {
            FlagSystemCheckReportType reportType = FlagSystemCheckReportType.None;

            if (this.OutputConsumable)
            {
                reportType |= FlagSystemCheckReportType.Consume;
            }

            if (this.OutputLC)
            {
                reportType |= FlagSystemCheckReportType.UnitCheck;

                if (this.OutputDetail)
                {
                    reportType |= FlagSystemCheckReportType.Detail;
                }
            }

            if (this.OutputLogs)
            {
                reportType |= FlagSystemCheckReportType.Log;
            }

            if (this.WaveLengthCheck)
            {
                reportType |= FlagSystemCheckReportType.WaveCheck;
            }

            return reportType;
        }

        /// <summary>
        /// Writes each option except Performer as a child element holding true or false, so
        /// Performer is not carried through a Serialize and Parse round trip. The element names
        /// here must match the ones Parse reads, including OutoutDetail.
        /// </summary>
        public string Serialize()
        {
            XElement element = new XElement("SystemCheckMethodData",
                   new XElement("WaveLengthCheck", this.WaveLengthCheck),
                   new XElement("OutputConsumable", this.OutputConsumable),
                   new XElement("OutputLC", this.OutputLC),
                   new XElement("OutoutDetail", this.OutputDetail),
                   new XElement("OutputLogs", this.OutputLogs),
                   new XElement("ShowResultAfterCheck", this.ShowResultAfterCheck),
                   new XElement("ReportOutAfterCheck", this.ReportOutAfterCheck)
               );

            return element.ToString();
        }

        /// <summary>
        /// Starts from a default object and overwrites fields in order. Malformed or null XML
        /// throws. So does casting a missing element to bool, or text that is not a boolean. The
        /// catch only logs, so the result keeps every value read before the failure and constructor
        /// defaults for the rest.
        /// </summary>
        public static SystemCheckMethodData Parse(string methodXml)
        {
            var obj = new SystemCheckMethodData();
            try
            {
                XElement element = XElement.Parse(methodXml);
                obj.WaveLengthCheck = (bool)element.Element("WaveLengthCheck");
                obj.OutputConsumable = (bool)element.Element("OutputConsumable");
                obj.OutputLC = (bool)element.Element("OutputLC");
                obj.OutputDetail = (bool)element.Element("OutoutDetail");
                obj.OutputLogs = (bool)element.Element("OutputLogs");
                obj.ShowResultAfterCheck = (bool)element.Element("ShowResultAfterCheck");
                obj.ReportOutAfterCheck = (bool)element.Element("ReportOutAfterCheck");
            }
            catch (Exception ex)
            {
                DriverLogger.LogException(DriverLogger.LogLevel.Error, "Failed to load system check setting.", ex);
            }

            return obj;
        }
    }

    /// <summary>
    /// Represents a report data of System Check.
    /// </summary>   
    [Serializable]
    [XmlRoot("SystemCheckReport")]
    public class SystemCheckReportData
    {
        public SystemCheckSummary CheckSummary { set; get; }

        [XmlArrayItem("CheckResult")]
        public SystemCheckResult[] CheckResults { set; get; }

        /// <summary>
        /// Only the summary is allocated here; CheckResults stays null until a caller assigns it.
        /// </summary>
        public SystemCheckReportData() 
        {
            this.CheckSummary = new SystemCheckSummary();
        }

        /// <summary>
        /// Built once in the static constructor and shared by every user of the type, so the
        /// instance is not recreated per call.
        /// </summary>
        private static XmlSerializer _xmlSerializer;
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static SystemCheckReportData()
        {
            _xmlSerializer = new Serializers.SystemCheckReportData.SystemCheckReportDataSerializer();
        }
    }

    /// <summary>
    /// Represents a summary data of System Check report.
    /// </summary>   
    public class SystemCheckSummary
    {
        /// <summary>
        /// The three result texts come from resources, so their wording depends on the resource
        /// set. The numeric codes below are fixed: NOTRUN is 0, PASS is 1 and FAIL is 2.
        /// </summary>
        public readonly static string RESULT_PASS = Calvetix.LCDriver.CommonData.Properties.Resources.SystemCheckResult_Pass;
        public readonly static string RESULT_FAIL = Calvetix.LCDriver.CommonData.Properties.Resources.SystemCheckResult_Fail;
        public readonly static string RESULT_NOTRUN = Calvetix.LCDriver.CommonData.Properties.Resources.SystemCheckResult_NotRun;
        public const int RESULTCODE_PASS = 1;
        public const int RESULTCODE_FAIL = 2;
        public const int RESULTCODE_NOTRUN = 0;

        // System Name
        public String SystemName { set; get; }

        // Date Checked
        public String DateChecked { set; get; }

        // Result
        public String Result { set; get; }

        // Performer
        public String Performer { set; get; }

        // SoftwareName
        public String SoftwareName { set; get; }

        // SoftwareVersion
        public String SoftwareVersion { set; get; }

        public SystemCheckSummary() { }
    }

    /// <summary>
    /// Represents a result data of System Check report.
    /// </summary>   
    public class SystemCheckResult
    {
        /// <summary>
        /// Each result holds one unit's info, its check items, a single WavelengthCheckData as well
        /// as a list of them, flow cell info and four logs.
        /// </summary>
        public SystemCheckResultInfo Info { set; get; }
        [XmlArrayItem("CheckItem")]
        public SystemCheckResultItem[] CheckItems { set; get; }
        public WavelengthCheckData WavelengthCheckData { set; get; }
        [XmlArrayItem("WavelengthCheckData")]
        public WavelengthCheckData[] WavelengthCheckDataList { set; get; }

        [XmlArrayItem("InfoItem")]
        public SystemCheckResultInfoItem[] FlowCellInfo { set; get; }
        /// <summary>
        /// All four log arrays name their items LogItem. Each array's wrapping element takes the
        /// property name, which keeps the logs apart in the XML.
        /// </summary>
        [XmlArrayItem("LogItem")]
        public SystemCheckResultLogItem[] ValidationLog { set; get; }
        [XmlArrayItem("LogItem")]
        public SystemCheckResultLogItem[] MaintenanceLog { set; get; }
        [XmlArrayItem("LogItem")]
        public SystemCheckResultLogItem[] OperationLog { set; get; }
        [XmlArrayItem("LogItem")]
        public SystemCheckResultLogItem[] ErrorLog { set; get; }

        /// <summary>
        /// Info is always allocated, while every array and WavelengthCheckData stay null until set.
        /// </summary>
        public SystemCheckResult()
        {
            Info = new SystemCheckResultInfo();
        }
    }

    /// <summary>
    /// Represents an information data of a unit in System Check report.
    /// </summary>   
    public class SystemCheckResultInfo
    {
        public String Model { set; get; }
        public String SerialNumber { set; get; }
        public String ROMVersion { set; get; }
        public String UnitID { set; get; }
        public String LinkAddress { set; get; }
        public String DateChecked { set; get; }

        public SystemCheckResultInfo() { }
    }

    /// <summary>
    /// Represents a check item data of System Check report.
    /// </summary>   
    public class SystemCheckResultItem
    {
        public String Key { set; get; }

        public String Name { set; get; }

        public String DateChecked { set; get; }

        public String ResultValue { set; get; }

        public String CriterionValue { set; get; }

        public String Percentage { set; get; }

        public String Result { set; get; }

        public SystemCheckResultItem() { }
    }

    /// <summary>
    /// Represents a information item data of System Check report.
    /// </summary>   
    public class SystemCheckResultInfoItem
    {
        public String Key { set; get; }

        public String Name { set; get; }

        public String Value { set; get; }

        public SystemCheckResultInfoItem() { }
    }

    /// <summary>
    /// Represents a log item data of System Check report.
    /// </summary>   
    public class SystemCheckResultLogItem
    {
        public string Date { set; get; }

        public string Message { set; get; }

        public SystemCheckResultLogItem() { }
    }

    public class WavelengthCheckData
    {
        public string Title { set; get; }

        public string Unit { set; get; }

        /// <summary>
        /// Without an XmlArrayItem attribute, each entry is written under its type name,
        /// WavelengthCheckItem.
        /// </summary>
        public WavelengthCheckItem[] WavelengthCheckItems { set; get; }
    }

    public class WavelengthCheckItem
    {
        public string Name { set; get; }
        public string ResultValue { set; get; }
        public string Graph { set; get; }
    }

    /// <summary>
    /// Represents a Time Table data for System Check module.
    /// </summary>
    [Serializable]
    [XmlRoot("TimeTable")]
    public class SystemCheckTimeTable : ICloneable
    {
        private SystemCheckComponent[] _components;
        [XmlArrayItem("Component")]
        public SystemCheckComponent[] Components
        {
            get { return _components; }
            set { _components = value; }
        }

        public SystemCheckTimeTable()
        {
        }

        /// <summary>
        /// Makes a deep copy by cloning each component into a new array of the same length, so
        /// edits to the copy's components don't reach the original. A null array on the source
        /// stays null on the copy.
        /// </summary>
        protected SystemCheckTimeTable(SystemCheckTimeTable obj)
        {
            if (obj._components != null)
            {
                int nCount = obj._components.Length;
                _components = new SystemCheckComponent[nCount];
                for (int idx = 0; idx < nCount; idx++)
                {
                    _components[idx] = (SystemCheckComponent)obj._components[idx].Clone();
                }
            }
        }

        /// <summary>
        /// Returns a new, independent table through the copy constructor; callers cast the object
        /// result back to SystemCheckTimeTable.
        /// </summary>
        public object Clone()
        {
            return new SystemCheckTimeTable(this);
        }

        private static XmlSerializer _xmlSerializer;
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static SystemCheckTimeTable()
        {
            _xmlSerializer = new Serializers.SystemCheckTimeTable.SystemCheckTimeTableSerializer();
        }
    }

    /// <summary>
    /// Represents a Component data for time table.
    /// </summary>
    public class SystemCheckComponent : ICloneable
    {
        private String _name;
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _estimatedTime;
        public int EstimatedTime
        {
            get { return _estimatedTime; }
            set { _estimatedTime = value; }
        }
        public SystemCheckComponent()
        {
        }

        /// <summary>
        /// Copies both fields by value. Name is a string, so sharing the reference is enough for an
        /// independent copy.
        /// </summary>
        protected SystemCheckComponent(SystemCheckComponent obj)
        {
            _name = obj._name;
            _estimatedTime = obj._estimatedTime;
        }

        public object Clone()
        {
            return new SystemCheckComponent(this);
        }
    }

    /// <summary>
    /// Represents a Progress data for System Check module.
    /// </summary>
    [Serializable]
    [XmlRoot("Progress")]
    public class SystemCheckProgress : ICloneable
    {
        private int _currentStep;
        private int _currentElapsed;

        public int CurrentStep
        {
            get { return _currentStep; }
            set { _currentStep = value; }
        }

        public int CurrentElapsed
        {
            get { return _currentElapsed; }
            set { _currentElapsed = value; }
        }
        public SystemCheckProgress()
        {
        }

        /// <summary>
        /// Copies the step and elapsed counters so the clone can advance without changing the
        /// source.
        /// </summary>
        protected SystemCheckProgress(SystemCheckProgress obj)
        {
            _currentStep = obj._currentStep;
            _currentElapsed = obj._currentElapsed;
        }

        public object Clone()
        {
            return new SystemCheckProgress(this);
        }
 
        private static XmlSerializer _xmlSerializer;
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
        static SystemCheckProgress()
        {
            _xmlSerializer = new Serializers.SystemCheckProgress.SystemCheckProgressSerializer();
        }
    }

    /// <summary>
    /// Represents a Request data for System Check module.
    /// </summary>
    [Serializable]
    public class SystemCheckRequest
    {
        public String CheckMode { get; set; }

        public int ReportType { get; set; }

        public SystemCheckRequest() 
        {
            // CheckMode holds an enum member's name as text, NoCheck by default. ReportType is a
            // plain int that starts at 0.
            CheckMode = EnumSystemCheckMode.NoCheck.ToString();
        }

        private static XmlSerializer _xmlSerializer;
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static SystemCheckRequest()
        {
            _xmlSerializer = new Serializers.SystemCheckRequest.SystemCheckRequestSerializer();
        }
    }
}

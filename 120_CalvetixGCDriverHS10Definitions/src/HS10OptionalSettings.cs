/*
 * Exposes driver options as read-only properties backed by static typed values that start from
 * built-in defaults. The first constructor call that finds the options file at the path
 * PathCreator.CreateUnderThis builds from FILE_NAME loads it as XML. For each option, it replaces
 * the static value only when the root has a child named by that value's ID and the value type
 * accepts its content. A static _isLoaded flag then makes later constructions skip loading.
 * Because the backing fields are static, every instance reports the same values.
 */
using System.IO;
using System.Xml.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS10Definitions
{
    public class HS10OptionalSettings
    {
        /// <summary>
        /// Set only after the load finishes; a missing file leaves it false, so each new instance
        /// looks for the file again.
        /// </summary>
        private static bool _isLoaded = false;

        /// <summary>
        /// Each field holds a default; TryCreateChanged looks for a root child named by this
        /// value's GetID() and swaps in a new object only when that child exists and is accepted.
        /// </summary>
        private static  StringValue _driverName = new StringValue("DriverName", "Lorlezo HS-10 driver");

        private static StringValue _version = new StringValue("Version", "1.0.0"); 

        private static BoolValue _enableSkipInError = new BoolValue("EnableSkipInError", true);

        private static StringValue _helpFileName = new StringValue("HelpFileName", "Calvetix.GCDriver.chm");

        private static BoolValue _showNoticeOnEnableOverlap = new BoolValue("ShowNoticeOnEnableOverlap", false);

        private static BoolValue _skipVolumeCheck = new BoolValue("SkipVolumeCheck", false);

        private static BoolValue _enableSilentSystemCheck = new BoolValue("EnableSilentSystemCheck", false);

        private static StringValue _systemCheckFolderNameHS10Only = new StringValue("SystemCheckFolderNameHS10Only", @"Calvetix\GCDriver\SystemCheck");

        private static StringValue _systemCheckLatestFileNameHS10Only = new StringValue("SystemCheckLatestFileNameHS10Only", "SystemCheck");

        private static StringValue _systemCheckSettingFileNameHS10Only = new StringValue("SystemCheckSettingFileNameHS10Only", "Setting.xml");

        private static StringValue _systemCheckTitleFormatHS10Only = new StringValue("SystemCheckTitleFormatHS10Only", "yyyy_MM_dd_HH_mm_ss");

        private static StringValue _systemCheckFileExtensionHS10Only = new StringValue("SystemCheckFileExtensionHS10Only", ".gscx");

        /// <summary>
        /// The field name differs from the string key EnableGetDeviceListCommand, and the public
        /// property uses the key's spelling.
        /// </summary>
        private static BoolValue _enableGetDeviceList = new BoolValue("EnableGetDeviceListCommand", false);

        private static BoolValue _enableGCAssociation = new BoolValue("EnableGCAssociation", true);

        private static BoolValue _defaultIsOverlap = new BoolValue("DefaultIsOverlap", false);

        private static BoolValue _enablePressureUnitSetting = new BoolValue("EnablePressureUnitSetting", false);

        private static BoolValue _allowInjectTimeZero = new BoolValue("AllowInjectTimeZero", true);

        private static BoolValue _enableAdvancedLog = new BoolValue("EnableAdvancedLog", false);

        private static BoolValue _enableAdvancedLogInjTime = new BoolValue("EnableAdvancedLogInjTime", false);

        /// <summary>
        /// Interval and TTL values are returned exactly as loaded; this class applies no range
        /// limit, so whatever integer the XML supplies passes through.
        /// </summary>
        private static IntValue _updateStatusDataInterval = new IntValue("UpdateStatusDataInterval", 1000);

        private static IntValue _checkStateChangeEventInterval = new IntValue("CheckStateChangeEventInterval", 1000);

        private static IntValue _checkSamplingLogEventInterval = new IntValue("CheckSamplingLogEventInterval", 2000);


        private static IntValue _errorTTL = new IntValue("ErrorTTL", 10);           // HS-10 は sec で管理する


        private static BoolValue _checkUSBDriverAtAutoConfigUI = new BoolValue("CheckUSBDriverAtAutoConfigUI", false);

        /// <summary>
        /// Both installer IDs are kept and returned as plain strings; nothing here parses them as
        /// GUIDs.
        /// </summary>
        private static StringValue _usbDriverInstallerGUID32 = new StringValue("USBDriverInstallerGUID32", "{AF767C13-793B-4315-BFFD-DFDF428B7979}");

        private static StringValue _usbDriverInstallerGUID64 = new StringValue("USBDriverInstallerGUID64", "{BC316E6F-1A1C-4FA0-BE2E-E233A0116DD2}");

        private static StringValue _usbDriverName = new StringValue("USBDriverName", "Calvetix HS-10 USB Driver");

        private static BoolValue _logAbortSeqOnOverlapAbortRun = new BoolValue("LogAbortSeqOnOverlapAbortRun", false);

        public string DriverName
        { get { return _driverName.GetValue(); } }

        public string Version
        { get { return _version.GetValue(); } }

        public bool EnableSkipInError
        { get { return _enableSkipInError.GetValue(); } }

        public string HelpFileName
        { get { return _helpFileName.GetValue(); } }

        public bool ShowNoticeOnEnableOverlap
        { get { return _showNoticeOnEnableOverlap.GetValue(); } }

        public bool SkipVolumeCheck
        { get { return _skipVolumeCheck.GetValue(); } }

        public bool EnableSilentSystemCheck
        { get { return _enableSilentSystemCheck.GetValue(); } }

        public string SystemCheckFolderNameHS10Only
        { get { return _systemCheckFolderNameHS10Only.GetValue(); } }

        public string SystemCheckLatestFileNameHS10Only
        { get { return _systemCheckLatestFileNameHS10Only.GetValue(); } }

        public string SystemCheckSettingFileNameHS10Only
        { get { return _systemCheckSettingFileNameHS10Only.GetValue(); } }

        public string SystemCheckTitleFormatHS10Only
        { get { return _systemCheckTitleFormatHS10Only.GetValue(); } }

        public string SystemCheckFileExtensionHS10Only
        { get { return _systemCheckFileExtensionHS10Only.GetValue(); } }

        public int ErrorTTL
        { get { return _errorTTL.GetValue(); } }

        public bool EnableGetDeviceListCommand
        { get { return _enableGetDeviceList.GetValue(); } }

        public bool EnableGCAssociation
        { get { return _enableGCAssociation.GetValue(); } }

        public bool DefaultIsOverlap
        { get { return _defaultIsOverlap.GetValue(); } }

        public bool EnablePressureUnitSetting
        { get { return _enablePressureUnitSetting.GetValue(); } }

        public bool AllowInjectTimeZero
        { get { return _allowInjectTimeZero.GetValue(); } }

        public int UpdateStatusDataInterval
        { get { return _updateStatusDataInterval.GetValue(); } }

        public int CheckStateChangeEventInterval
        { get { return _checkStateChangeEventInterval.GetValue(); } }

        public bool EnableAdvancedLog
        { get { return _enableAdvancedLog.GetValue(); } }

        /// <summary>
        /// Gated by EnableAdvancedLog: when it is false this returns false whatever
        /// EnableAdvancedLogInjTime holds, and only when both are true does it return true.
        /// </summary>
        public bool EnableAdvancedLogInjTime
        { get { if (!_enableAdvancedLog.GetValue()) { return false; } return _enableAdvancedLogInjTime.GetValue(); } }

        public int CheckSamplingLogEventInterval
        { get { return _checkSamplingLogEventInterval.GetValue();} }

        public bool CheckUSBDriverAtAutoConfigUI
        { get { return _checkUSBDriverAtAutoConfigUI.GetValue(); } }

        public string USBDriverInstallerGUID32
        { get { return _usbDriverInstallerGUID32.GetValue(); } }

        public string USBDriverInstallerGUID64
        { get { return _usbDriverInstallerGUID64.GetValue(); } }

        public string USBDriverName
        { get { return _usbDriverName.GetValue(); } }

        public bool LogAbortSeqOnOverlapAbortRun
        { get { return _logAbortSeqOnOverlapAbortRun.GetValue(); } }


        /// <summary>
        /// An instance field whose initialiser runs before the constructor body, so the constructor
        /// can already use it to build the path.
        /// </summary>
        public readonly string FILE_NAME = "Calvetix.HS10Driver.OptionalSettings.xml";

        public HS10OptionalSettings()
        {
            // After one completed load, later instances reuse the static values without touching
            // the file.
            if (_isLoaded) { return; }

            string path = PathCreator.CreateUnderThis(FILE_NAME);
            // A missing file leaves every default in place and _isLoaded false, so the next
            // construction checks again.
            if (!File.Exists(path)) { return; }

            // XElement.Load throws on unreadable or malformed XML, and the exception leaves the
            // constructor before any field has changed.
            var xDoc = XElement.Load(path);
            // Each option is looked up directly under the root, and options absent from the file
            // keep their current value. The order of these assignments has no effect, because each
            // one reads and writes only its own field.
            _driverName = TryCreateChanged(_driverName, xDoc);
            _version = TryCreateChanged(_version, xDoc);
            _enableSkipInError = TryCreateChanged(_enableSkipInError, xDoc);
            _helpFileName = TryCreateChanged(_helpFileName, xDoc);
            _showNoticeOnEnableOverlap = TryCreateChanged(_showNoticeOnEnableOverlap, xDoc);
            _skipVolumeCheck = TryCreateChanged(_skipVolumeCheck, xDoc);
            _enableSilentSystemCheck = TryCreateChanged(_enableSilentSystemCheck, xDoc);
            _systemCheckFolderNameHS10Only = TryCreateChanged(_systemCheckFolderNameHS10Only, xDoc);
            _systemCheckLatestFileNameHS10Only = TryCreateChanged(_systemCheckLatestFileNameHS10Only, xDoc);
            _systemCheckSettingFileNameHS10Only = TryCreateChanged(_systemCheckSettingFileNameHS10Only, xDoc);
            _systemCheckTitleFormatHS10Only = TryCreateChanged(_systemCheckTitleFormatHS10Only, xDoc);
            _systemCheckFileExtensionHS10Only = TryCreateChanged(_systemCheckFileExtensionHS10Only, xDoc);
            _errorTTL = TryCreateChanged(_errorTTL, xDoc);
            _enableGetDeviceList = TryCreateChanged(_enableGetDeviceList, xDoc);
            _enableGCAssociation = TryCreateChanged(_enableGCAssociation, xDoc);
            _defaultIsOverlap = TryCreateChanged(_defaultIsOverlap, xDoc);
            _enablePressureUnitSetting = TryCreateChanged(_enablePressureUnitSetting, xDoc);
            _allowInjectTimeZero = TryCreateChanged(_allowInjectTimeZero, xDoc);
            _enableAdvancedLog = TryCreateChanged(_enableAdvancedLog, xDoc);
            _enableAdvancedLogInjTime = TryCreateChanged(_enableAdvancedLogInjTime, xDoc);
            _checkStateChangeEventInterval = TryCreateChanged(_checkStateChangeEventInterval, xDoc);
            _updateStatusDataInterval = TryCreateChanged(_updateStatusDataInterval, xDoc);
            _checkSamplingLogEventInterval = TryCreateChanged(_checkSamplingLogEventInterval, xDoc);
            _checkUSBDriverAtAutoConfigUI = TryCreateChanged(_checkUSBDriverAtAutoConfigUI, xDoc);
            _usbDriverInstallerGUID32 = TryCreateChanged(_usbDriverInstallerGUID32, xDoc);
            _usbDriverInstallerGUID64 = TryCreateChanged(_usbDriverInstallerGUID64, xDoc);
            _usbDriverName = TryCreateChanged(_usbDriverName, xDoc);
            _logAbortSeqOnOverlapAbortRun = TryCreateChanged(_logAbortSeqOnOverlapAbortRun, xDoc);

            // Set last, so an exception part-way through the assignments leaves the flag false and
            // a later construction retries the whole load.
            _isLoaded = true;
        }

        /// <summary>
        /// Returns either src or a new value built from the matching XML child, never null. src is
        /// kept when it is not an IValueAbstruct, when no child has its ID, when its
        /// TryCreateChanged refuses the element, or when the created object is not a T.
        /// </summary>
        private T TryCreateChanged<T>(T src, XElement element)
            where T : class, IValueXelementCreator
        {
            // The generic constraint guarantees only IValueXelementCreator, but the ID comes from
            // IValueAbstruct, so a value lacking that interface is never overridden.
            var interfaceGetter = src as IValueAbstruct;
            if (interfaceGetter == null)
            {
                return src;
            }

            // Element matches only direct children with exactly that case-sensitive name; deeper
            // or differently cased elements are ignored.
            var targetElement = element.Element(interfaceGetter.GetID());
            if (targetElement == null)
            {
                return src;
            }

            IValueAbstruct blank;
            if (!src.TryCreateChanged(targetElement, out blank))
            {
                return src;
            }
            // The out value is typed as IValueAbstruct, so it is cast back to T; a type mismatch
            // gives null, and the method then falls back to src.
            T result = blank as T;
            return result ?? src;
        }
    }
}

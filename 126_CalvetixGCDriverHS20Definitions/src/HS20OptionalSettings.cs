/*
 * Holds driver option values in static fields that start from defaults built into the field
 * initializers, and overrides them from an XML settings file when one exists. The constructor
 * loads that file and passes each field through TryCreateChanged. TryCreateChanged looks up a
 * child element for the value and swaps in a newly created value only when every step succeeds;
 * otherwise it keeps the current object. Because the fields are static, all instances share them,
 * and after the first successful load later constructors skip the file entirely. The properties
 * read the shared fields at call time, and EnableAdvancedLogInjTime also depends on
 * EnableAdvancedLog.
 */
using System.Xml.Linq;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
using System.IO;

namespace Calvetix.GCDriver.HS20Definitions
{
    /// <summary>
    /// Instances hold no state of their own. Any instance's properties reflect the shared static
    /// fields, so a load triggered by a later constructor also changes what earlier instances
    /// return.
    /// </summary>
    public class HS20OptionalSettings
    {
        /// <summary>
        /// This is only the file name; the constructor builds the full path from it with
        /// PathCreator.CreateUnderThis. As an instance field, it is already set when the
        /// constructor body runs.
        /// </summary>
        public readonly string FILE_NAME = "Calvetix.HS20Driver.OptionalSettings.xml";

        /// <summary>
        /// This is set only after a file was found and every setting was processed. While the file
        /// is missing, or if loading throws, it stays false and the next constructor tries again.
        /// </summary>
        private static bool _isLoaded = false;

        /// <summary>
        /// Each setting below starts as the object built here. That object stays in place, and its
        /// value is what the property returns, whenever the file is absent or gives no usable
        /// replacement for it.
        /// </summary>
        private static StringValue _driverName = new StringValue("DriverName", "Lorlezo HS-20 driver");
        private static StringValue _version = new StringValue("Version", "1.0.0");
        private static BoolValue _enableSkipInError = new BoolValue("EnableSkipInError", true);
        private static BoolValue _enableBarcodeReader = new BoolValue("EnableBarcodeReader", true);
        private static BoolValue _enableSignalPolarity = new BoolValue("EnableSignalPolarity", false);
        private static StringValue _helpFileName = new StringValue("HelpFileName", "Calvetix.GCDriver.chm");
        private static BoolValue _showNoticeOnEnableOverlap = new BoolValue("ShowNoticeOnEnableOverlap", false);
        private static BoolValue _skipVolumeCheck = new BoolValue("SkipVolumeCheck", false);

        private static BoolValue _enableSilentSystemCheck = new BoolValue("EnableSilentSystemCheck", false);
        private static StringValue _systemCheckFolderNameHS20Only = new StringValue("SystemCheckFolderNameHS20Only", @"Calvetix\GCDriver\SystemCheck");
        private static StringValue _systemCheckLatestFileNameHS20Only = new StringValue("SystemCheckLatestFileNameHS20Only", "SystemCheck");
        private static StringValue _systemCheckSettingFileNameHS20Only = new StringValue("SystemCheckSettingFileNameHS20Only", "Setting.xml");
        private static StringValue _systemCheckTitleFormatHS20Only = new StringValue("SystemCheckTitleFormatHS20Only", @"yyyy_MM_dd_HH_mm_ss");
        private static StringValue _systemCheckFileExtensionHS20Only = new StringValue("SystemCheckFileExtensionHS20Only", @".gscx");

        private static IntValue _errorTTL = new IntValue("ErrorTTL", 10);

        private static BoolValue _showDemoMode = new BoolValue("ShowDemoMode", false);
        private static BoolValue _demomodeIsSimulation = new BoolValue("DemoModeIsSimulation", false);

        /// <summary>
        /// The field name is shorter than both the string it is built with and the property that
        /// exposes it, EnableGetDeviceListCommand. Search for that longer name when tracing its
        /// use.
        /// </summary>
        private static BoolValue _enableGetDeviceList = new BoolValue("EnableGetDeviceListCommand", false);

        private static BoolValue _defaultIsOverlap = new BoolValue("DefaultIsOverlap", false);

        private static BoolValue _allowInjectTimeZero = new BoolValue("AllowInjectTimeZero", true);

        private static IntValue _checkStateChangeEventInterval = new IntValue("CheckStateChangeEventInterval", 1000);

        private static BoolValue _enableAdvancedLog = new BoolValue("EnableAdvancedLog", false);

        /// <summary>
        /// Has effect only together with _enableAdvancedLog, because the EnableAdvancedLogInjTime
        /// getter checks that flag first.
        /// </summary>
        private static BoolValue _enableAdvancedLogInjTime = new BoolValue("EnableAdvancedLogInjTime", false);

        private static BoolValue _fixInternalSystemCheckCounter = new BoolValue("FixInternalSystemCheckCounter", false);

        private static BoolValue _checkUSBDriverAtAutoConfigUI = new BoolValue("CheckUSBDriverAtAutoConfigUI", true);
        private static StringValue _usbDriverInstallerGUID32 = new StringValue("USBDriverInstallerGUID32", @"{22A71E99-BAB1-4936-8D43-AD4C3E7C3742}");
        private static StringValue _usbDriverInstallerGUID64 = new StringValue("USBDriverInstallerGUID64", @"{7F9CDED3-A5A7-4B29-89E9-E41E6BBA40A5}");
        private static StringValue _usbDriverName = new StringValue("USBDriverName", @"Calvetix HS-20 USB Driver");

        private static BoolValue _logAbortSeqOnOverlapAbortRun = new BoolValue("LogAbortSeqOnOverlapAbortRun", false);

        /// <summary>
        /// Returns either a replacement built from the matching element or src itself. Each failed
        /// step falls back to src, so a non-null src never yields null. For example, a file lacking
        /// an element for _errorTTL's ID leaves the object built with 10 in place.
        /// </summary>
        private T TryCreateChanged<T>(T src, XElement element) where T : class, IValueXelementCreator
        {
            // The ID lookup needs IValueAbstruct, which the generic constraint does not require. A
            // src that does not implement it is returned unchanged.
            IValueAbstruct valueAbstruct = src as IValueAbstruct;

            if (valueAbstruct == null)
                return src;

            // Only direct children of the loaded root are searched, by element name equal to the
            // ID. If several children share that name, XElement.Element returns the first one.
            XElement ele = element.Element(valueAbstruct.GetID());
            if(ele == null)
                return src;

            IValueAbstruct createdValue;
            // Parsing is delegated to the value object itself. When it reports false, the existing
            // object is kept, so an element whose content it cannot use silently leaves the
            // current value.
            if(!src.TryCreateChanged(ele, out createdValue))
                return src;
            
            // The as-cast yields null when the created value has a different runtime type than the
            // field. Falling back to src keeps the field non-null and correctly typed.
            T result = createdValue as T;
            if(result == null)
                result = src;

            return result;
        }

        /// <summary>
        /// Loads the file into the shared static fields on the first successful construction only.
        /// Construction does nothing else, so creating instances repeatedly is cheap once _isLoaded
        /// is true.
        /// </summary>
        public HS20OptionalSettings()
        {
            if(_isLoaded)
                return;

            string file = PathCreator.CreateUnderThis(FILE_NAME);

            // A missing file is not an error: the defaults stay in use, and _isLoaded stays false
            // so a file added later is picked up by the next constructor.
            if (!File.Exists(file))
            {
                return;
            }

            // XElement.Load throws on an unreadable or malformed file. The exception propagates
            // out of the constructor with the fields still at their defaults and _isLoaded still
            // false.
            XElement element = XElement.Load(file);

            // custmized value
            _driverName = TryCreateChanged(_driverName, element);
            _version = TryCreateChanged(_version, element);
            _enableSkipInError = TryCreateChanged(_enableSkipInError, element);
            _enableBarcodeReader = TryCreateChanged(_enableBarcodeReader, element);
            _enableSignalPolarity = TryCreateChanged(_enableSignalPolarity, element);
            _helpFileName = TryCreateChanged(_helpFileName, element);
            _showNoticeOnEnableOverlap = TryCreateChanged(_showNoticeOnEnableOverlap, element);
            _skipVolumeCheck = TryCreateChanged(_skipVolumeCheck, element);
            _enableSilentSystemCheck = TryCreateChanged(_enableSilentSystemCheck, element);
            _systemCheckFolderNameHS20Only = TryCreateChanged(_systemCheckFolderNameHS20Only, element);
            _systemCheckLatestFileNameHS20Only = TryCreateChanged(_systemCheckLatestFileNameHS20Only, element);
            _systemCheckSettingFileNameHS20Only = TryCreateChanged(_systemCheckSettingFileNameHS20Only, element);
            _systemCheckTitleFormatHS20Only = TryCreateChanged(_systemCheckTitleFormatHS20Only, element);
            _systemCheckFileExtensionHS20Only = TryCreateChanged(_systemCheckFileExtensionHS20Only, element);
            _errorTTL = TryCreateChanged(_errorTTL, element);
            _showDemoMode = TryCreateChanged(_showDemoMode, element);
            _demomodeIsSimulation = TryCreateChanged(_demomodeIsSimulation, element);
            _enableGetDeviceList = TryCreateChanged(_enableGetDeviceList, element);
            _defaultIsOverlap = TryCreateChanged(_defaultIsOverlap, element);
            _allowInjectTimeZero = TryCreateChanged(_allowInjectTimeZero, element);
            _checkStateChangeEventInterval = TryCreateChanged(_checkStateChangeEventInterval, element);
            _enableAdvancedLog = TryCreateChanged(_enableAdvancedLog, element);
            _enableAdvancedLogInjTime = TryCreateChanged(_enableAdvancedLogInjTime, element);
            _fixInternalSystemCheckCounter = TryCreateChanged(_fixInternalSystemCheckCounter, element);
            _checkUSBDriverAtAutoConfigUI = TryCreateChanged(_checkUSBDriverAtAutoConfigUI, element);
            _usbDriverInstallerGUID32 = TryCreateChanged(_usbDriverInstallerGUID32, element);
            _usbDriverInstallerGUID64 = TryCreateChanged(_usbDriverInstallerGUID64, element);
            _usbDriverName = TryCreateChanged(_usbDriverName, element);
            _logAbortSeqOnOverlapAbortRun = TryCreateChanged(_logAbortSeqOnOverlapAbortRun, element);
            // This is set only after all assignments. If a step above throws, fields already
            // replaced stay replaced, but _isLoaded stays false and the next constructor reloads.
            _isLoaded = true;
        }

        /// <summary>
        /// Each property reads through to the shared field on every call, so it reflects the latest
        /// load rather than the state when this instance was created.
        /// </summary>
        public string       DriverName                      { get { return _driverName.GetValue(); } }
        public string       Version                         { get { return _version.GetValue(); } }

        public bool         EnableSkipInError               { get { return _enableSkipInError.GetValue(); } }

        public bool         EnableBarcodeReader             { get { return _enableBarcodeReader.GetValue(); } }

        public bool         EnableSignalPolarity            { get { return _enableSignalPolarity.GetValue(); } }

        public string       HelpFileName                    { get { return _helpFileName.GetValue(); } }

        public bool         ShowNoticeOnEnableOverlap       { get { return _showNoticeOnEnableOverlap.GetValue(); } }

        public bool         SkipVolumeCheck                 { get { return _skipVolumeCheck.GetValue(); } }

        public bool         EnableSilentSystemCheck              { get { return _enableSilentSystemCheck.GetValue(); } }
        public string       SystemCheckFolderNameHS20Only        { get { return _systemCheckFolderNameHS20Only.GetValue(); } }
        public string       SystemCheckLatestFileNameHS20Only    { get { return _systemCheckLatestFileNameHS20Only.GetValue(); } }
        public string       SystemCheckSettingFileNameHS20Only   { get { return _systemCheckSettingFileNameHS20Only.GetValue(); } }
        public string       SystemCheckTitleFormatHS20Only       { get { return _systemCheckTitleFormatHS20Only.GetValue(); } }
        public string       SystemCheckFileExtensionHS20Only     { get { return _systemCheckFileExtensionHS20Only.GetValue(); } }

        public int          ErrorTTL                        { get { return _errorTTL.GetValue(); } }

        public bool         ShowDemoMode                    { get { return _showDemoMode.GetValue(); } }
        public bool         DemoModeIsSimulation            { get { return _demomodeIsSimulation.GetValue(); } }

        public bool         EnableGetDeviceListCommand      { get { return _enableGetDeviceList.GetValue(); } }

        public bool         DefaultIsOverlap                { get { return _defaultIsOverlap.GetValue(); } }

        public bool         AllowInjectTimeZero             { get { return _allowInjectTimeZero.GetValue(); } }

        public int          CheckStateChangeEventInterval   { get { return _checkStateChangeEventInterval.GetValue(); } }

        public bool         EnableAdvancedLog
        {
            get
            {
                return _enableAdvancedLog.GetValue();
            }
        }

        public bool         EnableAdvancedLogInjTime
        {
            get
            {
                // The inner flag is suppressed unless EnableAdvancedLog is on. For example, a file
                // setting EnableAdvancedLogInjTime to true but leaving EnableAdvancedLog at its
                // default false makes this return false.
                if (!_enableAdvancedLog.GetValue())
                    return false;

                return _enableAdvancedLogInjTime.GetValue();
            }
        }

        public bool         FixInternalSystemCheckCounter   { get { return _fixInternalSystemCheckCounter.GetValue(); } }

        public bool         CheckUSBDriverAtAutoConfigUI    { get { return _checkUSBDriverAtAutoConfigUI.GetValue(); } }
        public string       USBDriverInstallerGUID32        { get { return _usbDriverInstallerGUID32.GetValue(); } }
        public string       USBDriverInstallerGUID64        { get { return _usbDriverInstallerGUID64.GetValue(); } }
        public string       USBDriverName                   { get { return _usbDriverName.GetValue(); } }

        public bool         LogAbortSeqOnOverlapAbortRun    { get { return _logAbortSeqOnOverlapAbortRun.GetValue(); } }
    }
}//namespace Calvetix.GCDriver.HS20Definitions

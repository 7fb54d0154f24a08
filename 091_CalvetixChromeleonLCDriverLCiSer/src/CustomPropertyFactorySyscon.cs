/*
 * Builds the system-controller-specific Chromeleon properties and commands for an LC instrument,
 * passing most generic work to a shared CustomPropertyFactory held in _default. The host
 * constructs the factory, calls Initialize, then calls the Create* methods for each category.
 * Config gets the IP address and wait-for-remote-start. Method gets the analog sampling rate and
 * pump purge. Status gets the system status text and colour plus activation. Further entries cover
 * commands and optional system-check items. Several bool properties pair false and true with two
 * syscon command IDs, so toggling them sends a direct control command.
 * CreateCustomMethodProperties records whether an analog board is installed and
 * CreateCustomCommand reads that flag, so the method category must be built first for the AD zero
 * commands to appear.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using CMSystemStatusProperty = Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties.CMSystemStatusProperty;
using DEV = Calvetix.ChromeleonLCDriver.DeviceControl;
using INS = Calvetix.ChromeleonLCDriver.AbstructInstrument;
using CM = Calvetix.ChromeleonLCDriver.CMDriver;
using UCConfigIF = Calvetix.UniversalControl.ConfigInterfaces;
using UCProcessIF = Calvetix.UniversalControl.ProcessInterfaces;
using UCControlIF = Calvetix.UniversalControl.ControlInterfaces;
using UUCControlIF = Calvetix.UniversalControl.UnifiedControlInterfaces;
using UCResourceIF = Calvetix.UniversalControl.ResourceInterfaces;
using UCDataIF = Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// Implements ICustomPropertyFactory around a default factory: members with no syscon-specific
    /// behaviour forward straight to _default, and the others add syscon entries around calls into
    /// it.
    /// </summary>
    public class CustomPropertyFactorySyscon : ICustomPropertyFactory
    {
        #region constant value
        //UC Name
        private const string UCNameActivate                  = "Activate";

        //DDK Name
        private const string DDKNameIPAddress                = "IPAddress";
        private const string UCNameSamplingPeriod            = "SamplingPeriod";
        private const string DDKNameAnalogDataCollectionRate = "AnalogInput.Data_Collection_Rate";
        private const string DDKNameWaitForRemoteStart       = "WaitForRemoteStart";
        private const string DDKNamePumpPurge                = "PumpPurge";
        private const string DDKNameStatus                   = "Status";
        /// <summary>
        /// Maximum text length given to the Status string property in CreateSystemStatus.
        /// </summary>
        private const int    DDKNameStatus_MaxLength         = 37;
        private const string DDKNameStatusColor              = "Status_Color";
        private const string UCNameADInstalled               = "OptionalADInstalled";
        private const string DDKNameStart                    = "Start";

        //DDK NAME for New Property
        private const string DDKNameActivated               = "Activated";
        /// <summary>
        /// Static readonly rather than const because the ID is produced at run time by
        /// DoDirectControlData from the syscon command enum.
        /// </summary>
        private static readonly string DDKNameClearError    = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.ClearError);
        private static readonly string DDKNameLCStop        = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.LCStop);
        private const string DDKNameReset                   = "Reset";
        private const string DDKNamePower                   = "Power";
        private const string DDKNameActivation              = "Activation";
        private const string DDKNameAnalogZero              = "AnalogZero";
        private const string DDKNameAnalogZeroFree          = "AnalogZeroFree";
        private const string DDKNameAutoPurgeRun            = "AutoPurge_Run";
        private const string DDKNameAutoPurgeCancelAll      = "AutoPurge_CancelAll";
        private const string DDKNameAUtoPurgeRunState       = "AutoPurge_IsRunning";
        private const string UCNameAnalogZero               = "ADZero";
        private const string UCNameAnalogZeroFree           = "ADFree";
        private const string UCNameAutoPurgeRun             = "DoAutoPurge";
        private const string UCNameAutoPurgeCancelAll       = "CancelAutoPurge";

        #endregion

        /// <summary>
        /// Shared generic factory; the forwarding members and most Create* helpers go through it,
        /// and its DeviceControl is handed to the status, auto-purge and system-check classes.
        /// </summary>
        private CustomPropertyFactory _default;

        /// <summary>
        /// Assigned only in Initialize, so any Create* call that passes _logger on must come after
        /// Initialize.
        /// </summary>
        private DriverLogger _logger;
        private UCCreator _creator;

        /// <summary>
        /// Whether the optional analog input board is installed.
        /// </summary>
        private bool _hasAnalogBoard;
        /// <summary>
        /// Passed unchanged into CMSystemStatusProperty when the status property is built.
        /// </summary>
        private CMSystemStatusProperty.DeviceNumbers _deviceNumber;

        /// <summary>
        /// constructor
        /// </summary>
        public CustomPropertyFactorySyscon(string packageKey, CM.IPropertyUpdator updator, ref CMSystemStatusProperty.DeviceNumbers deviceNumber)
        {
            // The constructor's updator goes only to the default factory; CreateCmCustomProperty
            // receives its own updator on each call.
            _default = new CustomPropertyFactory(updator);
            _creator = new UCCreator(packageKey);

            _deviceNumber = deviceNumber;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public void Initialize(IDDK ddk, IDevice ddkDevice, DEV.IDeviceControl deviceControl, INS.IDeviceSettings config, List<CM.ICMChannel> cmChannels, DriverLogger logger)
        {
            // Must run before the Create* methods, since the default factory needs the DDK device,
            // device control and settings to build properties.
            _default.Initialize(ddk, ddkDevice, deviceControl, config,cmChannels,logger);
            _logger = logger;
        }

        /// <summary>
        /// get ModuleID
        /// </summary>
        public INS.ModuleUniqueID GetModuleID()
        {
            return _default.GetModuleID();
        }

        public ISymbol GetOwnerSymbol(ref string ddkID) 
        {
            return _default.GetOwnerSymbol(ref ddkID);
        }

        /// <summary>
        /// Is Custom property
        /// </summary>
        public bool IsCustomProperty(string ucID,CM.PropertyCategory category)
        {
            // The default factory is asked first, so anything it already treats as custom is
            // reported before the syscon IDs are checked.
            bool hasValue = _default.IsCustomProperty(ucID, category);
            if (hasValue == true)
            {
                return hasValue;
            }

            // These are the two UC IDs this class wires in: Activate is the target of the
            // Activated and Activation updators, and SamplingPeriod is the UC key of the analog
            // collection rate property.
            if (ucID == UCNameActivate  || ucID == UCNameSamplingPeriod )
            {
                return true;
            }

            return false;
        }
        
        public bool IsReadOnly(string ddkID)
        {
            // No syscon-specific read-only IDs are added, so the result is exactly what the
            // default factory reports.
            bool hasValue = _default.IsReadOnly(ddkID);
            if (hasValue == true)
            {
                return hasValue;
            }

            return false;
        }

        /// <summary>
        /// Create CM property
        /// </summary>
        public CM.ICMProperty CreateCmCustomProperty(CM.IPropertyUpdator updator, CM.PropertyCategory category, string ddkFullKey, string ucKey, IProperty property, DriverLogger logger, CM.PropertyOption option = CM.PropertyOption.None)
        {
            return _default.CreateCmCustomProperty(updator, category, ddkFullKey, ucKey, property, logger,  option);
        }
        
        /// <summary>
        /// Custom Config Property
        /// </summary>
        public List<CM.ICMProperty> CreateCustomConfigProperties(UCConfigIF.IUCConfigIFBase ucConfigIF)
        {
            UCDataIF.IUCConnectionInfo connectionInfo = null;
            // The current address is used both as the initial IPAddress value and as its maximum
            // length, so a 12-character address gives a 12-character limit.
            ucConfigIF.GetConnectionInfo(out connectionInfo);

            List<CM.ICMProperty> list = new List<CM.ICMProperty>();

            //IPAddress
            IStringProperty ipAddress = _default.CreateStringProperty(DDKNameIPAddress, connectionInfo.Address.Length, connectionInfo.Address);
            CM.PropertyType propType = new CM.PropertyType(CM.PropertyCategory.Config, CM.PropertyOption.None);

            // The UC key is empty, so this config entry has no UC counterpart, unlike the
            // collection rate property.
            CM.ICMProperty cxIPAddress = new CM.CMMethodProperty(ipAddress.Name, ipAddress , "", _logger);
            list.Add(cxIPAddress);

            // Chromelon 7 Wait for remote start
            CM.ICMProperty cxWaitForRemoteStart = _default.CreateBoolCmProperty(DDKNameWaitForRemoteStart, Properties.Resources.DefaultWaitSignalStateFalse, Properties.Resources.DefaultWaitSignalStateTrue, false, CM.PropertyCategory.Config, false, CM.PropertyOption.None);
            list.Add(cxWaitForRemoteStart);
            return list;
        }

        /// <summary>
        /// Create custom method property
        /// </summary>
        public List<CM.ICMProperty> CreateCustomMethodProperties(UCProcessIF.IUCProcessIFBase ucProcessIF)
        {
            UCResourceIF.IUCResourcesProvider resourceProvider = ucProcessIF as UCResourceIF.IUCResourcesProvider;
            // Without a resource provider nothing is created and _hasAnalogBoard keeps its earlier
            // value, false on a fresh instance.
            if (resourceProvider == null)
            {
                return new List<CM.ICMProperty>();
            }

            List<CM.ICMProperty> list = new List<CM.ICMProperty>();

            // Kept in a field because CreateCustomCommand reads it later to decide whether to add
            // the AD zero commands.
            _hasAnalogBoard = SysconSupportedDataCollectionRate(resourceProvider);
            if (_hasAnalogBoard == true )
            {
                list.Add(CreateAnalogDataCollectionRate(DDKNameAnalogDataCollectionRate));
            }
            CM.ICMProperty cxPumpPurge = CreatePumpPurge();
            list.Add(cxPumpPurge);

            return list;
        }

        /// <summary>
        /// Create custom Status Property
        /// </summary>
        public List<CM.ICMProperty> CreateCustomStatusProperties(UCControlIF.IUCControlIFBase ucControlIF)
        {
            return _default.CreateCustomStatusProperties(ucControlIF);
        }

        public List<CM.ICMProperty> CreateCustomStatusProperties(UUCControlIF.IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            // This overload builds the syscon status items, while the other overload forwards to
            // the default factory; a non-provider gives an empty list.
            UUCControlIF.IUCUnifiedControlResourcesProvider resourceProvider = ucUnifiedControlIF as UUCControlIF.IUCUnifiedControlResourcesProvider;
            if (resourceProvider == null)
            {
                return new List<CM.ICMProperty>();
            }

            UCResourceIF.IUCResources resources = null;
            // Resources are requested for this module's device order under the Status category
            // identifier.
            resourceProvider.GetResourceInterface(GetModuleID().GetDeviceOrder(), CustomPropertyFactory.GetUCIdentifierString(CM.PropertyCategory.Status), out resources);

            List<CM.ICMProperty> list = CreateStatusProperties(resources);
            List<CM.ICMProperty> resultList = new List<CM.ICMProperty>();
            // Drops nulls, because CreateStatusProperties adds the Activated and Activation
            // results without checking them.
            list.ForEach(p => { if (p != null) { resultList.Add(p); } });
            return resultList;
        }

        /// <summary>
        /// Create Custom Command
        /// </summary>
        public List<CM.ICMProperty> CreateCustomCommand()
        {
            // Each entry is added only when its creator returns non-null, so a failed creation
            // leaves that command out while the rest keep the order written here.
            List<CM.ICMProperty> list = new List<CM.ICMProperty>();

            //Start
            CM.ICMCommand cxTimeProgramStart =  _default.CreateCmTimeProgramCommand(DDKNameStart, "");
            if (cxTimeProgramStart != null)
            {
                list.Add(cxTimeProgramStart);
            }

            //Clear Error
            CM.ICMCommand cxClearError = _default.CreateCmCommandNotUseInMethod(DDKNameClearError, "", "",false);
            if (cxClearError != null)
            {
                list.Add(cxClearError);
            }

            //LC Stop
            CM.ICMCommand cxLCStart = _default.CreateCmCommandNotUseInMethod(DDKNameLCStop,"","",false);
            if (cxLCStart != null)
            {
                list.Add(cxLCStart);
            }

            //Power
            CM.ICMProperty cxInstrumentPower = CreatePowerProperty();
            if (cxInstrumentPower != null)
            {
                list.Add(cxInstrumentPower);
            }

            // Set by CreateCustomMethodProperties; still false if that method has not run or found
            // no resource provider.
            if (_hasAnalogBoard == true)
            {
                CM.ICMCommand cxADZero = _default.CreateCmCommand(DDKNameAnalogZero, UCNameAnalogZero, "");
                if (cxADZero != null)
                {
                    list.Add(cxADZero);
                }

                CM.ICMCommand cxADFree = _default.CreateCmCommand(DDKNameAnalogZeroFree, UCNameAnalogZeroFree, "");
                if (cxADFree != null)
                {
                    list.Add(cxADFree);
                }
            }

            CM.ICMCommand cxAutoPurge = _default.CreateCmCommandNotUseInMethod(DDKNameAutoPurgeRun, UCNameAutoPurgeRun, "",true);
            if (cxAutoPurge != null)
            {
                list.Add(cxAutoPurge);
            }

            // The cancel command carries the cancel-all data built by CancelAutoPurgeRequest as
            // its command data.
            string cancelAllPurgeData   = DDKCommands.CancelAutoPurgeRequest.CreateCancelAllData();
            CM.ICMCommand cxAutoPurgeCancel = _default.CreateCmCommandNotUseInMethod(DDKNameAutoPurgeCancelAll, UCNameAutoPurgeCancelAll, cancelAllPurgeData,true);
            if (cxAutoPurgeCancel != null)
            {
                list.Add(cxAutoPurgeCancel);
            }

            // A null result, from a failed bool property, just omits the running-state entry.
            CM.ICMProperty cxAutoPurgeIsRunning = CreateAutoPurgeIsRunning();
            if ( cxAutoPurgeIsRunning != null )
            {
                list.Add(cxAutoPurgeIsRunning);
            }

            return list;
        }

        /// <summary>
        /// Create custom Optional property
        /// </summary>
        public List<CM.ICMProperty> CreateOptionalProperties()
        {
            List<CM.ICMProperty> list = new List<CM.ICMProperty>();

            //Ready
            CM.ICMProperty cxReady = _default.CreateReadyProperty();
            if (cxReady != null)
            {
                list.Add(cxReady);
            }

            //System.Systemcheck.Result
            CM.ICMProperty cxSysResultSelector =  CreateSystemProperty(CM.EnumCMSystemProperty.SysCheckResultSelector);
            if (cxSysResultSelector != null)
            {
                list.Add(cxSysResultSelector);
            }

            //System.Systemcheck.Status
            CM.ICMProperty cxSysSummaryStatusSelector = CreateSystemProperty(CM.EnumCMSystemProperty.SysCheckSummaryStatusSelector);
            if (cxSysSummaryStatusSelector != null)
            {
                list.Add(cxSysSummaryStatusSelector);
            }

            //System.Systemcheck.AuditInfo
            CM.ICMProperty cxSysAuditInfoSelector =  CreateSystemProperty(CM.EnumCMSystemProperty.AuditInfoSelector);
            if (cxSysAuditInfoSelector != null)
            {
                list.Add(cxSysAuditInfoSelector);
            }

            // Runs after the system-check entries are set up; a failure here is only logged as a
            // warning.
            SetSystemCheckOption();

            return list;
        }

        /// <summary>
        /// update device items
        /// </summary>
        public void UpdateChannelDevice()
        {
            //do nothing
        }

        public int GetPropertyTextLength(string ddkID)
        {
            return _default.GetPropertyTextLength( ddkID);
        }

        #region private method

        /// <summary>
        /// create the property is SysconSupportedDataCollectionRate
        /// </summary>
        private bool SysconSupportedDataCollectionRate(UCResourceIF.IUCResourcesProvider resourceProvider)
        {
            // Reads the OptionalADInstalled config resource, defaulting to false when it cannot be
            // read.
            return CustomPropertyFactory.GetResourcePropertyBool(resourceProvider, CM.PropertyCategory.Config, UCNameADInstalled, false);
        }

        /// <summary>
        /// create the property is SamplinRate(DataCollectionRate: 50, 10, 1Hz)
        /// </summary>
        private CM.ICMProperty CreateAnalogDataCollectionRate(string ddkID)
        {
            // Each value is 1000 divided by the label's frequency, e.g. 50Hz gives 20 and 1Hz
            // gives 1000, matching the SamplingPeriod UC key it is mapped to.
            Dictionary<string, int> possibleValue = new Dictionary<string, int>();
            possibleValue["50Hz"]  = 20;
            possibleValue["10Hz"]  = 100;
            possibleValue["1Hz"]   = 1000;

            // 100 is the 10Hz entry, and 20 and 1000 are the 50Hz and 1Hz ends of the list.
            IIntProperty DataCollectionRate = _default.CreateIntProperty(ddkID, 100, 20, 1000, string.Empty, possibleValue, true);
            //Required Chromeleon7 Writable property in order to be supported Method Wizard at least Chromeleon7.1
            DataCollectionRate.Writeable = true;

            CM.PropertyType propType = new CM.PropertyType(CM.PropertyCategory.Method, CM.PropertyOption.None);
            return new CM.CMMethodProperty(ddkID, DataCollectionRate, UCNameSamplingPeriod,  _logger);
        }

        /// <summary>
        /// Create  PmpPurge
        /// </summary>
        /// <returns></returns>
        private CM.ICMProperty CreatePumpPurge()
        {
            // Five discrete levels, 0 to 4, each shown as its own digit; the property is created
            // with 0 and the range 0 to 4 in the method category.
            Dictionary<string, int> possibelValue = new Dictionary<string, int>();
            possibelValue["0"] = 0;
            possibelValue["1"] = 1;
            possibelValue["2"] = 2;
            possibelValue["3"] = 3;
            possibelValue["4"] = 4;

            return _default.CreateIntCmProperty(DDKNamePumpPurge, 0, 0, 4, string.Empty, possibelValue, CM.PropertyCategory.Method, true, true);
        }

        private List<CM.ICMProperty> CreateStatusProperties(UCResourceIF.IUCResources resources)
        {
            List<CM.ICMProperty> list = new List<CM.ICMProperty>();

            // System status
            CM.ICMProperty cxSystemStatus = CreateSystemStatus();
            if (cxSystemStatus != null)
            {
                list.Add(cxSystemStatus);
            }

            //Activated
            list.Add(CreateActivated());

            //Activation
            list.Add(CreateActivation());

            return list;
        }

        private CM.ICMProperty CreatePowerProperty()
        {
            Dictionary<bool, string> possibleValue = new Dictionary<bool, string>();
            // false selects the InstrumentOff command and true InstrumentOn, shown as Off and On.
            possibleValue[false]    = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.InstrumentOff);
            possibleValue[true]     = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.InstrumentOn);
            //  support Chromeleon 7.2 or later by do not set owncheck property
            return _default.CreateCmBoolPropertyWithDirectCommand(DDKNamePower, possibleValue, "Off", "On", true, new DoDirectControlPowerUpdator(), true);
        }

        //  support Chromeleon 7.2 or later by call new update function for proerties
        private CM.ICMProperty CreateActivated()
        {
            Dictionary<bool, string> possibleValue = new Dictionary<bool, string>();
            possibleValue[false]    = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.ActOff);
            possibleValue[true]     = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.ActOn);
            // Labelled No and Yes, with a Normal-type updator for the Activate UC item.
            return _default.CreateCmBoolPropertyWithDirectSysCommand(DDKNameActivated, possibleValue, "No", "Yes", true, new DoDirectControlUpdator(UCNameActivate, "", DoDirectControlData.EnumSetPropertyType.Normal, false), false);
        }

        private CM.ICMProperty CreateActivation()
        {
            Dictionary<bool, string> possibleValue = new Dictionary<bool, string>();
            possibleValue[false]  = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.ActOff);
            possibleValue[true]   = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.ActOn);
            // Same command pair and updator as Activated, but with the generic default false/true
            // labels from resources.
            return _default.CreateCmBoolPropertyWithDirectSysCommand(DDKNameActivation, possibleValue, CM.Properties.Resources.DefaultFalseLabel, CM.Properties.Resources.DefaultTrueLabel, true, new DoDirectControlUpdator( UCNameActivate,"", DoDirectControlData.EnumSetPropertyType.Normal, false), false);
        }

        private CM.ICMProperty CreateAutoPurgeIsRunning()
        {
            // Bool state flag with default false; a null property makes the whole entry null.
            IIntProperty property = _default.CreateBoolProperty(DDKNameAUtoPurgeRunState, false);
            if (property == null)
            {
                return null;
            }

            return new DDKProperties.CMAutoPurgeIsRunningProperty(_default.DeviceControl, DDKNameAUtoPurgeRunState, property,_logger);
        }

        /// <summary>
        /// Create System Status Property
        /// </summary>
        private CM.ICMProperty CreateSystemStatus()
        {
            // Starts with the NotConnected text and is limited to DDKNameStatus_MaxLength
            // characters.
            IStringProperty property = _default.CreateStringProperty(DDKNameStatus, DDKNameStatus_MaxLength, Resources.SystemStatus.NotConnected);
            IProperty      color     = CreateStatusColorProperty();

            if (property == null || color == null)
            {
                return null;
            }

            return new DDKProperties.CMSystemStatusProperty(_default.DeviceControl, DDKNameStatus,property, color, _deviceNumber,_logger);
        }

        /// <summary>
        /// Create Status Color Property
        /// </summary>
        private IProperty CreateStatusColorProperty()
        {
            int notConnectedValue = 0;
            int warningValue      = 0;
            int statusOkValue     = 0;

            // CMSystemStatusProperty supplies both the label-to-code table and the three codes, so
            // the colour property uses the same codes as the class it is handed to.
            Dictionary<string, int> possibleValue = DDKProperties.CMSystemStatusProperty.CreateStatusColorPossibleValues(out notConnectedValue, out warningValue, out statusOkValue);

            // The colour property starts at the status-OK code.
            return _default.CreateIntProperty(DDKNameStatusColor, statusOkValue, notConnectedValue, warningValue, string.Empty, possibleValue, true);
        }

        private CM.ICMProperty CreateSystemProperty(CM.EnumCMSystemProperty type)
        {
            // Each system property is a Yes/No bool named after its enum type, defaulting to
            // false.
            String name = CM.CMSystemProperty.GetSystemPropertyName(type);
            IIntProperty property = _default.CreateBoolProperty(name, "No", "Yes", false);
            // The new bool is handed to CM.CMSystemProperty.Create.
            property.Writeable = true; //Required Chromeleon7 Writable property in order to be supported Method Wizard at least Chromeleon7.1

            CM.CMSystemProperty.Create(type, property, _logger);

            return null;
        }

        private void SetSystemCheckOption()
        {
            // Software name and version come from the driver's resources.
            CM.SystemCheck.CMSystemCheckSoftwareInfo info = new CM.SystemCheck.CMSystemCheckSoftwareInfo(Resources.SoftwareInformation.Name, Resources.SoftwareInformation.Version);

            // A false result is logged as a warning and nothing is thrown, so building properties
            // continues.
            if (CM.SystemCheck.CMSystemCheckControlData.SetSoftwareInformation(_default.DeviceControl, info, _logger) == false)
            {
                _logger.LogMessage(EAuditLevel.Warning, "Fail to set software information for system check.");
            }
        }

        #endregion

    }
}

/*
 * Converts a device's method both ways: from the driver's property values to the module's method
 * XML, and from method XML back to property values. Each direction builds a new configured process
 * interface from the device settings. It stops with the no-method-resources message when that
 * interface or its resource descriptions are missing. Otherwise the map-file converters, built
 * from the shared ID table, are joined by the optional custom factory's converters and run as one
 * set. The ID table and the logical device IDs are fixed in the constructor and read by both
 * directions.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.GC2030.Converter
{
    /// <summary>
    /// Converts a device's method between the driver's property values and the module's method XML:
    /// the map file pairs plain values, the custom converter factory (if any) the programs.
    /// </summary>
    public class GCConverter : IMethodConverter
    {
        private IDeviceSettings _deviceSettings;
        private PropertyIDTable _idTable;
        /// <summary>
        /// Filled by AddRange in the constructor, so it holds its own copy of the caller's IDs.
        /// </summary>
        private List<string> _logicalDeviceIDs = new List<string>();
        private IGCCustomConverterFactory _customFactory;

        /// <summary>
        /// Without a custom factory, only the map-file converters are used, so program properties
        /// find no converter.
        /// </summary>
        public GCConverter(IDeviceSettings deviceSettings, string mapFileName, List<string> logicalDeviceIDs)
            : this(deviceSettings, mapFileName, logicalDeviceIDs, null)
        {
        }

        public GCConverter(IDeviceSettings deviceSettings, string mapFileName, List<string> logicalDeviceIDs, IGCCustomConverterFactory customFactory)
        {
            _deviceSettings = deviceSettings;
            // Loaded once per converter and shared by every later conversion in either direction.
            _idTable = new PropertyIDTable(mapFileName, deviceSettings.DeviceOrder);
            _logicalDeviceIDs.AddRange(logicalDeviceIDs);
            _customFactory = customFactory;
        }

        private UCIFUniqueID CreateUID()
        {
            return new UCIFUniqueID(_deviceSettings.ModuleID, _deviceSettings.DeviceOrder);
        }

        private string NoModuleMessage()
        {
            return string.Format("The module {0} of package {1} offers no method resources.", _deviceSettings.ModuleID, _deviceSettings.PackageKey);
        }

        /// <summary>
        /// Fails when the module can't be created or a converter refused its values (the XML then
        /// holds what could be converted); the values no converter used are returned with it.
        /// </summary>
        public MethodXMLResult ConvertToUCMethod(List<IPropertyValueInternal> srcCommandPropertyValues, bool isEditor)
        {
            var processIFFactory = new UCProcessIFFactory(_deviceSettings);
            IUCProcessIFMethod processIF = processIFFactory.CreateConfiguredProcessIF();
            // A null process interface also yields null descriptions, so the single check below
            // covers both failures.
            IUCResourceDescriptions descriptions = processIF == null ? null : processIFFactory.GetResourceDescriptions(processIF);
            if (descriptions == null)
            {
                // Nothing was converted, so every input value comes back as unused, with empty XML
                // and no overlap.
                return new MethodXMLResult(false, string.Empty, EMethodOverlap.None, NoModuleMessage(), srcCommandPropertyValues);
            }

            // The input IDs decide which converters the factories create.
            List<PropertyValueId> symbolStepIDs = srcCommandPropertyValues.Select(one => one.ID).ToList();
            List<IPropertyConverter> converters = new MapConverterFactory(_deviceSettings, _idTable).CreateDDKtoUC(symbolStepIDs, descriptions);
            if (_customFactory != null)
            {
                // Custom converters are appended after the map converters and run together with
                // them.
                converters.AddRange(_customFactory.Create(CreateUID(), symbolStepIDs));
            }

            DDKtoUCOverallResult result = new DDKtoUCConverters(converters).ConvertDDKtoUC(srcCommandPropertyValues, isEditor);
            string message = result.CreateLogMessage();
            string methodXML = new DefaultPropertyValueInternalToXML().GetMethodXML(processIF, result.GetConverted());
            // Both conditions must hold. XML built while some converter logged a message still
            // fails, but that partial XML is returned.
            bool isOK = !string.IsNullOrEmpty(methodXML) && string.IsNullOrEmpty(message);

            // GetMethodOverlap loads methodXML into processIF as a side effect.
            return new MethodXMLResult(isOK, methodXML, GetMethodOverlap(processIF, methodXML), message, result.GetNotUsedNotFilled());
        }

        /// <summary>
        /// The overlap check reads the settings currently loaded, so the method is loaded first.
        /// </summary>
        private EMethodOverlap GetMethodOverlap(IUCProcessIFMethod processIF, string methodXML)
        {
            IUCProcessIFOverlap overlapIF = processIF as IUCProcessIFOverlap;
            if (overlapIF == null || string.IsNullOrEmpty(methodXML))
            {
                return EMethodOverlap.None;
            }
            // The XML must be loaded before the query, because the overlap check reads the current
            // settings.
            processIF.SetMethodSettings(methodXML);
            return overlapIF.CurrentSettingsSupportOverlap() ? EMethodOverlap.Enabled : EMethodOverlap.Disabled;
        }

        /// <summary>
        /// Reads every available key of the logical devices from the method XML and converts them;
        /// keys whose converter refused them are listed in the error message.
        /// </summary>
        public UCConvertOverallResult ConvertToPropertyValues(string methodXML)
        {
            var processIFFactory = new UCProcessIFFactory(_deviceSettings);
            IUCProcessIFMethod processIF = processIFFactory.CreateConfiguredProcessIF();
            IUCResourceDescriptions descriptions = processIF == null ? null : processIFFactory.GetResourceDescriptions(processIF);
            if (descriptions == null)
            {
                return new UCConvertOverallResult(new List<IPropertyValueInternal>(), NoModuleMessage(), new List<UCValueId>(), new List<UCValueId>());
            }

            UCIFUniqueID uid = CreateUID();
            List<UCValueId> ucIDs = new DefaultIDResolverForKeyValue().CreateUCValueIDs(uid, _logicalDeviceIDs, processIF);
            // The resolver leaves out collections; the programs are collections, so they are added here.
            foreach (string logicalDeviceID in _logicalDeviceIDs)
            {
                // A logical device with no descriptions is treated as having no keys.
                IUCKeyIdentification[] keys = descriptions.GetResourceDescriptions(logicalDeviceID) ?? new IUCKeyIdentification[0];
                // Only collections whose resource check is OK are added, each with an empty list
                // and its own logical device ID.
                ucIDs.AddRange(keys.OfType<IUCKeyIdentificationCollection>()
                    .Where(one => descriptions.CheckResource(one.ID).ResourceResult == EResourceResult.OK)
                    .Select(one => new UCValueId(uid, one.ID, new List<string>(), logicalDeviceID)));
            }

            // The values are read from methodXML for every collected ID, including the program
            // collections.
            List<IUCValueInternal> ucValues = new UCValueFactory().CreateByResources(uid, processIF, methodXML, ucIDs, new GCKeyValueToUCValueConverter());
            List<IUCConverter> converters = new MapConverterFactory(_deviceSettings, _idTable).CreateUCtoDDK(ucIDs, descriptions);
            if (_customFactory != null)
            {
                converters.AddRange(_customFactory.Create(uid, ucIDs));
            }

            UCtoDDKOverallResult result = new UCtoDDKConverters(converters).Convert(ucValues);
            List<UCValueId> failedIDs = result.GetFailList();
            // Each failed ID is written as device.key and joined by spaces. For example, two
            // failures give "Failed IDs: GC.A Inj1.B". With no failures the message is empty.
            string message = failedIDs.Count <= 0 ? string.Empty : "Failed IDs: " + string.Join(" ", failedIDs.Select(one => one.GetLogicalDeviceID() + "." + one.Key));
            return new UCConvertOverallResult(result.GetConverted(), message, result.GetNotFound(), failedIDs);
        }
    }
}

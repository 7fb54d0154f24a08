/*
 * Checks a GC method in two ways: property values go through fixed per-device validators, and
 * method XML goes through the configured process interface. Validate loops over the logical device
 * IDs given at construction. For each ID it runs every validator whose IsTargetID accepts it and
 * collects one result element per validator run. ValidateXML asks the device interface for
 * messages, then maps each message ID back to a property value ID. It tries the map-file table
 * first and the custom converter second, so that results can point to the property they concern.
 */
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.GC2030.Converter;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using Calvetix.GCDriver.PluginSupportIF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.ChromeleonGCDriver.GC2030.Validator
{
    public class GCMethodValidator : IMethodValidator
    {
        IDeviceSettings _deviceSettings = null;
        /// <summary>
        /// Built from the map file and the device order; it is used only by ValidateXML, through
        /// MapConverterFactory.
        /// </summary>
        PropertyIDTable _idTable = null;
        IGCCustomConverterFactory _customFactory = null;

        List<string> _logicalDeviceIDs = new List<string>();

        public GCMethodValidator(IDeviceSettings deviceSettings, string mapFileName, List<string> logicalDeviceIDs, IGCCustomConverterFactory customFactory)
        {
            _deviceSettings = deviceSettings;
            _idTable = new PropertyIDTable(mapFileName, _deviceSettings.DeviceOrder);
            _customFactory = customFactory;
            // The IDs are copied into this validator's own list, so later changes to the caller's
            // list do not change which validators run.
            _logicalDeviceIDs.AddRange(logicalDeviceIDs);
        }

        public ValidationResults Validate(List<IPropertyValueInternal> propertyValueList, bool isManual)
        {
            var ifID = new UCIFUniqueID(this._deviceSettings.ModuleID, this._deviceSettings.DeviceOrder);

            var validationResultElementList = new List<ValidationResultElement>();

            // A single logical ID can match several validators; each match adds its own element,
            // ordered first by logical ID and then by the validator checks below.
            foreach (var logicalDeviceID in _logicalDeviceIDs)
            {
                if (SwitchingProgramValidator.IsTargetID(logicalDeviceID))
                {
                    var sp = new SwitchingProgramValidator(ifID, logicalDeviceID);
                    validationResultElementList.Add(sp.Validate(propertyValueList));
                }

                if (GC_DetAcqOffTimeValidator.IsTargetID(logicalDeviceID))
                {
                    var det = new GC_DetAcqOffTimeValidator(ifID, logicalDeviceID);
                    validationResultElementList.Add(det.Validate(propertyValueList));
                }

                if (GC_StatusTraceAcqOffTimeValidator.IsTargetID(logicalDeviceID))
                {
                    var det = new GC_StatusTraceAcqOffTimeValidator(ifID, logicalDeviceID);
                    validationResultElementList.Add(det.Validate(propertyValueList));
                }

                if (GC_TimeProgramValidator.IsTargetID(logicalDeviceID))
                {
                    var tp = new GC_TimeProgramValidator(ifID, logicalDeviceID);
                    // Only the time program validator takes the device settings, because it builds
                    // its time-program maps from them.
                    validationResultElementList.Add(tp.Validate(propertyValueList, _deviceSettings));
                }
            }

            return new ValidationResults(validationResultElementList);
        }

        public ValidationResults ValidateXML(string methodXML)
        {
            UCProcessIFFactory failtory = new UCProcessIFFactory(_deviceSettings);

            IGCProcessIFValidate validator = failtory.CreateConfiguredProcessIF() as IGCProcessIFValidate;
            validator.SetMethodSettings(methodXML);

            var messages = validator.ValidateMethod();

            // With no messages it returns an empty result and skips building report IDs and
            // converters.
            if (messages.Count() <= 0)
            {
                return new ValidationResults(new List<ValidationResultElement>());
            }

            var ifID = new UCIFUniqueID(this._deviceSettings.ModuleID, this._deviceSettings.DeviceOrder);

            var validationResultElementList = new List<ValidationResultElement>();

            var reportKeyValueIDList = new ReportKeyValueIDList(ifID, this._deviceSettings, _logicalDeviceIDs);
            // The report IDs come from the same method XML, so both converters work against the
            // IDs of this method.
            var reportKeyValueIDs = reportKeyValueIDList.CreateIDs(methodXML);

            var converterFactory = new MapConverterFactory(_deviceSettings, _idTable);
            var converter = converterFactory.CreateIDConverter(reportKeyValueIDs);

            var customConverter = this._customFactory.CreateIDConverter(reportKeyValueIDs);

            foreach (var result in messages)
            {
                var resultElement = new ValidationResultElement(result.ID);

                string parentID = String.IsNullOrEmpty(result.ParentID) ? string.Empty : result.ParentID;
                // The parent ID, when present, is the only context passed to the converters; an
                // empty list means the message has no parent.
                var idList = string.IsNullOrEmpty(result.ParentID) ? new List<string>() : new List<string> { parentID };

                var valueId = converter.Convert(result.ID, idList);
                if (valueId != null)
                {
                    // Device messages are added through AddNoFormat, not through Add as the
                    // property validators' messages are.
                    resultElement.AddNoFormat(valueId, result.Message);
                    validationResultElementList.Add(resultElement);
                }
                else
                {
                    // The custom converter is consulted only when the map-file converter returns
                    // null; if both return null, the message is dropped from the results.
                    var customValueID = customConverter.Convert(result.ID, idList);
                    if (customValueID != null)
                    {
                        resultElement.AddNoFormat(customValueID, result.Message);
                        validationResultElementList.Add(resultElement);
                    }
                }
            }

            return new ValidationResults(validationResultElementList);
        }
    }
}

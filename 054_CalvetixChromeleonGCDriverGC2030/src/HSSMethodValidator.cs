/*
 * Validates methods for the "HSS" logical device along two paths. Validate, used by the method
 * editor, runs only the time-step check of HSSNoTimeStepValidator over the property values.
 * ValidateXML passes the method XML to a configured process interface. It then maps each error
 * that interface reports back to a PropertyValueId, using an ID converter built from the map-file
 * table and the IDs read from that same XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.ChromeleonGCDriver.GC2030;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.GC2030.Converter;

namespace Calvetix.ChromeleonGCDriver.GC2030.Validator
{
    public class HSSMethodValidator : IMethodValidator
    {
        readonly string LOGICAL_ID = "HSS";
        List<string> _logicalDeviceIDs = new List<string>();

        private IDeviceSettings _deviceSettings;
        private PropertyIDTable _idTable;

        public HSSMethodValidator(IDeviceSettings deviceSettings, string mapFileName, List<string> logicalDeviceIDs)
        {
            _deviceSettings = deviceSettings;
            // The ID table is built once per validator from the map file and the device order, and
            // every ValidateXML call reuses it.
            _idTable = new PropertyIDTable(mapFileName, _deviceSettings.DeviceOrder);
            _logicalDeviceIDs.AddRange(logicalDeviceIDs);
        }

        /// <summary>
        /// Method Validate（MethodEditor用）
        /// </summary>
        public ValidationResults Validate(List<IPropertyValueInternal> propertyValueList, bool isManual)
        {
            UCIFUniqueID moduleID = new UCIFUniqueID(_deviceSettings.ModuleID, _deviceSettings.DeviceOrder);

            List<ValidationResultElement> results = new List<ValidationResultElement>();
            var timeStepMethodValidator = new HSSNoTimeStepValidator();
            // The results always hold exactly one element, which may be empty, from the time-step
            // check.
            results.Add(timeStepMethodValidator.Validate(propertyValueList));

            return new ValidationResults(results);
        }

        /// <summary>
        /// Method Validate（NormalMainのMethodRequest時処理）
        /// </summary>
        /// <param name="methodXML"> method Control == "Validate"として渡されたメソッドXML</param>
        public ValidationResults ValidateXML(string methodXML)
        {
            var factory = new UCProcessIFFactory(_deviceSettings);
            IGCProcessIFValidate iif = factory.CreateConfiguredProcessIF() as IGCProcessIFValidate;
            iif.SetMethodSettings(methodXML);
            List<InvalidParameterInfo> errorList = iif.ValidateMethod();

            // When there are no errors, an empty result set is returned early, and the ID list and
            // converter are never built.
            if (errorList.Count() <= 0)
            {
                return new ValidationResults(new List<ValidationResultElement>());
            }

            UCIFUniqueID moduleID = new UCIFUniqueID(_deviceSettings.ModuleID, _deviceSettings.DeviceOrder);
            ReportKeyValueIDList idList = new ReportKeyValueIDList(moduleID, _deviceSettings, this._logicalDeviceIDs);
            List<UCValueId> uCValueIDs = idList.CreateIDs(methodXML);

            MapConverterFactory converterFactory = new MapConverterFactory(_deviceSettings, this._idTable);
            IUCIDConverter converter = converterFactory.CreateIDConverter(uCValueIDs);

            List<ValidationResultElement> results = new List<ValidationResultElement>();
            foreach (InvalidParameterInfo error in errorList)
            {
                ValidationResultElement result = new ValidationResultElement(error.ID);
                // A parent ID, when present, is passed as a one-item list; a null or empty
                // ParentID becomes an empty list.
                List<string> parents = String.IsNullOrEmpty(error.ParentID) ? new List<string>() : new List<string> { error.ParentID };
                PropertyValueId propertyValueID = converter.Convert(error.ID, parents);
                // Errors whose ID cannot be converted are dropped, so the results can hold fewer
                // elements than errorList.
                if (propertyValueID == null)
                {
                    continue;
                }
                // Each error gets its own element named by its ID, and its message is added
                // without formatting.
                result.AddNoFormat(propertyValueID, error.Message);
                results.Add(result);
            }
            return new ValidationResults(results);
        }
    }
}

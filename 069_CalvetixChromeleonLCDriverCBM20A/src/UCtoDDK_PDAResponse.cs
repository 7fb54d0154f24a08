/*
 * Turns three UC settings (time constant, its mode and a no-filter flag) into one DDK Response
 * value. ConvertValues finds all three in the target collection. A true no-filter flag gives
 * response 1. Otherwise TryGetResponseValue maps the mode to a DDK code, or for mode 3 passes the
 * time constant through unchanged. A missing or unreadable input gives InvalidValue.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class UCtoDDK_PDAResponse : IPropertyConverter
    {
        private static readonly string _ddkNameResponse = "Response";
        private static readonly string _ddkNameSampleingRate = "Data_Collection_Rate";

        /// <summary>
        /// ConvertValues reads these by index: 0 is the time constant, 1 its mode and 2 the
        /// no-filter flag. GetTargetPropertyIDs hands out this shared static list itself.
        /// </summary>
        private static readonly List<string> _ucIDs =
            new List<string>()
            {
                "TimeConstant",
                "TimeConstantMode",
                "TimeConstant_NoFilter"
            };

        private readonly List<string> _ddkIDs;

        /// <summary>
        /// Each DDK code for fast, standard and slow is one more than the matching UC mode code
        /// below.
        /// </summary>
        private static readonly int _ddkResponseNoFilter = 1;
        private static readonly int _ddkResponseFast = 2;
        private static readonly int _ddkResponseStandard = 3;
        private static readonly int _ddkResponseSlow = 4;

        private static readonly int _ucResponseFast = 0;
        private static readonly int _ucResponseStandard = 1;
        private static readonly int _ucResponseSlow = 2;
        /// <summary>
        /// Mode 3 means the time constant value itself becomes the DDK response.
        /// </summary>
        private static readonly int _ucResponseOther = 3;

        public UCtoDDK_PDAResponse(IDeviceSettings deviceSettings)
        {
            // Index 0 is the Response ID that ConvertValues writes to.
            _ddkIDs = new List<string>
            {
                PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, 
                                              "", _ddkNameResponse, false),
                PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, 
                                              "", _ddkNameSampleingRate, false)
            };
        }

        public string ConverterID
        {
            get { return "PDAResponse"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return _ucIDs;
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // If an ID appears more than once, only the first match is used.
            IPropertyValueInternal response = targetCollection.FirstOrDefault(m => m.ID == _ucIDs[0]);
            IPropertyValueInternal mode = targetCollection.FirstOrDefault(m => m.ID == _ucIDs[1]);
            IPropertyValueInternal noFilter = targetCollection.FirstOrDefault(m => m.ID == _ucIDs[2]);

            // All three values must be present, even when the no-filter flag alone decides the
            // result.
            if (response == null || mode == null || noFilter == null)
            {
                return ConvertResult.InvalidValue();
            }

            bool hasNoFilter;
            if (!noFilter.TryGetValue(out hasNoFilter))
            {
                return ConvertResult.InvalidValue();
            }

            List<IPropertyValueInternal> convertedProps = new List<IPropertyValueInternal>();
            // No-filter takes precedence, so mode and time constant are not read here and cannot
            // cause a failure.
            if (hasNoFilter)
            {
                convertedProps.Add(new PropertyValue<int>(_ddkIDs[0], _ddkResponseNoFilter));
                return new ConvertResult(convertedProps);
            }

            int modeValue;
            if (!TryGetResponseValue(mode, response, out modeValue))
            {
                return ConvertResult.InvalidValue();
            }

            convertedProps.Add(new PropertyValue<int>(_ddkIDs[0], modeValue));
            return new ConvertResult(convertedProps);
        }

        private bool TryGetResponseValue(IPropertyValueInternal responseType,
                                         IPropertyValueInternal responseValue, out int response)
        {
            int mode;
            if (!responseType.TryGetValue(out mode))
            {
                response = _ddkResponseStandard;
                return false;
            }

            // For example, UC mode 1 (standard) becomes DDK 3.
            if (mode == _ucResponseFast)
            {
                response = _ddkResponseFast;
                return true;
            }
            if (mode == _ucResponseStandard)
            {
                response = _ddkResponseStandard;
                return true;
            }
            if (mode == _ucResponseSlow)
            {
                response = _ddkResponseSlow;
                return true;
            }
            if (mode == _ucResponseOther)
            {
                // The raw time constant is returned with no range check.
                return responseValue.TryGetValue(out response);
            }

            // For an unknown mode such as 5, the method returns false, and the caller discards the
            // standard default written here.
            response = _ddkResponseStandard;
            return false;
        }
    }
}

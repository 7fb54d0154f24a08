using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    /// <summary>
    /// Reverse of UCtoDDK_PDAResponse: device response 1 is no filter, 2 fast, 3 standard, 4 slow;
    /// any other code is the "other" mode with that value as the time constant.
    /// </summary>
    public class DDKtoUC_PDAResponse : IPropertyConverter
    {
        static readonly string _ucIDResponse = "TimeConstant";
        static readonly string _ucIDMode = "TimeConstantMode";
        static readonly string _ucIDNoFilter = "TimeConstant_NoFilter";

        static readonly int _ddkResponseNoFilter = 1;
        static readonly int _ucResponseOther = 3;

        /// <summary>
        /// Device codes fast, standard and slow in data system mode order 0 to 2.
        /// </summary>
        static readonly List<int> _ddkResponseModes = new List<int>() { 2, 3, 4 };

        readonly string _ddkID;

        public DDKtoUC_PDAResponse(IDeviceSettings deviceSettings)
        {
            _ddkID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, "", "Response", false);
        }

        public string ConverterID
        {
            get { return "PDAResponse"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _ddkID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            IPropertyValueInternal target = targetCollection.FirstOrDefault(m => m.ID == _ddkID);
            if (target == null)
            {
                return ConvertResult.NotFound(_ddkID);
            }

            int response;
            if (!target.TryGetValue<int>(out response))
            {
                return ConvertResult.InvalidValue();
            }

            List<IPropertyValueInternal> pvs = new List<IPropertyValueInternal>();
            // No filter leaves mode and time constant as they are, as the forward direction
            // ignores them then.
            if (response == _ddkResponseNoFilter)
            {
                pvs.Add(new PropertyValue<bool>(_ucIDNoFilter, true));
                return new ConvertResult(pvs);
            }

            pvs.Add(new PropertyValue<bool>(_ucIDNoFilter, false));
            int mode = _ddkResponseModes.IndexOf(response);
            if (mode < 0)
            {
                pvs.Add(new PropertyValue<int>(_ucIDMode, _ucResponseOther));
                pvs.Add(new PropertyValue<int>(_ucIDResponse, response));
            }
            else
            {
                pvs.Add(new PropertyValue<int>(_ucIDMode, mode));
            }
            return new ConvertResult(pvs);
        }
    }
}

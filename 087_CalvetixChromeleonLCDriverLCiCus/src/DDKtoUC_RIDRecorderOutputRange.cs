/*
 * Turns two device-side recorder values into one UC-side output range value. The constructor
 * builds one result ID and two source IDs from the device's unit ID and order, and
 * GetTargetPropertyIDs hands the two source IDs to the caller. ConvertValues looks both values up
 * in the supplied collection. A positive sync flag forces the result to 1000.0; otherwise the
 * stored magnitude passes through. A missing or wrongly typed input gives an error result instead
 * of a value.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class DDKtoUC_RIDRecorderOutputRange : IPropertyConverter
    {
        const string DDK_SYNCWITHINTEGRATOR = "RecorderSyncWithIntegratorRange";
        const string UC_DDK_OUTPUTRANGE   = "RecorderOutputRange";

        /// <summary>
        /// GetTargetPropertyIDs returns this same list instance each time, so anything a caller
        /// adds to it changes the IDs this converter reports.
        /// </summary>
        private List<string> _targetDDKIDs = new List<string>();

        private string _ucResultID = string.Empty;
        private string _ddkSyncWithIntegrator = string.Empty;
        private string _ddkOutPutRange = string.Empty;
        #region コンストラクタ

        public DDKtoUC_RIDRecorderOutputRange(ModuleUniqueID deviceUID)
        {
            _ucResultID = PropertyIDCreator.CreateUCID(UC_DDK_OUTPUTRANGE, false);
            _ddkSyncWithIntegrator = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, DDK_SYNCWITHINTEGRATOR, false);
            // The same name is used for this source ID and for the result ID; only the ID builder
            // tells them apart.
            _ddkOutPutRange = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, UC_DDK_OUTPUTRANGE, false);
            _targetDDKIDs.Add(_ddkSyncWithIntegrator);
            _targetDDKIDs.Add(_ddkOutPutRange);
        }
        #endregion

        #region IPropertyConverter メンバ

        public string ConverterID
        {
            get { return "DDKtoUC_RecorderOutputRange"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return _targetDDKIDs;
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            #region 符号取得
            // The sync flag is checked first, so if it is missing or not an int, the magnitude is
            // never looked at.
            var value = targetCollection.FirstOrDefault(one => one.ID == _ddkSyncWithIntegrator);
            if (value == null) return new ConvertResult("Not found : [KeyValueID]" + DDK_SYNCWITHINTEGRATOR);

            int sign;
            if (value.TryGetValue<int>(out sign) == false) return new ConvertResult("Invalid type : [KeyValueID]" + DDK_SYNCWITHINTEGRATOR);
            #endregion

            #region 数値の取得
            var outputRangeValue = targetCollection.FirstOrDefault(one => one.ID == _ddkOutPutRange);
            if (outputRangeValue == null) return new ConvertResult("Not found : [KeyValueID]" + UC_DDK_OUTPUTRANGE);

            double magnitude;
            if (outputRangeValue.TryGetValue<double>(out magnitude) == false) return new ConvertResult("Invalid type : [KeyValueID]" + UC_DDK_OUTPUTRANGE);
            #endregion

            // Only a strictly positive flag selects the fixed range: a flag of 1 gives 1000.0,
            // while 0 or -1 with a magnitude of 50.0 gives 50.0.
            var ret = (0 < sign) ? 1000.0 : magnitude;

            return new ConvertResult(new List<IPropertyValueInternal>(){new PropertyValue<double>(_ucResultID, ret)});
        }

        #endregion
    }
}

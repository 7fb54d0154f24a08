/*
 * Derives the refractive index detector's DDK RecycleThresholdLevel from two UC properties,
 * RecycleMode and RecycleThresholdLevel. The mode "Drain" forces 0, "Recycle" forces 9999, and any
 * other mode string passes the user's level through unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    /// <summary>
    /// 指定RecycleMode -> DDK_RecycleThresholdLevel
    /// "RecycleThresholdLevel
    /// </summary>
    public class UCtoDDK_RIDRecycleThresholdLevel : IPropertyConverter
    {
        public UCtoDDK_RIDRecycleThresholdLevel(IDeviceSettings deviceSettings)
        {
            this._deviceSettings = deviceSettings;
            // Unlike the other converters here, this call passes null rather than string.Empty as
            // the third argument of CreateDDKID.
            this._ddkID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, null,
                                                        "RecycleThresholdLevel", false);
        }

        public string ConverterID
        {
            get { return "RID.RecycleThresholdLevel"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string> { this._ucidMode, this._ucidLevel };
        }

        /// <summary>
        /// Both properties must exist and have the right type even when the mode makes the level
        /// irrelevant. A wrong type yields InvalidValue rather than TypeMismatch, and where an ID
        /// appears more than once, the last entry wins.
        /// </summary>
        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            //値
            var mode = targetCollection.LastOrDefault(x => x.ID == this._ucidMode);
            if (mode == null)
                return ConvertResult.NotFound(this._ucidMode);

            var level = targetCollection.LastOrDefault(x => x.ID == this._ucidLevel);
            if (level == null)
                return ConvertResult.NotFound(this._ucidLevel);

            //モードを取得し、モードによって出力する値を決める
            string weatherOn;
            if (!mode.TryGetValue<string>(out weatherOn))
                return ConvertResult.InvalidValue();

            double levelValue;
            if (!level.TryGetValue<double>(out levelValue))
                return ConvertResult.InvalidValue();

            // Example: mode "Drain" with level 1.5 gives 0, and "Recycle" gives 9999. Any other
            // mode string with level 1.5 gives 1.5. The string comparison is case-sensitive.
            double result = weatherOn == "Drain" ? _drainValue :
                            weatherOn == "Recycle" ? _recycleValue :
                                levelValue;

            var propValue = new PropertyValue<double>(_ddkID, result);
            var returns = new ConvertResult(new List<IPropertyValueInternal>
            {
                propValue,
            });
            return returns;
        }

        private readonly IDeviceSettings _deviceSettings;
        private readonly string _ddkID;

        private readonly string _ucidMode = "RecycleMode";
        private readonly string _ucidLevel = "RecycleThresholdLevel";

        private static readonly double _drainValue = 0;
        private static readonly double _recycleValue = 9999;
    }
}

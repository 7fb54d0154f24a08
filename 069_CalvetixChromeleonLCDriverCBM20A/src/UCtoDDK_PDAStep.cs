/*
 * Converts the PDA Step setting into the spectrum BunchWidth property for this unit and device
 * order, emitting a single double value.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class UCtoDDK_PDAStep : IPropertyConverter
    {
        private readonly IDeviceSettings _deviceSettings;
        private readonly string _ucid = "Step";
        private readonly string _ddkID;

        public UCtoDDK_PDAStep(IDeviceSettings devicseSettings)
        {
            _deviceSettings = devicseSettings;
            _ddkID = PropertyIDCreator.CreateDDKID(devicseSettings.UnitID, devicseSettings.DeviceOrder, "Spectrum", "BunchWidth", false);
        }

        public string ConverterID
        {
            get { return "PDA.Step"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _ucid };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // If the collection holds several Step values the last one wins. If there are none,
            // the result is NotFound with the Step ID.
            var target = targetCollection.LastOrDefault(x => x.ID == _ucid);
            if (null == target)
            {
                return ConvertResult.NotFound(_ucid);
            }
            int step;
            if (false == target.TryGetValue<int>(out step))
            {
                return ConvertResult.InvalidValue();
            }
            // Zero becomes 0.5, and every other integer passes through unchanged as a double. For
            // example, 0 gives 0.5 and 4 gives 4.0.
            var value = (step == 0) ? 0.5 : step;
            var property = new PropertyValue<double>(_ddkID, value);
            return new ConvertResult(new List<IPropertyValueInternal>() { property });
        }
    }
}

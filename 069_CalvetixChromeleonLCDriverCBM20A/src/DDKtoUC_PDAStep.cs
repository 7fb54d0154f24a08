/*
 * Reads the spectrum BunchWidth entry and returns it as the data system Step value. No entry gives
 * a not-found result, and a value that is not a double gives an invalid-value result.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    /// <summary>
    /// Reverse of UCtoDDK_PDAStep: a bunch width of 0.5 becomes step 0, any other width its whole
    /// number.
    /// </summary>
    public class DDKtoUC_PDAStep : IPropertyConverter
    {
        readonly string _ucid = "Step";
        readonly string _ddkID;

        public DDKtoUC_PDAStep(IDeviceSettings deviceSettings)
        {
            _ddkID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, "Spectrum", "BunchWidth", false);
        }

        public string ConverterID
        {
            get { return "PDA.Step"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _ddkID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // When the width appears more than once, the last entry wins.
            IPropertyValueInternal target = targetCollection.LastOrDefault(x => x.ID == _ddkID);
            if (target == null)
            {
                return ConvertResult.NotFound(_ddkID);
            }

            double width;
            if (!target.TryGetValue<double>(out width))
            {
                return ConvertResult.InvalidValue();
            }

            // Only exactly 0.5 maps to 0. Other widths are truncated toward zero, so 4.0 gives 4
            // and 2.7 gives 2.
            int step = (width == 0.5) ? 0 : (int)width;
            return new ConvertResult(new List<IPropertyValueInternal>() { new PropertyValue<int>(_ucid, step) });
        }
    }
}

using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS10Config
{
    /// <summary>
    /// Pressure setting of the headspace method, held in kPa; reports convert it to the unit
    /// chosen in the config.
    /// </summary>
    public class PressureData : DoubleData
    {
        public PressureData(string id, string displayName, double defaultValue, string unit, double min, double max, double increment, bool available, bool isReadonly)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
        }
    }
}

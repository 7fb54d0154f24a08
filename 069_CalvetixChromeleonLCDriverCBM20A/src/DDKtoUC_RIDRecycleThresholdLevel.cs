/*
 * Turns the RID's DDK recycle threshold level into two UC properties: the level itself and a mode
 * string derived from it. GetTargetPropertyIDs names the single DDK ID to gather. ConvertValues
 * reads the last matching value as a double and classifies it against two sentinel levels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class DDKtoUC_RIDRecycleThresholdLevel : IPropertyConverter
    {
        /// <summary>
        /// Tolerance for the floating point comparisons against the two sentinel levels below.
        /// </summary>
        static readonly double _epsilon = 0.0001;
        static readonly double _drainValue = (double)0;
        static readonly double _recycleValue = (double)9999;

        readonly IDeviceSettings _deviceSettings;
        readonly string _ddkID;
        readonly string _ucidMode = "RecycleMode";
        readonly string _ucidLevel = "RecycleThresholdLevel";

        public DDKtoUC_RIDRecycleThresholdLevel(IDeviceSettings deviceSettings)
        {
            _deviceSettings = deviceSettings;
            _ddkID = PropertyIDCreator.CreateDDKID(unitID: deviceSettings.UnitID,
                                       deviceNumber: deviceSettings.DeviceOrder,
                                       signalID: null,
                                       ddkName: "RecycleThresholdLevel", isTimeStep: false);
        }

        public string ConverterID
        {
            get { return "RID.RecycleThresholdLevel"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _ddkID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // If the same ID appears more than once, the last entry wins.
            IPropertyValueInternal target = targetCollection.LastOrDefault(x => x.ID == _ddkID);
            if (target == null)
            {
                return ConvertResult.NotFound(_ddkID);
            }

            double value;
            if (!target.TryGetValue<double>(out value))
            {
                return ConvertResult.InvalidValue();
            }

            string mode;
            // The level selects the mode: 0.00005 is within tolerance of 0 and gives "Drain", 9999
            // gives "Recycle", and anything else, such as 500, gives "RecycleDrain".
            if (Math.Abs(_drainValue - value) < _epsilon)
            {
                mode = "Drain";
            }
            else if (Math.Abs(_recycleValue - value) < _epsilon)
            {
                mode = "Recycle";
            }
            else
            {
                mode = "RecycleDrain";
            }

            PropertyValue<string> pv_mode = new PropertyValue<string>(_ucidMode, mode);
            // The level is passed through unchanged even for the sentinel values, so a successful
            // conversion returns the mode and the level as a pair.
            PropertyValue<double> pv_level = new PropertyValue<double>(_ucidLevel, value);

            return new ConvertResult(new List<IPropertyValueInternal>() { pv_mode, pv_level });
        }
    }
}

/*
 * A DoubleData that also implements IDataRunTime. Both constructors pass every argument unchanged
 * to the base class, and GetInMin reads the stored number back.
 */
using System;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;

namespace Calvetix.GCUCDriverDomain
{
    public class DefaultRunTime : DoubleData, IDataRunTime
    {

        public DefaultRunTime(string id, string displayName, double defaultValue, string unit, double min, double max, 
                                double increment, bool available, bool isReadonly)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {

        }

        public DefaultRunTime(string id, string displayName, double defaultValue, string unit, double min, double max, 
                                double increment, bool available, bool isReadonly, double value)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
        {
        }

        /// <summary>
        /// Returns the stored double with no conversion, or 0 when GetValue yields null or a value
        /// that is not a double.
        /// </summary>
        public Double GetInMin()
        {
            IValueDouble value = GetValue() as IValueDouble;
            if (value == null)
            {
                return 0;
            }
            return value.GetValue();
        }
    }
}

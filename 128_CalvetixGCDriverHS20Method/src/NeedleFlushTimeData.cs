/*
 * Defines the needle flush time setting as a double with id "NeedleFlushTime", default 0, range 0
 * to 99.99 in steps of 0.01, and a unit given by the caller. CreateChanged returns a new instance
 * instead of altering this one.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20Method
{
    /// <summary>
	/// 針リンス時間
	/// </summary>
    public class NeedleFlushTimeData : GCGenericData.DoubleData
    {
        public NeedleFlushTimeData(string unit)
            : base(
                "NeedleFlushTime",
                MethodResource.NeedleFlushTime,
            0
            , unit
            , 0
            , 99.99
            , 0.01
            , true
            , false)
        {
        }

        private NeedleFlushTimeData(string unit, double value)
            : base(
                "NeedleFlushTime",
                MethodResource.NeedleFlushTime,
            0
            , unit
            , 0
            , 99.99
            , 0.01
            , true
            , false, value)
        {
        }

        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            var val = newValue as IValueDouble;
            // A new value that is not an IValueDouble, including null, keeps the current value
            // instead of failing.
            var value = (val == null) ? GetDoubleValue() : val.GetValue();

            return new NeedleFlushTimeData(GetUnitString(), value);
        }
    }

}

using System;

using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.GC2030.Converter
{
    /// <summary>
    /// One line of a ramp program: ramp at Rate to Value, then hold it for HoldTime. The line
    /// starts where the previous one ends; the first line (no previous) is the initial value at 0.
    /// </summary>
    public class RampProgramRowValue
    {
        public double Rate { get; private set; }
        public double Value { get; private set; }
        public double HoldTime { get; private set; }

        /// <summary>
        /// Time at which Value is reached. A rate of zero reaches it at once.
        /// </summary>
        public double ReachingTime { get; private set; }

        public double EndTime
        {
            get { return ReachingTime + HoldTime; }
        }

        public RampProgramRowValue(double rate, double value, double holdTime, RampProgramRowValue previousRow)
        {
            Rate = rate;
            Value = value;
            HoldTime = holdTime;

            if (previousRow == null)
            {
                ReachingTime = 0;
            }
            else if (Math.Abs(rate) < 1E-6)
            {
                ReachingTime = previousRow.EndTime;
            }
            else
            {
                ReachingTime = previousRow.EndTime + Math.Abs(value - previousRow.Value) / Math.Abs(rate);
            }
        }
    }

    /// <summary>
    /// A ramp program as the module's key value: the program collection named by the map's UCID.
    /// </summary>
    public class RampProgramUCValue : IUCValueInternal
    {
        private UCValueId _id;

        public RampProgram Program { get; private set; }

        public RampProgramUCValue(UCValueId id, RampProgram program)
        {
            _id = id;
            Program = program;
        }

        public RampProgramUCValue(UCValueId id, RampProgramIDMap map, IUCKeyValueCollection keyValueCollection)
            : this(id, new RampProgram(id.UCIFId, map, keyValueCollection))
        {
        }

        public UCValueId ID
        {
            get { return _id; }
        }

        public void UpdateKeyValue(IUCKeyValue keyValue)
        {
            var collection = keyValue as IUCKeyValueCollection;
            if (collection != null)
            {
                Program.UpdateKeyValue(collection);
            }
        }
    }
}

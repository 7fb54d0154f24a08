/*
 * Holds one row of a flow program in two forms. FlowProgramDataEx keeps every value as text, with
 * optional curves and pressure. FlowProgramData keeps parsed numbers and carries the static limits
 * for time, flow, curve and percent. Both are plain property bags filled field by field by their
 * constructors, and neither checks values against those limits. Clone on either returns a
 * memberwise copy, which is independent because every field is a string, number or nullable
 * number.
 */
using System;

namespace Calvetix.LCDriver.CommonData
{
    public class FlowProgramDataEx : ICloneable
    {
        public string Time { get; set; }
        public string Flow { get; set; }
        public string PercentB { get; set; }
        public string PercentC { get; set; }
        public string PercentD { get; set; }
        public int? CurveB { get; set; }
        /// <summary>
        /// XmlSerializer calls a public bool ShouldSerializeName method for a property Name and
        /// omits the element when it returns false, so a null curve writes no element at all rather
        /// than an empty one. The same holds for CurveC and CurveD.
        /// </summary>
        public bool ShouldSerializeCurveB() { return CurveB.HasValue; }
        public int? CurveC { get; set; }
        public bool ShouldSerializeCurveC() { return CurveC.HasValue; }
        public int? CurveD { get; set; }
        public bool ShouldSerializeCurveD() { return CurveD.HasValue; }
        public string Pressure { get; set; }

        #region ICloneable member
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion

        /// <summary>
        /// Passes eight nulls and lets pressure take its default, so every property starts null.
        /// </summary>
        public FlowProgramDataEx()
            : this(null, null, null, null, null, null, null, null)
        {
        }

        public FlowProgramDataEx(string time, string flow, string percentB, string percentC, string percentD, int? curveB, int? curveC, int? curveD, string pressure = null)
        {
            Time = time;
            Flow = flow;
            PercentB = percentB;
            PercentC = percentC;
            PercentD = percentD;
            CurveB = curveB;
            CurveC = curveC;
            CurveD = curveD;
            Pressure = pressure;
        }
    }

    public class FlowProgramData : ICloneable
    {
        /// <summary>
        /// These limits are static readonly rather than const, so other assemblies read them at run
        /// time. Nothing in this class applies them: the default constructor sets Time to 0, which
        /// is below MinStopTime.
        /// </summary>
        public static readonly double MinStopTime = 0.01;
        public static readonly double MaxStopTime = 9999.9;

        public static readonly double MinFlow = 0;
        public static readonly double MaxFlow = 10.0;

        public static readonly int InitCurve = 0;
        public static readonly int MinCurve = -10;
        public static readonly int MaxCurve = 10;

        public static readonly int MinPercent = 0;
        public static readonly int MaxPercent = 100;

        public double Time { get; set; }
        public double Flow { get; set; }
        public double PercentB { get; set; }
        public double PercentC { get; set; }
        public double PercentD { get; set; }
        public int CurveB { get; set; }
        public int CurveC { get; set; }
        public int CurveD { get; set; }

        #region ICloneable member
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion

        public FlowProgramData()
            : this(0, 0, 0, 0, 0, 0, 0, 0)
        {
        }

        public FlowProgramData(double time, double flow, double percentB, double percentC, double percentD, int curveB, int curveC, int curveD)
        {
            Time = time;
            Flow = flow;
            PercentB = percentB;
            PercentC = percentC;
            PercentD = percentD;
            CurveB = curveB;
            CurveC = curveC;
            CurveD = curveD;
        }

        /// <summary>
        /// Overwrites this instance in place instead of making a new one, so code that already
        /// holds a reference to it sees the new values. baseData must not be null.
        /// </summary>
        internal void SetCopyData(FlowProgramData baseData)
        {
            Time = baseData.Time;
            Flow = baseData.Flow;
            PercentB = baseData.PercentB;
            PercentC = baseData.PercentC;
            PercentD = baseData.PercentD;
            CurveB = baseData.CurveB;
            CurveC = baseData.CurveC;
            CurveD = baseData.CurveD;
        }
    }
}

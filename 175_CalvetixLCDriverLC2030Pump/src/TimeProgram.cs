/*
 * Defines a time-program step that holds a Time, with subclasses that each carry one setpoint (a
 * flow, a solvent percentage or a curve value) and return it through the internal GetValue
 * override, so callers can read any step's setpoint without knowing its subtype. The XmlInclude
 * attributes let XmlSerializer write and read the listed subclasses wherever a TimeProgram is
 * declared.
 */
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.Pump
{
    #region タイムプログラム制御用クラス

    [XmlInclude(typeof(TimeProgramFlow))]
    [XmlInclude(typeof(TimeProgramPercentB))]
    [XmlInclude(typeof(TimeProgramPercentC))]
    [XmlInclude(typeof(TimeProgramPercentD))]
    [XmlInclude(typeof(TimeProgramCurveB))]
    [XmlInclude(typeof(TimeProgramCurveC))]
    public class TimeProgram
    {
        public double Time { get; set; }

        /// <summary>
        /// A plain step has no setpoint, so the fallback is 0.0; every subclass shown returns its
        /// own property instead.
        /// </summary>
        internal virtual double GetValue()
        {
            return 0.0;
        }
    }

    public class TimeProgramFlow : TimeProgram
    {
        public double Flow { get; set; }

        internal override double GetValue()
        {
            return this.Flow;
        }
    }

    public class TimeProgramPercentB : TimeProgram
    {
        public double PercentB { get; set; }

        internal override double GetValue()
        {
            return this.PercentB;
        }
    }

    public class TimeProgramPercentC : TimeProgram
    {
        public double PercentC { get; set; }

        internal override double GetValue()
        {
            return this.PercentC;
        }
    }

    public class TimeProgramPercentD : TimeProgram
    {
        public double PercentD { get; set; }

        internal override double GetValue()
        {
            return this.PercentD;
        }
    }

    public class TimeProgramCurveB : TimeProgram
    {
        public double CurveB { get; set; }

        internal override double GetValue()
        {
            return this.CurveB;
        }
    }

    public class TimeProgramCurveC : TimeProgram
    {
        public double CurveC { get; set; }

        internal override double GetValue()
        {
            return this.CurveC;
        }
    }

    public class TimeProgramCurveD : TimeProgram
    {
        public double CurveD { get; set; }

        internal override double GetValue()
        {
            return this.CurveD;
        }
    }

    #endregion
}

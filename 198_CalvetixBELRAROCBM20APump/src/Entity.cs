/*
 * Models time program entries as XML-serializable objects: each entry has a Time, and each
 * subclass adds one parameter (flow, B/C/D concentration or B/C/D gradient curve) that its
 * GetValue override returns. Callers can hold a mixed list typed as TimeProgram and read any
 * entry's value through GetValue without checking its subtype.
 */
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// XmlSerializer accepts these subclasses where the declared type is TimeProgram only because
    /// they are listed here, so a new subclass without its own XmlInclude fails to serialize
    /// through the base type.
    /// </summary>
    [XmlInclude(typeof(TimeProgramFlow))]
    [XmlInclude(typeof(TimeProgramPercentB))]
    [XmlInclude(typeof(TimeProgramPercentC))]
    [XmlInclude(typeof(TimeProgramPercentD))]
    [XmlInclude(typeof(TimeProgramCurveB))]
    [XmlInclude(typeof(TimeProgramCurveC))]
    [XmlInclude(typeof(TimeProgramCurveD))]
    public class TimeProgram
    {
        /// <summary>時間</summary>
        public double Time { get; set; }
        /// <summary>パラメータ値</summary>
        internal virtual double GetValue()
        {
            // A plain TimeProgram carries no parameter, so it reads as 0.
            return 0;
        }
    }

    /// <summary>流量</summary>
    public class TimeProgramFlow : TimeProgram
    {
        public double Flow { get; set; }
        /// <summary>
        /// Each override returns only its own property; for example, an entry with Time 5 and Flow
        /// 1.2 yields 1.2.
        /// </summary>
        internal override double GetValue()
        {
            return Flow;
        }
    }

    /// <summary>[B]相濃度</summary>
    public class TimeProgramPercentB : TimeProgram
    {
        public double PercentB { get; set; }
        internal override double GetValue()
        {
            return PercentB;
        }
    }

    /// <summary>[C]相濃度</summary>
    public class TimeProgramPercentC : TimeProgram
    {
        public double PercentC { get; set; }
        internal override double GetValue()
        {
            return PercentC;
        }
    }

    /// <summary>[D]相濃度</summary>
    public class TimeProgramPercentD : TimeProgram
    {
        public double PercentD { get; set; }
        internal override double GetValue()
        {
            return PercentD;
        }
    }

    /// <summary>[B]ｸﾞﾗｼﾞｴﾝﾄｶｰﾌﾞ値</summary>
    public class TimeProgramCurveB : TimeProgram
    {
        public double CurveB { get; set; }
        internal override double GetValue()
        {
            return CurveB;
        }
    }

    /// <summary>[C]ｸﾞﾗｼﾞｴﾝﾄｶｰﾌﾞ値</summary>
    public class TimeProgramCurveC : TimeProgram
    {
        public double CurveC { get; set; }
        internal override double GetValue()
        {
            return CurveC;
        }
    }

    /// <summary>[D]ｸﾞﾗｼﾞｴﾝﾄｶｰﾌﾞ値</summary>
    public class TimeProgramCurveD : TimeProgram
    {
        public double CurveD { get; set; }
        internal override double GetValue()
        {
            return CurveD;
        }
    }

}

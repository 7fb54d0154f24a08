/*
 * Converts between a detector base period in milliseconds and a rate using rate = 1000 / period in
 * decimal arithmetic (Period20ms gives 50); a zero rate maps back to period 0.
 */
using System;

namespace Calvetix.GCDriver.GC2030Definitions
{
    public class BasePeriodToRate
    {

        public float ToRate(EDetBasePeriod period)
        { 

            decimal dper = Convert.ToDecimal(period);
            decimal drate = 1000 / dper;
            return Convert.ToSingle(drate);

        }

        public EDetBasePeriod ToPeriod(float rate)
        {
            decimal drate = Convert.ToDecimal(rate);
            int dper = drate == 0 ? 0 : Convert.ToInt32(1000 / drate);

            return (EDetBasePeriod)dper;
        }
    }

}

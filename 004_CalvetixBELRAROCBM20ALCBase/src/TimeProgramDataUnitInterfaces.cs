namespace Calvetix.BELRARO.CBM20A.LCBase
{
    public partial class TimeProgramData
    {
        /// <summary>
        /// Marks the commands of one unit of a family (oven A-D, detector A/B, subcontroller A/B),
        /// so that callers tell the unit by "is" after the family's base class.
        /// </summary>
        public interface OvenA_Command { }
        public interface OvenB_Command { }
        public interface OvenC_Command { }
        public interface OvenD_Command { }
        public interface FLD_DetA_Command { }
        public interface FLD_DetB_Command { }
        public interface UVD_DetA_Command { }
        public interface UVD_DetB_Command { }
        public interface SubconA_Command { }
        public interface SubconB_Command { }
    }
}

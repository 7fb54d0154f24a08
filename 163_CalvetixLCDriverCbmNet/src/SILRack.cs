/*
 * Defines numeric rack IDs for several rack families and maps an ID to its maximum vial count.
 * GetMaxVial, GetMaxVial_LC2030 and GetChangerRackMaxVial each cover one ID set and return 0 for
 * any ID they don't list. The sets reuse values, so the same number gives different counts
 * depending on which method is called.
 */
namespace Calvetix.LCDriver.CbmNet
{
    public class SILRack
    {
        /// <summary>
        /// 252 is repeated as the "none" value in each family below. None of the lookups lists it,
        /// so it yields 0.
        /// </summary>
        public const int RACKID_NONE = 252;

        public const int RACKID_1P5ML = 49;
        public const int RACKID_1P5ML_COOL = 65;
        public const int RACKID_1ML_COOL = 66;
        public const int RACKID_4ML_COOL = 67;
        public const int RACKID_MTP_96_COOL = 68;
        public const int RACKID_MTP_384_COOL = 69;
        public const int RACKID_DWP_96_COOL = 70;
        public const int RACKID_DWP_384_COOL = 71;
        public const int RACKID_CHANGER_RACK = 72;

        /// <summary>
        /// Values 81 to 87 are shared by the MP, 30ACMP and LC2030 sets; for example, 83 is both
        /// RACKID_MP_VIAL1P5ML and RACKID_LC2030_1P5ML.
        /// </summary>
        public const int RACKID_MP_VIAL1ML = 81;
        public const int RACKID_MP_VIAL4ML = 82;
        public const int RACKID_MP_VIAL1P5ML = 83;
        public const int RACKID_MP_MTP96 = 84;
        public const int RACKID_MP_MTP384 = 85;
        public const int RACKID_MP_DWP96 = 86;
        public const int RACKID_MP_DWP384 = 87;
        public const int RACKID_30ACMP_NONE = 252;
        public const int RACKID_30ACMP_1P5ML = 83;
        public const int RACKID_30ACMP_MTP96 = 84;
        public const int RACKID_30ACMP_MTP384 = 85;
        public const int RACKID_30ACMP_DWP96 = 86;
        public const int RACKID_30ACMP_DWP384 = 87;

        public const int RACKID_LC2030_NONE     = 252;
        public const int RACKID_LC2030_1ML      = 81;
        public const int RACKID_LC2030_4ML      = 82;
        public const int RACKID_LC2030_1P5ML    = 83;
        public const int RACKID_LC2030_MTP96    = 84;
        public const int RACKID_LC2030_MTP384   = 85;
        public const int RACKID_LC2030_DWP96    = 86;
        public const int RACKID_LC2030_DWP384   = 87;

        /// <summary>
        /// Changer rack IDs use a separate numbering from 0 with no names for 5 and 6. Those IDs,
        /// like CHANGERRACKID_NONE, return 0 from GetChangerRackMaxVial.
        /// </summary>
        public const int CHANGERRACKID_NONE = 0;
        public const int CHANGERRACKID_MTP96 = 1;
        public const int CHANGERRACKID_MTP384 = 2;
        public const int CHANGERRACKID_DWP384 = 3;
        public const int CHANGERRACKID_DWP96 = 4;
        public const int CHANGERRACKID_1P5ML = 7;

        public const int CONTROLRACK_MAXVIAL = 10;

        /// <summary>
        /// 垂直行数取得
        /// </summary>
        /// <param name="rackID"></param>
        /// <returns></returns>
        public static int GetMaxVial(int rackID)
        {
            int maxVial = 0;
            // A switch may list each constant value only once, which is why the 30ACMP and LC2030
            // aliases are absent here.
            switch (rackID)
            {
                case RACKID_1P5ML:
                    maxVial = 105;
                    break;
                case RACKID_1P5ML_COOL:
                    maxVial = 70;
                    break;
                case RACKID_1ML_COOL:
                    maxVial = 175;
                    break;
                case RACKID_4ML_COOL:
                    maxVial = 50;
                    break;
                case RACKID_MP_MTP96:
                case RACKID_MTP_96_COOL:
                case RACKID_MP_DWP96:
                case RACKID_DWP_96_COOL:
                    maxVial = 96;
                    break;
                case RACKID_MTP_384_COOL:
                case RACKID_DWP_384_COOL:
                case RACKID_MP_MTP384:
                case RACKID_MP_DWP384:
                    maxVial = 384;
                    break;
                case RACKID_MP_VIAL1P5ML:
                    maxVial = 54;
                    break;
                // The changer rack and the MP 1 mL and 4 mL IDs join the default and return 0,
                // whereas GetMaxVial_LC2030 gives 84 and 28 for those same values 81 and 82.
                case RACKID_CHANGER_RACK:
                case RACKID_MP_VIAL1ML:
                case RACKID_MP_VIAL4ML:
                default:
                    break;
            }

            return maxVial;
        }

        /// <summary>
        /// Covers the same 81 to 87 values as the MP cases of GetMaxVial but with its own counts:
        /// 83 gives 54 in both, while 81 gives 84 here and 0 there.
        /// </summary>
        public static int GetMaxVial_LC2030(int rackID)
        {
            int result = 0;
            switch (rackID)
            {
                case RACKID_LC2030_1ML:
                    result = 84;
                    break;

                case RACKID_LC2030_4ML:
                    result = 28;
                    break;

                case RACKID_LC2030_1P5ML:
                    result = 54;
                    break;

                case RACKID_LC2030_MTP96:
                case RACKID_LC2030_DWP96:
                    result = 96;
                    break;

                case RACKID_LC2030_MTP384:
                case RACKID_LC2030_DWP384:
                    result = 384;
                    break;

                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// チェンジャラック垂直行数取得
        /// </summary>
        /// <param name="changerRackID"></param>
        /// <returns></returns>
        public static int GetChangerRackMaxVial(int changerRackID)
        {
            int maxVial = 0;
            // This switch has no default, so unmatched IDs keep the initial 0.
            switch (changerRackID)
            {
                case CHANGERRACKID_MTP96:
                case CHANGERRACKID_DWP96:
                    maxVial = 96;
                    break;
                case CHANGERRACKID_MTP384:
                case CHANGERRACKID_DWP384:
                    maxVial = 384;
                    break;
                case CHANGERRACKID_1P5ML:
                    maxVial = 54;
                    break;
            }

            return maxVial;
        }

    }
}

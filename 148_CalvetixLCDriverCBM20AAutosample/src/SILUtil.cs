/*
 * Translates between EnumPlateType values and the numeric codes for a rack or plate attachment,
 * using two pairs of inverse mappings: rack codes for the SIL-30ACMP and stack codes. Each
 * encoding method pairs with a decoding method that reverses it for the five mapped plate types.
 * Any code outside a table decodes to EnumPlateType.None. Encoding an unmapped type gives a
 * fallback code, 252 for rack codes and 0 for stack codes, and the matching decoder also turns
 * that code back into None.
 */
using static Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Sampler util
    /// </summary>
    internal class SILUtil
    {
        /// <summary>
        /// Get rack code for SIL-30ACMP
        /// </summary>
        /// <param name="plateType"></param>
        /// <returns></returns>
        public static int GetRackCode_30ACMP(EnumPlateType plateType)
        {
            // This is the result for None and for any type without a case below;
            // GetPlateType_30ACMP has no case for 252, so it maps this value back to None.
            int ret = 252;
            
            switch (plateType)
            {
                case EnumPlateType.Rack_1p5mL:
                    // Codes 83 to 87 follow the order of these cases, and GetPlateType_30ACMP must
                    // keep the same pairs so that a code round-trips; for example, Rack_MTP_384
                    // gives 85 and 85 gives Rack_MTP_384.
                    ret = 83;
                    break;
                case EnumPlateType.Rack_MTP_96:
                    ret = 84;
                    break;
                case EnumPlateType.Rack_MTP_384:
                    ret = 85;
                    break;
                case EnumPlateType.Rack_DWP_96:
                    ret = 86;
                    break;
                case EnumPlateType.Rack_DWP_384:
                    ret = 87;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Get attachment from rack code for SIL-30ACMP
        /// </summary>
        /// <param name="rackCode"></param>
        /// <returns></returns>
        public static EnumPlateType GetPlateType_30ACMP(int rackCode)
        {
            EnumPlateType type;
            switch (rackCode)
            {
                case 83:
                    type = EnumPlateType.Rack_1p5mL;
                    break;
                case 84:
                    type = EnumPlateType.Rack_MTP_96;
                    break;
                case 85:
                    type = EnumPlateType.Rack_MTP_384;
                    break;
                case 86:
                    type = EnumPlateType.Rack_DWP_96;
                    break;
                case 87:
                    type = EnumPlateType.Rack_DWP_384;
                    break;
                default:
                    type = EnumPlateType.None;
                    break;
            }
            return type;
        }
        
        /// <summary>
        /// Get StackCode
        /// </summary>
        /// <param name="plateType"></param>
        /// <returns></returns>
        public static int GetStackCode(EnumPlateType plateType)
        {
            // 0 is the result for None or any unlisted type, and GetPlateType reads 0 back as
            // None.
            int stackCode = 0;
            switch (plateType)
            {
                case EnumPlateType.Rack_1p5mL:
                    stackCode = 7;
                    break;
                case EnumPlateType.Rack_MTP_96:
                    stackCode = 1;
                    break;
                case EnumPlateType.Rack_MTP_384:
                    stackCode = 2;
                    break;
                case EnumPlateType.Rack_DWP_96:
                    // Stack codes do not follow the rack-code order: DWP_96 is 4, DWP_384 is 3 and
                    // 1.5 mL racks use 7, so the cases in GetPlateType must keep these exact
                    // pairs.
                    stackCode = 4;
                    break;
                case EnumPlateType.Rack_DWP_384:
                    stackCode = 3;
                    break;
            }
            return stackCode;
        }

        /// <summary>
        /// Get attachment from StackCode
        /// </summary>
        /// <param name="stackCode"></param>
        /// <returns></returns>
        public static EnumPlateType GetPlateType(int stackCode)
        {
            EnumPlateType type;
            switch (stackCode)
            {
                case 1:
                    type = EnumPlateType.Rack_MTP_96;
                    break;
                case 2:
                    type = EnumPlateType.Rack_MTP_384;
                    break;
                case 3:
                    type = EnumPlateType.Rack_DWP_384;
                    break;
                case 4:
                    type = EnumPlateType.Rack_DWP_96;
                    break;
                case 7:
                    type = EnumPlateType.Rack_1p5mL;
                    break;
                // 0 sits with default, so the fallback from GetStackCode decodes to None, as does
                // any other unlisted code such as 5, 6 or a negative value.
                case 0:
                default:
                    type = EnumPlateType.None;
                    break;
            }
            return type;
        }
    }
}

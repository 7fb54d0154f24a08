/*
 * Converts autosampler plate types to and from two integer code sets: a rack code handled by the
 * 30ACMP pair of methods and a stack code handled by the other pair. Each encoder has a matching
 * decoder, so any of the five listed plate types survives a round trip. Any code a decoder does
 * not list comes back as EnumPlateType.None.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    class SILUtil
    {
        /// <summary>
        /// Plate types outside the five listed cases, None included, all encode to 252.
        /// GetPlateType_30ACMP in turn decodes 252 to None.
        /// </summary>
        public static int GetRackCode_30ACMP(CommonData.NeedleStrokeStackData.EnumPlateType plateType)
        {
            int code = 0;
            switch (plateType)
            {
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_1p5mL: code = 83; break;
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_MTP_96: code = 84; break;
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_MTP_384: code = 85; break;
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_DWP_96: code = 86; break;
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_DWP_384: code = 87; break;
                default: code = 252; break;
            }

            return code;
        }

        /// <summary>
        /// Inverse of GetRackCode_30ACMP. For example, 86 gives Rack_DWP_96, which is also what
        /// Rack_DWP_96 encodes to.
        /// </summary>
        public static CommonData.NeedleStrokeStackData.EnumPlateType GetPlateType_30ACMP(int rackCode)
        {
            switch (rackCode)
            {
                case 83: return CommonData.NeedleStrokeStackData.EnumPlateType.Rack_1p5mL;
                case 84: return CommonData.NeedleStrokeStackData.EnumPlateType.Rack_MTP_96;
                case 85: return CommonData.NeedleStrokeStackData.EnumPlateType.Rack_MTP_384;
                case 86: return CommonData.NeedleStrokeStackData.EnumPlateType.Rack_DWP_96;
                case 87: return CommonData.NeedleStrokeStackData.EnumPlateType.Rack_DWP_384;
            }

            return CommonData.NeedleStrokeStackData.EnumPlateType.None;
        }

        /// <summary>
        /// None and any unlisted type give 0, because code starts at 0. Unlike the rack codes, the
        /// DWP pair is reversed here: DWP_384 is 3 and DWP_96 is 4.
        /// </summary>
        public static int GetStackCode(CommonData.NeedleStrokeStackData.EnumPlateType plateType)
        {
            int code = 0;
            switch (plateType)
            {
                case CommonData.NeedleStrokeStackData.EnumPlateType.None: code = 0; break;
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_1p5mL: code = 7; break;
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_MTP_96: code = 1; break;
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_MTP_384: code = 2; break;
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_DWP_96: code = 4; break;
                case CommonData.NeedleStrokeStackData.EnumPlateType.Rack_DWP_384: code = 3; break;
            }

            return code;
        }

        /// <summary>
        /// Inverse of GetStackCode. 0 and codes with no case, such as 5 and 6, fall through to
        /// None.
        /// </summary>
        public static CommonData.NeedleStrokeStackData.EnumPlateType GetPlateType(int stackCode)
        {
            switch (stackCode)
            {
                case 1: return CommonData.NeedleStrokeStackData.EnumPlateType.Rack_MTP_96;
                case 2: return CommonData.NeedleStrokeStackData.EnumPlateType.Rack_MTP_384;
                case 3: return CommonData.NeedleStrokeStackData.EnumPlateType.Rack_DWP_384;
                case 4: return CommonData.NeedleStrokeStackData.EnumPlateType.Rack_DWP_96;
                case 7: return CommonData.NeedleStrokeStackData.EnumPlateType.Rack_1p5mL;
            }

            return CommonData.NeedleStrokeStackData.EnumPlateType.None;
        }
    }
}

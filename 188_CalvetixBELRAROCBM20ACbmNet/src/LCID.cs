/*
 * Names integer module codes under the code's own headings (syscon, pump, sampler, detector, oven
 * and the rest) and classifies a code with switch statements. IsVP and IsSIL30A answer membership
 * questions. GetEstimatedTimeForVPReport picks a figure per code and, in strict mode, raises it
 * for a few detectors. LcnfSt compares these constants against a one-byte station code, so only
 * codes from 0 to 255 can match there. Some names share one value, such as COOLER and SIL30AC at
 * 128, so any check on one of them answers for the other too.
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// Holds only constants and static methods and keeps no state, so nothing here depends on an
    /// instance or on call order.
    /// </summary>
    public class LCID
    {
        //No device
        public const int NODEVICE = 0;

        //Syscon
        public const int SCL10A = 240;
        public const int CBM10A = 241;
        public const int SCL10Avp = 242;
        /// <summary>
        /// Values above 255, such as 498 and 754 here, do not fit LcnfSt's one-byte StID, so a
        /// station record never reports them.
        /// </summary>
        public const int SCL10Asp = 498;
        public const int SCL10Alite = 754;    
        public const int LC2010_CNTROLLER = 243;
        public const int CBM20A = 112;
        public const int CBM20Alite = 113;

        //Pump
        public const int LC6AD = 16;
        public const int LC8A = 17;
        public const int LC10AD = 19;
        public const int LC10AS = 22;
        public const int LC10AT = 23;
        public const int LC10Ai = 24;
        public const int LC10ADvp = 25;
        public const int LC10ADsp = 281;
        public const int LC20AP = 26;
        public const int LC10ATvp = 27;
        public const int LC2010_PUMP = 31;
        public const int LC20AD = 28;
        public const int LC20AT = 29;
        public const int LC20AB = 30;
        public const int LC20ADXR = 18;
        public const int LC30AD = 21;

        //Sampler 
        public const int COOLER = 128;
        public const int SIL10A = 144;
        public const int SIL10Ai = 145;
        public const int SIL10AXL = 146;
        public const int SIL10ADvp = 147;
        public const int SIL10AP = 148;
        public const int SIL10AL = 150;
        public const int SIL10AF = 151;
        public const int SILHT = 152;
        public const int SILHTC = 153;
        public const int LC2010_AUTOSAMPLER = 159;
        public const int SIL20A = 154;
        public const int SIL20AC = 155;
        public const int SIL20AXR = 156;
        public const int SIL20ACXR = 157;

        //Additional Sampler
        public const int SIL30AC = 128;
        public const int SIL30ACMP = 129;
        public const int RACKCHG = 158;

        //Detector
        public const int SPD10A = 32;
        public const int SPD10AV = 33;
        public const int RF10A = 35;
        public const int RID10A = 36;
        public const int SPD10Ai = 39;
        public const int SPD10AVi = 40;
        public const int RF10AXL = 41;
        public const int SPD10Avp = 42;
        public const int SPD10AVvp = 43;
        public const int CDD10Avp = 49;
        public const int CDD10Asp = 50;
        public const int LC2010_DET = 63;
        public const int SPDM10Avp = 64;
        public const int SPDM20A = 66;
        public const int SPDM30A = 67;
        public const int SPD20A = 51;
        public const int SPD20AV = 52;
        public const int RF20A = 53;
        public const int RF20AXS = 54;
        public const int FRC10A = 160;
        public const int FRC10Avp = 161;

        //Oven
        public const int CTO10A = 176;
        public const int CTO10AC = 432;
        public const int CTO10Avp = 177;
        public const int CTO10ACvp = 178;
        public const int CTO10ACsp = 434;
        public const int CTO10ASvp = 179;
        public const int CRB10Avp = 180;
        public const int LC2010_OVEN = 191;

        //Additional Oven
        public const int CTO20A = 181;
        public const int CTO20AC = 182;
        public const int CTO30A = 184;
        public const int CTO30AS = 185;

        //Subc
        public const int OPTIONBOXL = 192;
        public const int SUBCvp = 193;
        public const int SUBCvpB = 449;
        public const int SYRINGE = 239;

        //FC
        public const int FCV10AL = 208;
        public const int FCV10ALvp = 464;
        public const int FCV20A_BUILTIN = 720;
        public const int FCV11AL = 209;
        public const int FCV11ALS = 465;
        public const int FCV15AL = 721;
        public const int FCV12AH = 210;
        public const int FCV12AHi = 466;
        public const int FCVnano = 722;
        public const int FCV32AH = 978;
        public const int FCV13AL = 211;
        public const int FCV14AH = 212;
        public const int FCV14AHi = 468;
        public const int FCV7AL = 977;
        public const int FCV130AL = 1233;
        public const int FCV230AL4 = 469;
        public const int FCV230AL = 213;

        //DGU
        public const int DGU10A = 224;
        public const int DGU24A = 225;

        public const int AD = 1;

        #region Modules
        /// <summary>
        /// Returns true only for the codes listed as cases, all of which fall through to one shared
        /// return. Any other value, including NODEVICE and numbers outside the table, returns
        /// false. Because COOLER equals SIL30AC, COOLER also returns true. Of the FC codes only
        /// FCV10AL is listed, so FCV10ALvp (464) returns false. GetEstimatedTimeForVPReport keeps
        /// its own list of codes, so adding a case here does not change its result.
        /// </summary>
        public static bool IsVP(int deviceID)
        {
            switch (deviceID)
            {
                //Syscon
                case LCID.CBM20A:
                case LCID.CBM20Alite:
                case LCID.SCL10Avp:

                //Pump
                case LCID.LC20ADXR:
                case LCID.LC30AD:
                case LCID.LC10ADvp:
                case LCID.LC20AP:
                case LCID.LC10ATvp:
                case LCID.LC20AD:
                case LCID.LC20AT:
                case LC20AB:

                //Det
                case LCID.SPD10Avp:
                case LCID.SPD10AVvp:
                case LCID.CDD10Avp:
                case LCID.CDD10Asp:
                case LCID.SPD20A:
                case LCID.SPD20AV:
                case LCID.RF20A:
                case LCID.RF20AXS:
                case LCID.SPDM20A:
                case LCID.SPDM30A:

                //Sampler
                case LCID.SIL30AC:
                case LCID.SIL30ACMP:
                case LCID.SIL10ADvp:
                case LCID.SIL10AP:
                case LCID.SILHT:
                case LCID.SILHTC:
                case LCID.SIL20A:
                case LCID.SIL20AC:
                case LCID.SIL20AXR:
                case LCID.SIL20ACXR:
                case FRC10Avp:
               
                //Oven
                case LCID.CTO10Avp:
                case LCID.CTO10ACvp:
                case LCID.CTO10ASvp:
                case LCID.CRB10Avp:
                case LCID.CTO20A:
                case LCID.CTO20AC:
                case LCID.CTO30A:
                case LCID.CTO30AS:

                //FC
                case LCID.FCV10AL:

                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Matches only the values 128 and 129; COOLER also has the value 128, so it passes as
        /// well.
        /// </summary>
        public static bool IsSIL30A(int deviceID)
        {
            switch (deviceID)
            {
                case LCID.SIL30AC:      //0x80
                case LCID.SIL30ACMP:    //0x81
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// The first switch sets a base figure by code, and the second, run only when strict is
        /// true, adjusts it for a few detectors. The method attaches no unit to the number it
        /// returns. Any code not listed, including NODEVICE and codes IsVP rejects, gets the
        /// default of 20000.
        /// </summary>
        public static int GetEstimatedTimeForVPReport(int deviceID, bool strict)
        {
            int estimatedTime0 = 0;

            switch (deviceID)
            {
                case LCID.LC20ADXR:
                case LCID.LC30AD:
                case LCID.LC10ADvp:
                case LCID.LC20AP:
                case LCID.LC10ATvp:
                case LCID.LC20AD:
                case LCID.LC20AT:
                case LCID.LC20AB:
                    estimatedTime0 = 40000;
                    break;
                case LCID.SPD10Avp:
                case LCID.SPD10AVvp:
                    estimatedTime0 = 15000;
                    break;
                case LCID.CDD10Avp:
                case LCID.CDD10Asp:
                    estimatedTime0 = 10000;
                    break;
                case LCID.SIL30AC:
                case LCID.SIL30ACMP:
                case LCID.SIL10ADvp:
                case LCID.SIL10AP:
                case LCID.SIL20A:
                case LCID.SIL20AC:
                case LCID.SIL20AXR:
                case LCID.SIL20ACXR:
                    estimatedTime0 = 30000;
                    break;
                case LCID.RF20A:
                case LCID.RF20AXS:
                    estimatedTime0 = 30000;
                    break;
                case LCID.SPD20A:
                case LCID.SPD20AV:
                    estimatedTime0 = 30000;
                    break;
                // These three syscon codes share the smallest base figure, 3000, with SPDM30A
                // below.
                case SCL10Avp:
                case CBM20A:
                case CBM20Alite:
                    estimatedTime0 = 3000;
                    break;
                case SPDM30A:
                    estimatedTime0 = 3000;
                    break;
                // The oven codes set 20000, the same value the default branch gives, so their
                // result equals that of an unlisted code.
                case CTO10Avp:
                case CTO10ACvp:
                case CTO10ASvp:
                case CTO20A:
                case CTO20AC:
                case CTO30A:
                case CTO30AS:
                    estimatedTime0 = 20000;
                    break;
                default:
                    estimatedTime0 = 20000;
                    break;
            }


            // Only RF20AXS gets an addition: 30000 + 480000 = 510000. The SPD codes and SPDM30A
            // get their base replaced, so SPD10Avp goes from 15000 to 126000, SPD20AV from 30000
            // to 136000, and SPDM30A from 3000 to 90000. Every other code keeps its base figure.
            if (strict == true)
            {
                switch (deviceID)
                {
                    case RF20AXS:
                        estimatedTime0 += 480000;
                        break;
                    case SPD10AVvp:
                    case SPD20AV:
                        estimatedTime0 = 136000;
                        break;
                    case SPD10Avp:
                    case SPD20A:
                        estimatedTime0 = 126000;
                        break;
                    case LCID.SPDM30A:
                        estimatedTime0 = 90000;
                        break;
                }
            }
            return estimatedTime0;
        }
        #endregion
    }
}

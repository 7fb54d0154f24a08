/*
 * Maps integer device IDs to module categories, model enums and report-time estimates, using only
 * static members and no shared state. Named constants supply each ID. Some names share a value
 * (245, 249, 128), so any switch can list only one name of each pair. The Is... predicates test
 * IDs by exact value, except IsFCV, which masks to the low byte, and IsPlus, which tests a range.
 * The Get...Type methods narrow an ID to a CommonData enum and fall back to Unknown or None.
 * GetErrorModuleType chains the predicates in a fixed order and uses the port to pick a slot for
 * pumps, ovens and detectors.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CbmNet
{
	public class LCID
	{
		/// <summary>
		/// Zero means nothing is installed. GetErrorModuleType maps it to SystemController.
		/// </summary>
		public const int NODEVICE = 0;

		/// <summary>
		/// 245 is also the value of LC2030_CTR, so IsSyscon accepts this ID, GetErrorModuleType
		/// reports it as SystemController, and GetIntegratedLCType returns LC2030 for either name.
		/// </summary>
		public const int LC2030 = 245;

		/// <summary>
		/// 501 is 245 + 256, so its low byte matches LC2030. Only IsFCV masks an ID to its low
		/// byte, so integrated IDs like this one are matched by their full value only.
		/// </summary>
		public const int LC2030C = 501;

		public const int LC2030C3D = 757;

		public const int LC2040C = 502;

		public const int LC2040C3D = 758;

		public const int LC2030OEM = 503;

		public const int LC2030CLT = 1013;

		public const int LC2040CLT = 1014;

		public const int LC2040CMT = 504;

		public const int LC2040C3DMT = 760;

		/// <summary>
		/// 249 is also LC2030Plus_CTR, so IsPlus and IsSyscon accept it, and GetIntegratedLCType
		/// maps it to LC2030Plus.
		/// </summary>
		public const int LC2030Plus = 249;

		public const int LC2030CPlus = 505;

		public const int LC2030C3DPlus = 761;

		public const int LC2040CPlus = 506;

		public const int LC2040C3DPlus = 762;

		public const int LC2030CLTPlus = 1017;

		public const int LC2040CLTPlus = 1018;

		public const int LC2040CMTPlus = 507;

		public const int LC2040C3DMTPlus = 763;

		public const int SCL10A = 240;

		public const int CBM10A = 241;

		/// <summary>
		/// SCL10Avp appears in IsVP and gets 3000 in GetEstimatedTimeForVPReport, but no category
		/// test matches it, so GetErrorModuleType returns Unknown for it.
		/// </summary>
		public const int SCL10Avp = 242;

		public const int SCL10Asp = 498;

		public const int SCL10Alite = 754;

		public const int LC2010_CNTROLLER = 243;

		public const int CBM20A = 112;

		public const int CBM20Alite = 113;

		public const int CBM20A_OEM = 127;

		public const int CBM20Alite_OEM = 126;

		public const int CBM20A_OEM2 = 125;

		public const int CBM20Alite_OEM2 = 124;

		/// <summary>
		/// Same value as LC2030. A switch cannot hold both names, so each method lists only one of
		/// them.
		/// </summary>
		public const int LC2030_CTR = 245;

		public const int LC2040_CTR = 246;

		public const int LC2030OEM_CTR = 247;

		public const int LC2040MTS_CTR = 248;

		/// <summary>
		/// Lowest of the three consecutive Plus controller IDs (249, 250, 251) that IsPlus tests as
		/// a range.
		/// </summary>
		public const int LC2030Plus_CTR = 249;

		public const int LC2040Plus_CTR = 250;

		public const int LC2040MTSPlus_CTR = 251;

		public const int TOPAZ_CTR = 123;

		public const int JASPER_CTR = 122;

		public const int CBM40 = 116;

		public const int CBM40lite = 117;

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

		public const int LC20AT_OEM = 94;

		public const int LC20AD_OEM2 = 89;

		public const int LC20ADXR_OEM2 = 90;

		public const int LC30AD_OEM2 = 91;

		public const int LC2030_PUMP = 95;

		public const int LC2040_PUMP = 92;

		public const int LC2030OEM_PUMP = 93;

		public const int TOPAZ_PUMP = 88;

		public const int LC30ADSF = 80;

		public const int LC20AR = 81;

		public const int LC20Ai = 82;

		public const int LC40DXR = 4112;

		public const int LC40D = 4128;

		public const int LC40PSF = 4160;

		public const int LC40BXR = 4176;

		/// <summary>
		/// 128 is also SIL30AC, so this ID passes IsSampler and IsSIL30A and maps to
		/// EnumSamplerType.SIL30AC.
		/// </summary>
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

		/// <summary>
		/// IsSampler and IsVP list this value as COOLER, while GetSamplerType and
		/// GetEstimatedTimeForVPReport list it as SIL30AC. All of them match 128.
		/// </summary>
		public const int SIL30AC = 128;

		public const int SIL30ACMP = 129;

		public const int SIL20A_OEM = 141;

		public const int SIL20AC_OEM = 142;

		public const int SIL20ACXR_OEM2 = 135;

		public const int SIL30AC_OEM2 = 136;

		public const int SIL30ACMP_OEM2 = 137;

		public const int LC2030_SIL = 143;

		public const int LC2040_SIL = 140;

		public const int LC2030OEM_SIL = 139;

		public const int TOPAZ_SIL = 138;

		public const int RACKCHG = 158;

		public const int SPD10A = 32;

		public const int SPD10AV = 33;

		public const int RF10A = 35;

		public const int RID10A = 36;

		public const int SPD10Ai = 39;

		public const int SPD10AVi = 40;

		public const int RF10AXL = 41;

		public const int SPD10Avp = 42;

		public const int SPD10AVvp = 43;

		public const int RID20A = 55;

		public const int CDD10Avp = 49;

		public const int CDD10Asp = 50;

		public const int LC2010_DET = 63;

		public const int SPDM10Avp = 64;

		public const int SPDM20A = 66;

		public const int SPDM30A = 67;

		public const int SPD30AM = 68;

		public const int SPDM20A_OEM = 69;

		public const int SPD20A = 51;

		public const int SPD20AV = 52;

		public const int RF20A = 53;

		public const int RF20AXS = 54;

		public const int RID20A_OEM = 76;

		public const int SPD20A_OEM = 77;

		public const int SPD20AV_OEM = 78;

		public const int RF20A_OEM = 79;

		public const int SPD20AV_OEM2 = 74;

		public const int SPDM30A_OEM2 = 75;

		public const int LC2030_UVD = 61;

		public const int LC2030_PDA = 62;

		public const int LC2040_UVD = 59;

		public const int FRC10A = 160;

		public const int FRC10Avp = 161;

		public const int CTO10A = 176;

		public const int CTO10AC = 432;

		public const int CTO10Avp = 177;

		public const int CTO10ACvp = 178;

		public const int CTO10ACsp = 434;

		public const int CTO10ASvp = 179;

		public const int CRB10Avp = 180;

		public const int LC2010_OVEN = 191;

		public const int CTO20A = 181;

		public const int CTO20AC = 182;

		public const int CTO30A = 184;

		public const int CTO30AS = 185;

		public const int CTO20A_OEM = 188;

		public const int CTO20AC_OEM = 189;

		public const int CTO20AC_OEM2 = 14;

		public const int CTO30A_OEM2 = 15;

		public const int LC2030_CTO = 190;

		public const int LC2040_CTO = 187;

		public const int LC2030OEM_CTO = 186;

		public const int TOPAZ_CTO = 13;

		public const int JASPER_CTO = 12;

		public const int JASPER_CTO2 = 11;

		public const int OPTIONBOXL = 192;

		public const int SUBCvp = 193;

		public const int SUBCvpB = 449;

		public const int SYRINGE = 239;

		/// <summary>
		/// Low byte 208 is the lower bound of the IsFCV range. Larger FCV IDs such as 464 (256 +
		/// 208) or 720 (512 + 208) reduce to it once masked.
		/// </summary>
		public const int FCV10AL = 208;

		public const int FCV10ALvp = 464;

		public const int FCV20A_BUILTIN = 720;

		public const int FCV200AL = 976;

		public const int FCV11AL = 209;

		public const int FCV11ALS = 465;

		public const int FCV15AL = 721;

		public const int FCV7AL = 977;

		public const int FCV130AL = 1233;

		public const int FCV20A_BUILTIN_SV = 1489;

		public const int FCV12AH = 210;

		public const int FCV12AHi = 466;

		public const int FCVnano = 722;

		public const int FCV32AH = 978;

		public const int FCV2030_2P = 1234;

		public const int FCV13AL = 211;

		public const int FCV14AH = 212;

		public const int FCV14AHi = 468;

		public const int FCV2030_6P = 724;

		/// <summary>
		/// 213 is the upper bound of the IsFCV range. FCV230AL4 (469 = 256 + 213) also lands on it
		/// after masking.
		/// </summary>
		public const int FCV230AL = 213;

		public const int FCV230AL4 = 469;

		/// <summary>
		/// After masking, 224 lies past the IsFCV range, and no category test lists the DGU IDs, so
		/// GetErrorModuleType returns Unknown for them.
		/// </summary>
		public const int DGU10A = 224;

		public const int DGU24A = 225;

		public const int AD = 1;

		/// <summary>
		/// Lists the LC, OEM, TOPAZ and LC20x0 pump IDs by exact value. In GetErrorModuleType a
		/// match sends the port to GetErrorModuleType_Pump.
		/// </summary>
		public static bool IsPump(int deviceID)
		{
			switch (deviceID)
			{
				case LC6AD:
				case LC8A:
				case LC20ADXR:
				case LC10AD:
				case LC30AD:
				case LC10AS:
				case LC10AT:
				case LC10Ai:
				case LC10ADvp:
				case LC20AP:
				case LC10ATvp:
				case LC2010_PUMP:
				case LC20AD:
				case LC20AT:
				case LC20AB:
				case LC20ADXR_OEM2:
				case LC20Ai:
				case TOPAZ_PUMP:
				case LC20AD_OEM2:
				case LC20AT_OEM:
				case LC30AD_OEM2:
				case LC2040_PUMP:
				case LC2030OEM_PUMP:
				case LC2030_PUMP:
				case LC10ADsp:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Only LC20AB (30) counts as binary. It also passes IsPump and IsVP, but not IsLPGE.
		/// </summary>
		public static bool IsBinaryPump(int deviceID)
		{
			return deviceID == LC20AB;
		}

		/// <summary>
		/// Covers the SPD, RF, RID and CDD IDs plus the LC20x0 detector IDs, so IsUvd, IsFld and
		/// IsRid each test a subset of this list. SPDM IDs are absent, but LC2030_PDA (62) appears
		/// here as well as in IsPDA.
		/// </summary>
		public static bool IsDet(int deviceID)
		{
			switch (deviceID)
			{
				case SPD10A:
				case SPD10AV:
				case RF10A:
				case RID10A:
				case SPD10Ai:
				case SPD10AVi:
				case RF10AXL:
				case SPD10Avp:
				case SPD10AVvp:
				case CDD10Avp:
				case CDD10Asp:
				case SPD20A:
				case SPD20AV:
				case RF20A:
				case RF20AXS:
				case RID20A:
				case LC2040_UVD:
				case LC2030_UVD:
				case LC2030_PDA:
				case LC2010_DET:
				case SPD20AV_OEM2:
				case RID20A_OEM:
				case SPD20A_OEM:
				case SPD20AV_OEM:
				case RF20A_OEM:
					return true;
			}
			return false;
		}

		/// <summary>
		/// LC2010_DET (63) counts here, while LC2030_PDA (62) does not.
		/// </summary>
		public static bool IsUvd(int deviceID)
		{
			switch (deviceID)
			{
				case SPD10A:
				case SPD10AV:
				case SPD10Ai:
				case SPD10AVi:
				case SPD10Avp:
				case SPD10AVvp:
				case SPD20A:
				case SPD20AV:
				case LC2040_UVD:
				case LC2030_UVD:
				case LC2010_DET:
				case SPD20AV_OEM2:
				case SPD20A_OEM:
				case SPD20AV_OEM:
					return true;
			}
			return false;
		}

		public static bool IsFld(int deviceID)
		{
			switch (deviceID)
			{
				case RF10A:
				case RF10AXL:
				case RF20A:
				case RF20AXS:
				case RF20A_OEM:
					return true;
			}
			return false;
		}

		public static bool IsRid(int deviceID)
		{
			switch (deviceID)
			{
				case RID10A:
				case RID20A:
				case RID20A_OEM:
					return true;
			}
			return false;
		}

		/// <summary>
		/// RACKCHG (158) is not listed, so it is not a sampler here and GetErrorModuleType gives
		/// Unknown for it.
		/// </summary>
		public static bool IsSampler(int deviceID)
		{
			switch (deviceID)
			{
				case COOLER:
				case SIL30ACMP:
				case SIL20ACXR_OEM2:
				case SIL30AC_OEM2:
				case SIL30ACMP_OEM2:
				case LC2030_SIL:
				case LC2040_SIL:
				case LC2030OEM_SIL:
				case SIL20A_OEM:
				case SIL20AC_OEM:
				case SIL10A:
				case SIL10Ai:
				case SIL10AXL:
				case SIL10ADvp:
				case SIL10AP:
				case SIL10AL:
				case SIL10AF:
				case SILHT:
				case SILHTC:
				case SIL20A:
				case SIL20AC:
				case SIL20AXR:
				case SIL20ACXR:
				case LC2010_AUTOSAMPLER:
				case TOPAZ_SIL:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Includes the JASPER and TOPAZ oven IDs (11, 12, 13) and the LC20x0 oven IDs. In
		/// GetErrorModuleType a match sends the port to GetErrorModuleType_Oven.
		/// </summary>
		public static bool IsOven(int deviceID)
		{
			switch (deviceID)
			{
				case JASPER_CTO:
				case JASPER_CTO2:
				case TOPAZ_CTO:
				case CTO20AC_OEM2:
				case CTO30A_OEM2:
				case CTO10ASvp:
				case CTO10ACsp:
				case CTO10AC:
				case CTO20A_OEM:
				case CTO20AC_OEM:
				case CTO10Avp:
				case CTO10ACvp:
				case CRB10Avp:
				case CTO20A:
				case CTO20AC:
				case CTO30A:
				case CTO30AS:
				case LC2010_OVEN:
				case CTO10A:
				case LC2030_CTO:
				case LC2040_CTO:
				case LC2030OEM_CTO:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Accepts the CBM controllers and all seven LC20x0 controller IDs (245 to 251). Because
		/// 245 and 249 are also LC2030 and LC2030Plus, those integrated IDs pass too.
		/// </summary>
		public static bool IsSyscon(int deviceID)
		{
			switch (deviceID)
			{
				case CBM20A:
				case CBM20Alite:
				case CBM40:
				case CBM40lite:
				case TOPAZ_CTR:
				case CBM20Alite_OEM2:
				case CBM20A_OEM:
				case CBM20A_OEM2:
				case CBM20Alite_OEM:
				case LC2030_CTR:
				case LC2040_CTR:
				case LC2030OEM_CTR:
				case LC2040MTS_CTR:
				case LC2030Plus_CTR:
				case LC2040Plus_CTR:
				case LC2040MTSPlus_CTR:
					return true;
			}
			return false;
		}

		/// <summary>
		/// SUBCvpB (449) passes both this test and IsSubconB. OPTIONBOXL passes here, but
		/// GetSubconType gives Unknown for it.
		/// </summary>
		public static bool IsSubcon(int deviceID)
		{
			return deviceID == OPTIONBOXL || deviceID == SUBCvp || deviceID == SUBCvpB;
		}

		public static bool IsSubconB(int deviceID)
		{
			return deviceID == SUBCvpB;
		}

		/// <summary>
		/// SPDM10Avp (64) passes here, but GetPdaType gives Unknown for it.
		/// </summary>
		public static bool IsPDA(int deviceID)
		{
			switch (deviceID)
			{
				case LC2030_PDA:
				case SPDM10Avp:
				case SPDM30A:
				case SPDM20A_OEM:
				case SPDM30A_OEM2:
				case SPDM20A:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Only FRC10A (160) matches. FRC10Avp (161) does not.
		/// </summary>
		public static bool IsFrc(int deviceID)
		{
			return deviceID == FRC10A;
		}

		/// <summary>
		/// Masking with 0xFF keeps only the low byte, so any ID whose low byte falls in 208..213
		/// matches. For example, FCV2030_6P is 724 = 0x2D4, which masks to 0xD4 = 212 and passes,
		/// while DGU10A (224) fails. A negative ID such as -1 masks to 255 and fails.
		/// </summary>
		public static bool IsFCV(int deviceID)
		{
			deviceID &= 0xFF;
			if (deviceID >= FCV10AL && deviceID <= FCV230AL)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// An exact-value list spanning pumps, detectors, PDAs, samplers, ovens, controllers,
		/// FRC10Avp, SCL10Avp and FCV10AL. No mask is applied, so FCV10ALvp (464) fails even though
		/// IsFCV accepts it. Non-vp IDs such as LC10AD, SPD10A and CTO10A are absent.
		/// </summary>
		public static bool IsVP(int deviceID)
		{
			switch (deviceID)
			{
				case LC20AD:
				case LC20AT:
				case LC20AB:
				case LC20ADXR:
				case LC30AD:
				case LC10ADvp:
				case LC20AP:
				case LC10ATvp:
				case SPD10Avp:
				case SPD10AVvp:
				case CDD10Avp:
				case CDD10Asp:
				case SPD20A:
				case SPD20AV:
				case RF20A:
				case RF20AXS:
				case RID20A:
				case SPDM20A:
				case SPDM30A:
				case SPDM20A_OEM:
				case SPD20AV_OEM2:
				case SPDM30A_OEM2:
				case RID20A_OEM:
				case SPD20A_OEM:
				case SPD20AV_OEM:
				case RF20A_OEM:
				case LC20AD_OEM2:
				case LC20ADXR_OEM2:
				case LC30AD_OEM2:
				case LC20AT_OEM:
				case LC20Ai:
				case TOPAZ_PUMP:
				case CBM20A:
				case CBM20Alite:
				case CBM40:
				case CBM40lite:
				case TOPAZ_CTR:
				case JASPER_CTR:
				case CBM20A_OEM:
				case CBM20Alite_OEM:
				case CBM20A_OEM2:
				case CBM20Alite_OEM2:
				case COOLER:
				case SIL30ACMP:
				case SIL20ACXR_OEM2:
				case SIL30AC_OEM2:
				case SIL30ACMP_OEM2:
				case TOPAZ_SIL:
				case SIL20A_OEM:
				case SIL20AC_OEM:
				case SIL10ADvp:
				case SIL10AP:
				case SILHT:
				case SILHTC:
				case SIL20A:
				case SIL20AC:
				case SIL20AXR:
				case SIL20ACXR:
				case FRC10Avp:
				case CTO10Avp:
				case CTO10ACvp:
				case CTO10ASvp:
				case CRB10Avp:
				case CTO20A:
				case CTO20AC:
				case CTO30A:
				case CTO30AS:
				case CTO20A_OEM:
				case CTO20AC_OEM:
				case JASPER_CTO2:
				case JASPER_CTO:
				case TOPAZ_CTO:
				case CTO20AC_OEM2:
				case CTO30A_OEM2:
				case SCL10Avp:
				case LC2030_CTR:
				case LC2040_CTR:
				case LC2030OEM_CTR:
				case LC2040MTS_CTR:
				case LC2030Plus_CTR:
				case LC2040Plus_CTR:
				case LC2040MTSPlus_CTR:
				case FCV10AL:
					return true;
			}
			return false;
		}

		public static bool Is40(int deviceID)
		{
			return deviceID == CBM40 || deviceID == CBM40lite;
		}

		/// <summary>
		/// Matches exactly the four IDs that GetSamplerType maps to SIL30AC or SIL30ACMP.
		/// </summary>
		public static bool IsSIL30A(int deviceID)
		{
			return deviceID == SIL30AC || deviceID == SIL30AC_OEM2 || deviceID == SIL30ACMP_OEM2 || deviceID == SIL30ACMP;
		}

		/// <summary>
		/// A subset of IsPump: the LC20AD, LC20AT, LC20ADXR and LC30AD IDs with their OEM variants.
		/// LC20AB, LC20Ai and TOPAZ_PUMP are left out.
		/// </summary>
		public static bool IsLPGE(int deviceID)
		{
			switch (deviceID)
			{
				case LC30AD:
				case LC20AD:
				case LC20AT:
				case LC20ADXR:
				case LC20AD_OEM2:
				case LC20ADXR_OEM2:
				case LC30AD_OEM2:
				case LC20AT_OEM:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Subtracting 249 and casting to uint turns the 249..251 range test into one comparison,
		/// because lower IDs wrap to large unsigned values. For example, 248 gives -1, which
		/// becomes 4294967295 and fails, while 251 gives 2 and passes. Integrated Plus IDs such as
		/// 505 or 1017 do not pass.
		/// </summary>
		public static bool IsPlus(int deviceID)
		{
			if ((uint)(deviceID - LC2030Plus) <= 2u)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Matches JASPER_CTR (122), JASPER_CTO2 (11), TOPAZ_PUMP (88), JASPER_CTO (12),
		/// TOPAZ_CTO (13) and TOPAZ_SIL (138). Both the JASPER and TOPAZ names count.
		/// </summary>
		public static bool IsJasper(int deviceID)
		{
			switch (deviceID)
			{
				case JASPER_CTR:
				case JASPER_CTO2:
				case TOPAZ_PUMP:
				case JASPER_CTO:
				case TOPAZ_CTO:
				case TOPAZ_SIL:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Picks a base value by ID group, starting from 20000 for any ID not listed. When strict
		/// is true, it then replaces the value for some UV and SPDM IDs or adds to it for RF20AXS.
		/// For example, SPD20AV gives 30000, or 136000 when strict. FCV10AL, though in IsVP, keeps
		/// 20000.
		/// </summary>
		public static int GetEstimatedTimeForVPReport(int deviceID, bool strict)
		{
			int result = 20000;
			switch (deviceID)
			{
				case LC30AD:
				case LC10ADvp:
				case LC20AP:
				case LC10ATvp:
				case LC20AD:
				case LC20ADXR:
				case LC20AT:
				case LC20AB:
				case LC20Ai:
				case TOPAZ_PUMP:
				case LC20AD_OEM2:
				case LC20ADXR_OEM2:
				case LC20AT_OEM:
					result = 40000;
					break;
				case SPD10Avp:
				case SPD10AVvp:
					result = 15000;
					break;
				case SPD20A:
				case SPD20AV:
				case SPD20AV_OEM2:
				case SPD20A_OEM:
				case SPD20AV_OEM:
					result = 30000;
					break;
				case RF20A:
				case RF20AXS:
				case RF20A_OEM:
					result = 30000;
					break;
				case CDD10Avp:
				case CDD10Asp:
					result = 10000;
					break;
				case JASPER_CTO:
				case JASPER_CTO2:
				case TOPAZ_CTO:
				case CTO20AC_OEM2:
				case CTO30A_OEM2:
				case CTO10Avp:
				case CTO10ACvp:
				case CTO10ASvp:
				case CTO20A:
				case CTO20AC:
				case CTO30A:
				case CTO30AS:
				case CTO20A_OEM:
				case CTO20AC_OEM:
					result = 20000;
					break;
				case SIL30AC:
				case SIL30ACMP:
				case SIL20ACXR_OEM2:
				case SIL30AC_OEM2:
				case SIL30ACMP_OEM2:
				case TOPAZ_SIL:
				case SIL20A_OEM:
				case SIL20AC_OEM:
				case SIL10ADvp:
				case SIL10AP:
				case SIL20A:
				case SIL20AC:
				case SIL20AXR:
				case SIL20ACXR:
					result = 30000;
					break;
				case CBM20A:
				case CBM20Alite:
				case CBM40:
				case CBM40lite:
				case TOPAZ_CTR:
				case CBM20A_OEM:
				case CBM20Alite_OEM:
				case CBM20A_OEM2:
				case CBM20Alite_OEM2:
				case SCL10Avp:
					result = 3000;
					break;
				case SPDM20A:
				case SPDM30A:
				case SPDM20A_OEM:
				case SPDM30A_OEM2:
					result = 3000;
					break;
				case LC2030_CTR:
				case LC2040_CTR:
				case LC2030OEM_CTR:
				case LC2040MTS_CTR:
				case LC2030Plus_CTR:
				case LC2040Plus_CTR:
				case LC2040MTSPlus_CTR:
					result = 15000;
					break;
			}
			// Only the listed IDs change. SPDM20A_OEM keeps its base 3000, and SPD10Avp moves from
			// 15000 to 126000.
			if (strict)
			{
				switch (deviceID)
				{
					case SPD10AVvp:
					case SPD20AV:
					case SPD20AV_OEM2:
					case SPD20AV_OEM:
						result = 136000;
						break;
					case SPD10Avp:
					case SPD20A:
					case SPD20A_OEM:
						result = 126000;
						break;
					case RF20AXS:
						// Adds instead of replacing, so the base set above is kept: 30000 + 480000
						// = 510000.
						result += 480000;
						break;
					case SPDM20A:
					case SPDM30A:
					case SPDM30A_OEM2:
						result = 90000;
						break;
				}
			}
			return result;
		}

		/// <summary>
		/// Matches only the integrated-system IDs. Because LC2030 equals LC2030_CTR (245), a
		/// controller ID of 245 also returns LC2030.
		/// </summary>
		public static EnumIntegratedLCModel GetIntegratedLCType(int deviceID)
		{
			switch (deviceID)
			{
				case LC2030:
					return EnumIntegratedLCModel.LC2030;
				case LC2030C:
					return EnumIntegratedLCModel.LC2030C;
				case LC2030C3D:
					return EnumIntegratedLCModel.LC2030C3D;
				case LC2040C:
					return EnumIntegratedLCModel.LC2040C;
				case LC2040C3D:
					return EnumIntegratedLCModel.LC2040C3D;
				// The OEM integrated ID maps to the plain LC2030 value, so the result does not
				// tell 503 from 245.
				case LC2030OEM:
					return EnumIntegratedLCModel.LC2030;
				case LC2030CLT:
					return EnumIntegratedLCModel.LC2030CLT;
				case LC2040CLT:
					return EnumIntegratedLCModel.LC2040CLT;
				case LC2040CMT:
					return EnumIntegratedLCModel.LC2040CMT;
				case LC2040C3DMT:
					return EnumIntegratedLCModel.LC2040C3DMT;
				// 249 is also LC2030Plus_CTR, so that controller ID returns LC2030Plus as well.
				case LC2030Plus:
					return EnumIntegratedLCModel.LC2030Plus;
				case LC2030CPlus:
					return EnumIntegratedLCModel.LC2030CPlus;
				case LC2030C3DPlus:
					return EnumIntegratedLCModel.LC2030C3DPlus;
				case LC2040CPlus:
					return EnumIntegratedLCModel.LC2040CPlus;
				case LC2040C3DPlus:
					return EnumIntegratedLCModel.LC2040C3DPlus;
				case LC2030CLTPlus:
					return EnumIntegratedLCModel.LC2030CLTPlus;
				case LC2040CLTPlus:
					return EnumIntegratedLCModel.LC2040CLTPlus;
				case LC2040CMTPlus:
					return EnumIntegratedLCModel.LC2040CMTPlus;
				case LC2040C3DMTPlus:
					return EnumIntegratedLCModel.LC2040C3DMTPlus;
				default:
					return EnumIntegratedLCModel.Unknown;
			}
		}

		/// <summary>
		/// Only LC20x and LC30 pumps have enum values here. Other IDs that IsPump accepts, such as
		/// LC10AD or LC2030_PUMP, give Unknown. TOPAZ_PUMP maps to LC20ADXR and LC20AT_OEM to
		/// LC20AT, while the OEM2 pump IDs keep their own values.
		/// </summary>
		public static EnumPumpType GetPumpType(int deviceID)
		{
			switch (deviceID)
			{
				case LC30AD:
					return EnumPumpType.LC30AD;
				case LC30AD_OEM2:
					return EnumPumpType.LC30AD_OEM2;
				case LC20AD:
					return EnumPumpType.LC20AD;
				case LC20AD_OEM2:
					return EnumPumpType.LC20AD_OEM2;
				case LC20AT:
				case LC20AT_OEM:
					return EnumPumpType.LC20AT;
				case LC20ADXR:
				case TOPAZ_PUMP:
					return EnumPumpType.LC20ADXR;
				case LC20ADXR_OEM2:
					return EnumPumpType.LC20ADXR_OEM2;
				case LC20Ai:
					return EnumPumpType.LC20Ai;
				case LC20AB:
					return EnumPumpType.LC20AB;
				default:
					return EnumPumpType.Unknown;
			}
		}

		/// <summary>
		/// OEM and TOPAZ IDs fold into their base model; for example, TOPAZ_SIL (138) gives
		/// SIL20ACXR. The 128 case also serves COOLER. SIL10 and LC20x0 sampler IDs give Unknown.
		/// </summary>
		public static EnumSamplerType GetSamplerType(int deviceID)
		{
			switch (deviceID)
			{
				case SIL30AC:
				case SIL30AC_OEM2:
					return EnumSamplerType.SIL30AC;
				case SIL30ACMP:
				case SIL30ACMP_OEM2:
					return EnumSamplerType.SIL30ACMP;
				case SIL20A_OEM:
				case SIL20A:
					return EnumSamplerType.SIL20A;
				case SIL20AC_OEM:
				case SIL20AC:
					return EnumSamplerType.SIL20AC;
				case SIL20AXR:
					return EnumSamplerType.SIL20AXR;
				case SIL20ACXR_OEM2:
				case TOPAZ_SIL:
				case SIL20ACXR:
					return EnumSamplerType.SIL20ACXR;
				default:
					return EnumSamplerType.Unknown;
			}
		}

		/// <summary>
		/// JASPER_CTO2 (11) maps to CTO20AC, while JASPER_CTO and TOPAZ_CTO map to CTO30A. CTO10
		/// and LC20x0 oven IDs give Unknown.
		/// </summary>
		public static EnumOvenType GetOvenType(int deviceID)
		{
			switch (deviceID)
			{
				case CTO20A:
				case CTO20A_OEM:
					return EnumOvenType.CTO20A;
				case JASPER_CTO2:
				case CTO20AC_OEM2:
				case CTO20AC:
				case CTO20AC_OEM:
					return EnumOvenType.CTO20AC;
				case CTO30AS:
					return EnumOvenType.CTO30AS;
				case JASPER_CTO:
				case TOPAZ_CTO:
				case CTO30A_OEM2:
				case CTO30A:
					return EnumOvenType.CTO30A;
				default:
					return EnumOvenType.Unknown;
			}
		}

		/// <summary>
		/// Only SPD20A, SPD20AV and their OEM variants resolve. SPD10 and LC20x0 UV IDs give
		/// Unknown even though IsUvd accepts them.
		/// </summary>
		public static EnumUvdType GetUvdType(int deviceID)
		{
			switch (deviceID)
			{
				case SPD20AV:
				case SPD20AV_OEM2:
				case SPD20AV_OEM:
					return EnumUvdType.SPD20AV;
				case SPD20A:
				case SPD20A_OEM:
					return EnumUvdType.SPD20A;
				default:
					return EnumUvdType.Unknown;
			}
		}

		/// <summary>
		/// RF10A and RF10AXL pass IsFld but give Unknown here.
		/// </summary>
		public static EnumFldType GetFldType(int deviceID)
		{
			switch (deviceID)
			{
				case RF20A:
				case RF20A_OEM:
					return EnumFldType.RF20A;
				case RF20AXS:
					return EnumFldType.RF20AXS;
				default:
					return EnumFldType.Unknown;
			}
		}

		public static EnumRidType GetRidType(int deviceID)
		{
			if (deviceID == RID20A || deviceID == RID20A_OEM)
			{
				return EnumRidType.RID20A;
			}
			return EnumRidType.Unknown;
		}

		public static EnumPDAType GetPdaType(int deviceID)
		{
			switch (deviceID)
			{
				case SPDM20A:
				case SPDM20A_OEM:
					return EnumPDAType.SPDM20A;
				case SPDM30A:
				case SPDM30A_OEM2:
					return EnumPDAType.SPDM30A;
				case LC2030_PDA:
					return EnumPDAType.LC2030;
				default:
					return EnumPDAType.Unknown;
			}
		}

		/// <summary>
		/// JASPER_CTR and TOPAZ_CTR map to CBM20A, while the seven LC20x0 controller IDs give
		/// Unknown.
		/// </summary>
		public static EnumSysconType GetSysconType(int deviceID)
		{
			switch (deviceID)
			{
				case CBM20A:
				case JASPER_CTR:
				case TOPAZ_CTR:
				case CBM20A_OEM:
				case CBM20A_OEM2:
					return EnumSysconType.CBM20A;
				case CBM20Alite:
				case CBM20Alite_OEM2:
				case CBM20Alite_OEM:
					return EnumSysconType.CBM20Alite;
				case CBM40:
					return EnumSysconType.CBM40;
				case CBM40lite:
					return EnumSysconType.CBM40lite;
				default:
					return EnumSysconType.Unknown;
			}
		}

		public static EnumSubControllerType GetSubconType(int deviceID)
		{
			switch (deviceID)
			{
				case SUBCvp:
					return EnumSubControllerType.OptionBoxVp;
				case SUBCvpB:
					return EnumSubControllerType.OptionBoxVpB;
				default:
					return EnumSubControllerType.Unknown;
			}
		}

		public static EnumFractionCollectorType GetFrcType(int deviceID)
		{
			if (deviceID == FRC10A)
			{
				return EnumFractionCollectorType.FRC10A;
			}
			return EnumFractionCollectorType.Unknown;
		}

		/// <summary>
		/// Exact match only, with no low-byte mask, so FCV12AHi (466) gives None even though IsFCV
		/// accepts it.
		/// </summary>
		public static EnumOvenValveModel GetOvenValveType(int deviceID)
		{
			switch (deviceID)
			{
				case FCV12AH:
					return EnumOvenValveModel.FCV12AH;
				case FCV14AH:
					return EnumOvenValveModel.FCV14AH;
				default:
					return EnumOvenValveModel.None;
			}
		}

		/// <summary>
		/// FCV230AL maps to the FCV230AL_2 value. FCV230AL4 (469) and every other FCV ID give None.
		/// </summary>
		public static EnumSolenoidValveModel GetFlowChannelValveType(int deviceID)
		{
			switch (deviceID)
			{
				case FCV11AL:
					return EnumSolenoidValveModel.FCV11AL;
				case FCV230AL:
					return EnumSolenoidValveModel.FCV230AL_2;
				default:
					return EnumSolenoidValveModel.None;
			}
		}

		/// <summary>
		/// Checks the -1 and 0 markers first, then the category tests in a fixed order, returning
		/// at the first match. Only the pump, oven and detector branches use port. An ID in no
		/// category, such as an FCV or DGU ID, falls through to Unknown.
		/// </summary>
		public static ErrorDetailData.ErrorModuleType GetErrorModuleType(int deviceID, int port)
		{
			// -1 is a separate marker from 0. It is reported as NoError rather than
			// SystemController.
			if (deviceID == -1)
			{
				return ErrorDetailData.ErrorModuleType.NoError;
			}
			if (deviceID == 0)
			{
				return ErrorDetailData.ErrorModuleType.SystemController;
			}
			// This must come before IsPump. System controllers are reported as SystemController
			// instead of being looked up further.
			if (IsSyscon(deviceID))
			{
				return ErrorDetailData.ErrorModuleType.SystemController;
			}
			if (IsPump(deviceID))
			{
				return GetErrorModuleType_Pump(port);
			}
			if (IsSampler(deviceID))
			{
				return ErrorDetailData.ErrorModuleType.Autosampler;
			}
			if (IsOven(deviceID))
			{
				return GetErrorModuleType_Oven(port);
			}
			// This test has to run before IsDet, because LC2030_PDA (62) passes both. In the other
			// order that ID would be reported as a detector.
			if (IsPDA(deviceID))
			{
				return ErrorDetailData.ErrorModuleType.PDA;
			}
			if (IsDet(deviceID))
			{
				return GetErrorModuleType_Detector(port);
			}
			// SUBCvpB passes both subcontroller tests, so this test has to come first for that ID
			// to reach SubControllerB.
			if (IsSubconB(deviceID))
			{
				return ErrorDetailData.ErrorModuleType.SubControllerB;
			}
			if (IsSubcon(deviceID))
			{
				return ErrorDetailData.ErrorModuleType.SubControllerA;
			}
			if (IsFrc(deviceID))
			{
				return ErrorDetailData.ErrorModuleType.FractionCollector;
			}
			return ErrorDetailData.ErrorModuleType.Unknown;
		}

		/// <summary>
		/// The port is zero-based: 0 and any value outside 1..3 give PumpA.
		/// </summary>
		private static ErrorDetailData.ErrorModuleType GetErrorModuleType_Pump(int port)
		{
			switch (port)
			{
				case 1:
					return ErrorDetailData.ErrorModuleType.PumpB;
				case 2:
					return ErrorDetailData.ErrorModuleType.PumpC;
				case 3:
					return ErrorDetailData.ErrorModuleType.PumpD;
				default:
					return ErrorDetailData.ErrorModuleType.PumpA;
			}
		}

		/// <summary>
		/// Port 0 and any port outside 1..3 give Oven, the unsuffixed first slot.
		/// </summary>
		private static ErrorDetailData.ErrorModuleType GetErrorModuleType_Oven(int port)
		{
			switch (port)
			{
				case 1:
					return ErrorDetailData.ErrorModuleType.OvenB;
				case 2:
					return ErrorDetailData.ErrorModuleType.OvenC;
				case 3:
					return ErrorDetailData.ErrorModuleType.OvenD;
				default:
					return ErrorDetailData.ErrorModuleType.Oven;
			}
		}

		/// <summary>
		/// Detectors have only two slots. Every port other than 1, including 2 and 3, gives
		/// DetectorA.
		/// </summary>
		private static ErrorDetailData.ErrorModuleType GetErrorModuleType_Detector(int port)
		{
			switch (port)
			{
				case 1:
					return ErrorDetailData.ErrorModuleType.DetectorB;
				default:
					return ErrorDetailData.ErrorModuleType.DetectorA;
			}
		}
	}
}

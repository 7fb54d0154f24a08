/*
 * Answers configuration questions about one gas chromatograph model for COM clients: it turns
 * numeric codes for units, ports, detectors, injectors, flow units, gases and pressure units into
 * display strings from the resource table, and decides from combinations of those codes which
 * settings and panel fields exist or are enabled. Most methods are switches over their arguments
 * alone; the only instance state is the device ID, set to GCZ in the constructor, and an
 * HSResource object that the two headspace status methods forward to. The methods build on one
 * another in a few places: the purge flow check reuses the purge check, the primary pressure text
 * reuses ConvertPressureUnit, the integer filter-constant overload forwards to the enum overload,
 * and LineChToCh accepts exactly the per-line channel counts that GetDetectorChannelMax reports.
 * Unrecognized codes raise a Trace assertion, leave the output string as the caller passed it, or
 * yield an empty or placeholder string, depending on the method.
 */
using System;
using System.Text;

using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GUC.CalvetixGC2.Tool;

namespace Calvetix.TalleDex.GCInstTool2
{
    /// <summary>
    /// インスツール情報を表わすクラス
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("A4EDA794-CAEC-4441-82E1-6A5490C0191B")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class GCInstTool2030 : IGCInstTool2
    {
        /// <summary>
        /// Starts as the GCZ unit ID from the constructor; the property below reads and writes it
        /// directly with no range check.
        /// </summary>
        short _deviceID;
        public short DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        /// <summary>
        /// Created once per instance in the constructor; GetHSStatusID and GetHSStausString forward
        /// to it, so both rely on the constructor having run.
        /// </summary>
        HSResource _hssRes;
        public GCInstTool2030()
        {
            // Runs before either field is set, so if it throws, the constructor fails and no
            // object is returned.
            Calvetix.TalleDex.GUC.CalvetixGC2.Tool.CResourceManager.Initialize();
            _deviceID = (short)Unit_ID.GCZ;
            _hssRes = new HSResource();
        }

        //*** オートインジェクタのタイプ名を取得する ***
        public void GetAutoInjectorTypeName(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nType)
        {
            // Covers the listed auto-injector and headspace unit IDs only; there is no default
            // branch, so any other ID leaves strName exactly as the caller passed it in, with no
            // assertion.
            switch(nType)
            {
                case (Int16)Unit_ID.AOC20i:
                    strName = Properties.Resources.IDS_AOC20i;
                    break;
                case (Int16)Unit_ID.AOC20is:
                    strName = Properties.Resources.IDS_AOC20is;
                    break;
                case (Int16)Unit_ID.AOC20dMaster:
                    strName = Properties.Resources.IDS_AOC20d_M;
                    break;
                case (Int16)Unit_ID.AOC20dSlave:
                    strName = Properties.Resources.IDS_AOC20d_S;
                    break;
                case (Int16)Unit_ID.AOC20s:
                    strName = Properties.Resources.IDS_AOC20S;
                    break;
                case (Int16)Unit_ID.HSS_TurboMatrix:
                    strName = Properties.Resources.IDS_TURBO_MATRIX_HS;
                    break;
                case (Int16)Unit_ID.HSS_CalvetixHS20:
                    strName = Properties.Resources.IDS_HS20;
                    break;
                case (Int16)Unit_ID.HSS_GLHS10:
                    strName = Properties.Resources.IDS_HS10;
                    break;
            }
        }

        //*** INJポートのタイプ名を取得する ***
        public void GetInjectionPortTypeName(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nType)
        {
            // FLCN_ONLY is shown with the IDS_CAR string; an unknown code fails the Trace.Assert
            // below and leaves strName unchanged, so a caller should initialize the string it
            // passes by reference.
            switch(nType)
            {
                case (Int16)Inj_ID.None:
                    strName = Properties.Resources.IDS_NONE;
                    break;
                case (Int16)Inj_ID.SPL:
                    strName = Properties.Resources.IDS_SPL;
                    break;
                case (Int16)Inj_ID.OCI:
                    strName = Properties.Resources.IDS_OCI;
                    break;
                case (Int16)Inj_ID.PTV:
                    strName = Properties.Resources.IDS_PTV;
                    break;
                case (Int16)Inj_ID.WBI:
                    strName = Properties.Resources.IDS_WBI;
                    break;
                case (Int16)Inj_ID.SINJ:
                    strName = Properties.Resources.IDS_SINJ;
                    break;
                case (Int16)Inj_ID.PCUTINJ:
                    strName = Properties.Resources.IDS_PCUTINJ;
                    break;
                case (Int16)Inj_ID.DINJ:
                    strName = Properties.Resources.IDS_DINJ;
                    break;
                case (Int16)Inj_ID.FLCN_ONLY:
                    strName = Properties.Resources.IDS_CAR;
                    break;
                case (Int16)Inj_ID.OTHER:
                    strName = Properties.Resources.IDS_OTHER;
                    break;
                default:
                    // Trace.Assert reports the failure through the registered trace listeners and
                    // then execution continues to the break, so the method still returns normally.
                    System.Diagnostics.Trace.Assert(false, "不正なINJタイプが指定された");
                    break;
            }
        }
        //*** INJポートのポート名を取得する ***
        public void GetInjectionPortPortName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nPort)
        {
            // No range check: any short is formatted, so 2 gives "INJ#2", 0 gives "INJ#0" and -1
            // gives "INJ#-1".
            strName = String.Format("INJ#{0}", nPort);
        }
    
        //*** DETタイプ名を取得する ***
        public void GetDetectorTypeName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nDetType, short nHeaterType, short nFlowType)
        {
            // Each detector code selects one resource string; ECD and ECD_EX share the ECD name,
            // and AD_V and AD_I share IDS_DET_OTHER. Unknown codes assert and leave strName
            // unchanged.
            switch( nDetType )
            {
                case (Int16)Det_ID.None:          // なし
                    strName = Properties.Resources.IDS_NONE;
                    break;
                case (Int16)Det_ID.FID:             // FID
                    strName = Properties.Resources.IDS_FID;
                    break;
                case (Int16)Det_ID.FPD:             // FPD
                    if( nHeaterType == (Int16)HeaterType.PFPD ){
                        strName = Properties.Resources.IDS_FPD;
                    }else{
                        strName = Properties.Resources.IDS_FPD;
                    }
                    break;
                case (Int16)Det_ID.FTD:		        // FTD
                    strName = Properties.Resources.IDS_FTD;
                    break;
                case (Int16)Det_ID.ECD:            // ECD
                case (Int16)Det_ID.ECD_EX:            // ECD
                    if( nHeaterType == (Int16)HeaterType.ECD90 ){
                        strName = Properties.Resources.IDS_ECD;
                    }else{
                        strName = Properties.Resources.IDS_ECD;
                    }
                    break;
                case (Int16)Det_ID.TCD_S:           // TCD
                    strName = Properties.Resources.IDS_TCDXS;
                    break;
                case (Int16)Det_ID.TCD_L:
                    strName = Properties.Resources.IDS_TCDXL;
                    break;
                case (Int16)Det_ID.AD_V:
                case (Int16)Det_ID.AD_I: // Altech
                    strName = Properties.Resources.IDS_DET_OTHER;
                    break;
                case (Int16)Det_ID.BID:             // BID
                    strName = Properties.Resources.IDS_DET_BID;
                    break;
				default:
                    System.Diagnostics.Trace.Assert(false, "不正なDETタイプが指定された");
                    break;
            }
        }
        //*** DETのポート名を取得する ***
        public void GetDetectorPortName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]            
			ref string strName, short nPort)
        {
            // Same unchecked formatting as the injection port name: 1 gives "DET#1", 0 gives
            // "DET#0".
            strName = String.Format("DET#{0}", nPort);
        }
    
        //*** ヒーターのポート名を取得する ***
        public void GetHeaterPortName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nPort)
        {
            // HeaterPort.None maps to IDS_NONE like the other None cases; an unknown port asserts
            // and keeps the caller's string.
            switch(nPort)
            {
                case (Int16)HeaterPort.Oven:       // カラム
                    strName = Properties.Resources.IDS_COLUMN_OVEN;
                    break;
                case (Int16)HeaterPort.INJ1:      // INJ1
                    strName = Properties.Resources.IDS_INJ1;
                    break;
                case (Int16)HeaterPort.DET1:      // DET1
                    strName = Properties.Resources.IDS_DET1;
                    break;
                case (Int16)HeaterPort.INJ2:      // INJ2
                    strName = Properties.Resources.IDS_INJ2;
                    break;
                case (Int16)HeaterPort.DET2:      // DET2
                    strName = Properties.Resources.IDS_DET2;
                    break;
                case (Int16)HeaterPort.AUX3:      // AUX3
                    strName = Properties.Resources.IDS_AUX3;
                    break;
                case (Int16)HeaterPort.AUX4:      // AUX4
                    strName = Properties.Resources.IDS_AUX4;
                    break;
                case (Int16)HeaterPort.AUX5:      // AUX5
                    strName = Properties.Resources.IDS_AUX5;
                    break;
                case (Int16)HeaterPort.SatelliteOven: // SATELLITE
                    strName = Properties.Resources.IDS_SATELLITE;
                    break;
                case (Int16)HeaterPort.None:    // 使用しない
                    strName = Properties.Resources.IDS_NONE;
                    break;
                default:
                    System.Diagnostics.Trace.Assert(false, "不正な温調ポートが指定された");
					break;
            }
        }
    
        //*** ヒーターユニットのタイプ名を取得する ***
		public void GetHeaterUnitTypeName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nType)
        {
            // Enum.ToObject accepts any short, even one that names no HeaterType member, so
            // unknown codes reach the default branch instead of throwing here.
            HeaterType heaterType = (HeaterType)Enum.ToObject(typeof(HeaterType), nType);
            switch(heaterType)
            {
                case HeaterType.None:          // なし
                    // None gives an empty string here, whereas the injection, detector and heater
                    // port lookups show IDS_NONE for their None codes.
                    strName = "";
                    break;
                case HeaterType.CON:    // コントローラー
                    strName = Properties.Resources.IDS_CON;
                    break;
                case HeaterType.VLV:         // バルブ
                    strName = Properties.Resources.IDS_VALVE;
                    break;
                case HeaterType.MS_A:           // MSA
                    strName = Properties.Resources.IDS_MSA;
                    break;
                case HeaterType.MS_B:           // MSB
                    strName = Properties.Resources.IDS_MSB;
                    break;
                case HeaterType.PandT:           // PNT INJ
                    strName = Properties.Resources.IDS_PANDT;
                    break;
                case HeaterType.FID:           // FID
                    strName = Properties.Resources.IDS_FID;
                    break;
                case HeaterType.ECD:         // ECD
                case HeaterType.ECD90:          // ECD
                    strName = Properties.Resources.IDS_ECD;
                    break;
                case HeaterType.TCD:         // XS
                    strName = Properties.Resources.IDS_GCTU_TCDXS;
                    break;
                case HeaterType.PRE_TCD:        // PreTCD
                    strName = Properties.Resources.IDS_GCTU_PRETCD;
                    break;
                case HeaterType.FTD:           // FTD
                    strName = Properties.Resources.IDS_FTD;
                    break;
                case HeaterType.SPL:           // SPL
                    strName = Properties.Resources.IDS_SPL;
                    break;
                case HeaterType.PTV:           // PTV
                    strName = Properties.Resources.IDS_PTV;
                    break;
                case HeaterType.OCI: // OCI
                    strName = Properties.Resources.IDS_OCI;
                    break;
                case HeaterType.WBI:       // WBI
                    strName = Properties.Resources.IDS_WBI;
                    break;
                case HeaterType.SINJ:     // SInj
                    strName = Properties.Resources.IDS_SINJ;
                    break;
                case HeaterType.FPDplus:        // FPD
                    strName = Properties.Resources.IDS_GCTU_FPDPLS;
                    break;
                case HeaterType.DINJ:          // DINJ
                    strName = Properties.Resources.IDS_DINJ;
                    break;
                case HeaterType.SFID:          // SFID
                    strName = Properties.Resources.IDS_GCTU_SFID;
                    break;
                case HeaterType.DFID:          // DFID
                    strName = Properties.Resources.IDS_GCTU_DFID;
                    break;
                // Both TCD_PACKED variants share one name, just as ECD and ECD90 above and the two
                // PCut heater positions below share theirs.
                case HeaterType.TCD_PACKED_NON_PRE:    // TCD
                case HeaterType.TCD_PACKED_WITH_PRE:          // DTCD
                    strName = Properties.Resources.IDS_GCTU_DTCD;
                    break;
                case HeaterType.PFPD:          // FPD
                    strName = Properties.Resources.IDS_GCTU_PFPD;
                    break;
                case HeaterType.PECD:         // PECD
                    strName = Properties.Resources.IDS_GCTU_PECD;
                    break;
                case HeaterType.OTHER:           // HID
                    strName = Properties.Resources.IDS_GCTU_OTHER;
                    break;
                case HeaterType.BID:           // BID
                    strName = Properties.Resources.IDS_GCTU_BID;
                    break;
                case HeaterType.StltOVN:    // SATELLITE
                    strName = Properties.Resources.IDS_SATELLITE;
                    break;
                case HeaterType.Methanizer:    // METHANIZER
                    strName = Properties.Resources.IDS_METHANIZER;
                    break;
                case HeaterType.PREINJ_TOP:      // PCutInj
                case HeaterType.PTRINJ_BOTTOM:
                    strName = Properties.Resources.IDS_PCUTINJ;
                    break;
                default:
                    System.Diagnostics.Trace.Assert(false, "不正な温調が指定された");
                    // Unlike the other name lookups, an unknown heater type still writes output:
                    // the placeholder "---" follows the assert, so callers never get back the
                    // string they passed.
                    strName = "---";
                    break;
            }
        }
    
        //*** APCポートのポート名を取得する ***
        public void GetAPCFlowPortName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nPort)
        {
            // Unchecked: 3 gives "APC3" and 0 gives "APC0".
            strName = String.Format("APC{0}", nPort);
        }
    
        //*** スロット名を取得する ***
        public void GetAPCSlotName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nPort)
        {
            short slot = 0;
            short port = 0;
            short[] slotFirstPorts = new short[] {1, 4, 7, 10, 13, 16};	// ポート順序(1,4,7,10,13,16)
            short[] slotNumbers = new short[] {1, 2, 3, 4, 5, 6};	// ポート順序(1,2,3,4,5,6) 
            int i;
            // Ports outside 1..18 get an empty name and return early; inside that range the six
            // three-port slots below cover every value, so the loop always sets slot and port.
            if( nPort < 1 || 18 < nPort )
            {
                strName = "";
                return;
            }
            for( i = 0; i < 6; i++ )
            {
                // Each slot covers three consecutive ports starting at slotFirstPorts[i]. For example,
                // port 8 is in the slot that starts at 7, so slot is 3 and the offset is 1.
                if( slotFirstPorts[i] <= nPort && nPort <= slotFirstPorts[i] + 2 )
                {
                    slot = slotNumbers[i];
                    port = (short)(nPort - slotFirstPorts[i]);
                    break;
                }
            }
            // The offset 0, 1 or 2 becomes the letter A, B or C; for example port 16 gives slot 6
            // offset 0, so the name is "SLOT6A", and port 18 gives "SLOT6C".
            char ch = Convert.ToChar(65 + port);	    // 'A' + port
            strName = String.Format("SLOT{0}{1}", slot, ch);
        }
    
        //*** フローユニットのタイプ名を取得する ***
        public void GetFlowUnitName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nType)
        {
            // An unknown flow unit code asserts and leaves strName unchanged; None gives IDS_NONE.
            switch(nType)
            {
                case (Int16)FlowUnitType.None:                     // なし
                    strName = Properties.Resources.IDS_NONE;
                    break;
                case (Int16)FlowUnitType.AFC_PU:               // CPUコントロールAFC
                    strName = Properties.Resources.IDS_FLOWUNIT_AFCPUR;
                    break;
                case (Int16)FlowUnitType.DAPC_FID:             // MainAFC(FID用)
                    strName = Properties.Resources.IDS_FLOWUNIT_DETAPCFID;
                    break;
                case (Int16)FlowUnitType.DAPC_TCD:             // MainAFC(TCD用)
                    strName = Properties.Resources.IDS_FLOWUNIT_DETAPCTCD;
                    break;
                case (Int16)FlowUnitType.AUX_APC3:             // AuxAFC
                    strName = Properties.Resources.IDS_FLOWUNIT_AUXAPC3;
                    break;
                case (Int16)FlowUnitType.DAPC_FPD:             // MainAFC(FPD用)
                    strName = Properties.Resources.IDS_FLOWUNIT_DETAPCFPD;
                    break;
                case (Int16)FlowUnitType.DAPC_BID:             // MainAFC(BID用)
                    strName = Properties.Resources.IDS_FLOWUNIT_DETAPCBID;
                    break;
                case (Int16)FlowUnitType.DAFC:              // DetEPC
                    strName = Properties.Resources.IDS_FLOWUNIT_DAFC;
                    break;
                case (Int16)FlowUnitType.DAMC:                 // DetMFC
                    strName = Properties.Resources.IDS_FLOWUNIT_DAMC; 
                    break;
                case (Int16)FlowUnitType.AFC_WBI:               // VT用チャネル
                    strName = Properties.Resources.IDS_FLOWUNIT_AFCWBI;
                    break;
                case (Int16)FlowUnitType.AFC_PrecutInj:             // PCUT
                    strName = Properties.Resources.IDS_FLOWUNIT_AFCPCUTINJ;
                    break;
                case (Int16)FlowUnitType.DAPC_ECD:             // DetEPC(ECD)
                    strName = Properties.Resources.IDS_FLOWUNIT_DETAPCECD;
                    break;
                case (Int16)FlowUnitType.DAPC_FTD:             // DetEPC(HID)
                    strName = Properties.Resources.IDS_FLOWUNIT_DETAPCFTD;
                    break;
                case (Int16)FlowUnitType.DAPC_SCD:             // SCD&ChemIEPC
                    strName = Properties.Resources.IDS_FLOWUNIT_DETAPCSCD;
                    break;
                case (Int16)FlowUnitType.AUX_APC1:                // AUX APC1
                    strName = Properties.Resources.IDS_FLOWUNIT_AUX_APC1;
                    break;
                case (Int16)FlowUnitType.AUX_APC2:                // AUX APC2
                    strName = Properties.Resources.IDS_FLOWUNIT_AUX_APC2;
                    break;
                case (Int16)FlowUnitType.OTHER:           // その他
                    strName = Properties.Resources.IDS_FLOWUNIT_OTHER;
                    break;
                default:
                    System.Diagnostics.Trace.Assert(false, "不正なFlowTypeが指定された");
                    break;
            }
        }

        //*** APCフローユニットのポート名を取得する
        public void GetDetectorAPCPortName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nPort)
        {
            // Zero and negative ports give an empty string; 3 gives "DetAPC3".
            if(nPort > 0)
                strName = String.Format("DetAPC{0}", nPort);
            else
                strName = String.Empty;
        }

        //*** フローユニットのポート名を取得する ***
        public void GetFlowPortName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nPort)
        {
            // Same rule with a "CAR" prefix: 2 gives "CAR2", 0 gives "".
            if(nPort > 0)
                strName = String.Format("CAR{0}", nPort);
            else
                strName = String.Empty;
        }
        
        //*** フロースロット名を取得する ***
        public void GetFlowSlotName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nPort)
        {
            // Only slots 1 through 8 are named: 8 gives "SLOT8" and 9 gives "".
            if (1 <= nPort && nPort <= 8)
            {
                strName = String.Format("SLOT{0}", nPort);
            }
            else
            {
                strName = "";
            }
        }
  
        //*** AFTタイプ名を取得する ***
        public void GetAFTTypeName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nType)
        {
            // An unknown AFT type asserts and leaves strName unchanged.
            switch(nType)
            {
                case (Int16)AFTType.None:       // NON
                    strName = Properties.Resources.IDS_NONE;		        
                    break;
                case (Int16)AFTType.BackFlash:     // AFT(BF)
                    strName = Properties.Resources.IDS_AFTBF;
                    break;
                case (Int16)AFTType.HeartCut: // AFT(Heart Cutting)
                    strName = Properties.Resources.IDS_AFTHEARTCUT;
                    break;
                case (Int16)AFTType.Switch:    // AFT(Det SW)
                    strName = Properties.Resources.IDS_AFTDETSW;
                    break;
                case (Int16)AFTType.Divider:   // AFT(Det DIV)
                    strName = Properties.Resources.IDS_AFTDETDIV;
                    break;
				default:
                    System.Diagnostics.Trace.Assert(false, "不正なAFTタイプが指定された");
                    break;
            }
        }
    
        //*** AFT SW_Detector Name ***
        public void GetAFTSwitchingDetector(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nDet)
        {
            // Only Det1 and Det2 have names; any other value asserts and keeps the caller's
            // string.
            switch(nDet)
            {
                case (Int16)DetNo.Det1:
                    strName =  Properties.Resources.IDS_AFTSW_1ST;
                    break;
                case (Int16)DetNo.Det2:
                    strName =  Properties.Resources.IDS_AFTSW_2ND;
                    break;
				default:
                    System.Diagnostics.Trace.Assert(false, "不正なDetタイプが指定された");
					break;
            }
        }
 
        public void GetAFTPortName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nPort)
        {
            // Same positive-only rule: 2 gives "AFT2", 0 or less gives "".
            if(nPort > 0)
                strName = String.Format("AFT{0}", nPort);
            else
                strName = String.Empty;
        }
      
        //*** フローユニットタイプからキャリアガス入口圧指定有無を取得する ***
        public bool IsExistCarrierOnFlowUnit(short nType)
        {
            // True for every flow unit type other than None, the same test that IsExistFlowUnit
            // makes.
            if (nType == (Int16)FlowUnitType.None)
            {
                return false;
            }
            return true;
        }

        //*** SPLIT modeの有無
        public bool IsExistSplitMode(short nInjType, short nFlowType)
        {
            // The flow unit check comes first, so even SPL or PTV report no split mode when the
            // flow unit is None. Examples: SPL with AFC_PU gives true, FLCN_ONLY with AFC_PU gives
            // true, FLCN_ONLY with DAFC gives false.
            if (nFlowType == (Int16)FlowUnitType.None)
            {
                // なし
                return false;
            }
            if ((Int16)Inj_ID.SPL == nInjType || (Int16)Inj_ID.PTV == nInjType )
            {
                return true;
            }

            if( (Int16)Inj_ID.FLCN_ONLY == nInjType && (Int16)FlowUnitType.AFC_PU == nFlowType )
            {
                return true;
            }

            return false;
        }

        //*** Sampling Timeの有無
        public bool IsExistSamplingTimeOnFlowUnit(short nInjType, short nFlowType)
        {
            // Decides case for case exactly as IsExistSplitMode does.
            if (nFlowType == (Int16)FlowUnitType.None)
            {
                // なし
                return false;
            }
            if ((Int16)Inj_ID.SPL == nInjType || (Int16)Inj_ID.PTV == nInjType)
            {
                return true;
            }

            if ((Int16)Inj_ID.FLCN_ONLY == nInjType && (Int16)FlowUnitType.AFC_PU == nFlowType)
            {
                return true;
            }

            return false;
        }
        //*** Split Ratioの有無
        public bool IsExistSplitRatio(short nInjType, short nFlowType)
        {
            // Split Mode
            if (((Int16)Inj_ID.SPL == nInjType)
                || ((Int16)Inj_ID.PTV == nInjType) || ((Int16)Inj_ID.PCUTINJ == nInjType))
            {
                // SPL, PTV and PCUTINJ report a split ratio whatever the flow unit, even None,
                // because this method never checks for a missing flow unit the way
                // IsExistSplitMode does.
                return true;
            }
            else
            {
                // For FLCN_ONLY the flow unit decides: AFC_PU or AFC_PrecutInj give true and any
                // other unit false; every remaining injector type also ends in false.
                if( (Int16)Inj_ID.FLCN_ONLY == nInjType )
                {
                    if( ((Int16)FlowUnitType.AFC_PU == nFlowType) || ((Int16)FlowUnitType.AFC_PrecutInj == nFlowType) )
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        //*** Purge回路の有無 ***
        //Flowユニット= 指定フローユニットの付属機能
        public bool IsExistPurgeOnFlowUnit(short nInjType, short nType)
        {
			//SInj、DINJは固定false
			if( (Int16)Inj_ID.SINJ == nInjType || (Int16)Inj_ID.DINJ == nInjType )
			{
				// SINJ and DINJ are ruled out before the flow unit is looked at, so for them even
				// AFC_PU yields no purge.
				return false;
			}
			// For the other injectors only the three AFC flow units give a purge; for example OCI
			// with AFC_WBI gives true and SPL with DAFC gives false.
			switch(nType)
			{
				case (Int16)FlowUnitType.AFC_PU:				    //    CPUコントロールAFC
				case (Int16)FlowUnitType.AFC_WBI:					// 04 VT用チャネル
				case (Int16)FlowUnitType.AFC_PrecutInj:				// 05 PCUT
					return true;
				default:
					return false;
			}
        }
    
        //*** Purge Flow設定の有無 ***
        public bool IsExistPurgeFlowOnFlowUnit(short nInjType, short nType, short nAPCPort, short nCtrl)
        {
            // The result always equals IsExistPurgeOnFlowUnit for the same injector and flow unit.
            if (!IsExistPurgeOnFlowUnit(nInjType, nType))
            {
                return false;
            }
            return true;
        }
    
        //*** Purge Press設定の有無 ***
        public bool IsExistPurgePressOnFlowUnit(short nType, short nAPCPort, short nCtrl)
        {
            // Always false for this model, whatever the arguments.
            return false;
        }

        //*** Press Control設定の有無 ***
        public bool IsExistPressureControlOnFlowUnit(short nType)
        {
            // The same three AFC units that carry a purge also allow pressure control.
            switch (nType)
            {
                case (Int16)FlowUnitType.AFC_PU:                // CPUコントロールAFC
                case (Int16)FlowUnitType.AFC_WBI:                // VT用チャネル
                case (Int16)FlowUnitType.AFC_PrecutInj:              // PCUTINJ
                    return true;
                default:
                    return false;
            }
        }

        //*** Flow Control設定の有無 ***
        public bool IsExistFlowControlOnFlowUnit(short nType)
        {
            // Flow control is a superset of pressure control: it adds DAFC and DAMC to the three
            // AFC units.
            switch (nType)
            {
                case (Int16)FlowUnitType.AFC_PU:                // CPUコントロールAFC
                case (Int16)FlowUnitType.DAFC:
                case (Int16)FlowUnitType.AFC_WBI:                // VT用チャネル
                case (Int16)FlowUnitType.AFC_PrecutInj:              // PCUTINJ
				case (Int16)FlowUnitType.DAMC:                  // DetMFC
                    return true;
                default:
                    return false;
            }
        }

        //*** Preheaterの有無 ***
        public bool IsExistPreheaterOnDetector(short nType, short nHeaterType)
        {
            // && binds tighter than ||, so this reads as (TCD_L with the TCD_PACKED_WITH_PRE
            // heater) or TCD_S with any heater; TCD_L with TCD_PACKED_NON_PRE returns false.
            if ((Int16)Det_ID.TCD_L == nType && (Int16)HeaterType.TCD_PACKED_WITH_PRE == nHeaterType ||
                (Int16)Det_ID.TCD_S == nType)
            {
                return true;
            }
            else
                return false;
        }
    
        //*** 燃焼部同定有無 ***
        public bool IsExistFlameOnDetector(short nType)
        {
            // Lists the detectors that return false; any code not listed, including None, FID, FPD
            // and ECD_EX, returns true.
            if (nType == (Int16)Det_ID.FTD ||
                nType == (Int16)Det_ID.ECD ||
                nType == (Int16)Det_ID.TCD_S ||
                nType == (Int16)Det_ID.TCD_L ||
                nType == (Int16)Det_ID.BID ||
                nType == (Int16)Det_ID.AD_V ||
				nType == (Int16)Det_ID.AD_I )
            {
				return false;
			}
            return true;
        }



        public bool IsExistMakeupOnDetector(short nDetectorType, short nFlowUnitType, short nFlowUnitPort)
        {
            // Undefined codes come through Enum.ToObject as plain values, fail every equality test
            // below and so reach the final true.
            Det_ID detectorType = (Det_ID)Enum.ToObject(typeof(Det_ID), nDetectorType);
            FlowUnitType flowUnitType = (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), nFlowUnitType);

            if((detectorType == Det_ID.None) || (detectorType == Det_ID.FPD) || (detectorType == Det_ID.BID))
            {
                //
                // Det未設定の場合/FPDの場合/BIDの場合、Makeupは常に設定不可。
                //
                return false;
            }

            // These flow units exclude makeup even for a detector that passed the check above,
            // such as FID.
            if((flowUnitType == FlowUnitType.None) || (flowUnitType == FlowUnitType.DAPC_FPD) || (flowUnitType == FlowUnitType.DAPC_BID))
            {
                //
                // "なし"、"MainAFC(FPD用)" 、"MainAFC(BID用)"
                // は指定不可。
                //
                return false;
            }

            // Traced: TCD_L with DAMC passes all three checks and returns true, TCD_L with DAFC
            // stops here with false, and TCD_S with DAFC is not caught by this rule and returns
            // true.
            if((detectorType == Det_ID.TCD_L) && (flowUnitType != FlowUnitType.DAMC))
            {
                //
                // TCD XLの場合、DetMFC以外は指定不可。
                //
                return false;
            }

            return true;        
        }

        //*** H2の有無 ***
        public bool IsExistH2OnDetector(short nDetectorType, short nFlowUnitType, short nFlowUnitPort)
        {
            // H2 exists for FID, FPD or FTD with any flow unit other than None; FID with DAPC_FID
            // gives true, FID with None gives false, and ECD gives false with any unit.
            if (nDetectorType == (short)Det_ID.FID ||
                nDetectorType == (short)Det_ID.FPD ||
				nDetectorType == (short)Det_ID.FTD )
            {
                if (nFlowUnitType != (short)FlowUnitType.None )
                {
                    return true;
                }
            }
 
            return false;
       }
  
        //*** Airの有無 ***
        public bool IsExistAirOnDetector(short nDetectorType, short nFlowUnitType, short nFlowUnitPort)
        {
            // Same detector and flow unit test as IsExistH2OnDetector.
            if (nDetectorType == (short)Det_ID.FID ||
                nDetectorType == (short)Det_ID.FPD ||
				nDetectorType == (short)Det_ID.FTD )
            {
                if (
					nFlowUnitType != (short)FlowUnitType.None )
                {
                    return true;
                }
            }

            return false;
        }

        //*** MakeupPgmの有無 ***
        public bool IsExistMakeupPgmOnDetector(short nDetectorType, short nFlowUnitType, short nFlowUnitPort)
        {
            bool exists = false;
            // Same detector and flow unit exclusions as IsExistMakeupOnDetector but without its
            // TCD_L rule, so TCD_L with DAFC reports a makeup program here while
            // IsExistMakeupOnDetector reports no makeup.
            if ((Det_ID)nDetectorType != Det_ID.None && 
                (Det_ID)nDetectorType != Det_ID.FPD &&
				(Det_ID)nDetectorType != Det_ID.BID &&
                (FlowUnitType)nFlowUnitType != FlowUnitType.None &&
                (FlowUnitType)nFlowUnitType != FlowUnitType.DAPC_FPD &&
                (FlowUnitType)nFlowUnitType != FlowUnitType.DAPC_BID)
            {
                exists = true; 
            }
            return exists;
        }

        //*** H2Pgmの有無 ***
        public bool IsExistH2PgmOnDetector(short nDetectorType, short nFlowUnitType, short nFlowUnitPort)
        {
            bool exists = false;

            // Same condition as IsExistH2OnDetector, kept in a flag instead of early returns.
            if (nDetectorType == (short)Det_ID.FID ||
                nDetectorType == (short)Det_ID.FPD ||
				nDetectorType == (short)Det_ID.FTD )
            {
                if (nFlowUnitType != (short)FlowUnitType.None )
                {
                    exists = true;
                }

                    
            }
 
            return exists;
        }

        //*** AirPgmの有無 ***
        public bool IsExistAirPgmOnDetector(short nDetectorType, short nFlowUnitType, short nFlowUnitPort)
        {
            bool exists = false;

            // Same condition as IsExistAirOnDetector.
            if (nDetectorType == (short)Det_ID.FID ||
                nDetectorType == (short)Det_ID.FPD ||
				nDetectorType == (short)Det_ID.FTD )
            {
                if (
						nFlowUnitType != (short)FlowUnitType.None )
                {
                    exists = true;
                }
            }
            return exists;
        }
 
        //*** Tempの有無 ***
        //INJ2/AUX5でSPL・WBIonly以外の時のみ有効
        public bool IsExistTempPgmOnInjPort(short nDeviceID, short nHeatPort, short nInjType)
        {
            bool exists = false;
            // Only INJ2 and AUX5 can report a temperature program, and only when the injector is
            // neither SPL nor WBI; INJ1, DET1 and every other port keep the initial false.
            // Examples: INJ2 with PTV gives true, AUX5 with WBI gives false.
            switch (nHeatPort)
            {
                case (short)HeaterPort.INJ1:
                    exists = false;
                    break;
                case (short)HeaterPort.INJ2:    // INJ2
                case (short)HeaterPort.AUX5:    // AUX5
                    // SPL・WBIonly時は無効
                    if ((Int16)Inj_ID.SPL == nInjType || (Int16)Inj_ID.WBI == nInjType)
                    {
                        exists = false;
                    }
                    else
                    {
                        exists = true;
                    }
                    break;
                // どちらも該当しない
                case (short)HeaterPort.DET1:
                    break;
            }
            return exists;
        }

        //*** 温調のパワー制御有無 ***
        public bool IsExistPowerControllerOnDetector(short nType)
        {
            // FTD is the only detector with power control.
            if (nType == (short)Det_ID.FTD)
            {
                return true;
            }
            return false;
        }

        //*** 温調のインスツールパラメータのAdjustの有無 ***
        public bool IsExistAdjustmentOnDetector(short nType)
        {
			// Same answer as IsExistPowerControllerOnDetector, reached through an enum conversion
			// instead of a short comparison.
			Det_ID det = (Det_ID)Enum.ToObject(typeof(Det_ID), nType);	
			if(det == Det_ID.FTD)
			{
                return true;
            }                          
            return false;
        }

        //*** DetectorのChannelの上限値を取得する ***
        public short GetDetectorChannelMax(short nLine) 
        {
            short count = 0;
            switch(nLine)
            {
                case 1:
                    {
                        count = 4;
                        break;
                    }
                case 2:
                    {
                        count = 3;
                        break;
                    }
                default:
                    {
                        count = 0;
                        break;
                    }
            }
            return count;
        }

        //*** Makeup使用ガス名を取得する ***
        public void GetMakeupGasName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nGasType)
        {
            // The makeup, carrier and APC gas name methods use the same four-way mapping; an
            // unknown gas code gives an empty string without an assertion.
            switch(nGasType)
            {
                case (short)CarGasType.He : // use He
                    strName = Properties.Resources.IDS_GAS_HE;
                    break;
                case (short)CarGasType.N2 : // use N2 or Air
                    strName = Properties.Resources.IDS_GAS_N2AIR;
                    break;
                case (short)CarGasType.H2 : // use H2
                    strName = Properties.Resources.IDS_GAS_H2;
                    break;
                case (short)CarGasType.Ar : // use AR
                    strName = Properties.Resources.IDS_GAS_AR;
                    break;
                default:
                    strName = "";
                    break;
            }
        }
 
        //*** CarrierGas使用ガス名を取得する ***
        public void GetCarrierGasName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nGasType)
        {
            switch(nGasType)
            {
                case (short)CarGasType.He : // use He
                    strName = Properties.Resources.IDS_GAS_HE;
                    break;
                case (short)CarGasType.N2 : // use N2 or Air
                    strName = Properties.Resources.IDS_GAS_N2AIR;
                    break;
                case (short)CarGasType.H2 : // use H2
                    strName = Properties.Resources.IDS_GAS_H2;
                    break;
                case (short)CarGasType.Ar : // use AR
                    strName = Properties.Resources.IDS_GAS_AR;
                    break;
                default:
                    strName = "";
                    break;
            }
        }
    
        //*** ガス種類 ***
        public void APCFlowGasName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nGasType)
        {
            switch(nGasType)
            {
                case (short)CarGasType.He : // use He
                    strName = Properties.Resources.IDS_GAS_HE;
                    break;
                case (short)CarGasType.N2 : // use N2 or Air
                    strName =Properties.Resources.IDS_GAS_N2AIR;
                    break;
                case (short)CarGasType.H2 : // use H2
                    strName = Properties.Resources.IDS_GAS_H2;
                    break;
                case (short)CarGasType.Ar : // use AR
                    strName = Properties.Resources.IDS_GAS_AR; 
                    break;
                default:
                    strName = "";
                    break;
            }
        }

        //*** ガス圧単位 ***
        public void GetGasPressUnitName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nPressUnit)
        {
            // An unknown pressure unit gives an empty string.
            switch(nPressUnit)
            {
                case (short)PressUnit.kPa : // use kPa
                    strName = Properties.Resources.IDS_GASPRESSUNIT_KPA;
                    break;
                case (short)PressUnit.bar: // use bar
                    strName = Properties.Resources.IDS_GASPRESSUNIT_BAR;
                    break;
                case (short)PressUnit.psi: // use psi
                    strName = Properties.Resources.IDS_GASPRESSUNIT_PSI;
                    break;
                default:
                    strName = "";
                    break;
            }
        }
        
        //*** Line,Chからチャネル番号を求める ***
        public Int16 LineChToCh(short nLine, short nCh)
        {
            switch(nLine)
            {
                case 1:
                    if( 1 <= nCh && nCh <= 4 )
                    {
                        return nCh;
                    }
                    break;
                case 2:
                    if( 1 <= nCh && nCh <= 3 )
                    {
                        return ((Int16)(nCh + 4));
                    }
                    break;
                default:
                    break;
            }
            return (0);
        }

        //*** GC名を取得する ***
        public void GetGCName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nId)
        {
            // A fixed model name; nId does not change it.
            strName = "GC-2030";
        }

        //*** FlowUnitを持っているかを取得する ***
        //あり・・・true
        //無し・・・false
        public bool IsExistFlowUnit(short nFlowType)
        {
            // Same test as IsExistCarrierOnFlowUnit: anything but None counts as a flow unit.
            if(nFlowType == (Int16)FlowUnitType.None)
            {
                return false;
            }
            return true;
        }

        //*** GetFilterTimeConst ***
        public Int64 GetFilterTimeConst(short nFilterTimeConst)
        {
            Int64 value = 0;
            // Maps a setting index to a number: 0→4, 1→5, 2→10, 3→20, 4→50, 5→100, 6→200, 7→500,
            // 8→1000, 9→2000, 10→60. Any other index, negatives included, gets 200, the same as
            // index 6, so the result alone cannot tell an invalid index from index 6.
            switch(nFilterTimeConst)
            {
                case 0:
                    value = 4;
                    break;
                case 1:
                    value = 5;
                    break;
                case 2:
                    value = 10;
                    break;
                case 3:
                    value = 20;
                    break;
                case 4:
                    value = 50;
                    break;
                case 5:
                    value = 100;
                    break;
                case 6:
                    value = 200;
                    break;
                case 7:
                    value = 500;
                    break;
                case 8:
                    value = 1000;
                    break;
                case 9:
                    value = 2000;
                    break;
                case 10:
                    value = 60;
                    break;
                default:
                    value = 200;
                    break;
            }
            return value;
        }

        //*** GetFilterTimeConstString ***
        /// <summary>
        /// Filter Time Constを数値⇒文字列変換して返す
        /// </summary>
        /// <param name="filterTimeConstValue">Filter Time Constの数値</param>
        /// <param name="appendUnitValue">unitを表示するか(1=表示、0=非表示)</param>
        /// <returns></returns>
        public string GetFilterTimeConstString(Int16 filterTimeConstValue, int appendUnitValue)
        {
            // Filter Time Constのタイプに変換する
            CutOffFreq filterTimeConst = (CutOffFreq)Enum.ToObject(typeof(CutOffFreq), filterTimeConstValue);

            // 【注意】appendUnitValueが 0以外はtrue として扱う
            bool appendUnit = (appendUnitValue == 0) ? false : true;

            // The short is not checked against CutOffFreq, so an undefined value passes through to
            // the default branch of the overload below.
            return GetFilterTimeConstString(filterTimeConst, appendUnit);
        }

        /// <summary>
        /// Builds the text in two steps: the switch picks either a millisecond number or, for Auto,
        /// a fixed resource string, then " ms" is added only when appendUnit and unitFlag are both
        /// true. Examples: T1s with appendUnit gives "1000 ms", T2msec without it gives "2", and
        /// Auto gives the Auto resource text with no unit either way.
        /// </summary>
        public string GetFilterTimeConstString(CutOffFreq filterTimeConst, bool appendUnit)
        {
            string retString = string.Empty;

            Int16 valueStr = 0;                         // 単位付きの表示
            bool valueFlag = false;                     // 表示している値が数値(ms単位)ならTrue、そうでなければ(文字列で固定入力なら)False
            bool unitFlag = true;                       // Unitに表示をするかどうか trueなら表示。falseなら表示しない
            string setString = string.Empty;    // 返却文字

            switch (filterTimeConst)
            {
                case CutOffFreq.T2msec:
                    valueStr = 2;
                    valueFlag = true;
                    break;

                case CutOffFreq.T4msec:
                    valueStr = 4;
                    valueFlag = true;
                    break;

                case CutOffFreq.T10msec:
                    valueStr = 10;
                    valueFlag = true;
                    break;

                case CutOffFreq.T20msec:
                    valueStr = 20;
                    valueFlag = true;
                    break;

                case CutOffFreq.T50msec:
                    valueStr = 50;
                    valueFlag = true;
                    break;

                case CutOffFreq.T100msec:
                    valueStr = 100;
                    valueFlag = true;
                    break;

                case CutOffFreq.T200msec:
                    valueStr = 200;
                    valueFlag = true;
                    break;

                case CutOffFreq.T500msec:
                    valueStr = 500;
                    valueFlag = true;
                    break;

                case CutOffFreq.T1s:
                    valueStr = 1000;
                    valueFlag = true;
                    break;

                case CutOffFreq.T2s:
                    valueStr = 2000;
                    valueFlag = true;
                    break;

                case CutOffFreq.Auto:
                    valueFlag = false;
                    unitFlag = false;
                    setString = Properties.Resources.FILTERTIMECONST_AUTO;
                    break;

                default:
                    // Any member not listed above, or any undefined raw value, is shown as its
                    // underlying number with valueFlag set, so it also gets " ms" when units are
                    // requested.
                    valueStr = (Int16)filterTimeConst;
                    valueFlag = true;
                    break;
            }

            if (valueFlag)
            {
                // valueFlag is false only for Auto, so this replaces setString with a number in
                // every other case.
                setString = valueStr.ToString();
            }

            retString = setString;

            if (appendUnit)
            {
                // ユニットに「ms」を表示する
                if (unitFlag)
                {
                    retString = string.Format("{0} {1}", setString, "ms");
                }
            }

            return retString;
        }

        //*** Det電流値設定の有無 ***
        public bool IsExistCurrentOnDetector(short nType)
        {
            // Current exists for ECD, both TCD types and FTD; ECD_EX is not among them and returns
            // false.
            switch (nType)
            {
                case (short)Det_ID.ECD:             // ECD
                case (short)Det_ID.TCD_S:            // TCD
                case (short)Det_ID.TCD_L:            // TCD
                case (short)Det_ID.FTD:              // FTD
                    return true;                    
                default:
                    return false;
            }
        }

        //*** Det関連のバイアス電圧設定の有無の取得 ***
        public bool IsExistVoltageOnDetector(short nType)
        {
            // FTD is the only detector with a bias voltage setting.
            switch (nType)
            {
                case (short)Det_ID.FTD:             // FTD
                    return true;
            }
            return false;
        }

        //*** パラメータメニューがEnableかの判定 ***
        public bool SetEnableGasFlowParam(short nParamID, short nSplitMode, short nFlowMode, ref bool bEnable)
        {
            //Enableの初期値
            bEnable = true;

            //ガスフローパラメータのみを対象とするため、1,2以外はfalse
            switch (nParamID)
            {
                //ガスフローパラメータ
                case 1: //Carrier Gas INJ Ret. Time etc.
                    nParamID = (short)GasFlowPanel.IDC_CarrierINJ;
                    //Gas Control Mode が Linear Velocity かつ Split Mode が N の場合は不可。
                    if ((nSplitMode == (short)SPLMode.Splitless) && (nFlowMode == (short)CARCtrlMode.LinerVel))
                    {
                        // With Splitless, parameter 1 is disabled under linear-velocity control
                        // and parameter 2 under any other control mode, so exactly one of the two
                        // stays enabled; Split or Direct leave both enabled.
                        bEnable = false;
                    }
                    break;
                case 2: //Carrier Gas INJ240 - 41XX(AFC/AFM for DET)
                    nParamID = (short)GasFlowPanel.IDC_CarrierINJ240;
                    //Split Mode が N かつ Gas Control Mode が Linear Velocity 以外の場合は不可。
                    if ((nSplitMode == (short)SPLMode.Splitless) && (nFlowMode != (short)CARCtrlMode.LinerVel))
                    {
                        bEnable = false;
                    }
                    break;
                default:
                    // Any other parameter ID returns false to say it was not handled; bEnable has
                    // already been set to true, so callers must check the return value before
                    // using it.
                    return false;
            }
            return true;
        }

        //*** INJ APCポート名を取得する ***
        public void GetInjectionAPCPortName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nPort)
        {
            strName = String.Format("INJ#{0}", nPort);
        }

        //*** 温調の補助ヒーター設定の有無の取得 ***
        public bool IsExistAuxheaterOnDetector(short nType)
        {
            // Auxiliary heater, range and atten settings are always absent for this model.
            return false;
        }

        //*** 温調のインスツールパラメータのRangeの有無 ***
        public bool IsExistRangeOnDetector(short nType)
        {
            return false;
        }

        //*** 温調のインスツールパラメータのAttenの有無 ***
        public bool IsExistAttenOnDetector(short nType)
        {
            return false;
        }

        //*** パラメータ送信の際、PreRun Pgmを送信するかを取得する ***
        public bool IsExistPreRunPgmOnGeneral()
        {
            // Of the four program-send questions, PreRun and Time programs are answered true and
            // Event and PreEvent programs false, all fixed.
            return true;
        }

        //*** パラメータ送信の際、TimePgmを送信するかを取得する ***
        public bool IsExistTimePgmOnGeneral()
        {
            return true;
        }

        //*** パラメータ送信の際、EventPgmを送信するかを取得する ***
        public bool IsExistEventPgmOnGeneral()
        {
            return false;
        }

        //*** パラメータ送信の際、PreEventPgmを送信するかを取得する ***
        public bool IsExistPreEventPgmOnGeneral()
        {
            return false;
        }

        //*** INJのパネル入力制限(Pressure) ***
        public bool IsEnableInjPress(short nType, short nFlowType, short nMode, short nCtrl)
        {
            // Starts enabled, so injector types with no case below, such as DINJ and PCUTINJ,
            // allow pressure entry.
            bool enable = true;

            switch (nType)
            {
                case (short)Inj_ID.SPL:              // SPL
                case (short)Inj_ID.PTV:              // PTV
                    // SPL and PTV disable pressure entry only for Direct mode combined with
                    // pressure control; Split or Splitless, or any other control mode, leave it
                    // enabled.
                    if(nMode == (short)SPLMode.Direct && 
                       nCtrl == (short)CARCtrlMode.Press )
                    {
                        enable = false;
                    }
                    else
                    {
                       enable = true;
                    }
                    break;
                case (short)Inj_ID.OCI:    // SPLLesshelium
                case (short)Inj_ID.WBI:          // WBIONLY
                    // OCI and WBI disable it under pressure control whatever the split mode.
                    if( nCtrl == (short)CARCtrlMode.Press)
                    {
                        enable = false;
                    }
                    else
                    {
                       enable = true;
                    }
                    break;
                case (short)Inj_ID.SINJ:         // SPLIONLY
                    enable = false;
                    break;
                case (short)Inj_ID.OTHER:          // OTHER
                case (short)Inj_ID.FLCN_ONLY:              // CAR
				case (short)Inj_ID.None:              // NON
                    // For OTHER, FLCN_ONLY and None the flow unit decides: AFC_PU follows the
                    // SPL/PTV rule, AFC_WBI follows the OCI/WBI rule, AFC_PrecutInj is always
                    // enabled, and every other unit, DAFC included, disables pressure entry.
                    if( nFlowType == (short)FlowUnitType.AFC_PU )
                    {
                        if( nMode == (short)SPLMode.Direct &&
                            nCtrl == (short)CARCtrlMode.Press )
                        {
                            enable = false;
                        }
                        else
                        {
                            enable = true;
                        }
                    }
                    else if( nFlowType == (short)FlowUnitType.AFC_WBI )
                    {
                        if( nCtrl == (short)CARCtrlMode.Press )
                        {
                            enable = false;
                        }
                        else
                        {
                            enable = true;
                        }
                    }
                    else if( nFlowType == (short)FlowUnitType.AFC_PrecutInj )
                    {
                        enable = true;
                    }
                    else if( nFlowType == (short)FlowUnitType.DAFC )
                    {
                        enable = false;
                    }
                    else
                    {
                        enable = false;
                    }
                    break;
                default:
                    break;
            }

            return enable;
        }

        //*** INJのパネル入力制限(Column) ***
        public bool IsEnableInjColm(short nType, short nFlowType, short nMode, short nCtrl)
        {
            // Same rules as IsEnableInjPress with two differences: SINJ has no case here, so it
            // reaches default and stays enabled, and with OTHER, FLCN_ONLY or None a DAFC flow
            // unit enables the column field.
            bool enable = true;

            switch (nType)
            {
                case (short)Inj_ID.SPL:              // SPL
                case (short)Inj_ID.PTV:              // PTV
                    if (nMode == (short)SPLMode.Direct &&
                       nCtrl == (short)CARCtrlMode.Press)
                    {
                        enable = false;
                    }
                    else
                    {
                        enable = true;
                    }
                    break;
                case (short)Inj_ID.OCI:    // SPLLesshelium
                case (short)Inj_ID.WBI:          // WBIONLY
                    if (nCtrl == (short)CARCtrlMode.Press)
                    {
                        enable = false;
                    }
                    else
                    {
                        enable = true;
                    }
                    break;
                case (short)Inj_ID.OTHER:          // OTHER
                case (short)Inj_ID.FLCN_ONLY:              // CAR
				case (short)Inj_ID.None:              // NON
                    if (nFlowType == (short)FlowUnitType.AFC_PU)
                    {
                        if (nMode == (short)SPLMode.Direct &&
                            nCtrl == (short)CARCtrlMode.Press)
                        {
                            enable = false;
                        }
                        else
                        {
                            enable = true;
                        }
                    }
                    else if (nFlowType == (short)FlowUnitType.AFC_WBI)
                    {
                        if (nCtrl == (short)CARCtrlMode.Press)
                        {
                            enable = false;
                        }
                        else
                        {
                            enable = true;
                        }
                    }
                    else if (nFlowType == (short)FlowUnitType.AFC_PrecutInj)
                    {
                        enable = true;
                    }
					else if (nFlowType == (short)FlowUnitType.DAFC)
					{
						// DAFC enables the column field, where the pressure and linear velocity
						// checks disable it.
						enable = true;
					}
                    else
                    {
                        enable = false;
                    }
                    break;
                default:
                    break;
            }

            return enable;
        }

        //*** INJのパネル入力制限(Linear) ***
        public bool IsEnableInjLinear(short nType, short nFlowType, short nMode, short nCtrl)
        {
            // Decides case for case exactly as IsEnableInjPress, including SINJ always disabled
            // and DAFC disabled.
            bool enable = true;

            switch (nType)
            {
                case (short)Inj_ID.SPL:              // SPL
                case (short)Inj_ID.PTV:              // PTV
                    if (nMode == (short)SPLMode.Direct &&
                       nCtrl == (short)CARCtrlMode.Press)
                    {
                        enable = false;
                    }
                    else
                    {
                        enable = true;
                    }
                    break;
                case (short)Inj_ID.OCI:    // SPLLesshelium
                case (short)Inj_ID.WBI:          // WBIONLY
                    if (nCtrl == (short)CARCtrlMode.Press)
                    {
                        enable = false;
                    }
                    else
                    {
                        enable = true;
                    }
                    break;
                case (short)Inj_ID.SINJ:         // SPLIONLY
                    enable = false;
                    break;
                case (short)Inj_ID.OTHER:          // OTHER
                case (short)Inj_ID.FLCN_ONLY:              // CAR
				case (short)Inj_ID.None:              // NON
                    if (nFlowType == (short)FlowUnitType.AFC_PU)
                    {
                        if (nMode == (short)SPLMode.Direct &&
                            nCtrl == (short)CARCtrlMode.Press)
                        {
                            enable = false;
                        }
                        else
                        {
                            enable = true;
                        }
                    }
                    else if (nFlowType == (short)FlowUnitType.AFC_WBI)
                    {
                        if (nCtrl == (short)CARCtrlMode.Press)
                        {
                            enable = false;
                        }
                        else
                        {
                            enable = true;
                        }
                    }
                    else if (nFlowType == (short)FlowUnitType.AFC_PrecutInj)
                    {
                        enable = true;
                    }
                    else if (nFlowType == (short)FlowUnitType.DAFC)
                    {
                        enable = false;
                    }
                    else
                    {
                        enable = false;
                    }
                    break;
                default:
                    break;
            }

            return enable;
        }

        //*** INJのパネル入力制限(Total Flow) ***
        public bool IsEnableInjTotalFlow(short nInjType, short nFlowType, short nMode, short nCtrl)
        {
            // Mirrors the pressure rule with the control test inverted: SPL and PTV lose total
            // flow in Direct mode under any control except pressure, and OCI and WBI lose it
            // unless pressure control is chosen. SPL, Direct, pressure control: pressure field
            // off, total flow on; SPL, Direct, other control: pressure on, total flow off.
            bool enable = true;

            switch (nInjType)
            {
                case (short)Inj_ID.SPL:              // SPL
                case (short)Inj_ID.PTV:              // PTV
                    if (nMode == (short)SPLMode.Direct &&
                       nCtrl != (short)CARCtrlMode.Press)
                    {
                        enable = false;
                    }
                    else
                    {
                        enable = true;
                    }
                    break;
                case (short)Inj_ID.OCI:    // SPLLesshelium
                case (short)Inj_ID.WBI:          // WBIONLY
                    if (nCtrl != (short)CARCtrlMode.Press)
                    {
                        enable = false;
                    }
                    else
                    {
                        enable = true;
                    }
                    break;
                case (short)Inj_ID.SINJ:         // SPLIONLY
                    enable = false;
                    break;
                case (short)Inj_ID.OTHER:          // OTHER
                case (short)Inj_ID.FLCN_ONLY:              // CAR
				case (short)Inj_ID.None:              // NON
                    // Same flow unit branching as the pressure rule, with the inverted control
                    // test for AFC_PU and AFC_WBI.
                    if (nFlowType == (short)FlowUnitType.AFC_PU)
                    {
                        if (nMode == (short)SPLMode.Direct &&
                            nCtrl != (short)CARCtrlMode.Press)
                        {
                            enable = false;
                        }
                        else
                        {
                            enable = true;
                        }
                    }
                    else if (nFlowType == (short)FlowUnitType.AFC_WBI)
                    {
                        if (nCtrl != (short)CARCtrlMode.Press)
                        {
                            enable = false;
                        }
                        else
                        {
                            enable = true;
                        }
                    }
                    else if (nFlowType == (short)FlowUnitType.AFC_PrecutInj)
                    {
                        enable = true;
                    }
                    else if (nFlowType == (short)FlowUnitType.DAFC)
                    {
                        enable = false;
                    }
					else
                    {
                        enable = false;
                    }
                    break;
                default:
                    break;
            }

            return enable;
        }

        //*** INJのパネル入力制限(SplitRatio) ***
        public bool IsEnableInjSplitRatio(short nInjType, short nFlowType, short nMode, short nCtrl)
        {
            // Depends on split mode only, never on control mode; Direct disables the ratio for
            // SPL, PTV and for FLCN_ONLY with AFC_PU. Types without a case, such as DINJ and
            // PCUTINJ, keep it enabled.
            bool enable = true;

            switch (nInjType)
            {
                case (short)Inj_ID.SPL:              // SPL
                case (short)Inj_ID.PTV:              // PTV
                    if (nMode == (short)SPLMode.Direct )
                    {
                        enable = false;
                    }
                    else
                    {
                        enable = true;
                    }
                    break;
                case (short)Inj_ID.None:              // NON
                case (short)Inj_ID.SINJ:         // SPLIONLY
                case (short)Inj_ID.OCI:    // SPLLesshelium
                case (short)Inj_ID.WBI:          // WBIONLY
                case (short)Inj_ID.OTHER:            // その他
                    enable = false;
                    break;
                case (short)Inj_ID.FLCN_ONLY:              // Carrier > スプリット設定 設定有り
                    // For FLCN_ONLY, AFC_PrecutInj is always enabled, AFC_PU depends on Direct
                    // mode, and AFC_WBI, DAFC and any other unit disable the ratio.
                    if (nFlowType == (short)FlowUnitType.AFC_PU)     // フローユニットの場合
                    {
                        if (nMode == (short)SPLMode.Direct)
                        {
                            enable = false;
                        }
                        else
                        {
                            enable = true;
                        }
                    }
                    else if (nFlowType == (short)FlowUnitType.AFC_WBI ||
						     nFlowType == (short)FlowUnitType.DAFC)
					{    
						enable = false;
                    }
                    else if (nFlowType == (short)FlowUnitType.AFC_PrecutInj)
                    {
                        enable = true;
                    }
                    else
                    {
                        enable = false;
                    }
                    break;
                default:
                    break;
            }

            return enable;
        }

        //*** INJパネルのMode項目表示有無 ***
        public bool IsExistModeOnInjType(short nType, short nFlowType)
        {
            // Mode is shown for DINJ and SINJ with any flow unit, and for FLCN_ONLY only when
            // paired with DAFC.
            if (nType == (short)Inj_ID.DINJ || nType == (short)Inj_ID.SINJ ||
                (nType == (short)Inj_ID.FLCN_ONLY && nFlowType == (int)FlowUnitType.DAFC))
            {
                return true;
            }
            return false;
        }

        //*** Det詳細パネルのMode項目表示有無 ***
        public bool IsExistModeOnDetector(short nType)
        {
            // Detector mode is never shown for this model.
            return false;
        }

        //*** Det詳細パネルのFPD Filter項目表示有無 ***
        public bool IsExistInterferenceFilterOnDetector(short nDetType, short nHeaterUnitType)
        {
            // FPDで、ヒーターユニットがPFPDのとき
            if(((Int16)Det_ID.FPD == nDetType )&& ((Int16)HeaterType.PFPD == nHeaterUnitType ))
            {
                // Needs both the FPD detector and the PFPD heater; FPD with any other heater gives
                // false.
                return true;
            }
            return false;
        }
   
        //*** Det詳細パネルのTCD Preamp項目表示有無 ***
        public bool IsExistTCDPreampOnDetector(short nType)
        {
            // Only TCD_L has a preamp item.
            if (nType == (int)Det_ID.TCD_L)
            {
                return true;
            }
            return false;
        }

        //*** Det詳細パネルのModeの表示制御(Single(L)) ***
        public bool IsExistSingleMode_L(short nMode)
        {
            // Dual counts for both sides: DualMode.Dual makes both this and IsExistSingleMode_R
            // true, while SingleL or SingleR make only the matching one true.
            if (nMode == (short)DualMode.Dual || nMode == (short)DualMode.SingleL)
            {
                return true;
            }
            return false;
        }

        //*** Det詳細パネルのModeの表示制御(Single(R)) ***
        public bool IsExistSingleMode_R(short nMode)
        {
            if (nMode == (short)DualMode.Dual || nMode == (short)DualMode.SingleR)
            {
                return true;
            }
            return false;
        }

        //*** Modeの表記取得 ***
        public void GetModeName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nMode)
        {
            // Unknown modes give an empty string.
            switch (nMode)
            {
                case (short)DualMode.Dual:
                    strName = Properties.Resources.IDS_MODE_DUAL;
                    break;
                case (short)DualMode.SingleL:
                    strName = Properties.Resources.IDS_MODE_SINGLE_L;
                    break;
                case (short)DualMode.SingleR:
                    strName = Properties.Resources.IDS_MODE_SINGLE_R;
                    break;
                default:
                    strName = "";
                    break;
            }
        }
 
        //*** FPD Filter名を取得する ***
        public void GetInterferenceFilterName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nFilter)
        {
            // Only the P, S and Sn filters have names; anything else gives an empty string.
            switch (nFilter)
            {
                case (short)InterferenceFilter.P:
                    strName = Properties.Resources.IDS_FPD_FILTER_P;
                    break;
                case (short)InterferenceFilter.S:
                    strName = Properties.Resources.IDS_FPD_FILTER_S;
                    break;
				case (short)InterferenceFilter.Sn:
                    strName = Properties.Resources.IDS_FPD_FILTER_SN;
                    break;
                default:
                    strName = "";
                    break;
            }
        }
 
        //*** フローユニット的プライマリー圧力値を読むことが出来るか ***
        public bool IsEnableMonitorPrimaryPressureOnFlowUnit(short nFlowType)
        {
            bool bRet = false;

            // The same three AFC units that allow pressure control can report primary pressure.
            switch (nFlowType)
            {
                case (short)FlowUnitType.AFC_PU:		// CPUコントロール
                case (short)FlowUnitType.AFC_WBI:		// VT用チャネル
                case (short)FlowUnitType.AFC_PrecutInj:	// PCUTINJ
                    bRet = true;
                    break;
                default:
                    bRet = false;
                    break;
            }

            return bRet;
        }

        //*** Can GasSaver be linked with AOC-20i ***/
        public bool IsEnableGasSaverAOCLink()
        {
            // Always true for this model.
            return (true);
        }

        //*** 1濃度しか無い ***/
        public bool IsOnly1LineAvailable()
        {
            // False fits GetDetectorChannelMax and LineChToCh, which both accept a second line.
            return false;
        }

        //*** 排出ガスの存在 ***
        // Detector=BID　AND フローユニット=MainAFC(BID用)
        public bool IsExistDischargedGasOnDetector(short nDetectorType, short nFlowUnitType)
        {
            // Needs both a BID detector and the DAPC_BID flow unit; BID with any other unit gives
            // false.
            if ((int)Det_ID.BID != nDetectorType)
            {
                return false;
            }
            if ((int)FlowUnitType.DAPC_BID != nFlowUnitType)
            {
                return false;
            }
            return true;
        }

        //*** 排出ガスPgmの存在***
        // Detector=BID　AND フローユニット=MainAFC(BID用)
        public bool IsExistDischargedGasPgmOnDetector(short nDetectorType, short nFlowUnitType) 
        {
            // Same two conditions as IsExistDischargedGasOnDetector.
            if ((int)Det_ID.BID != nDetectorType)
            {
                return false;
            }
            if ((int)FlowUnitType.DAPC_BID != nFlowUnitType)
            {
                return false;
            }
            return true;
        }

        //*** Calculate Discharged Gas Pressure ***
        public float CalcDischargedGasPressure(float fDischargedGasFlow)
        {
            float fPressure;
            // Two linear pieces that meet at 72.66: 36.33 gives 36.33 / 3.633 = 10.0, 72.66 gives
            // 20.0, and just above the break (72.66 + 5.7) / 3.918 = 78.36 / 3.918 = 20.0 again;
            // 100 gives 105.7 / 3.918 ≈ 26.98.
            if (0 <= fDischargedGasFlow && fDischargedGasFlow <= 72.66F)
            {
                fPressure = fDischargedGasFlow / (float)3.633;
            }
            else if (72.66F < fDischargedGasFlow)
            {
                fPressure = (fDischargedGasFlow + (float)5.7) / (float)3.918;
            }
            else
            {
                // Negative flows fail both tests and give 0, as does NaN, since every comparison
                // with NaN is false.
                fPressure = 0.0F;
            }
            return fPressure;
        }

        //*** IS INJパネルのREF.GASの入力可否設定の存在***
        // Injector＝SInj　AND　Flow　UNITがDetEPCの場合
        // Injector＝CAR　AND　Flow　UNITがDetEPCの場合
        public bool IsExistRefGasOnInj(short nInjType, short nFlowType)
        {
            // Either SINJ or FLCN_ONLY qualifies, each only together with the DAFC flow unit.
            if ((Int16)Inj_ID.SINJ == nInjType && (Int16)FlowUnitType.DAFC==nFlowType ||
            (Int16)Inj_ID.FLCN_ONLY==nInjType && (Int16)FlowUnitType.DAFC==nFlowType)
            {
                return true;
            }
            return false;
        }

        //*** 2021.04.07 Injector Parameter CarrierGasのActive/Inactive設定 ***
        // Injector＝CAR　AND　ヒーターユニットがなし　AND　フローユニットがなしではない場合
        public bool IsUsedCarrierGasContollerOnInj(short nInjType, short nHeaterType, short nFlowType)
        {
            // All three must hold: FLCN_ONLY, no heater and some flow unit. FLCN_ONLY with
            // HeaterType.None and AFC_PU gives true; the same with any heater, or with flow unit
            // None, gives false.
            if ((Int16)Inj_ID.FLCN_ONLY != nInjType)
            {
                return false;
            }
            if ((Int16)HeaterType.None != nHeaterType)
            {
                return false;
            }
            if ((Int16)FlowUnitType.None == nFlowType)
            {
                return false;
            }
            
            return true;
        }

        //*** INJ設定有無 ***
        // Injector＝PCut
        public bool IsExistPreCutInj(short nInjType)
        {
            // Only PCUTINJ counts.
            if ((Int16)Inj_ID.PCUTINJ == nInjType)
            {
                return true;
            }
            return false;
        }

        //*** ヒーター使用有無 ***
        //ヒータ設定がNoneならば、使用無し
        public bool IsExistHeaterOnInj(short nHeaterType)
        {
            // Any heater type other than None counts as a heater.
            if ((Int16)HeaterType.None == nHeaterType )
            {
                return false;
            }
            return true;
        }

        public bool IsExistRefGasOnDet(short nDetType, short nDetAPCType)
        {
            // Detectorタイプが「TCD XL」かつ「Flow Unit」のタイプがDetMFCの場合リファレンスガスを選択可能とする。
            if ((short)Det_ID.TCD_L == nDetType && (short)FlowUnitType.DAMC == nDetAPCType )
            {
                // Parallels IsExistMakeupOnDetector, where TCD_L likewise needs DAMC.
                return true;
            }
            return false;
        }

        //*** 2021.05.18 IS DET パネルのMakeup付属をリファレンスガスとして使用することの設定の存在 ***
        //計測器タイプECD&HeaterType=ECD
        public bool IsMakeupGasAsECDGas(short nDetType, short nHeaterType)
        {
           // ECD_EX must pair with ECD90 and ECD with the ECD heater; crossed pairs such as ECD
           // with ECD90 give false.
           if (((short)Det_ID.ECD_EX == nDetType && (short)HeaterType.ECD90 == nHeaterType) ||
               ((short)Det_ID.ECD == nDetType && (short)HeaterType.ECD == nHeaterType))
            {
                return true;
            }
            return false;
        }

        public void GetPrimaryPressString(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strParam, short nSetting, short nGasPressUnit) 
        {
            double valueFrom = 0.0;	// 表示したいキャリア圧力 [kPa]
            double valueTo = 0.0;	// 表示したいキャリア圧力 [kPa]
            double valueFromCnv = 0.0;	// 表示したい単位に変換されたキャリア圧力
            double valueToCnv = 0.0;	// 表示したい単位に変換されたキャリア圧力

            // Undefined settings match no case below, so both ends stay 0 and the text becomes
            // "0.0-0.0" for kPa.
            PrimaryPressure setting = (PrimaryPressure)Enum.ToObject(typeof(PrimaryPressure), nSetting);
            switch(setting)
            {
                // The ranges are held in kPa: 300-500, 500-900 and 900-980 for the three settings,
                // and are converted only afterwards.
                case PrimaryPressure.e400:
                    valueFrom = 300;
                    valueTo = 500;
                    break;
                case PrimaryPressure.e600:
                    valueFrom = 500;
                    valueTo = 900;
                    break;
                case PrimaryPressure.e980:
                    valueFrom = 900;
                    valueTo = 980;
                    break;
            }

            // Both ends convert from kPa into the requested unit; e600 in bar gives "5.00-9.00",
            // and e400 in psi gives 300 / 6.895 ≈ 43.51 and 500 / 6.895 ≈ 72.52, shown as
            // "43.5-72.5".
            valueFromCnv = ConvertPressureUnit(valueFrom, (int)PressUnit.kPa, nGasPressUnit);
            valueToCnv = ConvertPressureUnit(valueTo,   (int)PressUnit.kPa, nGasPressUnit);
            switch( nGasPressUnit )
            {
                case (short)PressUnit.kPa:    // kPa
                    strParam = String.Format("{0:F1}-{1:F1}", valueFromCnv, valueToCnv);
                    break;
                case (short)PressUnit.bar:    // bar
                    // bar alone gets two decimals, since its values are a hundredth of the kPa
                    // figures.
                    strParam = String.Format("{0:F2}-{1:F2}", valueFromCnv, valueToCnv);
                    break;
                case (short)PressUnit.psi:    // psi
                    strParam = String.Format("{0:F1}-{1:F1}", valueFromCnv, valueToCnv);
                    break;
                default:
                    // For an unknown unit ConvertPressureUnit returns the kPa values unchanged, so
                    // e400 shows "300.0-500.0"; String.Format uses the current culture, so the
                    // decimal separator may be a comma.
                    strParam = String.Format("{0:F1}-{1:F1}", valueFromCnv, valueToCnv);
                    break;
            }
        }

        //*** PrintItemでのHistoryの存在 ***
        public bool IsExistStatusTraceForPrintItem()
        {
            // Print-item queries in this class take no arguments and return constants; among them
            // only purge flow on injection and analog input on detector answer false.
            return true;        // Historyは存在します
        }

        //*** PrintItemでのGC AtmをCOMP扱いで表示するか ***/
        public bool IsExistAtmCompForPrintItem()
        {
            return true;
        }

        //*** PrintItemでのAuto Power Onをのを表示するか ***/
        public bool IsExistAutoPowerOnForPrintItem()
        {
            return true;
        }

        //*** PrintItemでのSystemTimeを表示するか ***/
        public bool IsExistSystemTimeForPrintItem()
        {
            return true;
        }

        //*** PrintItemでのSystemのonModeを表示するか ***/
        public bool IsExistSystemOnModeForPrintItem()
        {
            return true;
        }

        //*** PrintItemでのColumn Ovenを表示するか ***/
        public bool IsExistCrcColumnOvenForPrintItem()
        {
            return true;
        }

		public bool IsExistRelay1To8ForPrintItem()
		{
			return true;
		}

		public bool IsExistRelay9To16ForPrintItem()
		{
			return true;
		}

        //*** PrintItemでのINJECTIONを表示するか ***/
        public bool IsExistInjectionForPrintItem()
        {
            return true;
        }

        //*** PrintItemでのCarrierGASを表示するか ***/
        public bool IsExistCarrierGasForPrintItem()
        {
            return true;
        }

        //*** PrintItemでのFlowを表示するか ***/
        public bool IsExistFlowOnInjectionForPrintItem()
        {
            return true;
        }

        //*** PrintItemでのFlow Slotを表示するか ***/
        public bool IsExistFlowSlotOnInjectionForPrintItem()
        {
            return true;
        }

        //*** PrintItemでのPurge Flowを表示するか ***/
        public bool IsExistPurgeFlowOnInjectionForPrintItem()
        {
            return false;
        }

        //*** PrintItemでのNoPurgeAPCを表示するか ***/
        public bool IsExistNoPurgeAPCOnInjectionForPrintItem()
        {
            return true;
        }

        //*** PrintItemでのSeptum Countsを表示するか ***/
        public bool IsExistSeptumCountsForPrintItem()
        {
            return true;
        }

        //*** OptionSettings>GasFlowのガス圧表示設定の設定文字列取得 ***/
        public void GetGasPressUnitViewSetting(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			ref string strName, short nSetting)
        {
            // 0 gives the normal view text, 1 the added-pressure view text, and any other value an
            // empty string.
            if( 0 == nSetting )			    // Normal設定
            {
                strName = Properties.Resources.IDS_GASPRESSVIEW_NORMAL;
            }
            else if (1 == nSetting)	        // 圧力追加設定
            {
                strName = Properties.Resources.IDS_GASPRESSVIEW_ADD;
            }
            else
            {
                strName = "";
            }
        }

        public bool IsExistColumnForPrintItem()
        {
            return true;
        }

        public bool IsExistAnalogInputOnDetectorForPrintItem()
        {
            return false;
        }

        public bool IsExistDetectTypeOnDetectorForPrintItem()
        {
            return true;
        }

        public bool IsExistFilterTimeConstOnDetectorForPrintItem()
        {
            return true;
        }

        public bool IsExistHeaterOnDetectorForPrintItem()
        {
            return true;
        }

        public bool IsExistFlowOnDetectorForPrintItem()
        {
            return true;
        }

        public bool IsExistEcdFrequencyOnDetectorForPrintItem()
        {
            return true;
        }

        public bool IsExistUnitTypeOnAddHeaterForPrintItem()
        {
            return true;
        }

        public bool IsExistSlotOnAddFlowForPrintItem()
        {
            return true;
        }

        //*** 圧力単位変換 ***
        public double ConvertPressureUnit(double dPressure, int nNowUnit, int nNextUnit)
        {

            // Converts only between kPa, bar and psi; the same unit, or any unknown unit on either
            // side, returns the input unchanged. 100 kPa gives 1 bar, 1 bar gives 100 / 6.895 ≈
            // 14.50 psi, and 10 psi gives 68.95 kPa.
            switch (nNowUnit)
            {
                case (int)PressUnit.kPa: // now: kPa
                    switch (nNextUnit)
                    {
                        case (int)PressUnit.bar: // kPa -> bar
                            dPressure = dPressure / 100.0;
                            break;
                        case (int)PressUnit.psi: // kPa -> psi
                            // Every psi conversion uses this one factor, so kPa to psi and back
                            // returns the input up to floating-point rounding.
                            dPressure = dPressure / 6.894999980926514;
                            break;
                    }
                    break;
                case (int)PressUnit.bar: // now: bar
                    switch (nNextUnit)
                    {
                        case (int)PressUnit.kPa: // bar -> kPa
                            dPressure = dPressure * 100.0;
                            break;
                        case (int)PressUnit.psi: // bar -> psi
                            dPressure = dPressure * 100.0 / 6.894999980926514;
                            break;
                    }
                    break;
                case (int)PressUnit.psi: // now: psi
                    switch (nNextUnit)
                    {
                        case (int)PressUnit.kPa: // psi -> kPa
                            dPressure = dPressure * 6.894999980926514;
                            break;
                        case (int)PressUnit.bar: // psi -> bar
                            dPressure = dPressure * 6.894999980926514 / 100.0;
                            break;
                    }
                    break;
            }

            return dPressure;
        }

		public bool IsExistheaterOnDetector(short nType, short nHeaterType)
		{
			// Only the heater type matters; None gives false and any other value true.
			if (nHeaterType == (short)HeaterType.None)
			{
				return false;
			}
			return true;
		}

		public void GetHeliumPurifier(ref string strParam, short nParam)
        {
			// Values below 0 or above 8 give IDS_NONE before the switch, the same string 0 and the
			// default branch give.
			if (nParam < 0 || nParam > 8)
			{
				strParam = Properties.Resources.IDS_NONE;
				return;
			}

			switch (nParam)
			{
				case 0:
					strParam = Properties.Resources.IDS_NONE;
					break;
				// 1 to 4 map to IDS_CAR1..IDS_CAR4 and 5 to 8 to IDS_DETAPC1..IDS_DETAPC4, so 6
				// gives IDS_DETAPC2.
				case 1:
					strParam = Properties.Resources.IDS_CAR1;
					break;
				case 2:
					strParam = Properties.Resources.IDS_CAR2;
					break;
				case 3:
					strParam = Properties.Resources.IDS_CAR3;
					break;
				case 4:
					strParam = Properties.Resources.IDS_CAR4;
					break;
				case 5:
					strParam = Properties.Resources.IDS_DETAPC1;
					break;
				case 6:
					strParam = Properties.Resources.IDS_DETAPC2;
					break;
				case 7:
					strParam = Properties.Resources.IDS_DETAPC3;
					break;
				case 8:
					strParam = Properties.Resources.IDS_DETAPC4;
					break;
                default:
                    strParam = Properties.Resources.IDS_NONE;
                    break;
			}
        }

        //*** DateTimeのField値をT2に送信する形式(16進字列)に変換する ***
        public void EncodeDateTime(ref string dateTimeString, out string encodeString)
        {
            // Set first so that every failure path leaves an empty string.
            encodeString = string.Empty;

            try
            {
                // Convert.ToDateTime parses with the current culture, so the text must be in a
                // format that culture accepts.
                DateTime dt = Convert.ToDateTime(dateTimeString);

                // .net FrameworkのTicksをWindowsのFILETIMEに変換する
                Int64 ft = dt.ToFileTime();

                // ToFileTime above treats the parsed value as local time and converts it to UTC;
                // GetBytes yields eight bytes in machine order, low byte first on little-endian
                // hardware, and each becomes two uppercase hex digits, so the result is 16
                // characters, with PadLeft turning a byte of 10 into "0A".
                byte[] rawValues = BitConverter.GetBytes(ft);
                foreach (byte rawValue in rawValues)
                {
                    encodeString += Convert.ToString(rawValue, 16).ToUpper().PadLeft(2, '0');
                }
            }
            catch (Exception)
            {
                // A parse failure, or a date earlier than FILETIME can hold, ends here with an
                // empty string.
                encodeString = string.Empty;
            }
        }

        //*** 16進字列形式のFILETIMEを日付文字列に変換する ***
        public void DecodeDateTime(ref string encodeString, out string dateTimeString)
        {
            DateTime dt;

            if (string.IsNullOrEmpty(encodeString))
            {
                // A null or empty input is not an error: it yields today's date.
                dt = DateTime.Now;
            }
            else
            {
                // Two hex digits per byte, rounded up, so an odd-length string gives its last
                // digit a byte of its own: "ABC" becomes 0xAB and 0x0C.
                int length = (int)Math.Ceiling(encodeString.Length / 2.0);
                byte[] rawValues = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    int index = 2 * i;
                    if (index + 2 > encodeString.Length)
                    {
                        rawValues[i] = Convert.ToByte(encodeString.Substring(index), 16);
                    }
                    else
                    {
                        rawValues[i] = Convert.ToByte(encodeString.Substring(index, 2), 16);
                    }
                }

                // WindowsのFILETIMEを.net FrameworkのDateTimeに変換する
                Int64 ft = BitConverter.ToInt64(rawValues, 0);
                // ToInt64 above reads the first eight bytes in machine order, the order
                // EncodeDateTime writes, so its 16-digit output round-trips; fewer than 16 digits
                // give fewer than eight bytes and throw out of this method, which has no catch,
                // and digits past 16 are ignored. FromFileTime converts the UTC value back to
                // local time.
                dt = DateTime.FromFileTime(ft);
            }

            // "d" is the current culture's short date pattern, so the time of day is dropped:
            // encoding a date and time and decoding it gives back only the date.
            dateTimeString = dt.ToString("d");
        }

        //*** INJ Advanced設定の有無 ***
        public bool IsExistINJAdvancedOnInjPort(short nInjType, short nFlowType, short nFlowControlMode)
        {
            bool existFlag = false;

            // SPL, PTV and PCUTINJ always have advanced settings; OCI and WBI only when
            // nFlowControlMode is 2; FLCN_ONLY only with AFC_PU or AFC_PrecutInj; any other
            // injector gives false.
            if ((Int16)Inj_ID.SPL == nInjType || (Int16)Inj_ID.PTV == nInjType ||
                (Int16)Inj_ID.PCUTINJ == nInjType)
            {
                existFlag = true;
            }
            else if ((Int16)Inj_ID.OCI == nInjType || (Int16)Inj_ID.WBI == nInjType)
            {
                if (2 == nFlowControlMode)
                {
                    existFlag = true;
                }
            }
            else if ((Int16)Inj_ID.FLCN_ONLY == nInjType)
            {
                if ((Int16)FlowUnitType.AFC_PU == nFlowType || (Int16)FlowUnitType.AFC_PrecutInj == nFlowType)
                {
                    existFlag = true;
                }
            }

            return existFlag;
        }

        //*** 高圧注入設定の有無 ***
        public bool IsExistHighPressInjOnInjPort(short nInjType, short nFlowType)
        {
            bool existFlag = false;

            // Only the flow unit decides: AFC_PU or AFC_PrecutInj give true for any injector.
            switch (nFlowType)
            {
                case (short)FlowUnitType.AFC_PU:     // CPUコントロールAFC
                case (short)FlowUnitType.AFC_PrecutInj:   // PCUTINJ
                    existFlag = true;
                    break;
            }

            return existFlag;
        }

        //*** キャリアガスセーバー設定の有無 ***
        public bool IsExistCarrierGasSaverOnInjPort(short nInjType, short nFlowType, short nSplitMode)
        {
            bool existFlag = false;

            if ((Int16)FlowUnitType.AFC_PU == nFlowType || (Int16)FlowUnitType.AFC_PrecutInj == nFlowType)
            {
                // The gas saver exists for Split or Splitless, while the splitter hold below needs
                // Split alone; AFC_PU with Splitless gives saver true and hold false.
                if ((short)SPLMode.Split == nSplitMode || (short)SPLMode.Splitless == nSplitMode)
                {
                    existFlag = true;
                }
            }

            return existFlag;
        }

        //*** スプリッタホールド設定の有無 ***
        public bool IsExistSplitterHoldOnInjPort(short nInjType, short nFlowType, short nSplitMode)
        {
            bool existFlag = false;

            if ((Int16)FlowUnitType.AFC_PU == nFlowType || (Int16)FlowUnitType.AFC_PrecutInj == nFlowType)
            {
                if ((short)SPLMode.Split == nSplitMode)
                {
                    existFlag = true;
                }
            }

            return existFlag;
        }
    
        //*** ColumnRightの有無 ***/
        public bool IsExistDualColumn(short nInjType, short nInjFlowType)
        {
            // Either condition suffices: DINJ with any flow unit, or a DAFC flow unit with any
            // injector.
            if ((Int16)Inj_ID.DINJ == nInjType ) // 該当
            {
                return true;
            }
            if ((Int16)FlowUnitType.DAFC == nInjFlowType) // 該当
            {
                return true;
            }
            return false;
        }

        //*** Headspace Parameter                                    ***/
        //***  Status                                                 ***/
        public int GetHSStatusID(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			string strStatus, short nHSType)
        {
            // Passes the arguments straight to the headspace helper and returns its ID unchanged.
            return(_hssRes.GetHSStatusID(strStatus, nHSType));
        }

        public void GetHSStausString(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			out string strName, int nStatusID, short nHSType)
        {
            string fileName = "";
            // The helper writes through a local that starts as "", which is then copied to the out
            // parameter, so if the helper leaves it untouched the caller gets an empty string.
            _hssRes.GetHSStausString(ref fileName, nStatusID, nHSType);
            strName = fileName;
        }

        //*** 追加ヒーターのTemp指定の有無を取得する ***
        public bool IsExistTempPgmOnAddHeater(short deviceID, short heaterPort, short heaterType)
        {
            bool existFlag = false;

            // Only the port decides: SatelliteOven gives true and every other port, including
            // undefined values, false.
            HeaterPort port = (HeaterPort)Enum.ToObject(typeof(HeaterPort), heaterPort);
            switch (port)
            {
                case HeaterPort.SatelliteOven:  // SATELLITE
                    existFlag = true;
                    break;
                default:
                    existFlag = false;
                    break;
            }

            return existFlag;
        }

        //*** SINJのModeを文字に直す ***
        public string GetInjModeStringForSINJ(short nMode)
        {
            string modeStr = "";
            
            // SINJ modes reuse the SPLMode codes: Split gives IDS_SINJ_MODE_DUAL, Splitless
            // IDS_SINJ_MODE_MAIN and Direct IDS_SINJ_MODE_SUB; any other code returns the initial
            // empty string.
            switch (nMode)
            {               
                case (short)SPLMode.Split:
                    modeStr = Properties.Resources.IDS_SINJ_MODE_DUAL;
                    break;
                case (short)SPLMode.Splitless:
                    modeStr = Properties.Resources.IDS_SINJ_MODE_MAIN;
                    break;
                case (short)SPLMode.Direct:
                    modeStr = Properties.Resources.IDS_SINJ_MODE_SUB;
                    break;
                default:
                    break;
            }
            return modeStr;
        }
    }
}

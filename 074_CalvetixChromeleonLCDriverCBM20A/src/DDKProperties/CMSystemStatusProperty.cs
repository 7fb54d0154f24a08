/*
 * Turns raw status words from an LC system controller and an optional PDA detector into one
 * display text and one color code, and writes them to a string property and an int color property.
 * Update checks the connection state first. In controller mode it reads integer key values and an
 * XML status document from the controller, runs them through the fixed-order check chain in
 * ConvertSystemControllerStatus, and then overlays the autosampler bits and the PDA status. The
 * numeric order of EnumSystemStatus serves as priority, and each overlay can only replace the
 * status with a lower-valued one. In standalone mode only the PDA status is shown, while
 * NotifyDisconnected writes the NotConnected text and color directly. The conversion methods are
 * static and take raw values, so they can be exercised without a device.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using IUniversalStatus = Calvetix.UniversalControl.KeyValueInterfaces;


namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// LC20ADのシステムのステータスの定義(ValueTableProperty)
    /// Fatalエラーの判定には機器が返すErrorの条件値が必要なため機器から取得する[CR88]
    /// ・ステータス表示に関してはフローが定義されていないので出来る限りAUTが定義しているものを採用しています[Z[LC20]-04-3-A-1]
    /// </summary>
    public class CMSystemStatusProperty : CMProperty, ICMMonitoringPropery, ICMNotifyDisconnectedProperty
    {
        //Statusカラー管理値
        private const int ColorDisconnect = 0;
        /// <summary>
        /// ColorProcessing (1) is the fallback color: both text-mapping methods start with it and
        /// keep it for every status that does not set its own, such as Pause, Purge or any waiting
        /// state.
        /// </summary>
        private const int ColorProcessing = 1;
        /// <summary>
        /// ColorRunning (2) is set only for Running in the system mapping, and only for Measuring
        /// and Running in the PDA mapping.
        /// </summary>
        private const int ColorRunning = 2;
        /// <summary>
        /// ColorError (3) marks only Error and PdaError in the system mapping, but every error-like
        /// PDA status in the PDA mapping; NotReady states such as SILDoorOpen keep the processing
        /// color.
        /// </summary>
        private const int ColorError = 3;
        /// <summary>
        /// ColorReady (4) is the largest color constant, so CreateStatusColorPossibleValues reports
        /// it as the top of the color range.
        /// </summary>
        private const int ColorReady = 4;

        #region 機器から取得するステータス
        /// <summary>
        /// LC CBM-20Aのステータス
        /// </summary>
        [Flags]
        public enum CBMStatus1
        {
            /// <summary>
            /// A raw Status1 of 0 casts to None, so every Status1 test in
            /// ConvertSystemControllerStatus fails and only the other words can change the Ready
            /// result.
            /// </summary>
            None = 0x00000000,
            /// <summary>
            /// bit:0 : Ready
            /// </summary>
            LC_READY = 0x00000001,
            /// <summary>
            /// bit:1 : CTO not ready
            /// </summary>
            LC_CTONOTREADY = 0x00000002,
            /// <summary>
            /// bit:2 : LC_RUN
            /// </summary>
            LC_RUN = 0x00000004,
            /// <summary>
            /// bit:3 : LC_PAUSE
            /// </summary>
            LC_PAUSE = 0x00000008,
            /// <summary>
            /// bit:5 : LC_HOLD
            /// </summary>
            LC_HOLD = 0x00000020,
            /// <summary>
            /// bit:6 : LC_ERROR
            /// </summary>
            LC_ERROR = 0x00000040,
            /// <summary>
            /// bit:8 : LC_ACTIVATE
            /// </summary>
            LC_ACTIVATE = 0x00000100,
            /// <summary>
            /// bit:9 : LC_FRC_COL
            /// </summary>
            LC_FRC_COL = 0x00000200,
            /// <summary>
            /// bit:10 : Wait PAC
            /// </summary>
            LC_WAITPAC = 0x00000400,
            /// <summary>
            /// bit:11 : Purge
            /// </summary>
            LC_PURGE = 0x00000800,
            /// <summary>
            /// bit:14 : Wait CTO
            /// </summary>
            LC_WAITCTO = 0x00004000,
            /// <summary>
            /// bit:15 : LC_SLEEP
            /// </summary>
            LC_SLEEP = 0x00008000,
            /// <summary>
            /// bit:17 : Wait Supp
            /// </summary>
            LC_WAITSUPP = 0x00020000,
        }

        /// <summary>
        /// CBMステータス状態2
        /// CBM_ST2_Bで始まる変数 ビット値定義
        /// </summary>
        [Flags]
        public enum CBMStatus2
        {
            /// <summary>
            /// LC_PUMP_PURGE_M and LC_DRAIN_OPEN share 0x10, LC_PRETEATMENT and LC_WAIT_TIME share
            /// 0x80, and LC_RESERVE2 and LC_SILDOOR_OPEN share 0x4000, so a test for either name of
            /// a pair checks the same bit. The top member needs unchecked((int)0x80000000) because
            /// that value exceeds int.MaxValue; a Status2 word with bit 31 set arrives as a
            /// negative int and still casts bit for bit.
            /// </summary>
            None = 0x00000000,
            /// <summary>
            /// Bit 0: A-ch purge
            /// </summary>
            LC_PUMP_PURGE_A = 0x00000001,
            /// <summary>
            /// Bit 1: B-ch purge
            /// </summary>
            LC_PUMP_PURGE_B = 0x00000002,
            /// <summary>
            /// Bit 2: C-ch purge
            /// </summary>
            LC_PUMP_PURGE_C = 0x00000004,
            /// <summary>
            /// Bit 3: D-ch purge
            /// </summary>
            LC_PUMP_PURGE_D = 0x00000008,
            /// <summary>
            /// bit 4 and bit 5: Mixer module purging
            /// </summary>
            LC_PUMP_PURGE_M = 0x00000010,
            /// <summary>
            /// bit 4
            /// DRAIN_OPEN
            /// </summary>
            LC_DRAIN_OPEN = 0x00000010,
            /// <summary>
            /// bit 6: PUMP pump ON/OFF (ON)
            /// </summary>
            LC_PUMP_ON = 0x00000020,
            /// <summary>
            /// bit7 : OVEN ON/OFF (ON)
            /// </summary>
            LC_OVEN_ON = 0x00000040,
            /// <summary>
            /// bit 7 : Preteatment
            /// </summary>
            LC_PRETEATMENT = 0x00000080,
            /// <summary>
            /// bit 7 : LC_WAIT_TIME
            /// </summary>
            LC_WAIT_TIME = 0x00000080,
            /// <summary>
            /// bit 8 : LC_WAIT_BASELINE
            /// </summary>
            LC_WAIT_BASELINE = 0x00000100,
            /// <summary>
            /// bit 9 : LC_COOL_DOWN
            /// </summary>
            LC_COOL_DOWN = 0x00000200,
            /// <summary>
            /// bit 10 : LC_POWER_OFF
            /// </summary>
            LC_POWER_OFF = 0x00000400,
            /// <summary>
            /// bit11 : LC_START_UP
            /// </summary>
            LC_START_UP = 0x00000800,
            /// <summary>
            /// bit 12 : LC_OVEN_DOOR_OPEN
            /// </summary>
            LC_OVEN_DOOR_OPEN = 0x00001000,
            //bit13 : RESERVEタイプ
            LC_RESERVE1 = 0x00002000,
            //bit14 : RESERVE, LC_SILDOOR_OPEN from 2006/05/18
            LC_RESERVE2 = 0x00004000,
            /// <summary>
            /// bit14 : RESERVE, LC_SILDOOR_OPEN from 2006/05/18
            /// </summary>
            LC_SILDOOR_OPEN = 0x00004000,
            /// <summary>
            /// bit15 : LC_WAIT_INJIN
            /// </summary>
            LC_WAIT_INJIN = 0x00008000,
            /// <summary>
            /// WAIT_DPに変わるbit19 : LC_INJECT_READY
            /// </summary>
            LC_INJECT_READY = 0x00080000,
            /// <summary>
            /// bit22 : CTO A Not Ready
            /// </summary>
            LC_CTO_A_NOT_READY = 0x00400000,/* 22:CTO_A_NOT_READY */
            /// <summary>
            /// bit23 : CTO B Not Ready
            /// </summary>
            LC_CTO_B_NOT_READY = 0x00800000,/* 23:CTO_B_NOT_READY */
            /// <summary>
            /// bit24 : CTO C Not Ready
            /// </summary>
            LC_CTO_C_NOT_READY = 0x01000000,/* 24:CTO_C_NOT_READY */
            /// <summary>
            /// bit25 : CTO D Not Ready
            /// </summary>
            LC_CTO_D_NOT_READY = 0x02000000,/* 25:CTO_D_NOT_READY */
            /// <summary>
            /// 26
            /// </summary>
            LC_ST2_B_CMD_READING = 0x04000000,
            /// <summary>
            /// bit27 : LC_ST2_B_IPURGING_R0
            /// </summary>
            LC_ST2_B_IPURGING_R0 = 0x08000000,
            /// <summary>
            /// bit28 : LC_ST2_B_IPURGING_R1
            /// </summary>
            LC_ST2_B_IPURGING_R1 = 0x10000000,
            /// <summary>
            /// bit29 : LC_ST2_B_IPURGING_R2
            /// </summary>
            LC_ST2_B_IPURGING_R2 = 0x20000000,
            /// <summary>
            /// bit30
            /// </summary>
            LC_ST2_B_IPURGING_RNS = 0x40000000,
            /// <summary>
            /// bit31
            /// </summary>
            LC_ST2_B_IPURGING_INJ = unchecked((int)0x80000000),
        }

        /// <summary>
        /// LC-20CBMのステータス3
        /// STATUS3_BITで始まる値のビット値
        /// </summary>
        [Flags]
        public enum CBMStatus3
        {
            /// <summary>
            /// Status3 carries most of the autosampler door, rack and treatment bits tested in the
            /// NotReady part of the chain. As in Status2, bit 31 uses an unchecked cast, so a
            /// negative word keeps all its flags.
            /// </summary>
            None = 0x00000000,
            /// <summary>
            /// bit0 ローディングステーションの扉が開いている時に1となる
            /// </summary>
            STACK_OPEN = 0x00000001,
            /// <summary>
            /// bit1 ローディングステーションのチェンジ中に1となる
            /// </summary>
            CHANGING_RACK = 0x00000002,
            /// <summary>
            /// bit2 ローディングステーションのチェンジ初期化動作中に1となる
            /// </summary>
            INIT_CHANGER = 0x00000004,
            /// <summary>
            /// bit3 未定義, 旧：[SIL]Inject user start mode waiting
            /// </summary>
            WAIT_SIL = 0x00000008,
            /// <summary>
            /// bit4 未定義, 旧：[SIL]Inject user start mode waiting
            /// </summary>
            MANUAL_PRIME = 0x00000010,
            /// <summary>
            /// bit5 ローディングステーションのチェック中に1となる
            /// </summary>
            CHECKING_RACK = 0x00000020,
            /// <summary>
            /// bit6 オートサンプラのクーラが温調中に1となる
            /// </summary>
            COOLER_NOT_READY = 0x00000040,
            /// <summary>
            /// bit7 濃度測定の濃度対応置き換えの初期化動作中に1となる
            /// </summary>
            INIT_CONC_REPLACEMENT = 0x00000080,
            /// <summary>
            /// bit8 WarmUp(COOL DOWN?)モードなら1
            /// </summary>
            WARM_UP = 0x00000100,
            /// <summary>
            /// bit9 未定義
            /// </summary>
            WAIT_SEQ = 0x00000200,
            /// <summary>
            /// bit13 オートサンプラの扉が開いた状態で1となる
            /// </summary>
            SILDOOR_OPEN = 0x00002000,
            /// <summary>
            /// bit14 オートサンプラの扉が開いた状態で1となる
            /// </summary>
            SAFTY_LOCK = 0x00004000,
            /// <summary>
            /// bit15 オートサンプラのポンプパージ動作中に1となる
            /// </summary>
            SIL_PUMP_PURGE = 0x00008000,
            /// <summary>
            /// bit16 オートサンプラの高速検査動作中に1となる
            /// </summary>
            FAST_MODE = 0x00010000,
            /// <summary>
            /// bit17 オートサンプラ内のローディングステーションがない状態で1となる
            /// </summary>
            CHANGER_NO_RACK = 0x00020000,
            /// <summary>
            /// bit21 オートサンプラのプレトリートメントフェーズ中に1となる
            /// </summary>
            ST3_MON_SIL_PRETREAT = 0x00200000,
            /// <summary>
            /// bit22 オートサンプラのポストツリートメントフェーズ中に1となる
            /// </summary>
            ST3_MON_SIL_POSTTREAT = 0x00400000,
            /// <summary>
            /// bit23 オートサンプラの停止中に1となる
            /// </summary>
            ST3_MON_SIL_STOP = 0x00800000,
            /// <summary>
            /// bit24 プレトリートメント、ポストトリートメント動作がキャンセルされた状態で1となる
            /// </summary>
            ST3_MON_SIL_PURRE_CANCEDED = 0x01000000,
            /// <summary>
            /// bit25 オートサンプラの針が、欠バイアルと他の動作の間で重なっている時に1となる
            /// </summary>
            ST3_MON_OVERLAP_SIL_NOVIAL = 0x02000000,
            /// <summary>
            /// bit26 オートサンプラのローディングステーションの左側トレーが引き出された状態に1となる
            /// </summary>
            ST3_MON_SIL_RACK_OPEN_L = 0x04000000,
            /// <summary>
            /// bit27 オートサンプラのローディングステーションの中央トレーが引き出された状態に1となる
            /// </summary>
            ST3_MON_SIL_RACK_OPEN_M = 0x08000000,
            /// <summary>
            /// bit28 オートサンプラのローディングステーションの右側トレーが引き出された状態に1となる
            /// </summary>
            ST3_MON_SIL_RACK_OPEN_R = 0x10000000,
            /// <summary>
            /// bit29 システムコントローラローディングステーションのトレーが引き出された状態に1となる
            /// </summary>
            ST3_MON_SIL_RACK_OPEN_CTRL = 0x20000000,
            /// <summary>
            /// bit30 オートサンプラの前パネル部の扉が開いた状態で1となる
            /// </summary>
            ST3_MON_SIL_DOOR_OPEN_FPANEL = 0x40000000,
            /// <summary>
            /// bit31 オートサンプラの早見情報が有効だったら1となる
            /// </summary>
            ST3_MON_SIL_NEEDLE_SETTINGS_AVAILABLE = unchecked((int)0x80000000),
        }

        /// <summary>
        /// LC-20CBM CBM_STATUS4
        /// </summary>
        [Flags]
        public enum CBMStatus4
        {
            /// <summary>
            /// Only some Status4 bits are consulted, at two places in the chain. Bit 0 (door) and
            /// bit 2 (Z home) sit among the early NotReady checks. The oven door bits 8 to 11, the
            /// sample cooler bit 4 and the cell temperature bits 5 and 6 are tested last, just
            /// before Ready.
            /// </summary>
            None = 0x00000000,
            /// <summary>
            /// System controller can be operated if SSIL is opened.
            /// </summary>
            ST4_MON_SIL_DOOR_OPEN_CTRL = 0x00000001,
            /// <summary>
            /// bit1 non matching trays were found
            /// </summary>
            ST4_MON_SIL_RACK_ORDER = 0x00000002,
            /// <summary>
            /// bit2 オートサンプラの針がバイアルを刺し終え、バイアルを打ち上げる前に1となる
            /// </summary>
            ST4_MON_SIL_Z_HOME = 0x00000004,
            /// <summary>
            /// bit4 オートサンプラの冷却温調中で1となる
            /// </summary>
            SampleCoolerNotReady = 0x00000010,
            /// <summary>
            /// bit5 RIを使用したかつフローセル(A)の温調が終わっていない時1となる
            /// </summary>
            DetACellTempNotReady = 0x00000020,
            /// <summary>
            /// bit6 RIを使用したかつフローセル(B)の温調が終わっていない時1となる
            /// </summary>
            DetBCellTempNotReady = 0x00000040,
            /// <summary>
            /// bit8 DGB-70(A)のカラムオーブンの扉が開いている
            /// </summary>
            OvenDoorOpenA = 0x100,//bit8  DGB-70(A)のカラムオーブンの扉が開いている
            /// <summary>
            /// bit9 DGB-70(B)のカラムオーブンの扉が開いている
            /// </summary>
            OvenDoorOpenB = 0x000000200,/* bit9  DGB-70(B)のカラムオーブンの扉が開いている */
            /// <summary>
            /// bit10 DGB-70(C)のカラムオーブンの扉が開いている
            /// </summary>
            OvenDoorOpenC = 0x000000400,/* bit10 DGB-70(C)のカラムオーブンの扉が開いている */
            /// <summary>
            /// bit11 DGB-70(D)のカラムオーブンの扉が開いている
            /// </summary>
            OvenDoorOpenD = 0x000000800,/* bit11 DGB-70(D)のカラムオーブンの扉が開いている */
        }

        /// <summary>
        /// LC-20CBM CBM_STATUS5
        /// STATUS5_BITで始まる値のビット値
        /// </summary>
        [Flags]
        public enum CBMStatus5
        {
            /// <summary>
            /// The bits pair up per detector, with the even bit for A and the odd bit for B, for
            /// each of the three 3D states; for example, 0x10 and 0x20 are the two scanning bits.
            /// </summary>
            None = 0x00000000,
            /// <summary>
            /// bit0 : 3Dの設定が有効な状態で1となる
            /// </summary>
            RF3D_DetA_3D_Setted = 0x00000001,
            /// <summary>
            /// bit1 : 3Dの設定が有効な状態で1となる
            /// </summary>
            RF3D_DetB_3D_Setted = 0x00000002,
            /// <summary>
            /// bit2 : 3D計測中を示すPurging中で1となる
            /// </summary>
            RF3D_DetA_3D_Measuring = 0x00000004,
            /// <summary>
            /// bit3 : 3D計測中を示すPurging中で1となる
            /// </summary>
            RF3D_DetB_3D_Measuring = 0x00000008,
            /// <summary>
            /// bit4 : 3Dスキャンオン中で1となる(CBM_STATUS1のbit0がOffとなる)
            /// </summary>
            RF3D_DetA_3D_Scaning = 0x00000010,
            /// <summary>
            /// bit5 : 3Dスキャンオン中で1となる(CBM_STATUS1のbit0がOffとなる)
            /// </summary>
            RF3D_DetB_3D_Scaning = 0x00000020,
        }

        /// <summary>
        /// CBM_STATUS6
        /// </summary>
        public enum CBMStatus6
        {
            /// <summary>
            /// The values are single bits. Bits 0 to 2 are initializing, shutdown sequencing and
            /// power down, bits 11 to 14 are purge A2 to D2, bit 15 is maintenance validation, and
            /// bits 17 to 24 are ManualPrime17 to ManualPrime24; the Dum members fill the gaps.
            /// </summary>
            None = 0x00000000,
            /// <summary>
            /// CBM_STATUS6_Initializing
            /// </summary>
            Initializing = 0x00000001,
            /// <summary>
            /// CBM_STATUS6_ShutdownSequencing
            /// </summary>
            ShutdownSequencing = 0x00000002,

            /// <summary>
            /// CBM_STATUS6_PowerDown
            /// </summary>
            PowerDown = 0x00000004,

            /// <summary>
            /// Dum3 through Dum10 take bits 3 to 10 in order, so each number in the name equals its
            /// bit position; for example, Dum3 = 0x08 = bit 3 and Dum10 = 0x400 = bit 10.
            /// </summary>
            Dum3 = 0x00000008,
            Dum4 = 0x00000010,
            Dum5 = 0x00000020,
            Dum6 = 0x00000040,
            Dum7 = 0x00000080,
            Dum8 = 0x00000100,
            Dum9 = 0x00000200,
            Dum10 = 0x00000400,

            /// <summary>
            /// CBM_STATUS6_PurgeA2
            /// </summary>
            PurgeA2 = 0x00000800,

            /// <summary>
            /// CBM_STATUS6_PurgeB2
            /// </summary>
            PurgeB2 = 0x00001000,

            /// <summary>
            /// CBM_STATUS6_PurgeC2
            /// </summary>
            PurgeC2 = 0x00002000,

            /// <summary>
            /// CBM_STATUS6_PurgeD2
            /// </summary>
            PurgeD2 = 0x00004000,

            /// <summary>
            /// CBM_STATUS6_MeintananceValidation
            /// </summary>
            MeintananceValidation = 0x00008000,
            /// <summary>
            /// Dum15 has the same value as MeintananceValidation (0x8000, bit 15), so the two names
            /// compare equal. Dum16 takes bit 16.
            /// </summary>
            Dum15 = 0x00008000,
            Dum16 = 0x00010000,

            /// <summary>
            /// CBM_STATUS6_ManualPrime17
            /// </summary>
            ManualPrime17 = 0x00020000,

            /// <summary>
            /// ManualPrime18 through ManualPrime24 continue from ManualPrime17 one bit at a time,
            /// so the number in each name is its bit position; for example, ManualPrime20 =
            /// 0x100000 = 2^20.
            /// </summary>
            ManualPrime18 = 0x00040000,
            ManualPrime19 = 0x00080000,
            ManualPrime20 = 0x00100000,
            ManualPrime21 = 0x00200000,
            ManualPrime22 = 0x00400000,
            ManualPrime23 = 0x00800000,
            ManualPrime24 = 0x01000000,

        }

        /// <summary>
        /// CBM]エラー状態を報告するステータス
        /// </summary>
        [Flags]
        public enum CBMErrorStatus
        {
            /// <summary>
            /// OpticalLinkOff is the only bit defined here. Any ErrorStatus word with bit 0 set
            /// yields the OpticalLinkOff status, unless LC_ERROR in Status1 already returned Error,
            /// because that test comes first.
            /// </summary>
            None = 0x00000000,
            /// <summary>
            /// bit0 : オートサンプラと装置との通信障害により、装置側で異常が発生し、装置要求シーケンスを終了する場合。
            /// </summary>
            OpticalLinkOff = 0x00000001,
        }

        /// <summary>
        /// LC-20CBMのNotReady状態を表すステータス
        /// </summary>
        [Flags]
        public enum CBMNotReadyStatus
        {
            /// <summary>
            /// Only the 0x1 bit of NotReadyStatus is tested. A word of 0x1 gives LocalMode when
            /// neither LC_ERROR nor OpticalLinkOff is set.
            /// </summary>
            None = 0x00000000,
            /// <summary>
            /// bit:8 Local mode
            /// </summary>
            LocalMode = 0x00000001,
        }

        /// <summary>
        /// RID状態を報告するステータス
        /// </summary>
        [Flags]
        public enum EnumStatusRID
        {
            None = 0x00000000,
            RID_A_Purge = 0x00000001,
            RID_B_Purge = 0x00000002,
            RID_AutoPurge = 0x00000080,
        }

        /// <summary>
        /// RIDの状態を表すステータス
        /// </summary>
        [Flags]
        public enum RIDStatus
        {
            /// <summary>
            /// Both RidStatus1 and RidStatus2 are cast to this one layout, and the same masks are
            /// tested in each word, so either RID word alone can trigger a result.
            /// </summary>
            None = 0x00000000,
            FatalError = 0x00000001,
            Alarm = 0x00000002,
            /// <summary>
            /// SeekingHome, CalcOptimumAmountLight and RunningMidEn are the three bits
            /// RIDetectorIsWaiting looks for. Any one of them in either word gives
            /// WaitingForRIDetector, provided no earlier check in the chain matched.
            /// </summary>
            SeekingHome = 0x00000004,
            ExecuteBalance = 0x00000008,
            CalcOptimumAmountLight = 0x00000020,
            RunningMidEn = 0x00000040,
            /// <summary>
            /// ExecutinAutopurge (0x80) in either word returns ExecutingRIDetectorAutopurge. That
            /// test comes before the column oven checks, so an auto purge is shown even while an
            /// oven is not ready.
            /// </summary>
            ExecutinAutopurge = 0x00000080,
            BalanceOver = 0x00020000,
            RacorderRangeOver = 0x00040000,
            PackRangeOver = 0x00080000,
        }

        /// <summary>
        /// SIL状態を報告するステータス
        /// </summary>
        [Flags]
        public enum EnumStatusSIL
        {
            /// <summary>
            /// These bits come from the SilStatus node of the controller XML, not from a key value.
            /// They are applied only after the controller conversion, in
            /// AddAutosamplerStatusInSystemStatus.
            /// </summary>
            None = 0x0000,
            /// <summary>
            /// SIL_INSTALLED is used twice: on its own it keeps WaitingForStartSignal, and together
            /// with SIL_INJECT it can lower the status to Pretreatment.
            /// </summary>
            SIL_INSTALLED = 0x0001,
            SIL_INJECT = 0x0002,
            /// <summary>
            /// SIL_TRANSMIT is tested first, so it wins over the inject, stop and rinse bits
            /// whenever the current status is numerically above Transmitting.
            /// </summary>
            SIL_TRANSMIT = 0x0004,
            /// <summary>
            /// SIL_RINSE is tested last and yields Rinsing only when no earlier SIL branch
            /// returned.
            /// </summary>
            SIL_RINSE = 0x0008,
            SIL_ERROR = 0x0020,
            /// <summary>
            /// SIL_STOP is tested before SIL_RINSE, so a word carrying both (0x48) gives Stopping.
            /// </summary>
            SIL_STOP = 0x0040,
        }
        #endregion

        #region CM用の独自ステータス
        /// <summary>
        /// 機器が返すErrorのタイプ
        /// </summary>
        public enum EnumErrorType
        {
            /// <summary>
            /// DDKパースエラーの場合に設定する、機器から取得するエラータイプには無い値
            /// </summary>
            Unknown = -2,
            /// <summary>
            /// ユーザが確認できるエラーが起きていない状態(CMプロパティのErrorコードは0)
            /// </summary>
            NoError = -1,
            /// <summary>
            /// Warning(機器から取得できるステータス値)
            /// </summary>
            Warning = 0,
            /// <summary>
            /// Error(機器から取得できるステータス値)
            /// </summary>
            Error = 1,
            /// <summary>
            /// 装置立ち上げ時に発生するエラーを優先的に表示するために
            /// </summary>
            Fatal = 2
        }
        /// <summary>
        /// システムステータス。値が小さいほど優先度が高い
        /// </summary>
        public enum EnumSystemStatus
        {
            /// <summary>
            /// CMドライバが初期化状態
            /// </summary>
            NotInitialized = -2,
            /// <summary>
            /// CMドライバが初期化済みでDriverConfigurationのオブジェクトにシミュレートが含まれる
            /// </summary>
            Offline = -1,
            /// <summary>
            /// 接続が成功していない(ユーザが接続許可をしていない状態などが含まれる)
            /// </summary>
            NotConnected = 0,

            #region PowerDown
            /// <summary>
            /// システムステータスがPower down
            /// </summary>
            IntegratedLC_PowerDown,

            /// <summary>
            /// システムステータスがShutdown sequencing
            /// </summary>
            IntegratedLC_ShutdownSequencing,
            #endregion

            #region Initializing
            /// <summary>
            /// システムステータスがInitializing
            /// Integrated LC_Initializing
            /// </summary>
            IntegratedLC_Initializing,
            #endregion

            #region PDAフローには入っていないNonReady
            #region FatalError
            /// <summary>
            /// 通常のドライバ処理で返却されるError
            /// </summary>
            Error,

            /// <summary>
            /// システムステータスがメンテナンスバリデーション
            /// Integrated LC_MeintenanceValidation
            /// </summary>
            IntegratedLC_MeintenanceValidation,

            /// <summary>
            /// PDA立ち上げエラー
            /// </summary>
            PdaNotConnected,
            /// <summary>
            /// PDAフローセルが接続されていない
            /// </summary>
            PdaNotConnectCell,
            /// <summary>
            /// PDAフローセルが登録されていない
            /// </summary>
            PdaNotRegisterCell,
            /// <summary>
            /// PDA露光が調整されていない
            /// </summary>
            PdaNotAdjustExposureTime,
            /// <summary>
            /// PDAの波長が調整されていない
            /// </summary>
            PdaCalibrateWavelength,
            /// <summary>
            /// PDA 何らかのエラー
            /// </summary>
            PdaError,
            #endregion
            #region NotReady
            /// <summary>
            /// オートサンプラの通信障害
            /// CBMErrorStatus.OpticalLinkOff
            /// </summary>
            OpticalLinkOff,
            /// <summary>
            /// LC-20CBMのNotReady状態を表すステータス CBMNotReadyStatus.LocalMode
            /// </summary>
            LocalMode,
            /// <summary>
            /// ローディングステーションが引き出された
            /// CBM_STATUS3のbit0
            /// </summary>
            StackOpen,
            /// <summary>
            /// SILDoor Open SafetyLock
            /// オートサンプラの扉が開いた状態で1となる(SAFTY_LOCK:1)
            /// </summary>
            SILDoorOpen_SafetyLock,
            /// <summary>
            /// SILDoor Open
            /// オートサンプラの扉が開いた状態で1となる
            /// </summary>
            SILDoorOpen,

            /// <summary>
            /// オートサンプラのローディングステーションの左側トレーが引き出された状態に1となる
            /// </summary>
            NoRack_RackPlateL,
            /// <summary>
            /// オートサンプラのローディングステーションの中央トレーが引き出された状態に1となる
            /// </summary>
            NoRack_RackPlateM,
            /// <summary>
            /// オートサンプラのローディングステーションの右側トレーが引き出された状態に1となる
            /// </summary>
            NoRack_RackPlateR,
            /// <summary>
            /// システムコントローラローディングステーションのトレーが引き出された状態に1となる
            /// </summary>
            NoRack_CtlRack,
            /// <summary>
            /// オートサンプラの扉の開閉状態
            /// CBM_STATUS4のbit0
            /// </summary>
            SILDoorOpen_CtrlRack,
            /// <summary>
            /// オートサンプラの扉の開閉状態
            /// CBM_STATUS3のbit30（前パネル）
            /// </summary>
            SILDoorOpen_FrontPanel,

            /// <summary>
            /// Changing Rack
            /// オートサンプラのローディングステーションのチェンジング中(CBM_STATUS3:CHANGING_RACK)
            /// </summary>
            ChangingRack,

            /// <summary>
            /// Initializing Changer
            /// オートサンプラのローディングステーションの初期化中
            /// </summary>
            InitializingChanger,

            /// <summary>
            /// SIL Needle Z home
            /// オートサンプラの針が動作するZ軸の原点出し中
            /// </summary>
            SILNeedleZHome,
            /// <summary>
            /// Wait SIL
            /// オートサンプラの内部通信中
            /// </summary>
            WaitSIL,

            /// <summary>
            /// Manual Prime
            /// 現時点では対象ステータスがないため使用しない
            /// </summary>
            ManualPrime,

            #region パージ動作
            /// <summary>
            /// Purge Measuring Line with R0
            /// 計測ラインパージを開始してから終了するまでで、かつバイアル番号がR0
            /// </summary>
            PurgeMeasuringLineWithR0,
            /// <summary>
            /// Purge Rinse Port with R0
            /// リンスポートパージを開始してから終了するまでで、かつバイアル番号がR0
            /// </summary>
            PurgeRinsePortWithR0,
            /// <summary>
            /// Purge Rinse Port with R1
            /// リンスポートパージを開始してから終了するまでで、かつバイアル番号がR1
            /// </summary>
            PurgeRinsePortWithR1,
            /// <summary>
            /// Purge Rinse Port with R2
            /// リンスポートパージを開始してから終了するまでで、かつバイアル番号がR2
            /// </summary>
            PurgeRinsePortWithR2,
            /// <summary>
            /// Purge
            /// 装置がパージ中（移動相ポンプのフォースド・パージ実行中）
            /// LC_PURGE
            /// </summary>
            Purge,
            #endregion
            /// <summary>
            /// Wait Suppressor
            /// LC_WAITSUPP
            /// </summary>
            WaitSuppressor,
            /// <summary>
            /// システムステータスがPause
            /// LC_PAUSE
            /// </summary>
            Pause,
            /// <summary>
            /// システムステータスがHold
            /// LC_HOLD
            /// </summary>
            Hold,
            /// <summary>
            /// Performing time program
            /// LC_RUN(Ready for run == false)
            /// </summary>
            PerformingTimeProgram,
            #endregion

            #region Running
            /// <summary>
            /// システムステータスがRunning
            /// LC_RUN(Ready for run == true)
            /// </summary>
            Running,
            #endregion

            #region パージ動作(パージ動作自体はエラーではない。)
            /// <summary>
            /// Pump Purge A
            /// CBM_STATUS2_LC_PUMP_PURGE_A
            /// </summary>
            PumpPurgeA,
            /// <summary>
            /// Pump Purge A1
            /// </summary>
            IntegratedLC_PumpPurgeA1,
            /// <summary>
            /// Pump Purge B
            /// CBM_STATUS2_LC_PUMP_PURGE_B
            /// </summary>
            PumpPurgeB,
            /// <summary>
            /// Pump Purge B1
            /// </summary>
            IntegratedLC_PumpPurgeB1,
            /// <summary>
            /// Pump Purge C
            /// CBM_STATUS2_LC_PUMP_PURGE_C
            /// </summary>
            PumpPurgeC,
            /// <summary>
            /// Pump Purge C1
            /// </summary>
            IntegratedLC_PumpPurgeC1,
            /// <summary>
            /// Pump Purge D
            /// CBM_STATUS2_LC_PUMP_PURGE_D
            /// </summary>
            PumpPurgeD,
            /// <summary>
            /// Pump Purge D1
            /// </summary>
            IntegratedLC_PumpPurgeD1,
            /// <summary>
            /// Pump Purge A2
            /// </summary>
            IntegratedLC_PumpPurgeA2,
            /// <summary>
            /// Pump Purge B2
            /// </summary>
            IntegratedLC_PumpPurgeB2,
            /// <summary>
            /// Pump Purge C2
            /// </summary>
            IntegratedLC_PumpPurgeC2,
            /// <summary>
            /// Pump Purge D2
            /// </summary>
            IntegratedLC_PumpPurgeD2,
            #endregion

            /// <summary>
            /// Init Conc Flow
            /// CBM_STATUS3のbit7(INIT_CONC_REPLACEMENT)
            /// </summary>
            InitConcFlow,

            /// <summary>
            /// Intagrated LC_WarmUp
            /// </summary>
            IntagratedLC_WarmUp,

            /// <summary>
            /// RIDetectorAutopurge
            /// </summary>
            ExecutingRIDetectorAutopurge,

            /// <summary>
            /// PDA Turn on/off lamp
            /// </summary>
            PdaTurnOnOffLamp,

            /// <summary>
            /// RIDetector Drain Open
            /// </summary>
            IntegratedLC_DrainOpen,

            #region Column oven not ready
            /// <summary>
            /// カラムオーブン(CTO_A*)がReadyになっていない
            /// </summary>
            WaitOvenA,
            /// <summary>
            /// カラムオーブン(CTO_B*)がReadyになっていない
            /// </summary>
            WaitOvenB,
            /// <summary>
            /// カラムオーブン(CTO_C*)がReadyになっていない
            /// </summary>
            WaitOvenC,
            /// <summary>
            /// カラムオーブン(CTO_D*)がReadyになっていない
            /// </summary>
            WaitOvenD,
            /// <summary>
            /// カラムオーブン(CTO*)がReadyになっていない
            /// </summary>
            WaitOven,
            #endregion
            /// <summary>
            /// ローディングステーションの中身をチェック中
            /// CBMStatus3のbit5(CHECKING_RACK)
            /// </summary>
            DetectingRack,
            /// <summary>
            /// フラクションコレクタが動作中(LC_FRC_COL)
            /// </summary>
            CollectingFractions,
            /// <summary>
            /// オートサンプラが転送中
            /// </summary>
            Transmitting,

            #region EventでStart必要
            /// <summary>
            /// Wait PAC wait inject wait DP
            /// CBMStatus1のbit10(LC_WAITPAC)
            /// CBMStatus2:bit15(LC_WAIT_INJIN)
            /// CBMStatus2:bit19(LC_INJECT_READY)
            /// </summary>
            WaitingForStartSignal,
            #endregion

            /// <summary>
            /// Posttreatment
            /// CBMStatus3のbit22(ST3_MON_SIL_POSTTREAT)
            /// </summary>
            Posttreatment,

            /// <summary>
            /// Pretreatment
            /// CBMStatus3のbit21 (ST3_MON_SIL_PRETREAT)
            /// </summary>
            Pretreatment,

            /// <summary>
            /// Stopping
            /// </summary>
            Stopping,

            /// <summary>
            /// Rinsing All
            /// </summary>
            Rinsing,

            /// <summary>
            /// Plot
            /// </summary>
            Plot,

            /// <summary>
            /// Scanning
            /// </summary>
            Scannig,

            /// <summary>
            /// WaitingDP
            /// CBMStatus1 LC_WAITPAC(10) DP待ち
            /// </summary>
            WaitingDP,
            /// <summary>
            /// シスチェック実行中(Idle以外の場合)
            /// </summary>
            PerformingSystemCheck,

            /// <summary>
            /// カラムオーブンの扉が開いている
            /// CBM_STATUS4のOvenDoorOpenAからD
            /// </summary>
            OvenDoorOpen,

            /// <summary>
            /// Wait SampleCooler
            /// オートサンプラの冷却温調中で1となる
            /// </summary>
            WaitSampleCooler,

            /// <summary>
            /// Wait FlowCellThermostat
            /// PDAのフローセル温調待ち
            /// </summary>
            PdaWaitFlowCellThermostat,

            /// <summary>
            /// Wait FlowCellThermostat
            /// RIを使用したかつフローセル温調が終わっていない時
            /// </summary>
            WaitFlowCellThermostat,

            /// <summary>
            /// RI検出器の準備待ち
            /// </summary>
            WaitingForRIDetector,

            /// <summary>
            /// PDA準備完了状態
            /// </summary>
            PdaStandby,

            #endregion
            /// <summary>
            /// システムステータスがReady
            /// </summary>
            Ready,
        }

        /// <summary>
        /// LC20ADのPDAのステータス
        /// </summary>
        public enum EnumPdaStatus
        {
            #region システムステータスがOfflineだった場合に使用する
            /// <summary>
            /// CMドライバが初期化状態
            /// </summary>
            NotInitialized = -2,
            /// <summary>
            /// ドライバがOfflineの際に用いる
            /// </summary>
            Offline = -1,
            #endregion

            /// <summary>
            /// デバイスと接続できていない状態
            /// </summary>
            NotConnected = 0,
            /// <summary>
            /// 致命的なエラー
            /// </summary>
            FatalError,
            /// <summary>
            /// フロウセル未挿入の場合
            /// </summary>
            NotConnectCell,
            /// <summary>
            /// フロウセルが未登録の場合
            /// </summary>
            NotRegisterCell,
            /// <summary>
            /// 露光量未調整の場合
            /// </summary>
            NotAdjustExposureTime,
            /// <summary>
            /// 波長未調整の場合
            /// </summary>
            NotCalibrateWavelength,
            /// <summary>
            /// 一般的なエラー
            /// </summary>
            Error,
            /// <summary>
            /// シスチェック中
            /// </summary>
            PerformingSystemCheck,
            /// <summary>
            /// Standby
            /// </summary>
            Standby,
            /// <summary>
            /// 測定中
            /// </summary>
            Measuring,
            /// <summary>
            /// 実行中
            /// </summary>
            Running,
            /// <summary>
            /// Lamp調整
            /// </summary>
            TurnOnOffLamp,
            /// <summary>
            /// フロウセルの温調中
            /// </summary>
            WaitFlowCellThermostat,
            /// <summary>
            /// 準備完了
            /// </summary>
            Ready,
        }

        /// <summary>
        /// System Checkの実行状態
        /// </summary>
        public enum EnumSystemCheckState
        {
            /// <summary>
            /// System Check 実行中でない状態
            /// </summary>
            Idle = 0,
            /// <summary>
            /// System Check 実行中の状態
            /// </summary>
            Running = 1,
            /// <summary>
            /// System Check 停止処理中の状態
            /// </summary>
            Stopping = 2,
            /// <summary>
            /// System Check 実行エラーの状態
            /// </summary>
            Error = 3,
        }

        /// <summary>
        /// AutoPurgeの実行状態
        /// </summary>
        public enum EnumAutopurgeRunState
        {
            /// <summary>
            /// AutoPurge 実行中でない状態
            /// </summary>
            Done = 0,
            /// <summary>
            /// AutoPurge 実行中の状態
            /// </summary>
            Run = 1,
            /// <summary>
            /// AutoPurge 停止処理中の状態
            /// </summary>
            Stop = 2,
            /// <summary>
            /// AutoPurge 実行Idleの状態
            /// </summary>
            None = 3,
            /// <summary>
            /// AutoPurge 実行エラーの状態
            /// </summary>
            Error = 4,
            /// <summary>
            /// AutoPurge キャンセル処理中の状態
            /// </summary>
            Cancel = 5,
        }
        /// <summary>
        /// PDAのCaution状態
        /// </summary>
        [Flags]
        public enum EnumPdaCautionStatus
        {
            /// <summary>
            /// A caution word of 0 matches none of the checks in GetPdaErrorStatus; that is also
            /// what ParseIntStatusXml returns for a missing node. The result then depends only on
            /// the error type, and the same holds for CoverOpen and Leak, which have no branch of
            /// their own.
            /// </summary>
            None = 0x00000000,
            /// <summary>
            /// bit:0 : カバー未閉塞
            /// </summary>
            CoverOpen = 0x00000001,
            /// <summary>
            /// bit:1 : フローセル未挿入
            /// </summary>
            NotConnectFlowCell = 0x00000002,
            /// <summary>
            /// bit:2 : リーク
            /// </summary>
            Leak = 0x00000004,
            /// <summary>
            /// bit:3 : 機器過熱異常
            /// </summary>
            OverHeat = 0x00000008,
            /// <summary>
            /// bit:4 : 未登録フローセル
            /// </summary>
            NotRegisterFlowCell = 0x00000010,
            /// <summary>
            /// bit:5 : 露光未調整
            /// </summary>
            NotAdjustExposureTime = 0x00000020,
            /// <summary>
            /// bit:6 : 波長未調整
            /// </summary>
            NotCaribrateWavelength = 0x00000040,
        }
        #endregion
        #region インスタンス変数
        /// <summary>
        /// The controller driver; Update reads its connection state, run state, integer and string
        /// key values and XML status through it.
        /// </summary>
        private readonly IDeviceControl _control;
        /// <summary>
        /// Used for the "not available" and "not string property" messages; the static helpers
        /// receive it as an argument instead.
        /// </summary>
        private DriverLogger _logger;
        /// <summary>
        /// Holds the optional PDA driver. When PDADevice is null, the PDA status keeps its Ready
        /// default and is not folded into the system status.
        /// </summary>
        private ConnectedDeviceInfo _deviceInfo;
        /// <summary>
        /// Receives a color code from 0 to 4 on every Update and NotifyDisconnected. It is null
        /// when the statusColor argument does not implement IIntProperty, and CastStringProperty
        /// then blocks both updates.
        /// </summary>
        private IIntProperty _statusColor;
        /// <summary>
        /// When true, Update skips every controller read and shows the text and color built from
        /// the PDA status alone.
        /// </summary>
        private bool _isStandAlone;
        #endregion
        /// <summary>
        /// LC20ADのシステムのステータスの定義(ValueTableProperty)
        /// </summary>
        /// <param name="control">機器の動作を行うクラス</param>
        /// <param name="ddkKey">呼び出し元のDDK NameをKeyで登録したKey</param>
        /// <param name="propertyStatus">値を設定するDDKのステータスプロパティ</param>
        /// <param name="statusColor">ステータスプロパティのカラー取得変数</param>
        /// <param name="deviceInfo">接続対象を管理するクラス</param>
        /// <param name="logger">ログを記録するオブジェクト</param>
        /// <param name="isStandAlone">スタンドアロン状態か</param>
        public CMSystemStatusProperty(IDeviceControl control, string ddkKey, IProperty propertyStatus, IProperty statusColor, ConnectedDeviceInfo deviceInfo,DriverLogger logger, bool isStandAlone)
            : base(PropertyType.GeneralStatusType(), ddkKey, propertyStatus, "")
        {
            _control = control;
            _logger = logger;
            _deviceInfo = deviceInfo;
            // The as cast turns a color property of the wrong type into null instead of throwing.
            // That null is caught later by CastStringProperty, so Update and NotifyDisconnected
            // then return without writing anything.
            _statusColor = statusColor as IIntProperty;
            _isStandAlone = isStandAlone;
        }

        /// <summary>
        /// StatusColorに使用する想定値を設定する処理
        /// </summary>
        /// <param name="min">ステータスカラーの最小値</param>
        /// <param name="max">ステータスカラーの最大値</param>
        /// <param name="init">初期値</param>
        /// <returns>StatusColorに使用する想定値</returns>
        public static Dictionary<string, int> CreateStatusColorPossibleValues(out int min, out int max, out int init)
        {
            // Maps display names to the five color codes. The same constants are what the two
            // text-mapping methods write, so the names offered here and the values written later
            // stay in step.
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dic["Disconnect"] = ColorDisconnect;
            dic["Processing"] = ColorProcessing;
            dic["Running"] = ColorRunning;
            dic["Error"] = ColorError;
            dic["Ready"] = ColorReady;
            // The start value 0 is the disconnected color, so the property reads as disconnected
            // until the first Update. The range is 0 to 4 because ColorDisconnect is the smallest
            // constant and ColorReady the largest.
            init = ColorDisconnect;
            min = ColorDisconnect;
            max = ColorReady;
            return dic;
        }
        /// <summary>
        /// ステータスプロパティを更新する処理
        /// </summary>
        public void Update()
        {
            // Both the text property and the color property must be usable. Otherwise the call
            // logs a message and returns, leaving the previous display untouched.
            IStringProperty property = this.CastStringProperty();
            if (property == null)
            {
                return ;
            }
            EnumSystemStatus status;
            EnumPdaStatus pdaStatus;
            // Both statuses are computed on every call, although only one is shown. In standalone
            // mode the system status is still produced, from Ready and the PDA fold, but it is not
            // displayed.
            this.UpdateSystemStatus(out status, out pdaStatus);

            // This is only an initial value; both text-mapping methods assign the color through
            // their out parameter.
            int statusColor = ColorDisconnect;
            string statusText = string.Empty;
            if (_isStandAlone)
            {
                // Standalone mode: text and color come from the PDA status alone. For example, PDA
                // Standby shows the PdaStandby text with color 1.
                statusText = CreateStatuTextForPdaStatus(pdaStatus, out statusColor);
            }
            else
            {
                // Controller mode: the combined status decides. For example, Running gives the
                // Running text with color 2.
                statusText = CreateStatusText(status, out statusColor);
            }
            // Text and color come from the same mapping call, so the two properties always
            // describe the same status. The color property is non-null here because
            // CastStringProperty already checked it.
            property.Update(statusText);
            _statusColor.Update(statusColor);
        }

        /// <summary>
        /// 実行状態のシステムのステータスを更新する処理
        /// </summary>
        /// <param name="systemStatus">システムのステータス変換後の仕様ステータス</param>
        /// <param name="pdaStatus">PDAのステータスの変換時に作った仕様上のステータス</param>
        private void UpdateSystemStatus(out EnumSystemStatus systemStatus, out EnumPdaStatus pdaStatus)
        {
            // Ready is the starting point. Each later step can only replace it with a
            // lower-valued, higher-priority status, so a system with no flags set ends as Ready.
            systemStatus = EnumSystemStatus.Ready;
            pdaStatus = EnumPdaStatus.Ready;
            //対象が接続されていなかった場合
            switch (_control.ConnectionState)
            {
                // Connecting, Offline and Disconnecting all end the method with NotConnected for
                // both outputs before any device read is attempted. Other states, such as Online,
                // fall through to the reads.
                case DDKConnectionState.Connecting:
                case DDKConnectionState.Offline:
                case DDKConnectionState.Disconnecting:
                    systemStatus = EnumSystemStatus.NotConnected;
                    pdaStatus = EnumPdaStatus.NotConnected;
                    return;
            }


            // Only controller mode queries the controller. In standalone mode the system status
            // stays Ready until the PDA fold.
            if (!_isStandAlone)
            {
                //対象がシステム

                //CBMステータスとRIDの取得[CM01]
                string xml = _control.GetInstrumentStatus(true);
                // Status1 to Status4, ErrorStatus and NotReadyStatus are read as integer key
                // values. SilStatus, the two RID words and SystemIsReadyForRun come from the XML
                // fetched just above.
                int cbmStatus1 = (_control.GetStatusKeyValue("Status1") as IUniversalStatus.IUCKeyValueInt).Value;
                int cbmStatus2 = (_control.GetStatusKeyValue("Status2") as IUniversalStatus.IUCKeyValueInt).Value;
                int cbmStatus3 = (_control.GetStatusKeyValue("Status3") as IUniversalStatus.IUCKeyValueInt).Value;
                int cbmStatus4 = (_control.GetStatusKeyValue("Status4") as IUniversalStatus.IUCKeyValueInt).Value;
                // Each XML helper reparses the whole string, so this block parses it four times. A
                // missing node becomes 0 after a log line; for example, no SilStatus node means no
                // autosampler bits are applied.
                int silStatus = ParseIntStatusXml(xml, "SilStatus", _logger);
                int ridStatus1 = ParseIntStatusXml(xml, "RidStatus1", _logger);
                // A missing RidStatus2 reads as 0, so only the first RID word can then signal auto
                // purge or RI waiting.
                int ridStatus2 = ParseIntStatusXml(xml, "RidStatus2", _logger);
                int cbmErrorStatus = (_control.GetStatusKeyValue("ErrorStatus") as IUniversalStatus.IUCKeyValueInt).Value;
                int cbmNotReadyStatus = (_control.GetStatusKeyValue("NotReadyStatus") as IUniversalStatus.IUCKeyValueInt).Value;
                EDeviceRunStates runState = _control.DeviceRunState;//[4B21] システムのRun時間判定に使用
                // Decides between Running and PerformingTimeProgram when Status1 carries LC_RUN. A
                // missing node, or any value other than 1, gives false and therefore
                // PerformingTimeProgram.
                bool systemIsReadyForRun = ParseBoolStatusXml(xml, "SystemIsReadyForRun", _logger);//[4B21] システムのRun時間判定に使用
                // The states arrive as member names or numbers. In demo the response factory answers
                // these string statuses with their description's empty default: an empty or unknown
                // value reads as Idle / Done, as the LCi driver's own status property reads them.
                EnumSystemCheckState systemCheckRunState;
                Enum.TryParse((_control.GetStatusKeyValue("SystemCheckRunState") as IUniversalStatus.IUCKeyValueString).Value, out systemCheckRunState);
                EnumAutopurgeRunState autoPurgeRunState;
                Enum.TryParse((_control.GetStatusKeyValue("AutoPurgeRunState") as IUniversalStatus.IUCKeyValueString).Value, out autoPurgeRunState);
                //各ステータスの定義に該当する状態かを判定する
                systemStatus = ConvertSystemControllerStatus(cbmStatus1, cbmStatus2, cbmStatus3, cbmStatus4, ridStatus1, ridStatus2, cbmErrorStatus, cbmNotReadyStatus, runState, systemIsReadyForRun, systemCheckRunState, autoPurgeRunState);
                //Statusにオートサンプラのステータスが含まれる場合は変換する
                systemStatus = AddAutosamplerStatusInSystemStatus(silStatus, systemStatus);
            }

            //PDAの状態の取得
            if (_deviceInfo.PDADevice != null)
            {
                // ConvertPDAStatus reads both this XML and further key values from the same PDA
                // driver.
                string pdaXml = _deviceInfo.PDADevice.GetInstrumentStatus(false);
                // An empty PDA XML gives NotConnected, which the next step turns into
                // PdaNotConnected unless the current status already has a value of 6 or less.
                pdaStatus = ConvertPDAStatus(_deviceInfo.PDADevice, pdaXml, _logger);
                // The fold keeps the smaller of the two mapped values. A PDA error (PdaError, 11)
                // therefore replaces Running (37) but leaves the controller's Error (4) in place.
                systemStatus = AddPdaStatusInSystemStatus(pdaStatus, systemStatus);
            }
        }

        /// <summary>
        /// 状態を示す値から値を取得する処理
        /// </summary>
        /// <param name="xml">ステータスを示すxml文字列</param>
        /// <param name="nodeName">参照先ノード名</param>
        /// <param name="logger">ログ記録クラス</param>
        /// <returns>ステータスの値</returns>
        private static int ParseIntStatusXml(string xml, string nodeName, DriverLogger logger)
        {
            // The caller sees 0 whenever the node lookup reports failure. A malformed or empty XML
            // string makes XElement.Parse throw before the lookup, so it raises an exception
            // instead of returning 0.
            int result = 0;
            if (!CMParseXmlProperty.ParseStatusXmlNode(XElement.Parse(xml), nodeName, logger, out result))
            {
                logger.LogMessage(EAuditLevel.Message, string.Format("{0} is not available now.", nodeName));
                // Returns 0 explicitly after logging rather than whatever the out value holds, so
                // an absent node always means no bits set.
                return 0;
            }
            return result;
        }

        /// <summary>
        /// 状態を示す値から値を取得する処理
        /// </summary>
        /// <param name="xml">ステータスを示すxml文字列</param>
        /// <param name="nodeName">参照先ノード名</param>
        /// <param name="logger">ログ記録クラス</param>
        /// <returns>ステータスの値</returns>
        private static bool ParseBoolStatusXml(string xml, string nodeName, DriverLogger logger)
        {
            int result = 0;
            // This is the same lookup as ParseIntStatusXml: the node is read as an int and then
            // compared with 1.
            if (!CMParseXmlProperty.ParseStatusXmlNode(XElement.Parse(xml), nodeName, logger, out result))
            {
                logger.LogMessage(EAuditLevel.Message, string.Format("{0} is not available now.", nodeName));
                return false;
            }
            // Only exactly 1 is true; 0, 2, -1 and a missing node all read as false.
            return result == 1;
        }

        /// <summary>
        /// 状態を示す値から文字列を取得する処理
        /// </summary>
        /// <param name="xml">ステータスを示すxml文字列</param>
        /// <param name="nodeName">参照先ノード名</param>
        /// <param name="logger">ログ記録クラス</param>
        /// <returns>ステータスの値</returns>
        private static string ParseStringStatusXml(string xml, string nodeName, DriverLogger logger)
        {
            // Unlike the int and bool helpers, this one has no fallback and no log line; the
            // element text, whatever GetElementValue returns, goes straight to the caller.
            return CMParseXmlProperty.GetElementValue(XElement.Parse(xml), nodeName);
        }

        /// <summary>
        /// システムの電源が落とされた際にプロパティの状態を変更する処理
        /// </summary>
        public void NotifyDisconnected()
        {
            // Requires the same two properties as Update; if either is unusable it logs a message
            // and leaves the display unchanged.
            IStringProperty property = this.CastStringProperty();
            if (property == null)
            {
                return;
            }

            //通信エラーからDDK処理で呼んでもらえないため直接変更する処理を記載
            EnumSystemStatus status = EnumSystemStatus.NotConnected;
            // The value is overwritten by CreateStatusText, which sets 0 (disconnected) for
            // NotConnected.
            int statusColor=0;
            // Always uses the system mapping, even in standalone mode, so both modes show the
            // system NotConnected text with color 0.
            string statusText = CreateStatusText(status, out statusColor);
            property.Update(statusText);
            _statusColor.Update(statusColor);
        }


        #region システムのステータスの変換処理   
        /// <summary>
        /// システムのステータスの変換処理
        /// </summary>
        /// <param name="cbmStatus1">CBMから返されるstatus1の値</param>
        /// <param name="cbmStatus2">CBMから返されるstatus2の値</param>
        /// <param name="cbmStatus3">CBMから返されるstatus3の値</param>
        /// <param name="cbmStatus4">CBMから返されるstatus4の値</param>
        /// <param name="ridStatus1">RIの状態1</param>
        /// <param name="ridStatus2">RIの状態2</param>
        /// <param name="cbmErrorStatus">CBMのエラー状態</param>
        /// <param name="cbmNotReadyStatus">CBMのReady以外の状態</param>
        /// <param name="runState">デバイスランの状態</param>
        /// <param name="systemIsReadyForRun">システムが準備完了しているか</param>
        /// <param name="systemCheckRunState">システムチェックランの状態</param>
        /// <param name="autoPurgeRunState">自動パージランの状態</param>
        /// <returns>システムのステータス</returns>
        public static EnumSystemStatus ConvertSystemControllerStatus(int cbmStatus1, int cbmStatus2, int cbmStatus3, int cbmStatus4, int ridStatus1, int ridStatus2, int cbmErrorStatus, int cbmNotReadyStatus, EDeviceRunStates runState, bool systemIsReadyForRun, EnumSystemCheckState systemCheckRunState, EnumAutopurgeRunState autoPurgeRunState)
        {
            // Each raw word is cast bit for bit into its flag enum. No range check is needed,
            // because any int is a valid value of an int-based enum.
            CBMStatus1 status1 = (CBMStatus1)cbmStatus1;
            CBMStatus2 status2 = (CBMStatus2)cbmStatus2;
            CBMStatus3 status3 = (CBMStatus3)cbmStatus3;
            CBMStatus4 status4 = (CBMStatus4)cbmStatus4;
            // Both RID words share the RIDStatus layout, so every RID test below is written once
            // for each word.
            RIDStatus rid1 = (RIDStatus)ridStatus1;
            RIDStatus rid2 = (RIDStatus)ridStatus2;
            CBMErrorStatus errorStatus = (CBMErrorStatus)cbmErrorStatus;
            CBMNotReadyStatus notReadyStatus = (CBMNotReadyStatus)cbmNotReadyStatus;


            #region FatalError
            // The if/else-if chain below is the priority order, and the first match returns. With
            // Status1 = 0x44 (LC_RUN | LC_ERROR) the result is Error, not Running.
            if ((status1 & CBMStatus1.LC_ERROR) == CBMStatus1.LC_ERROR)
            {
                return EnumSystemStatus.Error;
            }
            #endregion

            #region NotReady
            if ((errorStatus & CBMErrorStatus.OpticalLinkOff) == CBMErrorStatus.OpticalLinkOff)
            {
                // OpticalLinkOff and every NotReady check after it run only when LC_ERROR is
                // clear.
                return EnumSystemStatus.OpticalLinkOff;
            }
            else if ((notReadyStatus & CBMNotReadyStatus.LocalMode) == CBMNotReadyStatus.LocalMode)
            {
                return EnumSystemStatus.LocalMode;
            }
            else if ((status3 & CBMStatus3.STACK_OPEN) == CBMStatus3.STACK_OPEN)
            {
                return EnumSystemStatus.StackOpen;//ST3_MON_SIL_RACK_OPENのL/M/R開放エラーのいずれかが設定されていると同時に設定されるためNoRack判定の前に設定する
            }
            else if ((status3 & CBMStatus3.SAFTY_LOCK) == CBMStatus3.SAFTY_LOCK)
            {
                // SAFTY_LOCK is tested before SILDOOR_OPEN, so Status3 = 0x6000, which has both
                // bits, shows SILDoorOpen_SafetyLock.
                return EnumSystemStatus.SILDoorOpen_SafetyLock;
            }
            else if ((status3 & CBMStatus3.SILDOOR_OPEN) == CBMStatus3.SILDOOR_OPEN)
            {
                return EnumSystemStatus.SILDoorOpen;
            }
            else if ((status3 & CBMStatus3.ST3_MON_SIL_RACK_OPEN_L) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_L)
            {
                // The trays are tested left, middle, right, then the controller rack. Status3 =
                // 0x14000000 (right and left) gives NoRack_RackPlateL.
                return EnumSystemStatus.NoRack_RackPlateL;
            }
            else if ((status3 & CBMStatus3.ST3_MON_SIL_RACK_OPEN_M) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_M)
            {
                return EnumSystemStatus.NoRack_RackPlateM;
            }
            else if ((status3 & CBMStatus3.ST3_MON_SIL_RACK_OPEN_R) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_R)
            {
                return EnumSystemStatus.NoRack_RackPlateR;
            }
            else if ((status3 & CBMStatus3.ST3_MON_SIL_RACK_OPEN_CTRL) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_CTRL)
            {
                return EnumSystemStatus.NoRack_CtlRack;
            }
            else if ((status4 & CBMStatus4.ST4_MON_SIL_DOOR_OPEN_CTRL) == CBMStatus4.ST4_MON_SIL_DOOR_OPEN_CTRL)
            {
                // This Status4 door bit sits between the Status3 rack checks and the Status3
                // front-panel check, so the order mixes the two words rather than following bit
                // order.
                return EnumSystemStatus.SILDoorOpen_CtrlRack;
            }
            else if ((status3 & CBMStatus3.ST3_MON_SIL_DOOR_OPEN_FPANEL) == CBMStatus3.ST3_MON_SIL_DOOR_OPEN_FPANEL)
            {
                return EnumSystemStatus.SILDoorOpen_FrontPanel;
            }
            else if ((status3 & CBMStatus3.CHANGING_RACK) == CBMStatus3.CHANGING_RACK)
            {
                return EnumSystemStatus.ChangingRack;
            }
            else if ((status3 & CBMStatus3.INIT_CHANGER) == CBMStatus3.INIT_CHANGER)
            {
                return EnumSystemStatus.InitializingChanger;
            }
            else if ((status4 & CBMStatus4.ST4_MON_SIL_Z_HOME) == CBMStatus4.ST4_MON_SIL_Z_HOME)
            {
                return EnumSystemStatus.SILNeedleZHome;
            }
            else if ((status3 & CBMStatus3.WAIT_SIL) == CBMStatus3.WAIT_SIL)
            {
                // WAIT_SIL is the last NotReady check. After it the chain starts a new if, which
                // changes nothing in effect because every branch above returns.
                return EnumSystemStatus.WaitSIL;
            }

            //Manual Prime Integrated LCが存在しないために実装しなくてOKとなった
            #endregion
            #region パージ動作
            if ((status2 & CBMStatus2.LC_ST2_B_IPURGING_R0) == CBMStatus2.LC_ST2_B_IPURGING_R0)
            {
                // Inside the R0 branch, bit 31 selects the measuring line. Status2 = 0x88000000
                // (negative as an int) gives PurgeMeasuringLineWithR0, while 0x08000000 alone
                // gives PurgeRinsePortWithR0.
                if ((status2 & CBMStatus2.LC_ST2_B_IPURGING_INJ) == CBMStatus2.LC_ST2_B_IPURGING_INJ)
                {
                    return EnumSystemStatus.PurgeMeasuringLineWithR0;
                }
                else
                {
                    return EnumSystemStatus.PurgeRinsePortWithR0;
                }
            }
            else if ((status2 & CBMStatus2.LC_ST2_B_IPURGING_R1) == CBMStatus2.LC_ST2_B_IPURGING_R1)
            {
                // R1 and R2 are checked only when R0 is clear, so R0 wins when several rinse bits
                // are set together.
                return EnumSystemStatus.PurgeRinsePortWithR1;
            }
            else if ((status2 & CBMStatus2.LC_ST2_B_IPURGING_R2) == CBMStatus2.LC_ST2_B_IPURGING_R2)
            {
                return EnumSystemStatus.PurgeRinsePortWithR2;
            }
            else if ((status1 & CBMStatus1.LC_PURGE) == CBMStatus1.LC_PURGE)
            {
                // LC_PURGE in Status1 ranks below all the internal purge bits of Status2 but above
                // suppressor, pause, hold and run.
                return EnumSystemStatus.Purge;
            }
            #endregion
            else if ((status1 & CBMStatus1.LC_WAITSUPP) == CBMStatus1.LC_WAITSUPP)
            {
                // WaitSuppressor, Pause and Hold are tested before the run check, so a paused run
                // with LC_RUN also set still shows Pause.
                return EnumSystemStatus.WaitSuppressor;
            }
            else if ((status1 & CBMStatus1.LC_PAUSE) == CBMStatus1.LC_PAUSE)
            {
                return EnumSystemStatus.Pause;
            }
            else if ((status1 & CBMStatus1.LC_HOLD) == CBMStatus1.LC_HOLD)
            {
                return EnumSystemStatus.Hold;
            }
            else if ((status1 & CBMStatus1.LC_RUN) == CBMStatus1.LC_RUN)
            {
                if (!systemIsReadyForRun)
                {
                    // Status1 = 0x04 with SystemIsReadyForRun false or missing gives
                    // PerformingTimeProgram; the same word with it true gives Running.
                    return EnumSystemStatus.PerformingTimeProgram;
                }
                return EnumSystemStatus.Running;
            }

            #region パージ動作(パージ動作自体はエラーではない。)
            else if ((status2 & CBMStatus2.LC_PUMP_PURGE_A) == CBMStatus2.LC_PUMP_PURGE_A)
            {
                // The pump purges are tested after the run checks, so a purge bit during a run
                // still shows Running. A is tested before B, C and D, so Status2 = 0x05 gives
                // PumpPurgeA.
                return EnumSystemStatus.PumpPurgeA;
            }
            else if ((status2 & CBMStatus2.LC_PUMP_PURGE_B) == CBMStatus2.LC_PUMP_PURGE_B)
            {
                return EnumSystemStatus.PumpPurgeB;
            }
            else if ((status2 & CBMStatus2.LC_PUMP_PURGE_C) == CBMStatus2.LC_PUMP_PURGE_C)
            {
                return EnumSystemStatus.PumpPurgeC;
            }
            else if ((status2 & CBMStatus2.LC_PUMP_PURGE_D) == CBMStatus2.LC_PUMP_PURGE_D)
            {
                return EnumSystemStatus.PumpPurgeD;
            }
            #endregion
            else if ((status3 & CBMStatus3.INIT_CONC_REPLACEMENT) == CBMStatus3.INIT_CONC_REPLACEMENT)
            {
                // INIT_CONC_REPLACEMENT (0x80 in Status3) ranks below the pump purges and above
                // the RID auto purge.
                return EnumSystemStatus.InitConcFlow;
            }
            //AutoPurge
            else if ((rid1 & RIDStatus.ExecutinAutopurge) == RIDStatus.ExecutinAutopurge
                || (rid2 & RIDStatus.ExecutinAutopurge) == RIDStatus.ExecutinAutopurge)
            {

                // This branch is reached when either RID word has 0x80 set, for example rid1 = 0
                // and rid2 = 0x80.
                return EnumSystemStatus.ExecutingRIDetectorAutopurge;
            }
            else 
            #region カラムオーブンがreadyでないために開始できない状態
            if ((status1 & CBMStatus1.LC_WAITCTO) == CBMStatus1.LC_WAITCTO)
            {
                // LC_WAITCTO is tested before the per-oven Status2 bits, so it gives the generic
                // WaitOven even when one oven bit is also set. LC_CTONOTREADY, tested after those
                // bits, also ends in WaitOven.
                return EnumSystemStatus.WaitOven;
            }
            else if ((status2 & CBMStatus2.LC_CTO_A_NOT_READY) == CBMStatus2.LC_CTO_A_NOT_READY)
            {
                // The ovens are checked in the order A, B, C, D, so Status2 = 0x01800000 (B and C)
                // gives WaitOvenB.
                return EnumSystemStatus.WaitOvenA;
            }
            else if ((status2 & CBMStatus2.LC_CTO_B_NOT_READY) == CBMStatus2.LC_CTO_B_NOT_READY)
            {
                return EnumSystemStatus.WaitOvenB;
            }
            else if ((status2 & CBMStatus2.LC_CTO_C_NOT_READY) == CBMStatus2.LC_CTO_C_NOT_READY)
            {
                return EnumSystemStatus.WaitOvenC;
            }
            else if ((status2 & CBMStatus2.LC_CTO_D_NOT_READY) == CBMStatus2.LC_CTO_D_NOT_READY)
            {
                return EnumSystemStatus.WaitOvenD;
            }
            else if ((status1 & CBMStatus1.LC_CTONOTREADY) == CBMStatus1.LC_CTONOTREADY)
            {
                return EnumSystemStatus.WaitOven;
            }
            #endregion
            else if ((status3 & CBMStatus3.CHECKING_RACK) == CBMStatus3.CHECKING_RACK)
            {
                // Rack checking yields DetectingRack and ranks below every oven wait.
                return EnumSystemStatus.DetectingRack;
            }

            #region 開始信号待ち
            else if ((status2 & CBMStatus2.LC_INJECT_READY) == CBMStatus2.LC_INJECT_READY)
            {
                // LC_INJECT_READY in Status2, LC_WAITPAC in Status1 and LC_WAIT_INJIN in Status2
                // all return the same WaitingForStartSignal. AddAutosamplerStatusInSystemStatus
                // later treats this value specially.
                return EnumSystemStatus.WaitingForStartSignal;
            }
            else if ((status1 & CBMStatus1.LC_WAITPAC) == CBMStatus1.LC_WAITPAC
                || (status2 & CBMStatus2.LC_WAIT_INJIN) == CBMStatus2.LC_WAIT_INJIN)
            {
                return EnumSystemStatus.WaitingForStartSignal;
            }
            #endregion

            else if ((status3 & CBMStatus3.ST3_MON_SIL_POSTTREAT) == CBMStatus3.ST3_MON_SIL_POSTTREAT)
            {
                // Posttreatment is tested before Pretreatment, so Status3 with 0x00600000 (both
                // bits) shows Posttreatment. ST3_MON_SIL_STOP follows both.
                return EnumSystemStatus.Posttreatment;
            }
            else if ((status3 & CBMStatus3.ST3_MON_SIL_PRETREAT) == CBMStatus3.ST3_MON_SIL_PRETREAT)
            {
                return EnumSystemStatus.Pretreatment;
            }
            else if ((status3 & CBMStatus3.ST3_MON_SIL_STOP) == CBMStatus3.ST3_MON_SIL_STOP)
            {
                return EnumSystemStatus.Stopping;
            }
            #region DP待ち
            else if ((status1 & CBMStatus1.LC_WAITPAC) == CBMStatus1.LC_WAITPAC)
            {
                return EnumSystemStatus.WaitingDP;
            }
            #endregion

            #region システムチェックが実行中
            else if (systemCheckRunState == EnumSystemCheckState.Running
                || systemCheckRunState == EnumSystemCheckState.Stopping)
            {
                // Running or Stopping gives PerformingSystemCheck. Idle and Error fall through,
                // and Idle is also the value used when the state string did not parse.
                return EnumSystemStatus.PerformingSystemCheck;
            }
            #endregion

            #region カラムオーブンの扉開閉チェック
            else if ((status4 & (CBMStatus4.OvenDoorOpenA | CBMStatus4.OvenDoorOpenB | CBMStatus4.OvenDoorOpenC | CBMStatus4.OvenDoorOpenD)) != 0)
            {
                // Any of the four oven door bits (mask 0xF00) counts; Status4 = 0x400 (oven C)
                // gives OvenDoorOpen.
                return EnumSystemStatus.OvenDoorOpen;
            }
            #endregion

            #region 温度対応
            else if ((status4 & CBMStatus4.SampleCoolerNotReady) == CBMStatus4.SampleCoolerNotReady)
            {
                // The sample cooler bit (0x10) is tested before the detector cell bits (0x20 and
                // 0x40).
                return EnumSystemStatus.WaitSampleCooler;
            }
            //CM01.02.00
            else if ((status4 & (CBMStatus4.DetACellTempNotReady | CBMStatus4.DetBCellTempNotReady)) != 0)
            {
                // Cell A or cell B not yet at temperature gives the same WaitFlowCellThermostat.
                return EnumSystemStatus.WaitFlowCellThermostat;
            }
            else if (RIDetectorIsWaiting(rid1, rid2))
            {
                // This is the last waiting check. For example, rid1 = 0x20 with every other input
                // clear returns WaitingForRIDetector.
                return EnumSystemStatus.WaitingForRIDetector;
            }
            #endregion

            // Reached only when no tested bit is set and no system check is running, for example
            // when every word is 0. The result does not depend on the LC_READY bit, which this
            // chain does not test.
            return EnumSystemStatus.Ready;
        }

        /// <summary>
        /// RI検出器が準備待ちかを判定する処理
        /// </summary>
        /// <param name="rid1">機器が取得したRIDの状態</param>
        /// <param name="rid2">機器が取得したRIDの状態</param>
        /// <returns>機器が準備完了ではない場合はtrue</returns>
        private static bool RIDetectorIsWaiting(RIDStatus rid1, RIDStatus rid2)
        {
            // Starts false and becomes true once if any of the listed bits is found.
            bool isWaiting = false;
            // Tests 0x04, 0x20 and 0x40 in each word. ExecuteBalance (0x08) and the range-over
            // bits do not count, so rid1 = 0x08 alone returns false.
            if ((rid1 & RIDStatus.SeekingHome) == RIDStatus.SeekingHome
                || (rid1 & RIDStatus.CalcOptimumAmountLight) == RIDStatus.CalcOptimumAmountLight
                || (rid1 & RIDStatus.RunningMidEn) == RIDStatus.RunningMidEn
                || (rid2 & RIDStatus.SeekingHome) == RIDStatus.SeekingHome
                || (rid2 & RIDStatus.CalcOptimumAmountLight) == RIDStatus.CalcOptimumAmountLight
                || (rid2 & RIDStatus.RunningMidEn) == RIDStatus.RunningMidEn)
            {
                isWaiting = true;
            }
            return isWaiting;
        }

        /// <summary>
        /// SIL状態が含まれている場合にシステムのステータスへ変換する処理
        /// </summary>
        /// <param name="statusSIL">オートサンプラの状態</param>
        /// <param name="currentSystemStatus">現在のシステムステータス</param>
        /// <returns>システムステータス</returns>
        public static EnumSystemStatus AddAutosamplerStatusInSystemStatus(int statusSIL, EnumSystemStatus currentSystemStatus)
        {
            // The SIL word is cast to its flags. Every branch below returns either the input or a
            // status with a smaller value, so the result never ranks below the input.
            EnumStatusSIL silStatus = (EnumStatusSIL)statusSIL;
            if ((silStatus & EnumStatusSIL.SIL_TRANSMIT) == EnumStatusSIL.SIL_TRANSMIT
                && EnumSystemStatus.Transmitting < currentSystemStatus)
            {
                // Current Ready (78) with SIL_TRANSMIT (0x04) gives Transmitting (62). Current
                // Error (4) stays Error, because 62 < 4 is false and every later comparison fails
                // as well.
                return EnumSystemStatus.Transmitting;
            }
            #region DP対応
            else if (currentSystemStatus == EnumSystemStatus.WaitingForStartSignal)
            {
                // Once this branch is entered, the Pretreatment, Stopping and Rinsing checks below
                // are skipped whatever the SIL bits are. With an autosampler installed, the
                // start-signal wait is kept as it is.
                if ((silStatus & EnumStatusSIL.SIL_INSTALLED) == EnumStatusSIL.SIL_INSTALLED)
                {
                    return currentSystemStatus;
                }
                else if (EnumSystemStatus.WaitingDP < currentSystemStatus)
                {
                    return EnumSystemStatus.WaitingDP;
                }
            }
            #endregion
            else if ((silStatus & EnumStatusSIL.SIL_INSTALLED) == EnumStatusSIL.SIL_INSTALLED
                && (silStatus & EnumStatusSIL.SIL_INJECT) == EnumStatusSIL.SIL_INJECT
                && EnumSystemStatus.Pretreatment < currentSystemStatus)
            //2896 Pre treatment情報が除外されるケースに対応する
            {
                // Needs both SIL_INSTALLED and SIL_INJECT (SIL word 0x03). Current Ready becomes
                // Pretreatment (65), while current WaitOven (59) stays, because 65 < 59 is false.
                return EnumSystemStatus.Pretreatment;
            }
            else if ((silStatus & EnumStatusSIL.SIL_STOP) == EnumStatusSIL.SIL_STOP
                && EnumSystemStatus.Stopping < currentSystemStatus)
            {
                // SIL_STOP (0x40) lowers only statuses above Stopping (66), such as
                // WaitSampleCooler or Ready.
                return EnumSystemStatus.Stopping;
            }
            else if ((silStatus & EnumStatusSIL.SIL_RINSE) == EnumStatusSIL.SIL_RINSE
                && EnumSystemStatus.Rinsing < currentSystemStatus)
            //5823：Rinsing情報の追加
            //上に定義されている優先度が高い状態でなければ上書きする
            {
                // Rinsing (67) replaces only values of 68 and up, such as WaitingDP or Ready.
                return EnumSystemStatus.Rinsing;
            }
            // Reached when no SIL bit applied or the current status already ranks higher; the
            // input comes back unchanged.
            return currentSystemStatus;
        }

        /// <summary>
        /// PDAのステータスの変換処理
        /// </summary>
        /// <param name="pdaControl">PDAのIDeviceControlインターフェースの実装クラス</param>
        /// <param name="pdaXml">PDAから返されたステータス文字列</param>
        /// <param name="logger">ログ記録クラス</param>
        /// <returns>PDAのステータス</returns>
        public static EnumPdaStatus ConvertPDAStatus(IDeviceControl pdaControl, string pdaXml, DriverLogger logger)
        {
            // A missing driver or an empty status string returns NotConnected before any key value
            // is read.
            if (pdaControl == null || string.IsNullOrEmpty(pdaXml))
            {
                return EnumPdaStatus.NotConnected;
            }

            // All values are read before the connection check below, so the reads take place even
            // for a PDA that then reports NotConnected.
            EDeviceRunStates runState = pdaControl.DeviceRunState;
            // Enum.Parse accepts a member name or a number string and throws on anything else,
            // including an empty string. Unlike the TryParse calls in UpdateSystemStatus, an
            // unparseable ErrorState makes the exception leave ConvertPDAStatus.
            EDeviceErrorStates errStates = (EDeviceErrorStates)Enum.Parse(typeof(EDeviceErrorStates), (pdaControl.GetStatusKeyValue("ErrorState") as IUniversalStatus.IUCKeyValueString).Value);
            bool systemIsReadyForRun = ParseBoolStatusXml(pdaXml, "SystemIsReadyForRun", logger);
            bool runHasBeenStarted = ParseBoolStatusXml(pdaXml, "RunHasBeenStarted", logger);
            int actionStatus= (pdaControl.GetStatusKeyValue("ActionStatus") as IUniversalStatus.IUCKeyValueInt).Value;
            int lightStatus= (pdaControl.GetStatusKeyValue("LightStatus") as IUniversalStatus.IUCKeyValueInt).Value;
            // The same Enum.Parse rule applies to the SystemCheckRunState text from the XML, which
            // must be a member name such as "Running" or a number such as "1".
            EnumSystemCheckState systemCheckRunState= (EnumSystemCheckState)Enum.Parse(typeof(EnumSystemCheckState), ParseStringStatusXml(pdaXml, "SystemCheckRunState", logger));
            
            //各ステータスの定義に該当する状態かを判定する
            if (pdaControl.ConnectionState != DDKConnectionState.Online)
                return EnumPdaStatus.NotConnected;
            
            // The error state is checked before the system check and readiness, so an erroring PDA
            // never shows Ready or Standby.
            if (errStates == EDeviceErrorStates.eError)
            {
                //Cautionが返されたかの処理を直に判定する
                return GetPdaErrorStatus(pdaControl, pdaXml, logger);
            }

            // A system check in Running or Stopping ranks above every run and lamp state.
            if (systemCheckRunState == EnumSystemCheckState.Running
                || systemCheckRunState == EnumSystemCheckState.Stopping)
            {

                return EnumPdaStatus.PerformingSystemCheck;
            }

            // From here on the PDA states are ordered by run phase. When the PDA is not ready for
            // run, only the lamp bits can change the Ready default.
            if (systemIsReadyForRun)
            {//ここからは機器がReady
                // While a run is injecting, running, in prerun or in standby, the PDA shows Ready
                // once its run has started and Standby before that.
                if (runState == EDeviceRunStates.eRInjecting
                    || runState == EDeviceRunStates.eRRun
                    || runState == EDeviceRunStates.eRPrerun
                    || runState == EDeviceRunStates.eRStandby)
                {
                    // Within these four run states, runHasBeenStarted separates Ready (started)
                    // from Standby (not started yet).
                    if (runHasBeenStarted)
                    {
                        return EnumPdaStatus.Ready;
                    }
                    else
                    {
                        return EnumPdaStatus.Standby;
                    }
                }
                else if (runState == EDeviceRunStates.eRPostrun)
                {
                    // Postrun maps to Running. AddPdaStatusInSystemStatus folds that into system
                    // Running, and the PDA text mapping shows it with color 2.
                    return EnumPdaStatus.Running;
                }
                else if (actionStatus == 2)
                {
                    // Tested only outside the run states above; actionStatus 2 gives Measuring,
                    // which folds to system Running in the same way.
                    return EnumPdaStatus.Measuring;
                }
                else
                {
                    // Every remaining run state uses the same started/not-started rule as the run
                    // states above.
                    if (runHasBeenStarted)
                    {
                        return EnumPdaStatus.Ready;
                    }
                    else
                    {
                        return EnumPdaStatus.Standby;
                    }
                }
            }
            else
            {
                // The mask 0x0A tests bits 1 and 3 of LightStatus: 0x02 or 0x08 gives
                // TurnOnOffLamp, while 0x05 does not.
                if ((lightStatus & 0x0A) != 0)
                {
                    //Lampを調整中の状態
                    return EnumPdaStatus.TurnOnOffLamp;
                }
                // A PDA that is not ready for run and has neither lamp bit set still reports
                // Ready.
                return EnumPdaStatus.Ready;
            }
        }

        /// <summary>
        /// PDAのエラー状態
        /// </summary>
        /// <param name="pdaControl">PDAドライバのインスタンス</param>
        /// <param name="xml">取得したPDAのステータス</param>
        /// <param name="logger">ログ記録クラス</param>
        /// <returns>PDAのステータス</returns>
        private static EnumPdaStatus GetPdaErrorStatus(IDeviceControl pdaControl, string xml, DriverLogger logger)
        {
            // The error type comes from ErrorDetail/ErrorType in the PDA XML. Fatal returns at
            // once, before the caution bits are read.
            EnumErrorType errorType = GetEnumErrorType(xml, logger);
            if (errorType == EnumErrorType.Fatal)
            {
                return EnumPdaStatus.FatalError;
            }

            // A missing CautionStatus node reads as 0, so only the error type then decides the
            // result.
            EnumPdaCautionStatus cuaution = (EnumPdaCautionStatus)ParseIntStatusXml(xml, "CautionStatus", logger);
            // OverHeat ranks above every other caution bit and is reported as FatalError, the same
            // as a fatal error type.
            if ((cuaution & EnumPdaCautionStatus.OverHeat) == EnumPdaCautionStatus.OverHeat)
            {
                return EnumPdaStatus.FatalError;
            }
            else if ((cuaution & EnumPdaCautionStatus.NotConnectFlowCell) == EnumPdaCautionStatus.NotConnectFlowCell)
            {
                // After OverHeat the order is flow cell not connected, not registered, exposure,
                // wavelength. CautionStatus 0x22 (not connected plus exposure) gives
                // NotConnectCell.
                return EnumPdaStatus.NotConnectCell;
            }
            else if ((cuaution & EnumPdaCautionStatus.NotRegisterFlowCell) == EnumPdaCautionStatus.NotRegisterFlowCell)
            {
                return EnumPdaStatus.NotRegisterCell;
            }
            else if ((cuaution & EnumPdaCautionStatus.NotAdjustExposureTime) == EnumPdaCautionStatus.NotAdjustExposureTime)
            {
                return EnumPdaStatus.NotAdjustExposureTime;
            }
            else if ((cuaution & EnumPdaCautionStatus.NotCaribrateWavelength) == EnumPdaCautionStatus.NotCaribrateWavelength)
            {
                return EnumPdaStatus.NotCalibrateWavelength;
            }
            // Caution words with no matching branch end here, for example CoverOpen (0x01), Leak
            // (0x04) or 0; the error type then decides.
            return GetPdaErrorLevelStatus(errorType, logger);
        }

        /// <summary>
        /// 機器が返すErrorTypeを列挙体の値に直す処理
        /// </summary>
        /// <param name="xml">機器が返したxml文字列</param>
        /// <param name="logger">ログ記録クラス</param>
        /// <returns>機器のErrorType</returns>
        private static EnumErrorType GetEnumErrorType(string xml, DriverLogger logger)
        {
            // Null or empty XML gives Unknown without any parsing.
            if (string.IsNullOrEmpty(xml))
            {
                return EnumErrorType.Unknown;
            }

            XElement element = XElement.Parse(xml);
            // A missing ErrorDetail element or a missing ErrorType child both give Unknown.
            if (element.Element("ErrorDetail") == null
                || element.Element("ErrorDetail").Element("ErrorType") == null)
            {
                return EnumErrorType.Unknown;
            }
            string resultValue = element.Element("ErrorDetail").Element("ErrorType").Value;
            if (string.IsNullOrEmpty(resultValue))
            {
                return EnumErrorType.Unknown;
            }

            EnumErrorType result = EnumErrorType.Unknown;
            // Enum.IsDefined with a string compares it case-sensitively against member names.
            // "Error" therefore parses to Error (1), while "1" or "error" stays Unknown.
            if (Enum.IsDefined(typeof(EnumErrorType), resultValue))
            {
                result = (EnumErrorType)Enum.Parse(typeof(EnumErrorType), resultValue);
            }

            return result;
        }

        /// <summary>
        /// PDAのErrorLevelをステータス列挙体の値に変換する処理
        /// </summary>
        /// <param name="errorType">PDAが報告したErrorType</param>
        /// <param name="logger">ログ記録クラス</param>
        /// <returns>PDAのステータス</returns>
        private static EnumPdaStatus GetPdaErrorLevelStatus(EnumErrorType errorType, DriverLogger logger)
        {
            // Error is the default. Unknown, NoError and Warning all yield Error, and only Fatal
            // changes it; for example, a Warning with no mapped caution bit shows as a PDA Error.
            EnumPdaStatus status = EnumPdaStatus.Error;
            if (errorType == EnumErrorType.Fatal)
            {
                status = EnumPdaStatus.FatalError;
            }
            else if (errorType == EnumErrorType.Error)
            {
                status = EnumPdaStatus.Error;
            }
            return status;
        }

        /// <summary>
        /// PDAのステータスをシステムのステータスに含める条件の場合に変換する処理
        /// </summary>
        /// <param name="pdaStatusType">PDAのステータス変換結果</param>
        /// <param name="currentSystemStatus">システムのステータス</param>
        /// <returns>システムのステータス</returns>
        public static EnumSystemStatus AddPdaStatusInSystemStatus(EnumPdaStatus pdaStatusType, EnumSystemStatus currentSystemStatus)
        {
            // Each case returns the smaller of the current value and its own target, using the
            // EnumSystemStatus order as priority. PDA NotConnectCell with current Running (37)
            // gives PdaNotConnectCell (7); with current Error (4) it stays Error.
            switch (pdaStatusType)
            {
                // Offline and NotConnected share one target, PdaNotConnected (6), which ranks
                // above every other PDA-specific status.
                case EnumPdaStatus.Offline:
                case EnumPdaStatus.NotConnected:
                    if (currentSystemStatus <= EnumSystemStatus.PdaNotConnected)
                    {
                        return currentSystemStatus;
                    }
                    return EnumSystemStatus.PdaNotConnected;
                // FatalError maps to the general system Error (4), not to PdaError, so it ranks
                // above every PDA-specific status and every NotReady state.
                case EnumPdaStatus.FatalError:
                    //定義済みの値以下(優先度が同じか高い)ならスルー
                    if (currentSystemStatus <= EnumSystemStatus.Error)
                    {
                        return currentSystemStatus;
                    }
                    //定義済みの値より大きければErrorの値に置き換え
                    return EnumSystemStatus.Error;
                case EnumPdaStatus.NotConnectCell:
                    if (currentSystemStatus <= EnumSystemStatus.PdaNotConnectCell)
                    {
                        return currentSystemStatus;
                    }
                    return EnumSystemStatus.PdaNotConnectCell;
                case EnumPdaStatus.NotRegisterCell:
                    if (currentSystemStatus <= EnumSystemStatus.PdaNotRegisterCell)
                    {
                        return currentSystemStatus;
                    }
                    return EnumSystemStatus.PdaNotRegisterCell;
                case EnumPdaStatus.NotAdjustExposureTime:
                    if (currentSystemStatus <= EnumSystemStatus.PdaNotAdjustExposureTime)
                    {
                        return currentSystemStatus;
                    }
                    return EnumSystemStatus.PdaNotAdjustExposureTime;
                case EnumPdaStatus.NotCalibrateWavelength:
                    if (currentSystemStatus <= EnumSystemStatus.PdaCalibrateWavelength)
                    {
                        return currentSystemStatus;
                    }
                    return EnumSystemStatus.PdaCalibrateWavelength;
                // A general PDA Error maps to PdaError (11). That replaces all NotReady, purge and
                // run states but not Error or the cell and calibration states.
                case EnumPdaStatus.Error:
                    if (currentSystemStatus <= EnumSystemStatus.PdaError)
                    {
                        return currentSystemStatus;
                    }
                    return EnumSystemStatus.PdaError;
                // The target 71 replaces only statuses above it: OvenDoorOpen, the cooler and flow
                // cell waits, WaitingForRIDetector, PdaStandby and Ready.
                case EnumPdaStatus.PerformingSystemCheck:
                    if (currentSystemStatus <= EnumSystemStatus.PerformingSystemCheck)
                    {
                        return currentSystemStatus;
                    }
                    return EnumSystemStatus.PerformingSystemCheck;
                // The Standby target (77) replaces only Ready.
                case EnumPdaStatus.Standby:
                    if (currentSystemStatus <= EnumSystemStatus.PdaStandby)
                    {
                        return currentSystemStatus;
                    }
                    return EnumSystemStatus.PdaStandby;
                // Measuring and Running both map to system Running (37), so a measuring PDA turns
                // a Ready controller into Running.
                case EnumPdaStatus.Measuring:
                case EnumPdaStatus.Running:
                    if (currentSystemStatus <= EnumSystemStatus.Running)
                    {
                        return currentSystemStatus;
                    }
                    return EnumSystemStatus.Running;
                case EnumPdaStatus.TurnOnOffLamp:
                    if (currentSystemStatus <= EnumSystemStatus.PdaTurnOnOffLamp)
                    {
                        return currentSystemStatus;
                    }
                    return EnumSystemStatus.PdaTurnOnOffLamp;
                case EnumPdaStatus.WaitFlowCellThermostat:
                    if (currentSystemStatus <= EnumSystemStatus.PdaWaitFlowCellThermostat)
                    {
                        return currentSystemStatus;
                    }
                    return EnumSystemStatus.PdaWaitFlowCellThermostat;
                // Ready is the largest member (78), so this case returns the current status for
                // every defined value.
                case EnumPdaStatus.Ready:
                    if (currentSystemStatus <= EnumSystemStatus.Ready)
                    {
                        return currentSystemStatus;
                    }
                    return EnumSystemStatus.Ready;
            }

            // PDA statuses without a case, such as NotInitialized, leave the system status
            // unchanged.
            return currentSystemStatus;
        }
        #endregion

        /// <summary>
        /// 登録されたプロパティを文字列プロパティとして取得する処理
        /// </summary>
        /// <returns>文字列プロパティ(取得できない場合はnull)</returns>
        private IStringProperty CastStringProperty()
        {
            // Both properties are checked here, so a missing color property also blocks the text
            // update.
            IStringProperty property = _property as IStringProperty;
            if (property == null || _statusColor == null)
            {
                // The message names the DDK key and is logged whether the text property has the
                // wrong type or the color property is missing.
                _logger.LogMessage(EAuditLevel.Message, string.Format("{0} property is not string property.", DDKKey));
                return null;
            }
            return property;
        }

        #region 文字列の表示の変換処理
        /// <summary>
        /// 状態から文字列へ変換した結果を返す処理
        /// </summary>
        /// <param name="status">システムのステータス</param>
        /// <param name="statusColor">ステータスカラー</param>
        /// <returns>文字列</returns>
        private static string CreateStatusText(EnumSystemStatus status, out int statusColor)
        {
            // Defaults are empty text and color 1. Each case takes its localized text from the
            // SystemStatus resources, and only a few cases override the color.
            string statusText = "";
            statusColor = ColorProcessing;
            switch (status)
            {
                case EnumSystemStatus.NotInitialized:
                    // NotInitialized shows empty text with the disconnected color.
                    statusText = "";
                    statusColor = ColorDisconnect;
                    break;
                case EnumSystemStatus.Offline:
                    statusText = SystemStatus.Offline;
                    statusColor = ColorDisconnect;
                    break;
                case EnumSystemStatus.NotConnected:
                    // NotConnected comes from a non-online connection or from NotifyDisconnected
                    // and is shown with color 0.
                    statusText = SystemStatus.NotConnected;
                    statusColor = ColorDisconnect;
                    break;
                case EnumSystemStatus.IntegratedLC_PowerDown:
                    // Power down, shutdown sequencing and initializing keep the processing color.
                    statusText = SystemStatus.IntegratedLC_PowerDown;
                    break;
                case EnumSystemStatus.IntegratedLC_ShutdownSequencing:
                    statusText = SystemStatus.IntegratedLC_ShutdownSequencing;
                    break;
                case EnumSystemStatus.IntegratedLC_Initializing:
                    statusText = SystemStatus.IntegratedLC_Initializing;
                    break;
                case EnumSystemStatus.Error:
                    statusText = SystemStatus.Error;
                    // Only Error and PdaError use color 3 in this mapping. The other PDA problems,
                    // such as PdaNotConnectCell, keep the processing color.
                    statusColor = ColorError;
                    break;
                
                case EnumSystemStatus.IntegratedLC_MeintenanceValidation:
                    statusText = SystemStatus.IntegratedLC_MeintenanceValidation;
                    break;
                case EnumSystemStatus.PdaNotConnected:
                    statusText = SystemStatus.PdaNotConnected;
                    break;
                case EnumSystemStatus.PdaNotConnectCell:
                    statusText = SystemStatus.PdaNotConnectCell;
                    break;
                case EnumSystemStatus.PdaNotRegisterCell:
                    statusText = SystemStatus.PdaNotRegisterCell;
                    break;
                case EnumSystemStatus.PdaNotAdjustExposureTime:
                    statusText = SystemStatus.PdaNotAdjustExposureTime;
                    break;
                case EnumSystemStatus.PdaCalibrateWavelength:
                    // The member PdaCalibrateWavelength reads the resource named
                    // PdaNotCalibrateWavelength, so renaming either side means updating this
                    // pairing.
                    statusText = SystemStatus.PdaNotCalibrateWavelength;
                    break;
                case EnumSystemStatus.PdaError:
                    statusText = SystemStatus.PdaError;
                    statusColor = ColorError;
                    break;
                case EnumSystemStatus.OpticalLinkOff:
                    // OpticalLinkOff and the door, rack, changer and needle statuses that follow
                    // all keep the processing color.
                    statusText = SystemStatus.OpticalLinkOff;
                    break;
                case EnumSystemStatus.LocalMode:
                    statusText = SystemStatus.LocalMode;
                    break;
                case EnumSystemStatus.StackOpen:
                    statusText = SystemStatus.StackOpen;
                    break;
                case EnumSystemStatus.SILDoorOpen_SafetyLock:
                    statusText = SystemStatus.SILDoorOpen_SafetyLock;
                    break;
                case EnumSystemStatus.SILDoorOpen:
                    statusText = SystemStatus.SILDoorOpen;
                    break;
                case EnumSystemStatus.NoRack_RackPlateL:
                    statusText = SystemStatus.NoRack_RackPlateL;
                    break;
                case EnumSystemStatus.NoRack_RackPlateM:
                    statusText = SystemStatus.NoRack_RackPlateM;
                    break;
                case EnumSystemStatus.NoRack_RackPlateR:
                    statusText = SystemStatus.NoRack_RackPlateR;
                    break;
                case EnumSystemStatus.NoRack_CtlRack:
                    statusText = SystemStatus.NoRack_CtlRack;
                    break;
                case EnumSystemStatus.SILDoorOpen_CtrlRack:
                    statusText = SystemStatus.SILDoorOpen_CtrlRack;
                    break;

                case EnumSystemStatus.SILDoorOpen_FrontPanel:
                    statusText = SystemStatus.SILDoorOpen_FrontPanel;
                    break;
                case EnumSystemStatus.ChangingRack:
                    statusText = SystemStatus.ChangingRack;
                    break;
                case EnumSystemStatus.InitializingChanger:
                    statusText = SystemStatus.InitializingChanger;
                    break;
                case EnumSystemStatus.SILNeedleZHome:
                    statusText = SystemStatus.SILNeedleZHome;
                    break;
                case EnumSystemStatus.WaitSIL:
                    statusText = SystemStatus.WaitSIL;
                    break;
                case EnumSystemStatus.ManualPrime:
                    statusText = SystemStatus.ManualPrime;
                    break;

                #region パージ動作
                case EnumSystemStatus.PurgeMeasuringLineWithR0:
                    // All five purge cases keep the processing color.
                    statusText = SystemStatus.PurgeMeasuringLineWithR0;
                    break;
                case EnumSystemStatus.PurgeRinsePortWithR0:
                    statusText = SystemStatus.PurgeRinsePortWithR0;
                    break;
                case EnumSystemStatus.PurgeRinsePortWithR1:
                    statusText = SystemStatus.PurgeRinsePortWithR1;
                    break;
                case EnumSystemStatus.PurgeRinsePortWithR2:
                    statusText = SystemStatus.PurgeRinsePortWithR2;
                    break;
                case EnumSystemStatus.Purge:
                    statusText = SystemStatus.Purge;
                    break;
                #endregion
                case EnumSystemStatus.WaitSuppressor:
                    statusText = SystemStatus.WaitSuppressor;
                    break;
                
                case EnumSystemStatus.Pause:
                    statusText = SystemStatus.Pause;
                    break;
                case EnumSystemStatus.Hold:
                    statusText = SystemStatus.Hold;
                    break;


                case EnumSystemStatus.PerformingTimeProgram:
                    // PerformingTimeProgram also comes from LC_RUN but stays at the processing
                    // color.
                    statusText = SystemStatus.PerformingTimeProgram;
                    break;
                case EnumSystemStatus.Running:
                    statusText = SystemStatus.Running;
                    // Running is the only case in this mapping that gets color 2.
                    statusColor = ColorRunning;
                    break;


                #region パージ動作(パージ動作自体はエラーではない。)
                case EnumSystemStatus.PumpPurgeA:
                    // All twelve pump purge cases, including the A1 to D2 variants, keep the
                    // processing color.
                    statusText = SystemStatus.PumpPurgeA;
                    break;
                case EnumSystemStatus.IntegratedLC_PumpPurgeA1:
                    statusText = SystemStatus.IntegratedLC_PumpPurgeA1;
                    break;
                case EnumSystemStatus.PumpPurgeB:
                    statusText = SystemStatus.PumpPurgeB;
                    break;
                case EnumSystemStatus.IntegratedLC_PumpPurgeB1:
                    statusText = SystemStatus.IntegratedLC_PumpPurgeB1;
                    break;
                case EnumSystemStatus.PumpPurgeC:
                    statusText = SystemStatus.PumpPurgeC;
                    break;
                case EnumSystemStatus.IntegratedLC_PumpPurgeC1:
                    statusText = SystemStatus.IntegratedLC_PumpPurgeC1;
                    break;
                case EnumSystemStatus.PumpPurgeD:
                    statusText = SystemStatus.PumpPurgeD;
                    break;
                case EnumSystemStatus.IntegratedLC_PumpPurgeD1:
                    statusText = SystemStatus.IntegratedLC_PumpPurgeD1;
                    break;
                case EnumSystemStatus.IntegratedLC_PumpPurgeA2:
                    statusText = SystemStatus.IntegratedLC_PumpPurgeA2;
                    break;
                case EnumSystemStatus.IntegratedLC_PumpPurgeB2:
                    statusText = SystemStatus.IntegratedLC_PumpPurgeB2;
                    break;
                case EnumSystemStatus.IntegratedLC_PumpPurgeC2:
                    statusText = SystemStatus.IntegratedLC_PumpPurgeC2;
                    break;
                case EnumSystemStatus.IntegratedLC_PumpPurgeD2:
                    statusText = SystemStatus.IntegratedLC_PumpPurgeD2;
                    break;
                #endregion

                case EnumSystemStatus.InitConcFlow:
                    statusText = SystemStatus.InitConcFlow;
                    break;

                #region WarmUp対応
                case EnumSystemStatus.IntagratedLC_WarmUp:
                    statusText = SystemStatus.IntagratedLC_WarmUp;
                    break;
                #endregion

                #region AutoPurge　対応
                case EnumSystemStatus.ExecutingRIDetectorAutopurge:
                    statusText = SystemStatus.ExecutingRIDetectorAutopurge;
                    break;
                #endregion

                case EnumSystemStatus.PdaTurnOnOffLamp:
                    statusText = SystemStatus.PdaTurnOnOffLamp;
                    break;
                case EnumSystemStatus.IntegratedLC_DrainOpen:
                    statusText = SystemStatus.IntegratedLC_DrainOpen;
                    break;


                #region カラムオーブン温調中または温調未動作。
                case EnumSystemStatus.WaitOvenA:
                    statusText = SystemStatus.WaitOvenA;
                    break;
                case EnumSystemStatus.WaitOvenB:
                    statusText = SystemStatus.WaitOvenB;
                    break;
                case EnumSystemStatus.WaitOvenC:
                    statusText = SystemStatus.WaitOvenC;
                    break;
                case EnumSystemStatus.WaitOvenD:
                    statusText = SystemStatus.WaitOvenD;
                    break;
                case EnumSystemStatus.WaitOven:
                    statusText = SystemStatus.WaitOven;
                    break;
                #endregion

                case EnumSystemStatus.DetectingRack:
                    statusText = SystemStatus.DetectingRack;
                    break;
                case EnumSystemStatus.CollectingFractions:
                    statusText = SystemStatus.CollectingFractions;
                    break;
                case EnumSystemStatus.Transmitting:
                    // Transmitting comes only from the SIL overlay and keeps the processing color.
                    statusText = SystemStatus.Transmitting;
                    break;
                case EnumSystemStatus.WaitingForStartSignal:
                    // WaitingForStartSignal keeps the processing color, like every wait state
                    // here.
                    statusText = SystemStatus.WaitingForStartSignal;
                    break;
                case EnumSystemStatus.Posttreatment:
                    statusText = SystemStatus.Posttreatment;
                    break;
                case EnumSystemStatus.Pretreatment:
                    statusText = SystemStatus.Pretreatment;
                    break;
                case EnumSystemStatus.PdaStandby:
                    statusText = SystemStatus.PdaStandby;
                    break;
                case EnumSystemStatus.Stopping:
                    statusText = SystemStatus.Stopping;
                    break;
                case EnumSystemStatus.Rinsing:
                    statusText = SystemStatus.Rinsing;
                    break;
                case EnumSystemStatus.Plot:
                    statusText = SystemStatus.Plot;
                    break;
                case EnumSystemStatus.Scannig:
                    statusText = SystemStatus.Scannig;
                    break;
                case EnumSystemStatus.WaitingDP:
                    statusText = SystemStatus.WaitingDP;
                    break;
                case EnumSystemStatus.PerformingSystemCheck:
                    statusText = SystemStatus.PerformingSystemCheck;
                    break;
                case EnumSystemStatus.OvenDoorOpen:
                    statusText = SystemStatus.OvenDoorOpen;
                    break;
                case EnumSystemStatus.WaitSampleCooler:
                    statusText = SystemStatus.WaitSampleCooler;
                    break;
                case EnumSystemStatus.PdaWaitFlowCellThermostat:
                    statusText = SystemStatus.PdaWaitFlowCellThermostat;
                    break;
                case EnumSystemStatus.WaitFlowCellThermostat:
                    statusText = SystemStatus.WaitFlowCellThermostat;
                    break;
                case EnumSystemStatus.WaitingForRIDetector:
                    statusText = SystemStatus.WaitingForRIDetector;
                    break;
                case EnumSystemStatus.Ready:
                    statusText = SystemStatus.Ready;
                    // Ready is the only case in this mapping that gets color 4.
                    statusColor = ColorReady;
                    break;
                default:
                    // Every defined member has its own case, so this branch runs only for a value
                    // outside the enum; (EnumSystemStatus)100 would show "100" with color 1.
                    statusText = status.ToString();
                    statusColor = ColorProcessing;
                    break;
            }
            return statusText;
        }


        /// <summary>
        /// PDAの状態から文字列へ変換した結果を返す処理
        /// </summary>
        /// <param name="status">PDAのステータス</param>
        /// <param name="statusColor">ステータスカラー</param>
        /// <returns>文字列</returns>
        private static string CreateStatuTextForPdaStatus(EnumPdaStatus status, out int statusColor)
        {
            // Starts from the member name as text. Every defined PDA member has a case, so that
            // fallback shows only for an out-of-range value.
            string statusText =status.ToString();
            statusColor = ColorProcessing;
            switch (status)
            {
                case EnumPdaStatus.NotInitialized:
                    statusText = "";
                    statusColor = ColorDisconnect;
                    break;
                case EnumPdaStatus.Offline:
                    statusText = SystemStatus.Offline;
                    statusColor = ColorDisconnect;
                    break;
                case EnumPdaStatus.NotConnected:
                    statusText = SystemStatus.NotConnected;
                    statusColor = ColorDisconnect;
                    break;
                case EnumPdaStatus.FatalError:
                    // FatalError uses the PdaError text, and the general PDA Error uses the
                    // SystemStatus.Error text; both get color 3.
                    statusText = SystemStatus.PdaError;
                    statusColor = ColorError;
                    break;
                case EnumPdaStatus.NotConnectCell:
                    statusText = SystemStatus.PdaNotConnectCell;
                    // Unlike the system mapping, the flow cell, exposure and wavelength states get
                    // color 3 here.
                    statusColor = ColorError;
                    break;
                case EnumPdaStatus.NotRegisterCell:
                    statusText = SystemStatus.PdaNotRegisterCell;
                    statusColor = ColorError;
                    break;
                case EnumPdaStatus.NotAdjustExposureTime:
                    statusText = SystemStatus.PdaNotAdjustExposureTime;
                    statusColor = ColorError;
                    break;
                case EnumPdaStatus.NotCalibrateWavelength:
                    statusText = SystemStatus.PdaNotCalibrateWavelength;
                    statusColor = ColorError;
                    break;
                case EnumPdaStatus.Error:
                    statusText = SystemStatus.Error;
                    statusColor = ColorError;
                    break;
                case EnumPdaStatus.PerformingSystemCheck:
                    statusText = SystemStatus.PerformingSystemCheck;
                    break;
                case EnumPdaStatus.Standby:
                    // Standby shows the PdaStandby text with the processing color.
                    statusText = SystemStatus.PdaStandby;
                    break;
                case EnumPdaStatus.Measuring:
                case EnumPdaStatus.Running:
                    // Measuring and Running share the Running text and color 2.
                    statusText = SystemStatus.Running;
                    statusColor = ColorRunning;
                    break;
                case EnumPdaStatus.TurnOnOffLamp:
                    statusText = SystemStatus.PdaTurnOnOffLamp;
                    break;
                case EnumPdaStatus.WaitFlowCellThermostat:
                    // This case uses the system's WaitFlowCellThermostat text, not the
                    // PdaWaitFlowCellThermostat resource.
                    statusText = SystemStatus.WaitFlowCellThermostat;
                    break;
                case EnumPdaStatus.Ready:
                    // Ready is the only PDA case that gets color 4.
                    statusText = SystemStatus.Ready;
                    statusColor = ColorReady;
                    break;
            }
            return statusText;
        }
        #endregion

        /// <summary>
        /// 接続する装置を集めて管理するクラス
        /// </summary>
        public class ConnectedDeviceInfo
        {
            /// <summary>
            /// 接続するPDAのドライバ
            /// </summary>
            public IDeviceControl PDADevice { get; set; }
        }
    }
}

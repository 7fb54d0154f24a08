using System;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// システムステータス2
    /// </summary>
    /// <remarks>
    /// 内容はファームウェアより通知されたCBMSTATUSTYPE2と同じ
    /// </remarks>
    [Flags]
    public enum CBMStatus2 : int
    {
        /// <summary>
        /// Values mirror the firmware status word bit for bit, so a value here must never be
        /// renumbered or it will no longer match what the instrument reports.
        /// </summary>
        None = 0,
        /// <summary>
        /// Pump purge flags take one bit per pump, A to D in order from bit 0, so several pumps can
        /// be reported purging at the same time.
        /// </summary>
        LC_PUMP_PURGE_A = 0x00000001, //  LC パージ中 ポンプA
        LC_PUMP_PURGE_B = 0x00000002, //  LC パージ中 ポンプB
        LC_PUMP_PURGE_C = 0x00000004, //  LC パージ中 ポンプC
        LC_PUMP_PURGE_D = 0x00000008, //  LC パージ中 ポンプD
        LC_PUMP_PURGE_M = 0x00000010, //  LC パージ中 ポンプM
        LC_DRAIN_OPEN = 0x00000010, //  LC ドレイン弁開状態
        /// <summary>
        /// Bit 5 is set while the pump is powered.
        /// </summary>
        LC_PUMP_ON = 0x00000020, //  LC ポンプ通電状態
        LC_OVEN_ON = 0x00000040, //  LC COﾓｼﾞｭｰﾙ有効状態

        //  予備
        LC_PRETEATMENT = 0x00000080, //  LC 計量前処理中
        LC_WAIT_TIME = 0x00000080, //  LC ﾀｲﾑﾌﾟﾛｸﾞﾗﾑ待ち中 
        LC_WAIT_BASELINE = 0x00000100, //  LC ﾍﾞｰｽﾗｲﾝ待ち中
        LC_COOL_DOWN = 0x00000200, //  LC COｵｰﾌﾞﾝ冷却待ち中
        LC_POWER_OFF = 0x00000400, //  LC ﾊﾟﾜｰｵﾌﾌﾞﾛｯｸ通信無効状態
        LC_START_UP = 0x00000800, //  LC ﾊﾟﾜｰｵﾝ<--ブロック通信有効状態
        LC_OVEN_DOOR_OPEN = 0x00001000, //  LC ｵｰﾌﾞﾝﾄﾞｱ開

        LC_RESERVE1 = 0x00002000, //未使用のため予備
        LC_RESERVE2 = 0x00004000, //未使用のため予備

        //予備
        LC_SILDOOR_OPEN = 0x00004000, //  LC SAMPLERﾄﾞｱ開

        //  予備
        LC_WAIT_INJIN = 0x00008000, //  LC INJECT待ち
        LC_INJECT_READY = 0x00080000, //  LC INJECT注入開始

        /// <summary>
        /// Bits 22 to 25 give one not-ready flag per oven module, A to D in order.
        /// </summary>
        LC_CTO_A_NOT_READY = 0x00400000, // ﾓｼﾞｭｰﾙA状態不一致(ﾄﾞｱ・ｴﾗｰ)
        LC_CTO_B_NOT_READY = 0x00800000, // ﾓｼﾞｭｰﾙB状態不一致(ﾄﾞｱ・ｴﾗｰ)
        LC_CTO_C_NOT_READY = 0x01000000, // ﾓｼﾞｭｰﾙC状態不一致(ﾄﾞｱ・ｴﾗｰ)
        LC_CTO_D_NOT_READY = 0x02000000, // ﾓｼﾞｭｰﾙD状態不一致(ﾄﾞｱ・ｴﾗｰ)

        /// <summary>
        /// Bits 26 to 31 report command handling and the purge of each rinse path.
        /// </summary>
        LC_ST2_B_CMD_READING = 0x04000000,		   		            /* コマンド処理中			*/
        LC_ST2_B_IPURGING_R0 = 0x08000000,			                /* 計量ライン(R0)への洗浄中 */
        LC_ST2_B_IPURGING_R1 = 0x10000000,			                /* 洗浄ポート(R1)への洗浄中 */
        LC_ST2_B_IPURGING_R2 = 0x20000000,			                /* 洗浄ポート(R2)への洗浄中 */
        LC_ST2_B_IPURGING_RNS = 0x40000000,			                /* フラッシングポートへの洗浄中*/
        /// <summary>
        /// Bit 31 is the sign bit of an int, so unchecked is needed, and this value is negative
        /// when stored alone.
        /// </summary>
        LC_ST2_B_IPURGING_INJ = unchecked((int)0x80000000),		    /* 注入下流の洗浄中 */
    }
}

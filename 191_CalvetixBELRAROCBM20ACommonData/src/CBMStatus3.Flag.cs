/*
 * Holds system status bits as a [Flags] int, each member a distinct single bit, so several states
 * combine with bitwise OR and are tested by masking or HasFlag. Bits 0x400 to 0x1000 and 0x40000
 * to 0x100000 have no member, so a value carrying one of them prints as a bare number from
 * ToString.
 */
using System;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// システムステータス3
    /// </summary>
    /// <remarks>
    /// 内容はファームウェアより通知されたCBMSTATUSTYPE3と同じ
    /// </remarks>
    [Flags]
    public enum CBMStatus3 : int
    {
        None = 0,
        STACK_OPEN = 0x00000001, //  オリジナル
        CHANGING_RACK = 0x00000002, //  オリジナル
        INIT_CHANGER = 0x00000004, //  ヨセ追加

        WAIT_SIL = 0x00000008, //  オリジナル

        MANUAL_PRIME = 0x00000010, //  ヨセ追加
        CHECKING_RACK = 0x00000020, //  オリジナル        
        COOLER_NOT_READY = 0x00000040, //  オリジナル
        INIT_CONC_REPLACEMENT = 0x00000080, //  ヨセ追加

        WARM_UP = 0x00000100,  //  オリジナル

        WAIT_SEQ = 0x00000200,  //  ヨセ追加

        SILDOOR_OPEN = 0x00002000,  //  オリジナル
        SAFTY_LOCK = 0x00004000,  //  オリジナル

        SIL_PUMP_PURGE = 0x00008000,  //  ヨセ追加

        FAST_MODE = 0x00010000,           //  ﾌｧｽﾄﾓｰﾄﾞ OPERATION
        CHANGER_NO_RACK = 0x00020000, // ﾁｪﾝｼﾞｬｰ完了通知後にﾗｯｸなし

        //MON系ステータス        
        ST3_MON_SIL_PRETREAT = 0x00200000,   //  前処理シーケンス実行中_LC待ち中/LC前処理中
        ST3_MON_SIL_POSTTREAT = 0x00400000,   //  後処理シーケンス実行中        
        ST3_MON_SIL_STOP = 0x00800000,
        ST3_MON_SIL_PURRE_CANCEDED = 0x01000000,  //  前処理キャンセル_前処理良品の際、中止と同時に後処理が走行したらセットされる
        ST3_MON_OVERLAP_SIL_NOVIAL = 0x02000000,  //  バイアル無し
        ST3_MON_SIL_RACK_OPEN_L = 0x04000000,
        ST3_MON_SIL_RACK_OPEN_M = 0x08000000,
        ST3_MON_SIL_RACK_OPEN_R = 0x10000000,
        ST3_MON_SIL_RACK_OPEN_CTRL = 0x20000000,
        ST3_MON_SIL_DOOR_OPEN_FPANEL = 0x40000000,
        /// <summary>
        /// 0x80000000 is above int.MaxValue, so the unchecked cast gives int.MinValue; any status
        /// with this bit set is negative, and a test such as status &gt; 0 misses it.
        /// </summary>
        ST3_MON_SIL_NEEDLE_SETTINGS_AVAILABLE = unchecked((int)0x80000000),  //  ニードル設定可能
    }
}

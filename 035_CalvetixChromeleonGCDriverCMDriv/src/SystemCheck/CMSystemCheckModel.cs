/*
 * Internal enums for system check: combinable report type flags and the check strictness mode.
 */
using System;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// Each type is its own bit; for example Consume | WaveCheck = 0x05, so each kind can be tested
    /// separately.
    /// </summary>
    [Flags]
    internal enum FlagSystemCheckReportType
    {
        None = 0x00,

        /// <summary>
        /// 消耗品（カラムなど）の寿命が残り少ないときに発生します
        /// </summary>
        Consume = 0x01,

        /// <summary>
        /// 装置の動作確認でエラーが見つかったときに発生します。
        /// </summary>
        UnitCheck = 0x02,

        /// <summary>
        /// LC配管の毛細管確認でエラーが見つかったときに発生します。
        /// </summary>
        WaveCheck = 0x04,

        Log = 0x08,

        Detail = 0x10,
    }

    internal enum EnumSystemCheckMode
    {
        NoCheck = 0,
        Check = 1, // 動作確認モニタリングモード
        StrictCheck = 2, // 動作確認厳密モード
    }
}

using System;
using Calvetix.LCDriver.CommonData.Properties;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// Not Ready状態
    /// </summary>
    [Flags]
    public enum CBMNotReadyStatus : int
    {
        /// <summary>
        /// Zero means no not-ready condition; test individual bits with HasFlag or a mask, since
        /// values combine.
        /// </summary>
        None = 0,
        /// <summary>
        /// Localモード
        /// </summary>
        LocalMode = 0x00000001
    }

    /// <summary>
    /// エラー状態
    /// </summary>
    [Flags]
    public enum CBMErrorStatus : int
    {
        /// <summary>
        /// Zero means no error; new members must use unused single bits so combined states stay
        /// decodable.
        /// </summary>
        None = 0,
        /// <summary>
        /// 光リンク断
        /// </summary>
        OpticalLinkOff = 0x00000001
    }
}

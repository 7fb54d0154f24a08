/*
 * Passes the new system operating state to a status tile's StatusSILChanged handlers as a plain
 * integer.
 */
using System;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>ステータスタイルの、システム稼働状態が変化した際に発行する</summary>
    public class StatusSILChangedEventArgs : EventArgs
    {
        /// <summary>システム稼働状態</summary>
        public int StatusSIL { get; }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="statusSIL">システム稼働状態</param>
        public StatusSILChangedEventArgs(int statusSIL)
        {
            // Stored as given, with no range check.
            StatusSIL = statusSIL;
        }
    }
}

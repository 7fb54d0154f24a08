/*
 * Passes the new diode array operating state to a status tile's StatusPDAChanged handlers as a
 * plain integer.
 */
using System;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>ステータスタイルの、ダイオードアレイの稼働状態が変化した際に発行する</summary>
    public class StatusPDAChangedEventArgs : EventArgs
    {
        /// <summary>ダイオードアレイの稼働状態</summary>
        public int StatusPDA { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="statusPda">ダイオードアレイの稼働状態</param>
        public StatusPDAChangedEventArgs(int statusPda)
        {
            // Any int is accepted, with no range check.
            StatusPDA = statusPda;
        }
    }
}

/*
 * Holds one compile-time event number, inlined wherever it is read.
 */
using System;

namespace Calvetix.TalleDex.GC2Def
{
    public static class LSSEventID
    {
        /// <summary>
        /// configcontrol/GC構成設定の変更 が行われる前に送信される。
        /// </summary>
        public const Int32 LSSNOTIFYEVENT_UPDATE_CONFIGFILE = 28;
    }
}

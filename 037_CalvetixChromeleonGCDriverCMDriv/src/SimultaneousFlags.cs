/*
 * Tracks, per instrument ID, whether the shared pre-sequence step has been done for sequences
 * running together. NotifySequenceStarted registers an instrument, IsPreNeeded grants the pre step
 * to one caller, ResetFlag removes an instrument, and IsPostNeeded reports when none remain. Every
 * member locks on the instance, so the list stays consistent across threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
    /// <summary>
    /// "simultaneous" の Flag
    /// </summary>
    public class SimultaneousFlags
    {
        /// <summary>
        /// リスト
        /// </summary>
        List<SimultaneousInstFlag> _flags = new List<SimultaneousInstFlag>();

        /// <summary>
        /// 装置の配列をリセットする（開始）
        /// </summary>
        /// <param name="instrumentID">装置 ID</param>
        public void NotifySequenceStarted(String instrumentID)
        {
            lock (this)
            {
                // Any older entry for the same instrument is removed first, so each instrument has
                // at most one flag.
                _flags.RemoveAll(one => one.InstrumentID == instrumentID);
                _flags.Add(new SimultaneousInstFlag(instrumentID));
            }
        }

        /// <summary>
        /// 前処理が必要かどうか
        /// </summary>
        /// <param name="instrumentID">装置 ID</param>
        /// <returns>必要なら true、そうでなければ false</returns>
        public Boolean IsPreNeeded(String instrumentID)
        {
            lock (this)
            {
                // An instrument that is not registered never needs the pre step.
                SimultaneousInstFlag one = _flags.FirstOrDefault(item => item.InstrumentID == instrumentID);
                if (one == null)
                {
                    return false;
                }

                if (one.PreSequenceDone)
                {
                    return false;
                }

                // The first caller to get here marks every registered instrument as done. Other
                // instruments asking afterwards get false, so the pre step runs once for the
                // group.
                _flags.ForEach(item => item.NotifyPreSequneceDone());
                return true;
            }
        }

        /// <summary>
        /// 後処理が必要かどうか
        /// </summary>
        /// <returns>必要なら true、そうでなければ false</returns>
        public Boolean IsPostNeeded()
        {
            lock (this)
            {
                // Post-processing is reported only when every instrument has been removed with
                // ResetFlag, including when none was ever registered.
                return (_flags.Count() == 0);
            }
        }

        /// <summary>
        /// フラグのリセット
        /// </summary>
        /// <param name="instrumentID">装置 ID</param>
        public void ResetFlag(String instrumentID)
        {
            lock (this)
            {
                _flags.RemoveAll(one => one.InstrumentID == instrumentID);
            }
        }
    }
}

/*
 * Routes reads and writes of GC unit settings and monitor values either through cached objects or
 * straight to the device command object, depending on a per-thread flag. Settings are cached in
 * _param and monitor values in _monit, while _gcCmd talks to the device directly. The flag is
 * stored per managed thread ID behind a lock, so one thread switching to direct mode does not
 * change the path taken by other threads. The _ForceDirect variants ignore the flag and always use
 * _gcCmd.
 */
using System.Collections.Generic;
using System.Threading;
using Calvetix.TalleDex.DALTENIX.Comn;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    /// <summary>
    /// GC ユニット(CarrierGas/Column)クラスの基底クラス
    /// </summary>
    internal class GCUnitBase
    {
        protected GCMonit _monit;
        protected GCParam _param;
        protected GCCmd _gcCmd;

        // 直接モード処理をスレッドごとに管理するためのDictionary
        private Dictionary<int, bool> _dictThreadDirectMode = new Dictionary<int, bool>();

        internal GCUnitBase(GCMonit gcMonit, GCParam gcParam, GCCmd gcCmd)
        {
            _monit = gcMonit;
            _param = gcParam;
            _gcCmd = gcCmd;
        }

        ~GCUnitBase()
        {

        }

        protected bool IsDirectMode()
        {
            bool direct = GetCurrentThreadDirectMode();
            return direct;
        }

        /// <summary>
        /// 直接モードの有効/無効を設定する
        /// </summary>
        /// <param name="direct">直接モードならTrue/直接モードでない時False</param>
        /// <remarks>
        /// 直接モードとは、EASYINIに影響するコマンド(分析パラメータ等ダウンロードデータ)の物と
        /// モニタ値の本体装置からの取得を、本クラス内の扱うキャッシュを介する事なく直接 装置と送受信する事。
        /// デフォルトはFalse(キャッシュを介する)
        /// </remarks>
        protected void SetDirectMode(bool direct)
        {
            int currentThreadId = Thread.CurrentThread.ManagedThreadId;
            lock (_dictThreadDirectMode)
            {
                // Replaces any earlier value stored for this thread.
                _dictThreadDirectMode[currentThreadId] = direct;
            }
        }

        private bool GetCurrentThreadDirectMode()
        {
            int currentThreadId = Thread.CurrentThread.ManagedThreadId;
            lock (_dictThreadDirectMode)
            {
                // A thread that never called SetDirectMode reads false and so takes the cached
                // path.
                if (!_dictThreadDirectMode.ContainsKey(currentThreadId))
                {
                    return false; // default disable
                }

                return _dictThreadDirectMode[currentThreadId];
            }
        }

        protected void SetValue<T>(string command, T value)
        {
            if (GetCurrentThreadDirectMode())
            {
                _gcCmd.SetValue(command, value);
            }
            else
            {
                // In cached mode the value is not sent now; it is staged in _param for download.
                _param.SetValueForDownload(command, value);
            }
        }

        /// <summary>
        /// Sends through _gcCmd even when the calling thread is in cached mode.
        /// </summary>
        protected void SetValue_ForceDirect<T>(string command, T value)
        {
            _gcCmd.SetValue(command, value);
        }

        protected T GetValue<T>(string command)
        {
            T value = default(T);

            if (GetCurrentThreadDirectMode())
            {
                _gcCmd.GetValue(command, out value);
            }
            else
            {
                // Returns whatever _param currently holds for the command, without contacting the
                // device.
                value = _param.GetValue<T>(command);
            }

            return value;
        }

        protected T GetValue_ForceDirect<T>(string command)
        {
            T value = default(T);
            _gcCmd.GetValue(command, out value);
            return value;
        }

        protected T MonitValue<T>(string command)
        {
            T value = default(T);

            if (GetCurrentThreadDirectMode())
            {
                _gcCmd.GetMonitValue(command, out value);
            }
            else
            {
                // Cached mode returns the last monitor value held by _monit rather than querying
                // the device.
                value = _monit.GetValue<T>(command);
            }

            return value;
        }

        protected T MonitValue_ForceDirect<T>(string command)
        {
            T value = default(T);
            _gcCmd.GetMonitValue(command, out value);
            return value;
        }
    }
}

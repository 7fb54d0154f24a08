/*
 * Starts, polls and stops a leak check on one of two lines. It writes a channel number to the
 * device item AFCS, then reads AFCS and a per-line result item. Start sends the channel and
 * launches StatusMonitorThreadProc, which polls every 2 s and writes _checkStatus, _checkResult
 * and _checking; GetStatus and GetResult read those fields from the caller's thread. Abort writes
 * 0 to AFCS, raises _requestStop and joins the monitor thread. In demo mode no device call is
 * made, and the monitor thread reports Pass after 3 s.
 */
using System;
using System.Threading;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.NCBMNET;
using Calvetix.TalleDex.DALTENIX.Tools;

using Calvetix.TalleDex.DALTENIX.Err;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;


namespace Calvetix.TalleDex.DALTENIX.AFCLeakCheck
{
    /// <summary>
    /// GCZ AFCリークチェック制御クラス
    /// </summary>
    internal class AFCLeakCheckManager
    {
        #region GCZに意識の置いた処理
        /// <summary>
        /// AFCリークチェックを開始する
        /// </summary>
        /// <param name="lineNo">ラインNo</param>
        public void Start(LineNo lineNo)
        {
            // Only one check may run at a time, and _checking stays true until the monitor thread
            // leaves its loop, so a second Start before then throws.
            if (this._checking)
            {
                NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "AFCLeakCheckManager.Start called on _checking is true");
                throw new InvalidOperationException();
            }

            // The line is stored before any device call so the monitor thread and GetResult know
            // which result item belongs to this run.
            _lineNo = lineNo;
            this._checkStatus = AFCLeakCheckStatus.Executing;
            this._checkResult = AFCLeakCheckResult.NoResult;
            this._requestStop = false;

            if (this._isDemoMode)
            {
                this._checking = true;

                // AFCリークチェック状態監視 スレッド起動
                this._statusMonitorThread = new Thread(this.StatusMonitorThreadProc);
                this._statusMonitorThread.Start();
                return;
            }

            // Line1 maps to channel 1 and Line2 to channel 2; any other value leaves 0, which is
            // the same value Abort writes to stop the check.
            int channel = 0;
            if (this._lineNo == LineNo.Line1) channel = 1;
            if (this._lineNo == LineNo.Line2) channel = 2;

            CRError rtn = this._crComm.Set<int>("AFCS", channel);

            // _checking must be set before the thread starts, because StatusMonitorThreadProc
            // returns at once when it is false.
            if (rtn == CRError.OK)
            {
                this._checking = true;
                this._checkStatus = AFCLeakCheckStatus.Executing;
                this._checkResult = AFCLeakCheckResult.NoResult;

                // AFCリークチェック状態監視 スレッド起動
                this._statusMonitorThread = new Thread(this.StatusMonitorThreadProc);
                this._statusMonitorThread.Start();
            }
            else
            {
                // If the device rejects the start, the status is left as Aborted, no thread is
                // started, and the caller gets an exception.
                this._checking = false;
                this._checkStatus = AFCLeakCheckStatus.Aborted;
                this._checkResult = AFCLeakCheckResult.NoResult;

                throw new InvalidOperationException();
            }
        }

		/// <summary>
		/// AFCリークチェックを中止する
		/// </summary>
        public void Abort()
        {        
         // In demo mode the monitor thread is not joined; once its 3 s sleep ends it overwrites
         // these fields with Finished and Pass and clears _checking.
         if (this._isDemoMode)
			{
				this._checkStatus = AFCLeakCheckStatus.Aborted;
				this._checkResult = AFCLeakCheckResult.NoResult;
				this._checking = false;
				return;
			}

			// Writing 0 to AFCS asks the device to stop; the returned error code is not checked.
			this._crComm.Set<int>("AFCS", 0);
			// The monitor loop reads this flag only while the device still reports running. If the
			// device has already stopped, the loop reads the result item instead and ends on its
			// own.
			this._requestStop = true;
			if (this._statusMonitorThread != null)
			{
				// Join can wait up to one 2 s poll interval, since the loop checks _requestStop
				// once per pass before sleeping.
				this._statusMonitorThread.Join();
				this._statusMonitorThread = null;
			}
			// Cleared after the join so the next Start begins without a stale stop request.
			this._requestStop = false;
        }


        /// <summary>
        /// AFCリークチェック状態監視スレッド
        /// </summary>
        private void StatusMonitorThreadProc()
        {
			if(!this._checking)
			{
				return;
			}

			// Any line other than Line1 reads ACR2.
			string recName = (this._lineNo == LineNo.Line1) ? "ACR1" : "ACR2";
            CRError rtn = CRError.OK;
			bool clockContinue = true;
			do
            {
				if(this._isDemoMode)
				{
					//  3秒後、正常で終了する
                    Thread.Sleep(3 * 1000);
					this._checkResult = AFCLeakCheckResult.Pass;
					this._checkStatus = AFCLeakCheckStatus.Finished;
                    break;
				}
				
				// 各ライン毎のAFCリークチェック結果を取得
                int stat = 0;
                rtn = this._crComm.Monit<int>("AFCS", out stat);
                // A failed read leaves _checkResult as Start set it, which is NoResult.
                if (rtn != CRError.OK)
                {
                    this._checkStatus = AFCLeakCheckStatus.Aborted;
                    break;
                }
                // AFCS reads 0 once the device has stopped, whether the check finished or was
                // stopped; the per-line result item tells which.
                if (stat == 0)
                {
					int checkResult = 0;
					rtn = this._crComm.Monit<int>(recName, out checkResult);
                    if (rtn != CRError.OK)
                    {
						this._checkResult = AFCLeakCheckResult.NoResult;
                        this._checkStatus = AFCLeakCheckStatus.Aborted;
                        break;
                    }
					// Enum.ToObject accepts any integer, so a code with no named member still
					// becomes an AFCLeakCheckResult value and counts as Finished.
					this._checkResult = (AFCLeakCheckResult)Enum.ToObject(typeof(AFCLeakCheckResult), checkResult);
					if (this._checkResult == AFCLeakCheckResult.NoResult)
					{
						// 終了していた場合は0に戻るため
						this._checkStatus = AFCLeakCheckStatus.Aborted;
						break;
					}
					this._checkStatus = AFCLeakCheckStatus.Finished;
                    break;
                }
                else
                {
					// 0：停止中
					// 1：実行中
                    this._checkStatus = AFCLeakCheckStatus.Executing;
					
					// After a stop request the loop sleeps once more and then exits with status
					// Aborted.
					if (this._requestStop)
					{
						clockContinue = false;
						this._checkStatus = AFCLeakCheckStatus.Aborted;
					}
                }
                // Poll interval between device reads; every break above skips it.
                Thread.Sleep(2 * 1000);

            } while (clockContinue);

            // Clearing this sends GetStatus back to live device reads and allows the next Start.
            this._checking = false;
        }


        /// <summary>
        /// AFCリークチェックの状態を取得する
        /// </summary>
        /// <returns>AFCリークチェックの状態</returns>
        public AFCLeakCheckStatus GetStatus()
        {
			// While a check runs, the status cached by the monitor thread is returned without a
			// device call.
			if(this._checking)
			{
				return _checkStatus;
			}

            // Any AFCS value other than 0 or 1 falls through to Idle; in demo mode status stays 0,
            // so the result is also Idle.
            AFCLeakCheckStatus cs = AFCLeakCheckStatus.Idle;

			int status = 0;
			if(!this._isDemoMode)
			{
				CRError rtn = this._crComm.Monit<int>("AFCS", out status);
				if (rtn != CRError.OK)
				{
					throw new NCBMException(rtn);
				}
			}

            if (status == 0)
            {
                cs = AFCLeakCheckStatus.Idle;
            }
            else if (status == 1)
            {
                cs = AFCLeakCheckStatus.Executing;
            }
           
            return cs;
        }

		/// <summary>
		/// AFCリークチェックの結果を取得する
		/// </summary>
		/// <param name="lineNo">ラインNo</param>
		/// <returns>AFCリークチェックの結果</returns>
		public AFCLeakCheckResult GetResult(LineNo lineNo)
		{
			// The line of the last Start is answered from the cached result. Because _lineNo
			// starts as Line1, GetResult(Line1) before any Start returns NoResult without a device
			// read.
			if(this._lineNo == lineNo)
			{
				return this._checkResult;
			}

			if(this._isDemoMode)
			{
				return AFCLeakCheckResult.Pass;
			}

		    // The other line's stored result is read straight from the device; a failed read
		    // throws NCBMException.
		    string recName = (lineNo == LineNo.Line1) ? "ACR1" : "ACR2";
			int	   result = 0;
			CRError rtn = this._crComm.Monit<int>(recName, out result);
			if (rtn != CRError.OK)
			{
				throw new NCBMException(rtn);
			}
			AFCLeakCheckResult ret = (AFCLeakCheckResult)Enum.ToObject(typeof(AFCLeakCheckResult), result);
			return ret;

		}
        #endregion

		#region プライベート変数群

		/// <summary>
		/// 送受信を記録出来る通信クラス
		/// </summary>
		/// <remarks>GCName等がPropertyで提供されていないため、CRCommを入力とする</remarks>
		private ICRComm _crComm = null;

		/// <summary>
		/// 機器モニタ情報管理写し
		/// </summary>
		private GCMonit _gcMonit = null;

		/// <summary>
		/// AFCリークチェック実行中を示すフラグ
		/// </summary>
		private bool _checking = false;
		/// <summary>
		/// AFCリークチェックステータス
		/// </summary>
		private AFCLeakCheckStatus _checkStatus = AFCLeakCheckStatus.Idle;
		/// <summary>
		/// AFCリークチェック状態監視スレッド
		/// </summary>
		private Thread _statusMonitorThread = null;
		/// <summary>
		/// ラインNo
		/// </summary>
		private LineNo _lineNo = LineNo.Line1;
		/// <summary>
		/// AFCリークチェック結果
		/// </summary>
		private AFCLeakCheckResult _checkResult = AFCLeakCheckResult.NoResult;
		/// <summary>
		/// 停止要求
		/// </summary>
		private bool _requestStop = false;

		/// <summary>
		/// デモモードフラグ
		/// </summary>
		private bool _isDemoMode = false;

		/// <summary>
		/// 受信データ用バッファ
		/// </summary>
		private byte[] _readBuffer = new byte[4096];

		#endregion


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AFCLeakCheckManager(ICRComm crComm, bool isDemoMode, GCMonit gcMonit)
		{
			// No device call happens here; the communication object is first used by Start,
			// GetStatus or GetResult.
			this._crComm = crComm;
			this._isDemoMode = isDemoMode;
			this._gcMonit = gcMonit;
		}
	}
}

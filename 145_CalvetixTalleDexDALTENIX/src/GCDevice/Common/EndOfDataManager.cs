/*
 * Decides whether data transmission for the current run is over by combining six event flags into
 * one _endOfData value. Each public notification method sets its flag under _lockObj and then
 * calls UpdateEndOfData, which recomputes the value from the whole flag set; GetEndOfData reads it
 * under the same lock. The value is true while all flags are clear. It becomes false once a run
 * has begun and the finishing analysis data has not arrived, and true again after that data or
 * after an abort sent before any analysis data. ResetEndOfData clears every flag for the next run.
 */
using Calvetix.TalleDex.DALTENIX.Tools;


namespace Calvetix.TalleDex.DALTENIX.GCDevice.Common
{
	/// <summary>
	/// 送信終了管理クラス
	/// </summary>
	internal class EndOfDataManager
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>		
		public EndOfDataManager()
		{
			// No lock is taken because the object is not yet shared; with every flag false,
			// _endOfData ends up true.
			InitializeFlags();
		}



		/// <summary>
		/// 送信終了判定を取得する
		/// 分析の解析モードに入るまでの情報は、EndOfData=true らしい。
		/// </summary>
		/// <returns>送信終了時true、送信中は(正確には準備中、中断中、Realtime中)false</returns>
		public bool GetEndOfData()
		{
			bool endOfData = true;
			lock (_lockObj)
			{
				// Read under the same lock the notification methods hold while they update it.
				endOfData = _endOfData;
			}
			return endOfData;
		}

		/// <summary>
		/// EndOfDataの全Flagを初期化する
		/// </summary>
		public void ResetEndOfData()
		{
			lock (_lockObj)
			{
				// _sendAbort is cleared too, so an abort from the previous run does not carry
				// over.
				InitializeFlags();
			}
		}

		/// <summary>
		/// EndOfDataを更新する。
		/// </summary>
		private void UpdateEndOfData()
		{
			// The standby and run-status flags matter only in this test. Once any of the five is
			// set, the branches below decide from the two analysis-data flags and _sendAbort
			// alone.
			if (!_isReadyStandby &&
				!_isGCStatusRunStarted &&
				!_isGCStatusRunFinished &&
				!_startedInAnalysisData &&
				!_finishedInAnalysisData)
			{
				// 開始フラグOFF+終了フラグOFFの時送信停止。AFCリークチェックや、温調のみ機能の時など
				_endOfData = true;
				NCBMLogger.Logger.LogMessage(
					ELogLevel.Info,
					string.Format("EndOfData:true (All flags are false.)"));
				// ----------------------
				return;
			}

			//※4フラグともONになることは無い。

			if (!_startedInAnalysisData && !_finishedInAnalysisData)
			{
				// 中断要求時、AnalysisData受信前にEndOfDataは送信、送信終了時受信することになる。
				if (!_sendAbort)
				{
					// 運転開始直後
					_endOfData = false;
					// Example: after only InstrumentStandbyRun or InstrumentStatusChangedToRun,
					// the all-false test fails, neither analysis flag is set and no abort was
					// sent, so the value is false.
					NCBMLogger.Logger.LogMessage(
						ELogLevel.Info,
						string.Format("EndOfData:false (!_startedInAnalysisData && !_finishedInAnalysisData) && !_sendAbort"));
					// ----------------------
				}
				else
				{
					// 実行中→abort（実行中の時はAbortWaitingが代わりに走る）
					_endOfData = true;
					// A RequestedAbortRun on that same state sets _sendAbort, and the value
					// returns to true.
					NCBMLogger.Logger.LogMessage(
						ELogLevel.Info,
						string.Format("EndOfData:true (!_startedInAnalysisData && !_finishedInAnalysisData) && _sendAbort"));
					// ----------------------\
				}
			}
			else if (_startedInAnalysisData && !_finishedInAnalysisData)
			{
				//運転中
				//※4フラグともOFFの時送信停止

				// 解析開始
				_endOfData = false;
				// _sendAbort is not consulted here, so an abort after analysis data has started
				// leaves the value false until the finishing data arrives.
				NCBMLogger.Logger.LogMessage(
					ELogLevel.Info,
					string.Format("EndOfData:false (_startedInAnalysisData && !_finishedInAnalysisData)"));
				// ----------------------
			}
			else if (_startedInAnalysisData && _finishedInAnalysisData)
			{
				// The normal sequence of run start, started data and finished data ends in this
				// branch with true.
				_endOfData = true;
				NCBMLogger.Logger.LogMessage(
					ELogLevel.Info,
					string.Format("EndOfData:true (_startedInAnalysisData && _finishedInAnalysisData)"));
				// ----------------------
			}
			else if (!_startedInAnalysisData && _finishedInAnalysisData)
			{
				// 中断要求時、AnalysisData受信前にEndOfDataは送信、送信終了時受信することになる。
				// 停止
				_endOfData = true;
				// Finishing data without an earlier start notice also ends transmission.
				NCBMLogger.Logger.LogMessage(
					ELogLevel.Info,
					string.Format("EndOfData:true (!_startedInAnalysisData && _finishedInAnalysisData)"));
				// ----------------------
			}
			else
			{
				NCBMLogger.Logger.LogMessage(
					ELogLevel.Info,
					string.Format("EndOfData:{0} (No operation)", _endOfData));
				// ----------------------
			}
			// Reached after each recomputation except the all-false case, which returned above.
			NCBMLogger.Logger.LogMessage(
					ELogLevel.Info,
					string.Format("EndOfData:{0}", _endOfData));

		}

		/// <summary>
		/// 送信終了フラグ群を初期化する
		/// </summary>
		private void InitializeFlags()
		{
			// ResetEndOfData calls this under _lockObj; the constructor calls it before the object
			// is shared.
			_isReadyStandby = false;
			_isGCStatusRunStarted = false;
			_isGCStatusRunFinished = false;
			_startedInAnalysisData = false;
			_finishedInAnalysisData = false;
			_sendAbort = false;

			// 終了判定を更新する
			UpdateEndOfData();
		}










		#region 外部から実行依頼を受けるメソッド
		// [MEMO] すべてのメソッドにおいて_lockObjをlockしているが、実際は必要ない可能性がある。起動タイミングによる。

		/// <summary>
		/// 外部から、InstrumentがStandby状態であることを通知されたときに実行するメソッド。
		/// </summary>
		public void InstrumentStandbyRun()
		{
			lock (_lockObj)
			{
				NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

				// Standby alone already gives false: the all-false test fails and the
				// no-analysis-data branch applies.
				_isReadyStandby = true;

				// 終了判定を更新する
				UpdateEndOfData();

				NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
			}
		}

		/// <summary>
		/// 外部から、InstrumentStatus==Runになったときに実行するメソッド。
		/// </summary>
		public void InstrumentStatusChangedToRun()
		{
			lock (_lockObj)
			{
				NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

				_isGCStatusRunStarted = true;

				// 終了判定を更新する
				UpdateEndOfData();

				NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
			}
		}

		/// <summary>
		/// 外部から、Instrumentの分析が終了したことを通知されたときに実行するメソッド。
		/// </summary>
		public void InstrumentRunFinished()
		{
			lock (_lockObj)
			{
				NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

				_isGCStatusRunFinished = true;

				// 終了判定を更新する
				UpdateEndOfData();

				NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
			}
		}

		/// <summary>
		/// 外部から、分析中のデータを受け取ったことを通知されたときに実行するメソッド。
		/// </summary>
		public void StartedInAnalysisData()
		{
			lock (_lockObj)
			{
				NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

				// Gives false until FinishedInAnalysiData is also called, whatever _sendAbort
				// holds.
				_startedInAnalysisData = true;

				// 終了判定を更新する
				UpdateEndOfData();

				NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
			}
		}

		/// <summary>
		/// 外部から、分析終了のデータ受け取ったことを通知されたときに実行するメソッド。
		/// </summary>
		public void FinishedInAnalysiData()
		{
			lock (_lockObj)
			{
				NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

				// Gives true whether or not the started flag was set.
				_finishedInAnalysisData = true;

				// 終了判定を更新する
				UpdateEndOfData();

				NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
			}
		}

		/// <summary>
		/// 外部から、中断を要求されたときに実行するメソッド。
		/// アプリから中止要求されたときにのみ実行される、安全機能または異常は通常擬態同様処理しても良い。
		/// </summary>
		public void RequestedAbortRun()
		{
			lock (_lockObj)
			{
				// An abort while every event flag is clear is ignored. Otherwise _sendAbort would
				// stay set, and a later InstrumentStatusChangedToRun would give true instead of
				// false.
				NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

				//※何も操作されていない状態ではtrueになっているため、falseに遷移させない。
				if (!_isReadyStandby &&
					!_isGCStatusRunStarted &&
					!_isGCStatusRunFinished &&
					!_startedInAnalysisData &&
					!_finishedInAnalysisData)
				{
					// ※何も操作していない時のAbort
					NCBMLogger.Logger.LogMessage(
						ELogLevel.Info,
						string.Format("No operation for _sendAbort. ( All flags are false)"));
					// ----------------------
					return;
				}

				// 分析停止送信中フラグON
				_sendAbort = true;

				// 終了判定を更新する
				UpdateEndOfData();

				NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
			}
		}
		#endregion




		//============================= クラス・メンバ変数 ・他=============================
		// ■各終了フラグ情報
		// [MEMO] 1.一つの分析でReady->Run->Ready->Runの遷移はしない。2._SendAbortのみ矛盾した状態が発生するが例外。
		// EndOfDataの別名表現。true:送信中止、false:送信開始。
		// EndOfDataがfalseで送信準備中を装うことはできないため、falseのタイミングは絞ったほうが良さそう
		private bool _endOfData = true;		// AnalysisData#0への影響がある。
		// Standbyの時だけTrue
		private bool _isReadyStandby;
		// GCStatus=Start中だけTrue。
		private bool _isGCStatusRunStarted;
		// GCStatus=Start以降だけTrue。
		private bool _isGCStatusRunFinished;
		// AnalysisData1コマンド「分析中」から「分析終了」を指すと思われる
		private bool _startedInAnalysisData;
		// AnalysisData1コマンド「STATUS=1」。
		private bool _finishedInAnalysisData;
		// AbortRun()にてtrue。
		private bool _sendAbort;

		/// <summary>
		/// Guards all flags and _endOfData; every public method takes it, and UpdateEndOfData and
		/// InitializeFlags run inside it, except in the constructor.
		/// </summary>
		private object _lockObj = new object();

		//==================================================================================
	}
}

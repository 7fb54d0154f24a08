/*
 * Carries one snapshot of system check progress for display and merges two snapshots into one. The
 * snapshot holds expected and remaining minutes, percent done, per-item state text, and running,
 * aborted and finished flags. The full constructor derives the running flag and the item texts
 * from the progress. CreateMerged sums the times, averages the progress and passes the result back
 * through that same constructor, so its rules apply again to the merged values.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GCDriverExtension
{
	/// <summary>
	/// システムチェック画面のプログレス状態を表示するためのクラス
	/// </summary>
	public class ExtSysCheckStatus
	{
		private double _expectedTimeInMin = 0;

		/// <summary>
		/// 予定時間（分単位で格納されています）
		/// </summary>
		public double ExpectedInMin
		{
			get
			{
				return _expectedTimeInMin;
			}
		}

		private double _remainInMin = 0;

		/// <summary>
		/// 残り時間（分単位で格納されています）
		/// </summary>
		public double RemainInMin
		{
			get
			{
				return _remainInMin;
			}
		}

		private int _progressRate = 0;

		/// <summary>
		/// 処理が完了している割合（％）
		/// </summary>
		public int ProgressRate
		{
			get
			{
				return _progressRate;
			}
		}

		private bool _isRunning;

		private bool _isAborted;

		private bool _isFinished;

		/// <summary>
		/// 表示用の予定時間（表示可能なフォーマットで文字列格納されています）
		/// </summary>
		public string DisplayExpectedTime
		{
			get
			{
				// Minutes are turned into whole seconds with Convert.ToInt32, which rounds, and
				// shown in TimeSpan's default form. For example, 2.5 minutes gives 150 seconds and
				// "00:02:30".
				var timeSpan = new TimeSpan(0, 0, Convert.ToInt32(ExpectedInMin * 60));
				return timeSpan.ToString();
			}
		}

		/// <summary>
		/// 表示用の残り時間（表示可能なフォーマットで格納されています）
		/// </summary>
		public string DisplayRemainInMin
		{
			get
			{
				var timeSpan = new TimeSpan(0, 0, Convert.ToInt32(RemainInMin * 60));
				return timeSpan.ToString();
			}
		}

		private List<KeyValuePair<string, string>> _checkingItemTable = new List<KeyValuePair<string, string>>();

		/// <summary>
		/// システムチェック項目と、項目の状態
		/// </summary>
		public List<KeyValuePair<string, string>> ItemStatusCollection
		{
			get
			{
				// Returns the internal list, so callers can change the stored items.
				return _checkingItemTable;
			}
		}

		/// <summary>
		/// システムチェック処理が実行中か判定する
		/// </summary>
		public bool IsRunning
		{
			get
			{
				return _isRunning;
			}
		}

		/// <summary>
		/// ユーザーによって強制終了されたか否か
		/// </summary>
		public bool IsAborted
		{
			get
			{
				return _isAborted;
			}
		}

		/// <summary>
		/// システムチェックが終了したか判定する
		/// </summary>
		public bool IsFinished
		{
			get
			{
				return _isFinished;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ExtSysCheckStatus(double expectedTimeInMin, double remainInMin, int progressRate, List<KeyValuePair<string, string>> checkingItemTable, bool isRunning, bool isAborted, bool isFinished)
		{
			this._expectedTimeInMin = expectedTimeInMin;
			this._remainInMin = remainInMin;
			this._progressRate = progressRate;
			// A check counts as running when it is flagged so, or when progress is strictly
			// between 0 and 100 and it was not aborted. Progress 50 with isRunning false still
			// gives true, while 0 or 100 gives false.
			this._isRunning = isRunning || (0 < progressRate && progressRate < 100 && !isAborted);
			this._isAborted = isAborted;
			this._isFinished = isFinished;

			//
			// システムチェックの実施状況文言を作る
			//
			// 進捗100%で実施済みのステータスに強制的に変更する
			// それ以外は、つながってきた文字列をそのまま利用する。
			//
			foreach (var one in checkingItemTable)
			{
				var stateStr = (progressRate >= 100) ? ExtResource.SystemCheckState_Done : one.Value;
				_checkingItemTable.Add(new KeyValuePair<string, string>(one.Key, stateStr));

			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ExtSysCheckStatus()
		{
			this._expectedTimeInMin = 0;
			this._remainInMin = 0;
			this._progressRate = 0;
		}

		public ExtSysCheckStatus CreateMerged(ExtSysCheckStatus otherOne)
		{
			// 互いの予定時間、残り時間の和から設定する
			var expectedMixed = (otherOne.ExpectedInMin + this._expectedTimeInMin);

			// When this side is mid-run, or has finished while the other has not started, the
			// other side's full expected time counts as remaining. With this side at 40% and 3
			// minutes left and the other expecting 10, the merged remaining time is 13.
			var otherRemain = 0 < this._progressRate && this._progressRate < 100
				|| (100 <= this._progressRate && otherOne.ProgressRate <= 0)
				? otherOne.ExpectedInMin
				: otherOne.RemainInMin;

			// The merged progress below is the integer average of both sides. It is 0 whenever
			// this side is at or below 0, so 100 and 0 give 50 but 0 and 80 give 0.
			var remainMixed = otherRemain + this._remainInMin;

			// 進捗は、平均値をとる
			// ※0未満はありえないので、考慮しない
			var progressMixed = (this._progressRate <= 0) ? 0 : (this._progressRate + otherOne.ProgressRate) / 2;

			// どちらかがAbortしていたらAbortしている
			var isAborted = this.IsAborted || otherOne.IsAborted;

			// 一方でもAbortしたならRunningではない
			// 少なくとも1つのモジュールでRunningなら、Runnngとみなす。
			var isRunning = isAborted
				? false
				: (this.IsRunning || (otherOne.IsRunning) || (0 < progressMixed && progressMixed < 100));

			var isFinished = this.IsFinished && otherOne.IsFinished;

			var statusKVP = new List<KeyValuePair<string, string>>();
			foreach (var one in this._checkingItemTable)
			{
				string stateStr = one.Value;
				statusKVP.Add(new KeyValuePair<string, string>(one.Key, stateStr));
			}

			foreach (var one in otherOne.ItemStatusCollection)
			{
				// The other side's item states are kept only while it is running and are blanked
				// otherwise; this side's states are copied as they are.
				string stateStr = otherOne.IsRunning ? one.Value : string.Empty;
				statusKVP.Add(new KeyValuePair<string, string>(one.Key, stateStr));
			}

			return new ExtSysCheckStatus(expectedMixed, remainMixed, progressMixed, statusKVP, isRunning, isAborted, isFinished);
		}
	}
}

/*
 * Records timed text lines for one function: Start clears the buffer and restarts the stopwatch,
 * each Log appends the milliseconds since Start, Stop logs a final line, and ToString returns the
 * text.
 */
using System.Diagnostics;
using System.Text;

namespace Calvetix.Driver.CommunicationInterfaces
{
	/// <summary>
	/// IDeviceNETライブラリ内部の処理時間計測用
	/// </summary>
	public class PerformanceRecorder
	{
		private Stopwatch _sw = new Stopwatch();
		private StringBuilder _builder = new StringBuilder();
		private string _functionName = string.Empty;
		private long _lastLogElapsed;

		/// <summary>
		/// このクラスの新しいインスタンスを生成する
		/// </summary>
		/// <param name="functionName">計測対象の関数名</param>
		public PerformanceRecorder(string functionName)
		{
			_functionName = functionName;
		}

		/// <summary>
		/// 計測を開始する
		/// </summary>
		public void Start()
		{
			// A fresh buffer drops any lines from an earlier run.
			_builder = new StringBuilder();
			_builder.AppendLine($"{_functionName} start ->");
			_lastLogElapsed = 0;
			_sw.Reset();
			_sw.Start();
		}

		/// <summary>
		/// 経過時間、コメントをログに出力する
		/// </summary>
		/// <param name="message"></param>
		public void Log(string message)
		{
			// Elapsed time is counted from Start, not from the previous Log.
			long elapsed = _sw.ElapsedMilliseconds;
			_lastLogElapsed = elapsed;
			_builder.AppendLine($"{message} : {elapsed} [ms]");
		}

		/// <summary>
		/// 計測を終了する
		/// </summary>
		public void Stop()
		{
			Log($"<- {_functionName} stop");
			_sw.Stop();
		}

		/// <summary>
		/// 記録結果の取得
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return _builder.ToString();
		}

		/// <summary>
		/// 最後のログしてからmsが超えているかを判定する
		/// </summary>
		/// <param name="ms">時間</param>
		public bool IsLastLogTimeOver(long ms)
		{
			// Compares ms with the total time at the last Log. For example, if the last Log was at
			// 250 ms, then 200 returns true and 300 returns false.
			if (ms <= _lastLogElapsed)
			{
				return true;
			}
			return false;
		}
	}
}

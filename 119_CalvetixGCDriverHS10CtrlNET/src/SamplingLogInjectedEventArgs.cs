using System;

using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10CtrlNET
{
	/// <summary>
	/// サンプリングログがインジェクト指示された時のイベントデータ
	/// </summary>
	public class SamplingLogInjectedEventArgs : EventArgs
	{
		/// <summary>
		/// サンプリングログ
		/// </summary>
		public HS10SamplingLog SamplingLog { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SamplingLogInjectedEventArgs()
		{
			// Starts with an empty log so SamplingLog is not null when this constructor is used.
			this.SamplingLog = new HS10SamplingLog();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="samplingLog">サンプリングログ</param>
		public SamplingLogInjectedEventArgs(HS10SamplingLog samplingLog)
		{
			this.SamplingLog = samplingLog;
		}
	}
}

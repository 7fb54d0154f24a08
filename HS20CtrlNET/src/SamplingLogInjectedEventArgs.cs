/*
 * Carries one HS20SamplingLog to the handlers of the inject or confirm event; the log is kept as
 * passed, with no null check.
 */
using System;
using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20CtrlNET
{
	/// <summary>
	/// サンプリングログがインジェクト指示された時、または確定した時のイベントデータ
	/// </summary>
	public class SamplingLogInjectedEventArgs : EventArgs
	{
		/// <summary>
		/// サンプリングログ
		/// </summary>
		public HS20SamplingLog SamplingLog { get; private set; }

		public SamplingLogInjectedEventArgs(HS20SamplingLog samplingLog)
		{
			this.SamplingLog = samplingLog;
		}
	}
}

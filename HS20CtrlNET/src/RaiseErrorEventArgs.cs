/*
 * Carries the errors of one error event to its handlers; the list is kept exactly as passed, with
 * no copy and no null check.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20CtrlNET
{
	/// <summary>
	/// エラー発生イベントのEventArgs
	/// </summary>
	public class RaiseErrorEventArgs : EventArgs
	{
		/// <summary>
		/// エラー情報
		/// </summary>
		public List<HS20ErrorInfo> Errors { get; private set; }

		public RaiseErrorEventArgs(List<HS20ErrorInfo> errors)
		{
			this.Errors = errors;
		}
	}
}

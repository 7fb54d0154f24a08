using System;
using System.Collections.Generic;

using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10CtrlNET
{
	/// <summary>
	/// エラー発生イベントのEventArgs
	/// </summary>
	public class RaiseErrorEventArgs : EventArgs
	{
		/// <summary>
		/// エラー情報
		/// </summary>
		public List<HS10ErrorInfo> Errors { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="errors"></param>
		public RaiseErrorEventArgs(List<HS10ErrorInfo> errors)
		{
			// Keeps the caller's list as is, without copying it.
			this.Errors = errors;
		}

	}
}

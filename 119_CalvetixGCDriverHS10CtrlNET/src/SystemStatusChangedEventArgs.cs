/*
 * Carries one status-change notice: the new operation status, or null when the status itself is
 * not reported; the batch-running flag; and the oven holder entries that changed.
 */
using System;
using System.Collections.Generic;

using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10CtrlNET
{
	/// <summary>
	/// HS10の操作ステータスの変化通知イベントのデータ
	/// </summary>
	public class SystemStatusChangedEventArgs : EventArgs
	{
		/// <summary>
		/// HS10の操作ステータス
		/// </summary>
		public SystemStatusID? SystemStatus { get; set; }

		/// <summary>
		/// HS10が動作中であるかを示す。
		/// </summary>
		public bool IsBatchRunning { get; set; }

		/// <summary>
		/// オーブンホルダの操作ステータス
		/// </summary>
		public List<HS10BatchActionStatus> OvenHolderStatus { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="systemStatusID"></param>
		public SystemStatusChangedEventArgs(SystemStatusID? systemStatusID, bool isBatchRunning, List<HS10BatchActionStatus> ovenHolderDiff)
		{
			this.SystemStatus = systemStatusID;
			this.IsBatchRunning = isBatchRunning;
			// The list is copied, though not its items, so later Clear or AddRange on the caller's
			// list leaves this event's data intact; a null ovenHolderDiff makes AddRange throw.
			this.OvenHolderStatus = new List<HS10BatchActionStatus>();
			this.OvenHolderStatus.AddRange(ovenHolderDiff);
		}
	}
}

/*
 * Carries one status poll's result to SystemStatusChanged handlers. Only the parts that changed
 * are filled in. The batch-running flag is always given. An empty holder list means no oven holder
 * changed.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20CtrlNET
{
	/// <summary>
	/// HS20の操作ステータスの変化通知イベントのデータ
	/// </summary>
	public class SystemStatusChangedEventArgs : EventArgs
	{
		/// <summary>
		/// HS20の操作ステータス (null: 変化なし)
		/// </summary>
		public SystemStatusID? SystemStatus { get; private set; }

		/// <summary>
		/// HS20が動作中であるかを示す。
		/// </summary>
		public bool IsBatchRunning { get; private set; }

		/// <summary>
		/// 変化したオーブンホルダの操作ステータス
		/// </summary>
		public List<HS20BatchActionStatus> OvenHolderStatus { get; private set; }

		/// <summary>
		/// 変化した搬送部の操作ステータス (null: 変化なし)
		/// </summary>
		public HS20BatchActionStatus TransportStatus { get; private set; }

		public SystemStatusChangedEventArgs(SystemStatusID? systemStatusID, bool isBatchRunning, List<HS20BatchActionStatus> ovenHolderDiff,
			HS20BatchActionStatus transportDiff)
		{
			this.TransportStatus = transportDiff;
			this.SystemStatus = systemStatusID;
			this.IsBatchRunning = isBatchRunning;
			// The list is copied, so later changes to the caller's list do not reach handlers. A
			// null list throws here.
			this.OvenHolderStatus = new List<HS20BatchActionStatus>(ovenHolderDiff);
		}
	}
}

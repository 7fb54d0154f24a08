/*
 * Polls the HS10 control on whichever thread runs DoWork and raises SystemStatusChanged when the
 * operation status or an oven holder state differs from what the previous poll stored. Each pass
 * sleeps for the interval taken from HS10OptionalSettings, then reads the system status, the
 * batch-running flag and a status struct holding the oven holder list. It compares these with the
 * stored copies and then overwrites them. The loop runs until Stop sets the flag, and each changed
 * holder is also written to the logger at trace level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using System.Runtime.InteropServices;

using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.HS10CtrlNET
{
	internal class SystemStatusWatcher
	{
		/// <summary>
		/// HS10Controlのインスタンス
		/// </summary>
		private IHS10CtrlWrap _hs10Ctrl = null;

		/// <summary>
		/// HS10の操作ステータス
		/// </summary>
		private SystemStatusID _systemStatusID = SystemStatusID.NotConnected;

		/// <summary>
		/// HS10オーブンホルダの操作ステータス
		/// </summary>
		private List<HS10BatchActionStatus> _ovenHolderStatus = new List<HS10BatchActionStatus>();

		/// <summary>
		/// HS10の操作ステータスの変化通知
		/// </summary>
		public event SystemStatusChangedEventHandler SystemStatusChanged;

		/// <summary>
		/// ﾛｸﾞ記録のためのﾛｶﾞｰ
		/// </summary>
		private ILogger _logger;

		/// <summary>
		/// 停止要求中
		/// </summary>
		private bool _stopRequested = false;

		/// <summary>
		/// 監視間隔（ミリ秒）
		/// </summary>
		private int _interval = 1000;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="hs10Ctrl"></param>
		/// <param name="logger"></param>
		public SystemStatusWatcher(IHS10CtrlWrap hs10Ctrl, ILogger logger)
		{
			this._hs10Ctrl = hs10Ctrl;
			this._logger = logger;

			// 監視間隔の取得
			HS10OptionalSettings optionalSettings = new HS10OptionalSettings();
			this._interval = optionalSettings.CheckStateChangeEventInterval;
		}


		/// <summary>
		/// 処理の実行
		/// </summary>
		public void DoWork()
		{
			while (!this._stopRequested)
			{
				// The sleep comes first, so the first poll happens one interval after DoWork
				// starts, and Stop takes effect only after the current sleep and poll finish.
				Thread.Sleep(this._interval);
				if (this._hs10Ctrl != null)
				{
					SystemStatusID currentSystemStatusID = SystemStatusID.NotConnected;
					uint statusID = 0;
					uint modeID = 0;
					bool isBatchRunning = false;
					int isRunning = 0;
					List<HS10BatchActionStatus> currentOvenHolderStatus = new List<HS10BatchActionStatus>();

					try
					{
						this._hs10Ctrl.GetSystemStatus(out statusID, out modeID);
						currentSystemStatusID = (SystemStatusID)statusID;
						this._hs10Ctrl.IsBatchRunning(out isRunning);
						isBatchRunning = (0 != isRunning);

						object statusStructByteArray = null;
						this._hs10Ctrl.GetStatus(out statusStructByteArray);
						// The byte array returned as an object is pinned so that PtrToStructure
						// can read its bytes in place as an HS10StatusStruct; the handle is freed
						// right after the copy.
						GCHandle gcHandle = GCHandle.Alloc(statusStructByteArray, GCHandleType.Pinned);
						HS10StatusStruct statusStrcut =
							(HS10StatusStruct)Marshal.PtrToStructure(gcHandle.AddrOfPinnedObject(), typeof(HS10StatusStruct));
						gcHandle.Free();
						HS10Status hs10Status = HS10Status.Create(statusStrcut);
						currentOvenHolderStatus = hs10Status.OvenHolderStatus;
					}
					catch (Exception)
					{
						// Any failed device call is treated as no operation, so that poll raises
						// no event and the next good poll compares against NotConnected.
						currentSystemStatusID = SystemStatusID.NotConnected;
					}
					finally
					{
						// Events are raised only for a poll that succeeded, and then only once,
						// when the reported status differs, a holder changed, or both.
						if (currentSystemStatusID != SystemStatusID.NotConnected)
						{
							SystemStatusID? statusDiff = this.GetSystemStatusIDDiff(currentSystemStatusID);
							List<HS10BatchActionStatus> ovenHolderDiff = this.GetOvenHolderStatusDiff(currentOvenHolderStatus);
							if (statusDiff.HasValue || 0 < ovenHolderDiff.Count())
							{
								if (this.SystemStatusChanged != null)
								{
									this.SystemStatusChanged(this, new SystemStatusChangedEventArgs(statusDiff, isBatchRunning, ovenHolderDiff));
								}
							}
						}
						// The stored state is replaced on every pass, failed or not. After a
						// failure the holder list is empty and the status is NotConnected, so the
						// next good poll reports its status and every holder as changed.
						this._systemStatusID = currentSystemStatusID;
						this._ovenHolderStatus.Clear();
						this._ovenHolderStatus.AddRange(currentOvenHolderStatus);
					}
				}
			}
		}

		/// <summary>
		/// 停止要求
		/// </summary>
		public void Stop()
		{
			this._stopRequested = true;
		}

		/// <summary>
		/// 保持しているHS10の操作ステータスと引数で与えた操作ステータスとの比較
		/// </summary>
		/// <param name="systemStatusID"></param>
		/// <returns></returns>
		private SystemStatusID? GetSystemStatusIDDiff(SystemStatusID systemStatusID)
		{
			if (systemStatusID == this._systemStatusID)
			{
				return null;
			}
			// Moves among HeaterOff, WaitTempReady and Ready are not reported; for example HeaterOff
			// to Ready gives null, Ready to any other status gives that status.
			List<SystemStatusID> onlyEvent = new List<SystemStatusID>() { SystemStatusID.HeaterOff, SystemStatusID.WaitTempReady, SystemStatusID.Ready };
			if (onlyEvent.Contains(systemStatusID) && onlyEvent.Contains(this._systemStatusID))
			{
				return null;
			}
			return systemStatusID;
		}

		/// <summary>
		/// オーブンホルダの操作ステータスの新旧差分
		/// </summary>
		/// <param name="ovenHolderStatus"></param>
		/// <returns></returns>
		private List<HS10BatchActionStatus> GetOvenHolderStatusDiff(List<HS10BatchActionStatus> ovenHolderStatus)
		{
			// Holders are matched by VialNumber. A current entry with no stored entry for the same
			// vial, or one that IsSame rejects, is returned and logged as old>>new. Stored vials
			// missing from the current list are not reported.
			List<HS10BatchActionStatus> ok = new List<HS10BatchActionStatus>();
			foreach (var oneCurrent in ovenHolderStatus)
			{
				// If the stored list holds duplicate vial numbers, only the first one is compared.
				HS10BatchActionStatus old = this._ovenHolderStatus.FirstOrDefault(one => one.VialNumber == oneCurrent.VialNumber);
				if (old is null || !old.IsSame(oneCurrent))
				{
					ok.Add(oneCurrent);
					string oldString = !(old is null) ? old.ToSummaryString() : "[None]";
					_logger.LogMessage(ELogLevel.Trace, $"{oldString}>>{oneCurrent.ToSummaryString()}");
				}
			}
			return ok;
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.HS20CtrlNET
{
	/// <summary>
	/// Polls the system status, the batch flag and the oven holders, and reports what changed.
	/// </summary>
	internal class SystemStatusWatcher
	{
		private IHS20CtrlWrap _hs20Ctrl = null;

		private SystemStatusID _systemStatusID = SystemStatusID.NotConnected;

		private List<HS20BatchActionStatus> _ovenHolderStatus = new List<HS20BatchActionStatus>();

		private HS20BatchActionStatus _transportStatus = new HS20BatchActionStatus();

		public event SystemStatusChangedEventHandler SystemStatusChanged;

		private ILogger _logger;

		private volatile bool _stopRequested = false;

		/// <summary>
		/// 監視間隔（ミリ秒）
		/// </summary>
		private int _interval;

		public SystemStatusWatcher(IHS20CtrlWrap hs20Ctrl, ILogger logger)
		{
			this._hs20Ctrl = hs20Ctrl;
			this._logger = logger;
			this._interval = new HS20OptionalSettings().CheckStateChangeEventInterval;
		}

		/// <summary>
		/// 処理の実行
		/// </summary>
		public void DoWork()
		{
			while (!this._stopRequested)
			{
				Thread.Sleep(this._interval);
				SystemStatusID currentSystemStatusID = SystemStatusID.NotConnected;
				bool isBatchRunning = false;
				List<HS20BatchActionStatus> currentOvenHolderStatus = new List<HS20BatchActionStatus>();
				HS20BatchActionStatus currentTransportStatus = new HS20BatchActionStatus();
				try
				{
					uint statusID;
					uint subInfoID;
					int isRunning;
					object instStatus;
					object batchStatus;
					this._hs20Ctrl.GetSystemStatus(out statusID, out subInfoID);
					currentSystemStatusID = (SystemStatusID)statusID;
					this._hs20Ctrl.IsBatchRunning(out isRunning);
					isBatchRunning = (0 != isRunning);
					this._hs20Ctrl.GetStatus(out instStatus, out batchStatus);
					HS20Status status = HS20Status.FromBytes((byte[])instStatus, (byte[])batchStatus);
					currentOvenHolderStatus = status.OvenHolderStatus;
					currentTransportStatus = status.TransportStatus;
				}
				catch (Exception)
				{
					// Any failed device call counts as not connected: that poll raises no event.
					currentSystemStatusID = SystemStatusID.NotConnected;
				}

				if (currentSystemStatusID != SystemStatusID.NotConnected)
				{
					SystemStatusID? statusDiff = this.GetSystemStatusIDDiff(currentSystemStatusID);
					List<HS20BatchActionStatus> ovenHolderDiff = this.GetOvenHolderStatusDiff(currentOvenHolderStatus);
					// The transport is reported when its line, vial or phases changed.
					HS20BatchActionStatus transportDiff = this._transportStatus.IsSame(currentTransportStatus) ? null : currentTransportStatus;
					if ((statusDiff.HasValue || 0 < ovenHolderDiff.Count || transportDiff != null) && this.SystemStatusChanged != null)
					{
						this.SystemStatusChanged(this, new SystemStatusChangedEventArgs(statusDiff, isBatchRunning, ovenHolderDiff, transportDiff));
					}
				}
				this._systemStatusID = currentSystemStatusID;
				this._ovenHolderStatus = currentOvenHolderStatus;
				this._transportStatus = currentTransportStatus;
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
		/// Null when nothing is to be reported, otherwise the new status. Moves among HeaterOff,
		/// WaitTempReady and Ready are not reported.
		/// </summary>
		private SystemStatusID? GetSystemStatusIDDiff(SystemStatusID systemStatusID)
		{
			if (systemStatusID == this._systemStatusID)
			{
				return null;
			}
			List<SystemStatusID> onlyEvent = new List<SystemStatusID>() { SystemStatusID.HeaterOff, SystemStatusID.WaitTempReady, SystemStatusID.Ready };
			if (onlyEvent.Contains(systemStatusID) && onlyEvent.Contains(this._systemStatusID))
			{
				return null;
			}
			return systemStatusID;
		}

		/// <summary>
		/// Holders are matched by vial number; a vial seen for the first time counts as changed,
		/// and vials that vanish are not reported.
		/// </summary>
		private List<HS20BatchActionStatus> GetOvenHolderStatusDiff(List<HS20BatchActionStatus> ovenHolderStatus)
		{
			List<HS20BatchActionStatus> changed = new List<HS20BatchActionStatus>();
			foreach (var oneCurrent in ovenHolderStatus.Where(one => one.VialNumber != 0))
			{
				HS20BatchActionStatus old = this._ovenHolderStatus.FirstOrDefault(one => one.VialNumber == oneCurrent.VialNumber);
				if (old == null || !old.IsSame(oneCurrent))
				{
					changed.Add(oneCurrent);
					string oldString = (old != null) ? old.ToSummaryString() : "[None]";
					_logger.LogMessage(ELogLevel.Trace, $"{oldString}>>{oneCurrent.ToSummaryString()}");
				}
			}
			return changed;
		}
	}
}

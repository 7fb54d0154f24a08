/*
 * Carries per-run data for a device: its name, the system method info, and a queue of deferred
 * audit actions that callers add to and later run or clear.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	public class RunContextData
	{
		private readonly string _deviceName;

		public SystemMethodInfo SystemMethodInfo { get; set; }

		public Queue<Action> _manualExecutionAuditActionQueue;

		public string DeviceName { get { return _deviceName; } }

		public RunContextData(string deviceName)
		{
			_deviceName = deviceName;
			_manualExecutionAuditActionQueue = new Queue<Action>();
		}

		public void AddManualExecutionAuditMessage(Action action)
		{
			// thread safe
			lock (_manualExecutionAuditActionQueue)
				_manualExecutionAuditActionQueue.Enqueue(action);
		}

		public void ClearManualExecutionAuditAction()
		{
			// thread safe
			lock (_manualExecutionAuditActionQueue)
				_manualExecutionAuditActionQueue.Clear();
		}

		public void ExecuteManualExecutionAuditAction()
		{
			// thread safe
			lock (_manualExecutionAuditActionQueue)
			{
				while (0 < _manualExecutionAuditActionQueue.Count)
				{
					// Actions run in the order they were added and are removed as they run;
					// because the lock is held throughout, an action that enqueues on the same
					// thread is run in this same pass.
					_manualExecutionAuditActionQueue.Dequeue().Invoke();
				}
			}
		}
	}
}

/*
 * Holds per-run data for one device: its name, the system method info, and a queue of deferred
 * audit actions. Enqueue, clear and execute all lock on the queue object, so callers on different
 * threads do not interleave their changes to the queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class RunContextData
    {
        private readonly string _deviceName;

        public Queue<Action> _manualExecutionAuditActionQueue;

        public string DeviceName
        {
            get { return _deviceName; }
        }

        public RunContextData(string deviceName)
        {
            this._deviceName = deviceName;
            _manualExecutionAuditActionQueue = new Queue<System.Action>();
        }

        public void AddManualExecutionAuditMessage(Action action)
        {
            lock (_manualExecutionAuditActionQueue)
            {
                _manualExecutionAuditActionQueue.Enqueue(action);
            }
        }

        public void ClearManualExecutionAuditAction()
        {
            lock (_manualExecutionAuditActionQueue)
            {
                _manualExecutionAuditActionQueue.Clear();
            }
        }

        /// <summary>
        /// Drains the queue in FIFO order while holding the lock. If an action throws, the
        /// exception propagates, the lock is released, and the remaining actions stay queued.
        /// </summary>
        public void ExecuteManualExecutionAuditAction()
        {
            lock (_manualExecutionAuditActionQueue)
            {
                while (0 < _manualExecutionAuditActionQueue.Count)
                {
                    var action = _manualExecutionAuditActionQueue.Dequeue();
                    action();
                }
            }
        }

        public SystemMethodInfo SystemMethodInfo { get; set; }

    }
}

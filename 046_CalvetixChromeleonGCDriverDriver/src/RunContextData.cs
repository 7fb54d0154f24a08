/*
 * Holds per-run context: whether the run is simultaneous, the system method info, and a queue of
 * deferred audit actions. Actions are queued under a lock and run in first-in, first-out order by
 * ExecuteManualExecutionAuditAction. They run while the lock is held, so other threads that add or
 * clear actions wait until the queue is drained.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public class RunContextData
    {
        private Queue<Action> _manualExecutionAuditActionQueue;

        private SystemMethodInfo _systemMethodInfo;


        private bool _isSimultaneous; 

        public RunContextData()
        {
            // Starts with an empty method info rather than null, so readers can use it before a
            // setter call.
            _systemMethodInfo = new SystemMethodInfo();
            _manualExecutionAuditActionQueue = new Queue<Action>();
        }

        public bool IsSimultaneous
        {
            get { return _isSimultaneous; }
            set
            {
                _isSimultaneous = value;
            }
        }
        public SystemMethodInfo SystemMethodInfo
        {
            get { return _systemMethodInfo; }
            set
            {
                _systemMethodInfo = value;
            }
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

        public void ExecuteManualExecutionAuditAction()
        {
            lock (_manualExecutionAuditActionQueue)
            {
                // The lock is re-entrant for the same thread, so an action that enqueues another
                // action on this context is also run by this loop. If an action throws, the loop
                // stops and the remaining actions stay queued.
                while (0 < _manualExecutionAuditActionQueue.Count)
                {
                    Action action = _manualExecutionAuditActionQueue.Dequeue();
                    action();
                }
            }
        }
    }
}

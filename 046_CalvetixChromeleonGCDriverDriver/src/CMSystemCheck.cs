/*
 * Runs a list of system-check units one after another and combines their state, timing, progress
 * and reports for callers. Start re-initializes every unit and starts only the first one. Each
 * later UpdateStatus call, such as the one StatusEngine's thread makes on every poll, moves
 * _current to the next unit and starts it once the current unit reports completion. After the last
 * unit completes, the first unit able to merge combines all unit reports once, both page counters
 * return to 0 and registered views are notified. The merged report is then read back row by row
 * through that unit and paged by the registered views.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public class CMSystemCheck
    {
        /// <summary>
        /// Chooses what GetTimeState returns: the summed expected time of all units, or the time
        /// left from the current unit onward.
        /// </summary>
        public enum TimeStatus { Remain, Expected } 

        /// <summary>
        /// Zero-based page shown by the result item views; it is set back to 0 after each merge and
        /// changed only by the MoveOn result-page methods.
        /// </summary>
        private int _resultPageNo = 0;
        private int _modulePageNo = 0;
        /// <summary>
        /// Index of the unit that is running or ran last; Start and Abort reset it to 0, and
        /// UpdateStatus increments it.
        /// </summary>
        private int _current = 0;
        /// <summary>
        /// Taken just before the first unit starts and later passed to MergeReport for the merged
        /// report.
        /// </summary>
        private DateTime _utcStartDate;

        /// <summary>
        /// Registered views, at most one per UID, because RegisterProperty removes an earlier view
        /// with the same UID before adding.
        /// </summary>
        private List<ICMSystemCheckResultPage> _resultItemPropertyList = new List<ICMSystemCheckResultPage>();
        private List<ICMSystemCheckModulePage> _resultModulePropertyList = new List<ICMSystemCheckModulePage>();

        private List<CMSystemCheckUnit> _systemCheckUnits = new List<CMSystemCheckUnit>();

        /// <summary>
        /// Stays empty until the last unit completes and a merge unit exists; once set, it stops
        /// UpdateStatus from merging again in the same run.
        /// </summary>
        private string _reportXML = string.Empty;
        private string _performer = string.Empty;

        /// <summary>
        /// Copies the given units into its own list and initializes every one, so the sequence
        /// starts idle.
        /// </summary>
        public CMSystemCheck(List<CMSystemCheckUnit> systemCheckUnits) 
        {
            _systemCheckUnits.AddRange(systemCheckUnits);
            _current = 0;

            _systemCheckUnits.ForEach(one => one.Initialize());
        }

        /// <summary>
        /// With an empty list no unit starts and the start time is not set; later units are started
        /// one by one by UpdateStatus.
        /// </summary>
        public void Start()
        {
            _current = 0;
            _reportXML = string.Empty;

            _systemCheckUnits.ForEach(one => one.Initialize());

            var first = _systemCheckUnits.FirstOrDefault();
            if (first != null)
            {
                _utcStartDate = DateTime.Now;
                first.Start();
            }
        }

        /// <summary>
        /// Stops only the unit at _current, then resets the index and clears the report so the next
        /// Start begins again from the first unit.
        /// </summary>
        public void Abort()
        {
            _systemCheckUnits[_current].Stop();
            _current = 0;
            _reportXML = string.Empty;

            _systemCheckUnits.ForEach(one => one.Initialize());
        }

        /// <summary>
        /// Folds every unit's state through MergeState, starting from Ready, and maps the result:
        /// Running to Running, WaitForCanceled to Aborting, WaitForRun to StartTriggered, and any
        /// other state to Idle. Which unit state wins is decided by MergeState.
        /// </summary>
        public ESystemCheckRunState RunState
        {
            get 
            {
                var state = CMSystemCheckState.Ready;
                _systemCheckUnits.ForEach(one => state = one.MergeState(state));
                if (state == CMSystemCheckState.Running)
                {
                    return ESystemCheckRunState.Running;
                }
                if (state == CMSystemCheckState.WaitForCanceled)
                {
                    return ESystemCheckRunState.Aborting;
                }
                if (state == CMSystemCheckState.WaitForRun)
                {
                    return ESystemCheckRunState.StartTriggered;
                }
                return ESystemCheckRunState.Idle;
            }
        }

        /// <summary>
        /// For Expected it folds MergeExpectedTime over all units, starting from 0. For the
        /// remaining time it skips units before _current, uses the remaining time of the current
        /// unit if it is running, and uses expected time for the rest. Example: 3 units, _current 1
        /// and unit 1 running gives unit 1's remaining time merged with unit 2's expected time;
        /// unit 0 is ignored.
        /// </summary>
        public double GetTimeState(TimeStatus statusType)
        {
            if (statusType == TimeStatus.Expected)
            {
                var expedted = 0.0;
                _systemCheckUnits.ForEach(one => expedted = one.MergeExpectedTime(expedted));
                return expedted;
            }

            // When no unit is running, the remaining time is 0 instead of the expected time of
            // units that have not run yet.
            if (_systemCheckUnits.All(one => !one.IsRunning()))
            {
                return 0.0;
            }

            var remained = 0.0;
            for (int i = 0; i < _systemCheckUnits.Count(); i++)
            {
                if (i < _current)
                {
                    continue;
                }

                if (i == _current && _systemCheckUnits[i].IsRunning())
                {
                    remained = _systemCheckUnits[i].MergeRemainInMin(remained);
                    continue;
                }

                remained = _systemCheckUnits[i].MergeExpectedTime(remained);
            }
            return remained;
        }

        /// <summary>
        /// A completed unit adds 100 only when _current is above 0; every other unit adds through
        /// MergeProgressRate. The total is divided by the unit count with integer division, so a
        /// total of 250 over 4 units gives 62.
        /// </summary>
        public int ProgressRate 
        {
            get
            {
                var rate = 0;
                foreach (var one in _systemCheckUnits)
                {
                    if (one.IsCompleted() && 0 < _current)
                    {
                        rate += 100;
                        continue;
                    }
                    rate = one.MergeProgressRate(rate);
                }
                // Checked after the loop so that an empty list returns 0 instead of dividing by
                // zero.
                if (_systemCheckUnits.Count() <= 0)
                {
                    return 0;
                }
                return rate / _systemCheckUnits.Count();
            }
        }

        /// <summary>
        /// Polls every unit first, then acts only if the current unit has completed: it merges the
        /// reports after the last unit, or otherwise advances to the next unit and starts it. It is
        /// meant to be called again and again.
        /// </summary>
        public void UpdateStatus()
        {
            _systemCheckUnits.ForEach(one => one.UpdateStatus());
            if (!_systemCheckUnits[_current].IsCompleted())
            {
                return;
            }
            // True when the current unit is the last one, e.g. 3 units with _current at 2 gives 3
            // <= 3.
            if (_systemCheckUnits.Count() <= _current + 1)
            {
                if (!string.IsNullOrEmpty(_reportXML))
                {
                    return;
                }

                var reportXMLList = new List<string>();
                // Reports are collected in unit order, one from each unit, including the merge
                // unit.
                _systemCheckUnits.ForEach(one => reportXMLList.Add(one.ReportXML));

                var mergeReportUnit = GetMergeReportUnit();
                if (mergeReportUnit != null)
                {
                    _reportXML = mergeReportUnit.MergeReport(reportXMLList, _utcStartDate, _performer);

                    // Both page counters go back to 0 and every registered view is told, so views
                    // show the first page of the new report.
                    _resultPageNo = 0;
                    _resultItemPropertyList.ForEach(one => one.NotifyPageChanged(_resultPageNo));

                    _modulePageNo = 0;
                    _resultModulePropertyList.ForEach(one => one.NotifyPageChanged(_modulePageNo));
                }

                // Units are re-initialized even when no merge unit was found; _current stays on
                // the last index until Start or Abort resets it.
                _systemCheckUnits.ForEach(one => one.Initialize());
                return;
            }
            // The increment and the start of the next unit run under a lock on this instance; no
            // other member shown takes this lock.
            lock (this)
            {
                _current++;
                _systemCheckUnits[_current].Start();
            }
        }

        /// <summary>
        /// Forwards the argument to the first unit whose IsThis matches; an unknown id is ignored.
        /// </summary>
        public void UpdateStartArg(AbstructConfig.UCIFUniqueID id, UniversalControl.KeyValueInterfaces.IUCKeyValue keyValue)
        {
            var unit = _systemCheckUnits.FirstOrDefault(one => one.IsThis(id));
            if (unit == null)
            {
                return;
            }
            unit.UpdateStartArg(keyValue);
        }

        /// <summary>
        /// Returns null when no unit matches the id.
        /// </summary>
        public UniversalControl.KeyValueInterfaces.IUCKeyValue GetStartArg(AbstructConfig.UCIFUniqueID id, string ucKeyValueID)
        {
            var unit = _systemCheckUnits.FirstOrDefault(one => one.IsThis(id));
            if (unit == null)
            {
                return null;
            }
            return unit.GetStartArg(ucKeyValueID);
        }

        /// <summary>
        /// Turns a null performer into an empty string.
        /// </summary>
        public string GetPerformer()
        {
            if (!string.IsNullOrEmpty(_performer))
            {
                return _performer;
            }
            return string.Empty;
        }

        public void SetPerformer(string performer)
        {
            _performer = performer;
        }

        /// <summary>
        /// Picks the first unit whose CanMergeReport is true; with none, every merged-report getter
        /// below returns an empty string.
        /// </summary>
        private CMSystemCheckUnit GetMergeReportUnit()
        {
            return _systemCheckUnits.FirstOrDefault(one => one.CanMergeReport());
        }

        public string GetItemFromMergedReport(int rowNo, SysChkReportItem itemType)
        {
            var mergeReportUnit = GetMergeReportUnit();
            if (mergeReportUnit != null)
            {
                return mergeReportUnit.GetMergedReportItem(rowNo, itemType);
            }
            return string.Empty;
        }

        public string GetModuleInfoFromMergedReport(int rowNo, SysChkModuleItem itemType)
        {
            var mergeReportUnit = GetMergeReportUnit();
            if (mergeReportUnit != null)
            {
                return mergeReportUnit.GetMergedReportModule(rowNo, itemType);
            }
            return string.Empty;
        }

        public string GetMergedReportInfo(string keyValueID)
        {
            var mergeReportUnit = GetMergeReportUnit();
            if (mergeReportUnit != null)
            {
                return mergeReportUnit.GetMergedReportInfo(keyValueID);
            }
            return string.Empty;
        }

        public void RegisterProperty(ICMSystemCheckResultPage property)
        {
            _resultItemPropertyList.RemoveAll(one => one.UID == property.UID);
            _resultItemPropertyList.Add(property);
        }

        public void RegisterProperty(ICMSystemCheckModulePage property)
        {
            _resultModulePropertyList.RemoveAll(one => one.UID == property.UID);
            _resultModulePropertyList.Add(property);
        }

        /// <summary>
        /// The page size is the number of registered item views divided by 5. With fewer than 5
        /// views it is 0, and then MoveOnToNextResultPage does not move the page.
        /// </summary>
        public int GetResultPageSize()
        {
            return _resultItemPropertyList.Count() / 5;
        }

        /// <summary>
        /// Number of registered module views divided by 4; with fewer than 4 views it is 0, and
        /// then MoveOnToNextModulePage does not move.
        /// </summary>
        public int GetModulePageSize()
        {
            return _resultModulePropertyList.Count() / 4;
        }

        /// <summary>
        /// Moves forward only while the merged line count divided by the page size is above the
        /// current page. Example: 10 views give page size 2, so 12 lines give 6, and pages 0 to 6
        /// can be reached.
        /// </summary>
        public void MoveOnToNextResultPage()
        {
            var pageSize = GetResultPageSize();

            var mergeReportUnit = GetMergeReportUnit();
            if (mergeReportUnit == null)
            {
                return;
            }
            var lines = mergeReportUnit.GetMergedReportLines();

            if (pageSize <= 0 || lines / pageSize <= _resultPageNo)
            {
                return;
            }

            _resultPageNo += 1;
            _resultItemPropertyList.ForEach(one => one.NotifyPageChanged(_resultPageNo));
        }
        /// <summary>
        /// Stops at page 0 and never goes negative.
        /// </summary>
        public void MoveOnToPreviousResultPage()
        {
            if (_resultPageNo <= 0)
            {
                return;
            }

            _resultPageNo -= 1;
            _resultItemPropertyList.ForEach(one => one.NotifyPageChanged(_resultPageNo));
        }

        /// <summary>
        /// Same rule as the result pages, using the merged module line count and the module page
        /// size.
        /// </summary>
        public void MoveOnToNextModulePage()
        {
            var pageSize = GetModulePageSize();

            var mergeReportUnit = GetMergeReportUnit();
            if (mergeReportUnit == null)
            {
                return;
            }
            var lines = mergeReportUnit.GetMergedModuleLines();

            if (pageSize <= 0 || lines / pageSize <= _modulePageNo)
            {
                return;
            }

            _modulePageNo += 1;
            _resultModulePropertyList.ForEach(one => one.NotifyPageChanged(_modulePageNo));
        }
        public void MoveOnToPreviousModulePage()
        {
            if (_modulePageNo <= 0)
            {
                return;
            }

            _modulePageNo -= 1;
            _resultModulePropertyList.ForEach(one => one.NotifyPageChanged(_modulePageNo));
        }
  }
}

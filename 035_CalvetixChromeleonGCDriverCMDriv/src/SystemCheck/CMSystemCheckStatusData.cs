/*
 * Holds a system check's time table and progress strings. Both are set in the constructor and
 * exposed through getters with no setters. It extends SystemCheckStatusData, so it can be passed
 * wherever that base type is accepted.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// System Check 状態情報類
    /// </summary>
    public class CMSystemCheckStatusData : SystemCheckStatusData
    {
        private string _systemCheckTimeTable;
        private string _systemCheckProgress;

        public CMSystemCheckStatusData(string systemCheckTimeTable, string systemCheckProgress)
        {
            this._systemCheckTimeTable = systemCheckTimeTable;
            this._systemCheckProgress = systemCheckProgress;
        }

        public string SystemCheckTimeTable
        {
            get { return this._systemCheckTimeTable; }
        }

        public string SystemCheckProgress
        {
            get { return this._systemCheckProgress; }
        }
    }
}

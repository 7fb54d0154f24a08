/*
 * Turns system check progress into the status properties made by StatusPropertyFactory.
 * CMSystemCheckStatusData parses a timetable XML and a progress XML into per-component labels
 * ("Done", "Checking" or "") plus a percent and total and remaining minutes. CMSystemCheckStatus
 * writes such a snapshot into the properties by slot index. UpdateStartState clears the display,
 * and UpdateFinishState marks every listed component done.
 */
using System.Collections.Generic;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.CMDriver.Properties;
using Calvetix.ChromeleonDriver.Infrastructure;
using System.Xml.Linq;

namespace Calvetix.ChromeleonDriver.CMDriver.SystemCheck
{
    internal class CMSystemCheckStatus
    {
        #region フィールド
        private static readonly string StatusDone = "Done";
        /// <summary>
        /// An empty string marks a component as not yet checked, and it also clears the slots at
        /// start.
        /// </summary>
        private static readonly string StatusBeforeChecking = "";

        // Chromeleonインスタンス格納ポインタ取得でのみ使われるフィールド
        private readonly IDDK _ddk;
        private readonly ICMDevice _device;
        private readonly DriverLogger _logger;

        // ハンドル監視中でない場合のツリー階層のルートが持つプロパティ
        // 取得したプロパティの入れ物
        private IIntProperty _totalProgress;
        
        private IDoubleProperty _remainTime;
        private IDoubleProperty _totalTime;
        private IIntProperty _message;
        private List<IStringProperty> _keys;
        private List<IStringProperty> _values;
        #endregion フィールド

        #region コンストラクタ
        public CMSystemCheckStatus(IDDK ddk , ICMDevice device)
        {
            _ddk = ddk;
            _device = device;
            _logger = (device as ICMDeviceLoggingService).Logger;

            CreateProperty();
        }
        #endregion コンストラクタ

        #region メソッド
        private void CreateProperty()
        {
            var factory = new StatusPropertyFactory(_ddk, _device);
            this._totalProgress = factory.TotalProgress;
            
            this._remainTime = factory.RemainTime;
            this._totalTime = factory.TotalTime;
            this._message = factory.Message;
            this._keys = factory.Keys;
            this._values = factory.Values;
        }
        /// <summary>
        /// The message is always written from state. An empty snapshot (no keys) stops there, so
        /// progress, times and rows keep their previous values. Component i goes to slot i, so more
        /// than 18 components would exceed the slots the factory made.
        /// </summary>
        public void Update(CMSystemCheckStatusData status, SystemCheckState state)
        {
            _message.Update((int)state);

            if (status.Keys.Count == 0)
            {
                return;
            }

            _totalProgress.Update(status.TotalProgress);
            _totalTime.Update(status.TotalTime);
            _remainTime.Update(status.RemainTime);
            for (int i = 0; i < status.Keys.Count; i++)
            {
                _keys[i].Update(status.Keys[i]);
                _values[i].Update(status.Values[i]);
            }
        }
        /// <summary>
        /// Sets Idle, 100 percent and zero minutes remaining. Only slots whose key is non-empty get
        /// "Done", so unused slots stay blank. Total time is left as it is.
        /// </summary>
        public void UpdateFinishState()
        {
            _message.Update(0);
            _totalProgress.Update(100);
            _remainTime.Update(0);
            // 値を更新する
            for (int i = 0; i < _keys.Count; i++)
            {
                if (false == string.IsNullOrEmpty(this._keys[i].Value))
                {
                    this._values[i].Update(StatusDone);
                }
            }
        }
        /// <summary>
        /// Null times leave the time properties without a value, and every key and value slot is
        /// blanked, so nothing from a previous run stays shown.
        /// </summary>
        public void UpdateStartState()
        {
            _message.Update(0);

            _totalProgress.Update(0);
            _totalTime.Update(null);
            _remainTime.Update(null);
            
            for (int  i = 0;  i< _keys.Count; i++)
            {
                _keys[i].Update(StatusBeforeChecking);
                _values[i].Update(StatusBeforeChecking);
            }
        }
        #endregion メソッド
    }
    public class CMSystemCheckStatusData
    {
        #region フィールド
        /// <summary>
        /// Timetable and progress times are in milliseconds. Multiplying by 1/60000 gives minutes,
        /// for example 90000 ms gives 1.5 min.
        /// </summary>
        private static readonly double ConverFactorMstoMin = 1.0 / 60000;
        private static readonly double PersentFactor = 100;
        private static readonly string StatusDone = "Done";
        private static readonly string StatusChecking = "Checking";
        private static readonly string StatusBeforeCheck = "";

        private int _totalProgress;
        private double _remainTime;
        private double _totalTime;
        private List<string> _keys;
        private List<string> _values;

        #endregion フィールド

        #region コンストラクタ
        /// <summary>
        /// If either XML string is null or empty, the result is a zero snapshot with empty lists,
        /// which CMSystemCheckStatus.Update treats as nothing to show.
        /// </summary>
        public CMSystemCheckStatusData(string systemCheckTimeTable, string systemCheckProgress)
        {
            // txmから来ているだけで、Chromeleonは何種類かをテストできるようになっているので
            // 空で来る場合が後々でてくる可能性がある
            if (string.IsNullOrEmpty(systemCheckTimeTable) || string.IsNullOrEmpty(systemCheckProgress))
            {
                this._totalProgress = 0;
                this._remainTime = 0;
                this._totalTime = 0;
                this._keys = new List<string>();
                this._values = new List<string>();
                return;
            }
            
            SetParameter(systemCheckTimeTable, systemCheckProgress);
        }
        #endregion コンストラクタ

        #region メソッド
        private void SetParameter(string systemCheckTimeTable, string systemCheckProgress)
        {
            // System Check Progressの処理
            XElement progress = XElement.Parse(systemCheckProgress);
            // CurrentStep is compared with the 0-based component index below. int.Parse and
            // double.Parse use the current culture's number format.
            int currentStep = int.Parse(progress.Element("CurrentStep").Value);
            double currentElapsed = double.Parse(progress.Element("CurrentElapsed").Value);

            // System Check Timetableの処理
            XElement timeTable = XElement.Parse(systemCheckTimeTable);
            this._keys = new List<string>();
            this._values = new List<string>();
            int currentCheck = 0;
            double estimatedTime = 0;
            // Components keep their timetable order. With 4 components and CurrentStep 2, indices
            // 0 and 1 become "Done", index 2 becomes "Checking" and index 3 becomes "".
            foreach (XElement item in timeTable.Element("Components").Elements("Component"))
            {
                estimatedTime += double.Parse(item.Element("EstimatedTime").Value);
                // 表示用の値の組み立て
                this._keys.Add(item.Element("Name").Value);
                if (currentCheck < currentStep)
                {
                    this._values.Add(StatusDone);
                }
                else if (currentCheck == currentStep)
                {
                    this._values.Add(StatusChecking);
                }
                else if(currentCheck > currentStep)
                {
                    this._values.Add(StatusBeforeCheck);
                }
                currentCheck++;
            }
            // Every EstimatedTime is summed first. With 600000 ms estimated and 150000 ms elapsed,
            // progress is (int)(0.25 * 100) = 25, total time is 10 min and remaining time is 7.5
            // min. The int cast truncates any fraction of a percent.
            this._totalProgress = (int)(currentElapsed / estimatedTime * PersentFactor);
            this._totalTime = estimatedTime * ConverFactorMstoMin;
            this._remainTime = (estimatedTime - currentElapsed) * ConverFactorMstoMin;
        }
        #endregion メソッド

        #region プロパティ
        public int TotalProgress
        {
            get { return _totalProgress; }
        }
        public double RemainTime
        {
            get { return _remainTime; }
        }
        public double TotalTime
        {
            get { return _totalTime; }
        }
        public List<string> Keys
        {
            get { return _keys; }
        }
        public List<string> Values
        {
            get { return _values; }
        }
        #endregion プロパティ
    }
}

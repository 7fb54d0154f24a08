/*
 * Publishes system-check progress as device status properties: a state code, percent complete,
 * total and remaining minutes, and one name/state slot per check component. Update writes the
 * state and then, when both XML strings are present, computes progress from the estimated-time
 * table and the current progress. UpdateFinishState marks the run complete and UpdateInitialize
 * clears all values. The properties themselves come from StatusPropertyFactory when the object is
 * built.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// システムチェックのポーリング情報取得用。
    /// </summary>
    internal class CMSystemCheckStatus
    {
        private readonly IDDK _ddk;
        private readonly ICMDevice _device;
        private readonly DriverLogger _logger;

        private IIntProperty _totalProgress;
        private IDoubleProperty _remainTime;
        private IDoubleProperty _totalTime;
        private IIntProperty _message;

        private List<IStringProperty> _keys;
        private List<IStringProperty> _values;

        /// <summary>
        /// Multiplying by 1/60/1000 turns a millisecond count into minutes; for example, 240000
        /// becomes 4.
        /// </summary>
        private static readonly double ConverFactorMstoMin = 1.0 / 60 / 1000;
        private static readonly double PersentFactor = 100.0;

        public CMSystemCheckStatus(IDDK ddk, ICMDevice device)
        {
            _ddk = ddk;
            _device = device;
            _logger = ((ICMDeviceLoggingService)device).Logger;

            CreateProperty();
        }

        private void CreateProperty()
        {
            var factory = new StatusPropertyFactory(_ddk, _device);

            _totalProgress = factory.TotalProgress;
            _remainTime = factory.RemainTime;
            _totalTime = factory.TotalTime;
            _message = factory.Message;

            _keys = factory.Keys;
            _values = factory.Values;
        }

        public void Update(CMSystemCheckStatusData status, SystemCheckState state)
        {
            // The state is written before the early returns, so it is updated even when the XML
            // inputs are missing.
            _message.Update((int)state);

            if (string.IsNullOrEmpty(status.SystemCheckTimeTable))
            {
                return;
            }

            if (string.IsNullOrEmpty(status.SystemCheckProgress))
            {
                return;
            }


            //100分率で同期
            var currentStep = 0.0;
            var currentElapsed = 0.0;
            // CurrentStep is compared below with component indices to pick the running component,
            // and CurrentElapsed is the time spent in it so far. Both are read as XML doubles.
            var currentXml = XElement.Parse(status.SystemCheckProgress);
            currentStep = System.Xml.XmlConvert.ToDouble(currentXml.Element("CurrentStep").Value);
            currentElapsed = System.Xml.XmlConvert.ToDouble(currentXml.Element("CurrentElapsed").Value);

            var components = new List<string>();
            var estimatedTimes = new List<string>();

            //見積期間時間テーブルのパース
            var xmlParser = XElement.Parse(status.SystemCheckTimeTable);
            var totalEstimatedTime = 0.0;

            // Component order in the table defines the step indices used below and the slot each
            // name is written to.
            foreach (var components_Xml in xmlParser.Element("Components").Elements("Component"))
            {
                components.Add(components_Xml.Element("Name").Value);
                estimatedTimes.Add(components_Xml.Element("EstimatedTime").Value);
                totalEstimatedTime += System.Xml.XmlConvert.ToDouble(components_Xml.
                    Element("EstimatedTime").Value);
            }

            //見積り時間計算
            for (var i = 0; i < currentStep; i++)
            {
                var estimatedTime = System.Xml.XmlConvert.
                    ToDouble(estimatedTimes[i]);

                // The estimates of all finished components are added to the elapsed time of the
                // current one. Example: estimates 60000, 120000 and 60000 with CurrentStep 1 and
                // CurrentElapsed 30000 give 90000 of a 240000 total.
                currentElapsed += estimatedTime;
            }

            // Continuing the example: (int)(90000 / 240000 × 100) truncates 37.5 to 37 percent,
            // total time is 4 minutes and remaining time is 2.5 minutes.
            _totalProgress.Update((int)(currentElapsed / totalEstimatedTime * PersentFactor));
            _totalTime.Update(totalEstimatedTime * ConverFactorMstoMin);
            _remainTime.Update((totalEstimatedTime - currentElapsed) * ConverFactorMstoMin);

            for (var i = 0; i < components.Count; i++)
            {
                _keys[i].Update(components[i]);

                // Components before the current step show Done, the current one shows Checking,
                // and later ones show an empty value.
                if (i < currentStep)
                {
                    _values[i].Update("Done");
                }
                else if (i == currentStep)
                {
                    _values[i].Update("Checking");
                }
                else if (i > currentStep)
                {
                    _values[i].Update(string.Empty);
                }
            }
        }

        public void UpdateFinishState()
        {
            // Finishing sets state 0, progress 100 and remaining time 0, but leaves the total time
            // as last computed.
            _message.Update(0);
            _totalProgress.Update(100);
            _remainTime.Update(0);

            for (var i = 0; i < _keys.Count; i++)
            {
                // Only slots holding a component name are marked Done; unused slots stay empty.
                if (!string.IsNullOrEmpty(_keys[i].Value))
                {
                    _values[i].Update("Done");
                }
            }
        }

        public void UpdateInitialize()
        {
            _message.Update(0);
            _totalProgress.Update(0);
            // Null clears the time properties instead of showing 0.
            _totalTime.Update(null);
            _remainTime.Update(null);

            for (var i = 0; i < _keys.Count; i++)
            {
                _keys[i].Update(string.Empty);
                _values[i].Update(string.Empty);
            }

        }
    }

    /// <summary>
    /// Carries the two raw XML strings handed to Update. Either may be null or empty, in which case
    /// Update stops after writing the state.
    /// </summary>
    public class CMSystemCheckStatusData
    {
        private string _systemCheckTimeTable;
        private string _systemCheckProgress;
        public CMSystemCheckStatusData(string systemCheckTimeTable, string systemCheckProgress)
        {
            _systemCheckTimeTable = systemCheckTimeTable;
            _systemCheckProgress = systemCheckProgress;
        }

        /// <summary>
        /// 見積期間時間テーブル(XML)
        /// </summary>
        public string SystemCheckTimeTable
        {
            get { return _systemCheckTimeTable; }
        }

        /// <summary>
        /// 進捗状況(XML)
        /// </summary>
        public string SystemCheckProgress
        {
            get { return _systemCheckProgress; }
        }
    }
}

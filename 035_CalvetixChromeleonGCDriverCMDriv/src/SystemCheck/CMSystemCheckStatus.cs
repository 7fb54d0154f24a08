/*
 * Shows the progress of a system check through status properties that StatusPropertyFactory
 * registers. Update parses two XML strings, one for progress and one for the time table. From them
 * it derives percent done and the total and remaining minutes, and marks each component as Done,
 * Checking or blank. UpdateFinishState and UpdateInitialize set the fixed end values and the fixed
 * reset values.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Dionex.Chromeleon.DDK;
using System.Xml.Linq;
using System.Xml;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;


namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// Status of Application System Check
    /// </summary>
    internal class CMSystemCheckStatus
    {
        private readonly IDDK _ddk = null;
        private readonly ICMDevice _device = null;
        private readonly DriverLogger _logger = null;

        private IIntProperty _totalProgress = null;
        private IDoubleProperty _remainTime = null;
        private IDoubleProperty _totalTime = null;
        private IIntProperty _message = null;
        private List<IStringProperty> _keys = null;
        private List<IStringProperty> _values = null;

        private static readonly double ConverFactorMstoMin = 1.0 / 60 / 1000; // ms=>m
        private static readonly double PersentFactor = 100;

        /// <summary>
        /// コンストラクタ
        /// CMSystemCheckStatusクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="ddk"></param>
        /// <param name="device"></param>
        public CMSystemCheckStatus(IDDK ddk, ICMDevice device)
        {
            this._ddk = ddk;
            this._device = device;
            // The cast throws an InvalidCastException if the device does not implement
            // ICMDeviceLoggingService.
            this._logger = ((ICMDeviceLoggingService)device).Logger;

            CreateProperty();
        }
        /// <summary>
        /// プロパティの生成
        /// </summary>
        private void CreateProperty()
        {
            //プロパティを登録した後でないとUpdateをコールすると例外が発生する
            //別スレットでリモート制御するとAccessExceptionになるのでUpdateしない。
            StatusPropertyFactory factory = new StatusPropertyFactory(_ddk, _device);

            this._totalProgress = factory.TotalProgress;
            this._remainTime = factory.RemainTime;
            this._totalTime = factory.TotalTime;
            this._message = factory.Message;
            this._keys = factory.Keys;
            this._values = factory.Values;
        }

        /// <summary>
        /// Updates the status
        /// </summary>
        /// <param name="status"></param>
        /// <param name="state"></param>
        public void Update(CMSystemCheckStatusData status, SystemCheckState state)
        {
            // The state message is always updated, even when the XML strings are missing and the
            // method returns early.
            this._message.Update((int)state);

            if (string.IsNullOrEmpty(status.SystemCheckTimeTable))
            {
                return;
            }
            if (string.IsNullOrEmpty(status.SystemCheckProgress))
            {
                return;
            }

            XElement progressElement = XElement.Parse(status.SystemCheckProgress);
            // CurrentStep is the index of the component being checked. CurrentElapsed is the time
            // already spent in that component, in the same milliseconds as EstimatedTime.
            double insturumentStep = XmlConvert.ToDouble(progressElement.Element("CurrentStep").Value);
            double insturumnetElapsedTime = XmlConvert.ToDouble(progressElement.Element("CurrentElapsed").Value);

            XElement elapsedXmlElement = XElement.Parse(status.SystemCheckTimeTable);

            List<string> items = new List<string>();
            List<string> elapsedTimes = new List<string>();
            double totalElementElapsedTimes = 0;

            // The total is the sum of the EstimatedTime values of all components.
            foreach (XElement element in elapsedXmlElement.Element("Components").Elements("Component"))
            {
                string name = element.Element("Name").Value;
                string time = element.Element("EstimatedTime").Value;

                items.Add(name);
                elapsedTimes.Add(time);
                totalElementElapsedTimes += XmlConvert.ToDouble(element.Element("EstimatedTime").Value);
            }

            // The estimates of all components before the current step are added to the elapsed
            // time. For example, with estimates of 1000, 2000 and 3000 ms, step 1 and
            // CurrentElapsed 500, the elapsed time is 1500 and the total is 6000.
            for (int i = 0; i < insturumentStep; i++)
            {
                double progressTime = XmlConvert.ToDouble(elapsedTimes[i]);
                insturumnetElapsedTime += progressTime;
            }

            //StatusPropertyへの登録
            this._totalProgress.Update((int)(insturumnetElapsedTime / totalElementElapsedTimes * PersentFactor));
            this._totalTime.Update(totalElementElapsedTimes * ConverFactorMstoMin);
            this._remainTime.Update((totalElementElapsedTimes - insturumnetElapsedTime) * ConverFactorMstoMin);

            for (int i = 0; i < items.Count; i++)
            {
                this._keys[i].Update(items[i]);

                // Rows before the step are Done, the row at the step is Checking, and later rows
                // are blank. With step 1, row 0 is Done, row 1 is Checking and row 2 is blank.
                if (i < insturumentStep)
                {
                    this._values[i].Update("Done");
                }
                else if (i == insturumentStep)
                {
                    this._values[i].Update("Checking");
                }
                else if (i > insturumentStep)
                {
                    this._values[i].Update(string.Empty);
                }
            }
        }

        /// <summary>
        /// Finish状態の設定
        /// </summary>
        public void UpdateFinishState()
        {
            // Total time is left as it was. Only the message, the progress and the remaining time
            // are set to their end values.
            this._message.Update((int)SystemCheckState.Idle);
            this._totalProgress.Update(100);
            this._remainTime.Update(0);

            for (int i = 0; i < this._keys.Count; i++)
            {
                // Rows with an empty key are skipped, so unused rows stay blank.
                if (!string.IsNullOrEmpty(_keys[i].Value))
                {
                    this._values[i].Update("Done");
                }
            }
        }

        /// <summary>
        /// Initialize状態の設定
        /// </summary>
        public void UpdateInitialize()
        {
            // Reset also reports Idle as the message; the times become null so the client
            // shows them as having no value.
            this._message.Update((int)SystemCheckState.Idle);
            this._totalProgress.Update(0);
            // UpdateInitialize also clears every key and value row.
            this._totalTime.Update(null);
            this._remainTime.Update(null);

            for (int i = 0; i < this._keys.Count; i++)
            {
                this._keys[i].Update("");
                this._values[i].Update("");
            }
        }
    }
}

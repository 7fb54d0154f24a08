/*
 * Defines an integrated LC system controller method that is serialized under the root element
 * CombinedSysconMethod. It holds a version attribute, unit and model type, and model-dependent
 * settings kept as a raw XML string. It also holds autopurge, warm-up, shutdown, data acquisition
 * and sampling settings, plus an ordered time program list. A new instance starts at VERSION with
 * type IntegratedLC and an empty time program. Clone goes through the protected copy constructor,
 * which copies every property and gives the copy its own time program entries. One prebuilt
 * serializer is shared through Serializer.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using Calvetix.LCDriver.LC2030.SystemController.Serializers.MethodData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    [Serializable]
    [XmlRoot("CombinedSysconMethod")]
    public class MethodData : ICloneable
    {
        private static XmlSerializer _xmlSerializer = new MethodDataSerializer();

        /// <summary>
        /// Written into Version by the default constructor; the copy constructor keeps the source's
        /// Version, so a clone carries whatever version the source held.
        /// </summary>
        public const int VERSION = 1;
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>
        /// ユニット種別
        /// </summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// メーカー種別
        /// </summary>
        public EnumIntegratedLCModel Model { get; set; }

        /// <summary>
        /// 機種依存部xml
        /// </summary>
        public string ConfigurationXml { get; set; }

        /// <summary>
        /// Autopurgeを行うかどうか
        /// </summary>
        public bool ExecuteAutopurge { get; set; }

        /// <summary>
        /// ShutDown後に電源を切る
        /// </summary>
        public bool PowerOffAfterShutDown { get; set; }

        /// <summary>
        /// 画面に表示するイベント
        /// 0 - プライム
        /// 1 - 軽度リーク　
        /// 2 - 中度リーク　
        /// 3 - 重度リーク　
        /// 4 - 装置パンプ同一
        /// 5 - カラム接続
        /// 6 - バルブ切り替え
        /// 7 - クリーニング
        /// 8 - 流路詰まり
        /// </summary>
        public int Event { get; set; }

        /// <summary>
        /// Warm UP待ち時間
        /// </summary>
        public double WarmUpWaitTime { get; set; }

        /// <summary>
        /// Warm UP送液流量
        /// </summary>
        public double WarmUpFlow { get; set; }

        /// <summary>
        /// Autopurge後にパンプを立ち上げる
        /// </summary>
        public bool PumpTurnOnAfterAutopurge { get; set; }

        /// <summary>
        /// Autopurge後にオーブンを立ち上げる
        /// </summary>
        public bool OvenTurnOnAfterAutopurge { get; set; }

        /// <summary>
        /// データ採取
        /// </summary>
        public bool DataAcquisition { get; set; }
        /// <summary>
        /// 採取時間制限
        /// </summary>
        public bool UseAcquisitionStopTime { get; set; }
        /// <summary>
        /// 採取終了時間
        /// </summary>
        public double AcquisitionStopTime { get; set; }

        /// <summary>
        /// サンプリングレート選択モード
        /// </summary>
        public int SamplingRateSelectMode { get; set; }

        /// <summary>
        /// サンプリング周期 ms
        /// </summary>
        public int SamplingPeriod { get; set; }

        #region タイムプログラム
        /// <summary>
        /// タイムプログラムデータリスト
        /// </summary>
        public List<TimeProgramData> TimeProgram { get; set; }
        #endregion

        #region initialize
        /// <summary>
        /// Model, ConfigurationXml and the settings are left at their type defaults.
        /// ConfigurationXml is therefore null until set, and Model keeps the enum's default value
        /// until something such as MethodPropertyManager.SetDefaultPropertyValue assigns it.
        /// </summary>
        public MethodData()
        {
            this.Version = VERSION;
            this.Type = EnumComponentID.IntegratedLC;
            this.TimeProgram = new List<TimeProgramData>();
        }
        #endregion

        #region copy constructor
        /// <summary>
        /// This constructor does not chain to the default one. Strings are immutable and the rest
        /// are value types, so plain assignment is enough for everything except TimeProgram.
        /// </summary>
        protected MethodData(MethodData obj)
        {
            this.Version = obj.Version;
            this.Type = obj.Type;
            this.Model = obj.Model;
            this.ConfigurationXml = obj.ConfigurationXml;
            this.ExecuteAutopurge = obj.ExecuteAutopurge;
            this.PowerOffAfterShutDown = obj.PowerOffAfterShutDown;
            this.Event = obj.Event;
            this.WarmUpWaitTime = obj.WarmUpWaitTime;
            this.WarmUpFlow = obj.WarmUpFlow;
            this.PumpTurnOnAfterAutopurge = obj.PumpTurnOnAfterAutopurge;
            this.OvenTurnOnAfterAutopurge = obj.OvenTurnOnAfterAutopurge;
            this.DataAcquisition = obj.DataAcquisition;
            this.UseAcquisitionStopTime = obj.UseAcquisitionStopTime;
            this.AcquisitionStopTime = obj.AcquisitionStopTime;
            this.SamplingRateSelectMode = obj.SamplingRateSelectMode;
            this.SamplingPeriod = obj.SamplingPeriod;

            // When the source list is null, the copy's TimeProgram also stays null rather than
            // becoming an empty list.
            if (obj.TimeProgram != null)
            {
                this.TimeProgram = new List<TimeProgramData>();
                foreach (TimeProgramData data in obj.TimeProgram)
                {
                    // Null entries are copied as null so that positions match the source; for
                    // example [a, null, b] becomes [clone of a, null, clone of b].
                    if (data != null)
                    {
                        this.TimeProgram.Add((TimeProgramData)data.Clone());
                    }
                    else
                    {
                        this.TimeProgram.Add(null);
                    }
                }
            }
        }
        #endregion

        #region ICloneable メンバ
        /// <summary>
        /// Returns object, as ICloneable requires, so callers cast the result back to MethodData.
        /// </summary>
        public object Clone()
        {
            return new MethodData(this);
        }
        #endregion

        internal static XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }
    }
}

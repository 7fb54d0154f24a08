/*
 * XML-serializable method record for the analog module, rooted at ADMethod. The static constructor
 * creates the shared serializer and reads the acquisition stop time's limits and default once from
 * the method property descriptions, storing them in static read-only fields. Clone uses the
 * protected copy constructor, which copies every property and clones the time program entries one
 * by one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.Analog.Serializers.MethodData;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    [Serializable]
    [XmlRoot("ADMethod")]
    public class MethodData : ICloneable
    {
        public const int VERSION = 1;

        private static XmlSerializer _xmlSerializer;
        /// <summary>
        /// Limits and initial value for AcquisitionStopTime. They are set only in the static
        /// constructor.
        /// </summary>
        internal static readonly double MIN_END_TIME;
        internal static readonly double MAX_END_TIME;
        internal static readonly double INIT_END_TIME;

        /// <summary>
        /// XMLシリアライザー
        /// </summary>
        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static MethodData()
        {
            // These are fallbacks. They are kept when the description gives no double limits or no
            // double default; in that case both limits stay 0 and the initial value stays 10.
            MIN_END_TIME = 0;
            MAX_END_TIME = 0;
            INIT_END_TIME = 10;
            _xmlSerializer = new MethodDataSerializer();

            //Min,MaxValueはデバイスに依存しないのでメンバに持たせる
            MethodPropertyManager pm = new MethodPropertyManager();
            // Descriptions are loaded before GetLimit reads them. The read-only fields may be
            // passed by ref here because this is the static constructor.
            pm.LoadPropertyDescription();

            //分析時間
            GetLimit(
                pm,
                "AcquisitionStopTime",
                ref MIN_END_TIME,
                ref MAX_END_TIME,
                ref INIT_END_TIME);
        }

        /// <summary>
        /// IUCKeyIdentificationから最大値と最小値を取得する
        /// </summary>
        /// <param name="propertyManager"></param>
        /// <param name="id"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="initValue"></param>
        static private void GetLimit(
            MethodPropertyManager propertyManager, 
            string id, 
            ref double minValue, 
            ref double maxValue, 
            ref double initValue)
        {
            IUCKeyIdentification identification = null;
            identification = propertyManager.GetDescription(id);

            // Limits are taken only from a double-limit description. Any other kind leaves
            // minValue and maxValue unchanged.
            if (identification is IUCKeyIdentificationLimitDouble)
            {
                minValue = ((IUCKeyIdentificationLimitDouble)identification).MinValue;
                maxValue = ((IUCKeyIdentificationLimitDouble)identification).MaxValue;
            }

            // initValue is replaced only when the description provides a default and that default
            // is a double value. A null identification fails both checks and changes nothing.
            IUCKeyIdentificationDefault defaultIF = identification as IUCKeyIdentificationDefault;
            if (defaultIF != null)
            {
                IUCKeyValueDouble val = defaultIF.CreateDefaultValue() as IUCKeyValueDouble; 
                if (val != null) initValue = val.Value;
            }
        }

        /// <summary>
        /// Version情報
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }
        
        /// <summary>
        /// モジュールID
        /// </summary>
        public EnumComponentID Type {get;set;}

        /// <summary>
        /// 機種情報
        /// </summary>
        public EnumAnalogType Model {get; set;}

        /// <summary>
        /// コンフィグ画面設定内容xml文字列
        /// </summary>
        public string ConfigurationXml { get; set; }

        /// <summary>
        /// AD_信号出力
        /// </summary>
        public bool DataAcquisition { get; set; }

        /// <summary>
        /// ソフト上の終了時間を使用するか
        /// </summary>
        public bool UseAcquisitionStopTime { get; set; }

        /// <summary>
        /// 停止時間
        /// </summary>
        public double AcquisitionStopTime { get; set; }

        /// <summary>
        /// 0:Hz選択 1:ms選択
        /// </summary>
        public Int32 SamplingRateSelectMode {get; set;}

        /// <summary>
        /// アウトプットデータレート
        /// </summary>
        public Int32 SamplingRate { get; set; }
        
        /// <summary>
        /// タイムプログラム
        /// </summary>
        public List<TimeProgramData> TimeProgram {get; set;}

        /// <summary>
        /// コピー
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // Returns a MethodData typed as object. The copy gets its own time program list
            // instead of sharing the source's list.
            return new MethodData(this);
        }
        
        public MethodData()
        {
            // TimeProgram stays null here until it is assigned or deserialized.
            this.Version = VERSION;
            this.Type = EnumComponentID.AD;

        }

        protected MethodData(MethodData obj)
        {
            this.Version = obj.Version;
            this.Type = obj.Type;
            this.Model = obj.Model;
            this.ConfigurationXml = obj.ConfigurationXml;
            this.DataAcquisition = obj.DataAcquisition;
            this.UseAcquisitionStopTime = obj.UseAcquisitionStopTime;
            this.AcquisitionStopTime = obj.AcquisitionStopTime;
            this.SamplingRateSelectMode = obj.SamplingRateSelectMode;
            this.SamplingRate = obj.SamplingRate;
            
            // The list is rebuilt rather than shared. Each entry is cloned, null entries stay null
            // at the same position, and a null list stays null.
            if (obj.TimeProgram != null)
            {
                this.TimeProgram = new List<TimeProgramData>();
                foreach (TimeProgramData timeData in obj.TimeProgram)
                {
                    if (timeData != null)
                    {
                        this.TimeProgram.Add((TimeProgramData)timeData.Clone());
                    }
                    else
                    {
                        this.TimeProgram.Add(null);
                    }
                }
            }
        }
    }
}

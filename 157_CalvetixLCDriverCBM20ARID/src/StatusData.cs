/*
 * Holds one snapshot of the RID detector's readings and settings and serializes it as XML under
 * the root element RidStatus. A single static serializer instance is shared by all instances. The
 * constructor starts polarity at Positive, and Clone copies the snapshot so callers can keep it
 * apart from the live object.
 */
using System;
using System.Xml.Serialization;

using Calvetix.LCDriver.CBM20A.RID.Serializers;
using Calvetix.LCDriver.DataHelper;


namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// 状態データ
    /// </summary>
    [System.Serializable]
    [XmlRoot ( "RidStatus" )]
    public class StatusData : UCStatusDataBase ,ICloneable 
    {
        # region プロパティ

        /// <summary>
        /// 光源切り替え後のデータ取得状態
        /// </summary>
        public bool DataAcquisition { get; set; } 

        /// <summary>
        /// データ値を取得します。
        /// </summary>
        public double Signal1 { get; set; } 

        /// <summary>
        /// シグナルバランスです。
        /// </summary>
        public double Balance { get; set; }

        /// <summary>
        /// 光源エネルギー(左)
        /// </summary>
        public double WLampEnergyL { get; set; }

        /// <summary>
        /// 光源エネルギー(右)
        /// </summary>
        public double WLampEnergyR { get; set; }

        /// <summary>
        /// 応答時間を指定します。
        /// </summary>
        public int Response { get; set; }

        /// <summary>
        /// 信号の極性を指定します。
        /// </summary>
        public MethodData.EnumPolarity Polarity { get; set; }

        /// <summary>
        /// 信号の極性を取得します。
        /// </summary>
        [XmlIgnore()]
        public int PolarityValue
        {
            // Numeric view of Polarity, excluded from XML so only Polarity is written; Reversed
            // reads as -1 and any other value as 1.
            get
            {
                return (this.Polarity == MethodData.EnumPolarity.Reversed) ? -1 : 1;
            }
            set
            {
                // Any negative input becomes enum value -1 and zero or positive becomes 1, e.g. -5
                // gives (EnumPolarity)(-1) and 0 gives (EnumPolarity)1.
                this.Polarity = (MethodData.EnumPolarity)((value < 0) ? -1 : 1);
            }
        }

        /// <summary>
        /// セル温度制御を使用するかを設定します。
        /// </summary>
        public bool UseTemperatureControl { get; set; }

        /// <summary>
        /// 現在読み込んでいるセル温度を取得します。
        /// </summary>
        public double CellTemperature_Actual { get; set; }

        /// <summary>
        /// セル温度を設定します。
        /// </summary>
        public double CellTemperature { get; set; }

        /// <summary>
        /// Detector Purge状態（True:Purge中）を取得
        /// </summary>
        public bool DetectorPurgeOn { get; set; }

        /// <summary>
        /// Detector 自動Purge状態（True:自動Purge中）を取得
        /// </summary>
        public bool DetectorAutopurgeIsRunning { get; set; }

        /// <summary>
        /// 光源点灯時間[h]
        /// </summary>
        public int WLampOperatingTime { get; set; }

        # endregion
    
        /// <summary>
        /// クローンを作成します。
        /// </summary>
        public object Clone()
        {
            // A shallow copy; every property declared in this class is a value type, so the
            // clone's copies of them do not change with the original.
            return this.MemberwiseClone(); 
        }

        /// <summary>
        /// 状態データのXMLシリアライザ(内部使用限定)
        /// </summary>
        internal static System.Xml.Serialization.XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }
        /// <summary>
        /// Created once when the type is initialized and shared by all callers through Serializer.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer =
            new Calvetix.LCDriver.CBM20A.RID.Serializers.StatusData.StatusDataSerializer();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusData()
        {
            // Default before any deserialization or assignment, so a freshly made snapshot reads
            // PolarityValue 1.
            Polarity = MethodData.EnumPolarity.Positive;
        }
    }
}

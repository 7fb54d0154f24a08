namespace Calvetix.BELRARO.CBM20A.Oven
{
    using System;
    using System.Xml.Serialization;
    using Calvetix.BELRARO.DataHelper;
    using Calvetix.BELRARO.CBM20A.Oven.Resources;
    using Calvetix.BELRARO.CBM20A.Oven.Serializers.StatusData;

    /// <summary>
    /// オーブンステータスデータを表すクラスです。
    /// </summary>
    [XmlRootAttribute("OvenStatus")]
    [Serializable]
    public class StatusData : RCStatusDataBase, ISerializableData, System.ICloneable
    {
        /// <summary>
        /// オーブン温度制御が「使用する」かどうかを取得/設定します。
        /// </summary>
        public bool UseTemperatureControl { get; set; }

        /// <summary>
        /// オーブンの目標温度を取得/設定します。
        /// </summary>
        public double Temperature { get; set; }

        /// <summary>
        /// オーブン加熱が ON かどうかを取得/設定します。
        /// </summary>
        public bool OvenOn { get; set; }

        /// <summary>
        /// オーブンの温度を取得/設定します。
        /// </summary>
        public double Temperature_Actual { get; set; }

        /// <summary>
        /// 室温を取得/設定します。
        /// </summary>
        public double RoomTemp { get; set; }

        /// <summary>
        /// The value is filled in from the controller parameter table. See
        /// StatusParams.UpdateComplexValues.
        /// </summary>
        public double MaximumTemperatureLimit { get; set; }

        /// <summary>
        /// バルヴL（マイクロチャンバ側）ポジションを取得/設定します。
        /// </summary>
        public int ValveL_Position { get; set; }

        /// <summary>
        /// バルヴR（主配管側）ポジションを取得/設定します。
        /// </summary>
        public int ValveR_Position { get; set; }

        /// <summary>
        /// ロータリーバルヴL（マイクロチャンバ側）回転数（28ポジションの何個先か）を取得/設定します。
        /// </summary>
        public int RotaryValveL_Rotations { get; set; }

        /// <summary>
        /// ロータリーバルヴR（主配管側）回転数（28ポジションの何個先か）を取得/設定します。
        /// </summary>
        public int RotaryValveR_Rotations { get; set; }

        /// <summary>
        /// キーロック状態を取得/設定します。true の場合、キーロック中です。
        /// </summary>
        public bool KeyLock { get; set; }

        /// <summary>
        /// オーブンのステータスデータをシリアライズするための XmlSerializer オブジェクト
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// このクラスの XmlSerializer を取得します。
        /// </summary>
        public static XmlSerializer Serializer { get { return _xmlSerializer; } }

        /// <summary>
        /// 静的なコンストラクタです。
        /// </summary>
        static StatusData()
        {
            // Built once per AppDomain and shared by every instance, so callers must not assume it
            // is exclusive to them.
            _xmlSerializer = new StatusDataSerializer();
        }

        /// <summary>
        /// このクラスの XmlSerializer を返します。
        /// </summary>
        /// <returns>XmlSerializer オブジェクト</returns>
        public XmlSerializer GetSerializer()
        {
            // Returns the same shared instance that Serializer exposes.
            return _xmlSerializer;
        }

        /// <summary>
        /// 現在のインスタンスを複製します。
        /// </summary>
        /// <returns>複製されたインスタンス</returns>
        public object Clone()
        {
            // A shallow copy. All the properties declared in this class are value types, so the
            // clone holds independent copies of them.
            return (StatusData)this.MemberwiseClone();
        }

    }
}

using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.FLD.Serializers.StatusData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.FLD
{
	/// <summary>
    /// 蛍光検出器 ステータス値格納クラス
    /// </summary>
    [Serializable]
    [XmlRoot("FldStatus")]
	public class StatusData : RCStatusDataBase, ISerializableData, ICloneable
	{
        #region 静的プロパティ宣言
        
        /// <summary>
        /// One serializer instance is shared by every StatusData object and is created once, in the
        /// static constructor.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// Gives access to the shared serializer without needing an instance. It is never null
        /// after the type is initialized.
        /// </summary>
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        } 
        #endregion

        #region 静的コンストラクタ
        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static StatusData()
        {
            // Uses the dedicated StatusDataSerializer type instead of building an XmlSerializer
            // from reflection at run time. Any property added to this class must also be handled
            // by that serializer.
            _xmlSerializer = new StatusDataSerializer();
        }
	    #endregion

        #region プロパティ定義
        /// <summary>
        /// 測定状態
        /// </summary>
        public bool DataAcquisition { get; set; }

        /// <summary>
        /// ランプ
        /// </summary>
        public int Lamp { get; set; }

        /// <summary>
        /// 波長モード
        /// </summary>
        public int WavelengthMode { get; set; }

        /// <summary>
        /// 蛍光波長CHAN1ゼロ次光
        /// </summary>
        public bool EmissionWavelength1_ZeroOrder { get; set; }

        /// <summary>
        /// 励起波長CHAN1
        /// </summary>
        public double ExcitationWavelength1 { get; set; }

        /// <summary>
        /// 蛍光波長CHAN1
        /// </summary>
        public double EmissionWavelength1 { get; set; }

        /// <summary>
        /// 励起波長CHAN2
        /// </summary>
        public double ExcitationWavelength2 { get; set; }

        /// <summary>
        /// 蛍光波長CHAN2
        /// </summary>
        public double EmissionWavelength2 { get; set; }

        /// <summary>
        /// 励起波長CHAN3
        /// </summary>
        public double ExcitationWavelength3 { get; set; }

        /// <summary>
        /// 蛍光波長CHAN3
        /// </summary>
        public double EmissionWavelength3 { get; set; }

        /// <summary>
        /// 励起波長CHAN4
        /// </summary>
        public double ExcitationWavelength4 { get; set; }

        /// <summary>
        /// 蛍光波長CHAN4
        /// </summary>
        public double EmissionWavelength4 { get; set; }

        /// <summary>
        /// サンプル光強度
        /// </summary>
        public double SampleEnergy { get; set; }

        /// <summary>
        /// リファレンス光強度
        /// </summary>
        public double ReferenceEnergy { get; set; }

        /// <summary>
        /// 応答
        /// </summary>
        public int Response { get; set; }

        /// <summary>
        /// ゲイン
        /// </summary>
        public int Gain { get; set; }

        /// <summary>
        /// 感度
        /// </summary>
        public int Sensitivity { get; set; }

        /// <summary>
        /// 温調ON/OFF
        /// </summary>
        public bool UseTemperatureControl { get; set; }

        /// <summary>
        /// セル内温度実測
        /// </summary>
        public double CellTemperature_Actual { get; set; }

        /// <summary>
        /// セル温度
        /// </summary>
        public double CellTemperature { get; set; }

        /// <summary>
        /// XeLamp点灯回数
        /// </summary>
        public int XeLampIgnitionCount { get; set; }

        /// <summary>
        /// XeLamp稼動時間
        /// </summary>
        public int XeLampOperatingTime { get; set; }

        /// <summary>
        /// シグナル１
        /// </summary>
        public double Signal1 { get; set; }

        /// <summary>
        /// シグナル２
        /// </summary>
        public double Signal2 { get; set; }

        /// <summary>
        /// シグナル３
        /// </summary>
        public double Signal3 { get; set; }

        /// <summary>
        /// シグナル４
        /// </summary>
        public double Signal4 { get; set; }

        /// <summary>
        /// キーロック
        /// </summary>
        public bool KeyLock { get; set; }
	    #endregion

        #region publicメソッド定義
        /// <summary>
        /// シリアライザの取得処理
        /// </summary>
        /// <returns>シリアライザ</returns>
        public XmlSerializer GetSerializer()
        {
            // Returns the same shared instance as the static Serializer property, as
            // ISerializableData requires.
            return _xmlSerializer;
        }

        /// <summary>
        /// 複製の作成
        /// </summary>
        /// <returns>複製</returns>
        public object Clone()
        {
            // This is a shallow copy, which is enough here because every property declared in this
            // class is a value type. Any reference-typed members in the base class would be shared
            // between the original and the copy.
            return MemberwiseClone();
        }
        #endregion
    }
}

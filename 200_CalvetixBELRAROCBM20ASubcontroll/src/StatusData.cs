/*
 * A snapshot of the subcontroller's status, written to and read from XML under the root
 * "SubconStatus". It holds the key lock state, the positions of the solenoid valve and valves A to
 * D, and the degassing unit mode. A single XmlSerializer is built by the static constructor and
 * shared through Serializer. Clone makes a shallow copy.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// ステータス情報クラス
    /// </summary>
    [Serializable, XmlRoot("SubconStatus")]
    public class StatusData : RCStatusDataBase, ICloneable
    {
        #region Fields Define
        /// <summary>
        /// Built once, before the type is first used, and reused by every caller of Serializer.
        /// </summary>
        private static XmlSerializer _xmlSerializer;
        #endregion

        #region Propeties
        /// <summary>
        /// キーロック状態を取得/設定します。true の場合、キーロック中です。
        /// </summary>
        public bool KeyLock { get; set; }

        /// <summary>
        /// ソレノイドバルブ切換位置
        /// </summary>
        [XmlIgnore]
        public String SolenoidValve_Position
        {
            // Because of XmlIgnore, this is neither written nor read. After deserialization it is
            // null, and only SV_Position carries the position.
            get;
            set;
        }

        /// <summary>
        /// ソレノイドバルブ切換位置
        /// </summary>
        public Int32 SV_Position
        {
            // The solenoid valve position that goes into the XML.
            get;
            set;
        }

        /// <summary>
        /// 2ポジションバルブA切換位置
        /// </summary>
        public Int32 ValveA_Position
        {
            get;
            set;
        }

        /// <summary>
        /// 2ポジションバルブB切換位置
        /// </summary>
        public Int32 ValveB_Position
        {
            get;
            set;
        }

        /// <summary>
        /// 2-6ポジションバルブC切換位置
        /// </summary>
        public Int32 ValveC_Position
        {
            get;
            set;
        }

        /// <summary>
        /// 2-6ポジションバルブD切換位置
        /// </summary>
        public Int32 ValveD_Position
        {
            get;
            set;
        }

        /// <summary>
        /// 脱気ユニット動作モード
        /// </summary>
        public Int32 DegassingUnitMode
        {
            get;
            set;
        }
        #endregion
        #region [Method Define]
        /// <summary>
        /// インスタンスを複製する
        /// </summary>
        /// <returns>複製した本クラスのインスタンス</returns>
        public object Clone()
        {
            // MemberwiseClone also copies the fields declared in RCStatusDataBase. Any
            // reference-type fields there end up shared between the copy and the original.
            return base.MemberwiseClone();
        }
        #endregion
        #region [Method define]
        /// <summary>
        /// 本クラスで使用しているシリアライザを取得する
        /// </summary>
        internal static XmlSerializer Serializer
        {
            // Internal, so only this assembly can use the shared serializer.
            get { return _xmlSerializer; }
        }
        #endregion

        #region [Constructor]
        /// <summary>
        /// The runtime runs this once, before the first access to StatusData.
        /// </summary>
        static StatusData()
        {
            _xmlSerializer = new XmlSerializer(typeof(StatusData));
        }
        #endregion
    }
}

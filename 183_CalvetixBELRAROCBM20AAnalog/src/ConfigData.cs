/*
 * Holds the Analog configuration, serialized as XML under the ADConfig root. It carries the
 * version, demo flag, component type, connection info and model fields. The static constructor
 * creates one ConfigDataSerializer, which both Serializer and GetSerializer hand out. Clone goes
 * through the copy constructor, which clones ConnectionInfo and assigns the other members.
 * GetTabLabel builds the control tab label from Model.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.Analog.Serializers.ConfigData;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// Analogモジュール用の設定情報クラスです。
    /// </summary>
    [Serializable]
    [XmlRoot("ADConfig")]
    public class ConfigData : ISerializableData, System.ICloneable
    {
        /// <summary>
        /// 設定情報のXMLバージョン番号
        /// </summary>
        public const int VERSION = 1;


        /// <summary>
        /// XmlSerializer オブジェクトを取得する
        /// </summary>
        private static XmlSerializer _xmlSerializer;
        /// <summary>
        /// 設定情報のシリアライズを行うためのXmlSerializerオブジェクトを取得します
        /// </summary>
        public static XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }


        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static ConfigData()
        {
            // A static constructor runs before any static member is read or any instance is
            // created, so Serializer is set by first use.
            _xmlSerializer = new ConfigDataSerializer();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigData()
        {
            // A new instance starts at version 1, type AD and no device config applied. Model,
            // ModelName, UnitID and ConnectionInfo keep their type defaults.
            Version = VERSION;
            Type = EnumComponentID.AD;
            HasDeviceConfig = false;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="obj">コンフィグデータ</param>
        protected ConfigData(ConfigData obj)
        {
            Version = obj.Version;
            DemoMode = obj.DemoMode;
            Type = obj.Type;
            // ConnectionInfo is cloned so the copy and the source do not share one object, and a
            // null source leaves the copy's ConnectionInfo null.
            if ( obj.ConnectionInfo != null )
                ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
            // Enums and strings are assigned directly, and strings are immutable, so sharing them
            // is harmless.
            Model = obj.Model;
            ModelName = obj.ModelName;
            UnitID = obj.UnitID;
            HasDeviceConfig = obj.HasDeviceConfig;
        }

        #region Properties


        /// <summary>
        /// XMLバージョン番号を取得または設定します。
        /// </summary>
        [XmlAttribute("Version")]
        public int Version
        { get; set; }

        /// <summary>
        /// デモモードです。
        /// </summary>
        public bool DemoMode
        { get; set; }

        /// <summary>
        /// コンポーネントタイプを取得または設定します。
        /// </summary>
        public EnumComponentID Type
        { get; set; }

        /// <summary>
        /// デバイス設定の適用(true)/未適用(false)です。<br />
        /// </summary>
        public bool HasDeviceConfig
        { get; set; }

        /// <summary>
        /// 接続先情報を取得または設定します。
        /// </summary>
        public ConnectionInfo ConnectionInfo
        { get; set; }

        #region 型式情報
        /// <summary>
        /// A/D区分情報を取得または設定します。
        /// </summary>
        public EnumAnalogType Model
        { get; set; }

        /// <summary>
        /// 型名を取得または設定
        /// </summary>
        public string ModelName
        { get; set; }

        /// <summary>
        /// ユニットIDを取得または設定します。
        /// </summary>
        public string UnitID
        { get; set; }

        #endregion

        #endregion

        #region ISerializableData メンバ

        /// <summary>
        /// シリアライズの方式を取得します。
        /// </summary>
        /// <returns>シリアライズ方式</returns>
        public XmlSerializer GetSerializer()
        {
            return _xmlSerializer;
        }

        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// コンフィグデータのクローンを生成します。
        /// </summary>
        /// <returns>コンフィグデータのクローン</returns>
        public object Clone()
        {
            // The copy is returned as object, so callers must cast it back to ConfigData.
            return new ConfigData(this);
        }
        #endregion

        /// <summary>
        /// TabLabelを返す
        /// </summary>
        /// <returns>TabLabel</returns>
        internal string GetTabLabel()
        {
            string index = string.Empty;
            // AD1 gives "1" and AD2 gives "2". Any other Model value leaves the index as an empty
            // string.
            switch (Model)
            {
                case EnumAnalogType.AD1:
                    index = "1";
                    break;
                case EnumAnalogType.AD2:
                    index = "2";
                    break;
                default:
                    break;
            }

            // The AD component name and the index fill the TabLabel_Format resource. For example,
            // Model AD2 supplies "2" as the second argument.
            return string.Format(Properties.Resources.TabLabel_Format, CommonData.Resources.ComponentName.AD,index);
        }
    }
}

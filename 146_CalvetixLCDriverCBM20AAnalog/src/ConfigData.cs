/*
 * XML-serializable configuration record for the analog module, rooted at ADConfig with a Version
 * attribute. One serializer instance is created in the static constructor and shared through
 * Serializer by the other types here. Clone goes through the protected copy constructor, and
 * GetTabLabel turns the Model into the tab text.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.Analog.Serializers.ConfigData;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    [Serializable]
    [XmlRoot("ADConfig")]
    public class ConfigData : ICloneable
    {
        public const int VERSION = 1;
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// Version情報
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>
        /// デモモード
        /// </summary>
        public bool DemoMode {get; set;}

        /// <summary>
        /// モジュールID
        /// </summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// デバイス情報の取得済みフラグ
        /// </summary>
        public bool HasDeviceConfig { get; set; }

        /// <summary>
        /// コネクション情報
        /// </summary>
        public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary>
        /// 機種情報
        /// </summary>
        public EnumAnalogType Model {get; set;}

        /// <summary>
        /// 機種名
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 機種略称名
        /// </summary>
        public string ModelShortName { get; set; }

        /// <summary>
        /// EEPROM設定値
        /// </summary>
        public String UnitID { get; set; }

        /// <summary>
        /// コンフィグデータ情報のコピーを作成します
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // Returns a ConfigData typed as object, so callers must cast the result.
            return new ConfigData(this);
        }

        /// <summary>
        /// ConfigDataオブジェクトの初期化
        /// </summary>
        public ConfigData()
        {
            // Defaults are version 1, module AD and no device configuration yet. ConnectionInfo
            // and the strings stay null until set.
            this.Version = VERSION;
            this.Type = EnumComponentID.AD;
            this.HasDeviceConfig = false;
        }

        /// <summary>
        /// ConfigDataオブジェクトの初期化(コピーコンストラクタ)
        /// </summary>
        /// <param name="obj"></param>
        protected ConfigData(ConfigData obj)
        {
            // DemoMode and ModelShortName are copied as well.
            this.Version = obj.Version;
            this.DemoMode = obj.DemoMode;
            this.Type = obj.Type;
            // ConnectionInfo is cloned rather than shared, and stays null when the source has
            // none.
            if (obj.ConnectionInfo != null)
            {
                this.ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
            }
            this.Model = obj.Model;
            this.ModelName = obj.ModelName;
            this.ModelShortName = obj.ModelShortName;
            this.UnitID = obj.UnitID;
            this.HasDeviceConfig = obj.HasDeviceConfig;
        }

        /// <summary>
        /// XMLシリアライザ
        /// </summary>
        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static ConfigData()
        {
            // Created once for the type and reused, since Serializer hands out this single
            // instance.
            _xmlSerializer = new ConfigDataSerializer();
        }

        internal string GetTabLabel()
        {
            string label = string.Empty;
            // AD1 gives "1", AD2 gives "2", and any other model leaves the label empty. The result
            // is TabLabel_Format filled with the AD component name and that label.
            switch (this.Model)
            {
                case EnumAnalogType.AD1:
                    label = "1";
                    break;
                case EnumAnalogType.AD2:
                    label = "2";
                    break;
            }

            return String.Format(Properties.Resources.TabLabel_Format, Calvetix.LCDriver.CommonData.Resources.ComponentName.AD, label);
        }
    }
}

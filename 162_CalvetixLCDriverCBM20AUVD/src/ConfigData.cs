/*
 * Holds one UV detector's configuration, XML-serialized under the root element "UVConfig" with
 * Version written as an attribute. The default constructor fills in defaults, and Clone goes
 * through a protected copy constructor that clones ConnectionInfo and SystemCheckConfig with their
 * own Clone methods. One serializer instance is built in the static constructor and shared through
 * Serializer. The SystemCheck_* properties read and write through to the SystemCheckConfig object
 * instead of storing values of their own.
 */
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.UVD.Properties;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using System;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    [Serializable()]
    [XmlRoot("UVConfig")]
    public class ConfigData : ICloneable
    {
        /// <summary>
        /// New instances get this value in Version. A copy takes the source's Version instead, so a
        /// clone of data loaded with an older version keeps that older number.
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// Written as an attribute of the root element, not as a child element.
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        public bool DemoMode { get; set; }

        public bool ExternalDetectorMode { get; set; }

        public EnumComponentID Type { get; set; }

        public bool HasDeviceConfig { get; set; }

        public ConnectionInfo ConnectionInfo { get; set; }

        public EnumUvdType Model { get; set; }

        public string ModelName { get; set; }

        public string ModelShortName { get; set; }

        public EnumModulePort ModulePort { get; set; }

        /// <summary>
        /// Gives the enum member name, for example "A" or "B", which GetTabLabel puts into the tab
        /// text.
        /// </summary>
        internal string ModulePortName
        {
            get { return ModulePort.ToString(); }
        }

        /// <summary>
        /// モジュールポートを数字で扱う。0=ポートA、1=ポートB。
        /// </summary>
        internal int ModulePortNumber
        {
            // Casts the enum to its number, so port A reads as 0 and port B as 1.
            get { return (int)ModulePort; }
            set
            {
                // Values outside 0 to B are ignored without error and the previous port stays,
                // e.g. setting 5 leaves A in place.
                if (0 <= value && value <= (int)EnumModulePort.B)
                {
                    ModulePort = (EnumModulePort)value;
                }
            }
        }

        public string SerialNumber { get; set; }

        public string ROMVersion { get; set; }

        public string UnitID { get; set; }

        public bool UseRecycleValve { get; set; }

        internal SystemCheckData SystemCheckConfig { get; set; }

        #region SystemCheck設定値プロパティ
        /// <summary>
        /// These forwarding properties need SystemCheckConfig to be non-null. The default
        /// constructor always creates it, but the copy constructor leaves it null when the source's
        /// was null.
        /// </summary>
        public int SystemCheck_D2LampChangeInterval
        {
            get { return SystemCheckConfig.D2LampChangeInterval; }
            set { SystemCheckConfig.D2LampChangeInterval = value; }
        }

        public int SystemCheck_MinimumD2LampEnergy
        {
            get { return SystemCheckConfig.MinimumD2LampEnergy; }
            set { SystemCheckConfig.MinimumD2LampEnergy = value; }
        }

        public int SystemCheck_WLampChangeInterval
        {
            get { return SystemCheckConfig.WLampChangeInterval; }
            set { SystemCheckConfig.WLampChangeInterval = value; }
        }

        public int SystemCheck_MinimumWLampEnergy
        {
            get { return SystemCheckConfig.MinimumWLampEnergy; }
            set { SystemCheckConfig.MinimumWLampEnergy = value; }
        }
        #endregion

        /// <summary>
        /// シグナル強度単位。V/uV.
        /// </summary>
        public EnumUnitType IntensityUnit { get; set; }

        /// <summary>
        /// Returns object to satisfy ICloneable, so callers have to cast the result back to
        /// ConfigData.
        /// </summary>
        public object Clone()
        {
            return new ConfigData(this);
        }


        /// <summary>
        /// Defaults are model SPD20AV, port A, the volt intensity unit and an empty
        /// SystemCheckData. The string fields are left null, and DemoMode and UseRecycleValve are
        /// left false.
        /// </summary>
        public ConfigData()
        {
            this.Version = VERSION;
            this.ExternalDetectorMode = false;
            this.Type = EnumComponentID.UV;
            this.Model = EnumUvdType.SPD20AV;
            this.ModulePort = EnumModulePort.A;
            this.SystemCheckConfig = new SystemCheckData();
            this.HasDeviceConfig = false;
            this.IntensityUnit = EnumUnitType.Unit_Volt;
        }

        /// <summary>
        /// Strings and enums are assigned directly. The two reference members are cloned, and each
        /// stays null when the source's was null.
        /// </summary>
        protected ConfigData(ConfigData obj)
        {
            // DemoMode, ExternalDetectorMode, ModelShortName and IntensityUnit are copied as well.
            this.Version = obj.Version;
            this.DemoMode = obj.DemoMode;
            this.ExternalDetectorMode = obj.ExternalDetectorMode;
            this.ModelShortName = obj.ModelShortName;
            this.IntensityUnit = obj.IntensityUnit;
            this.Type = obj.Type;
            if (obj.ConnectionInfo != null)
            {
                // The `as` cast gives null instead of throwing if Clone returns some other type.
                this.ConnectionInfo = obj.ConnectionInfo.Clone() as ConnectionInfo;
            }
            this.Model = obj.Model;
            this.ModelName = obj.ModelName;
            this.ModulePort = obj.ModulePort;
            this.SerialNumber = obj.SerialNumber;
            this.ROMVersion = obj.ROMVersion;
            this.UnitID = obj.UnitID;
            this.UseRecycleValve = obj.UseRecycleValve;
            if (obj.SystemCheckConfig != null)
            {
                this.SystemCheckConfig = obj.SystemCheckConfig.Clone() as SystemCheckData;
            }

            this.HasDeviceConfig = obj.HasDeviceConfig;
        }

        /// <summary>
        /// Static, so all instances share one serializer, which ConfigIF also returns through
        /// GetConfigDataSerializer.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;
        static ConfigData()
        {
            // Runs once, when the type is first used, so the serializer is built before Serializer
            // can be read.
            _xmlSerializer = new Serializers.ConfigData.ConfigDataSerializer();
        }

        #region シリアライザーの取得
        /// <summary>
        /// このクラスのXmlSerializerを取得。
        /// </summary>
        internal static System.Xml.Serialization.XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
        #endregion

        /// <summary>
        /// タブラベルの取得
        /// </summary>
        /// <returns>タブに表示するラベル名</returns>
        internal string GetTabLabel()
        {
            // An external detector gets a fixed label; otherwise the label is built from the
            // detector name and the port name, e.g. "B".
            if (this.ExternalDetectorMode)
            {
                // In external detector mode the tab gets a fixed label, whatever the port is.
                return Properties.Resources.TabLabel;
            }
            else
            {
                // Fills the format with the DET component name and the port name, so port B puts
                // "B" into the label.
                return string.Format(Properties.Resources.TabLabel_Format, ComponentName.DET, this.ModulePortName);
            }
        }
    }
}

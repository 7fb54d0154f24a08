/*
 * Holds the UV detector module configuration, which is serialized as the UVConfig XML document
 * through a shared serializer. The constructor fills in defaults. The four system-check limits
 * among them come from the initial values of the property descriptions that a
 * ConfigPropertyManager loads for the SPD20AV model. Clone copies all fields and gives the copy
 * its own ConnectionInfo. The tab label combines the detector component name with the module port.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// UVD module configuration (UVConfig document, read and written by Serializers.ConfigData).
    /// </summary>
    [Serializable()]
    [XmlRoot("UVConfig")]
    public class ConfigData : ICloneable
    {
        /// <summary>
        /// Every new instance gets this value; a Version attribute in a document being read
        /// overwrites it.
        /// </summary>
        public const int VERSION = 1;

        [XmlAttribute("Version")]
        public int Version { get; set; }

        public bool DemoMode { get; set; }

        public EnumComponentID Type { get; set; }

        public bool HasDeviceConfig { get; set; }

        public ConnectionInfo ConnectionInfo { get; set; }

        public EnumUvdType Model { get; set; }

        public string ModelName { get; set; }

        public EnumModulePort ModulePort { get; set; }

        /// <summary>
        /// The enum member name of the port, which GetTabLabel puts into the label.
        /// </summary>
        internal string ModulePortName
        {
            get { return ModulePort.ToString(); }
        }

        internal int ModulePortNumber
        {
            get { return (int)ModulePort; }
            // Values are taken in enum order, so any number from 0 up to B's number is cast to
            // EnumModulePort; a negative number or one above B is ignored silently.
            set
            {
                // A UV detector sits on port A or B; other values leave the port as it is.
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

        #region SystemCheck設定値プロパティ
        public int SystemCheck_D2LampChangeInterval { get; set; }

        public int SystemCheck_MinimumD2LampEnergy { get; set; }

        public int SystemCheck_WLampChangeInterval { get; set; }

        public int SystemCheck_MinimumWLampEnergy { get; set; }
        #endregion

        public EnumUnitType IntensityUnit { get; set; }

        public ConfigData()
        {
            this.Version = VERSION;
            this.Type = EnumComponentID.UV;
            this.Model = EnumUvdType.SPD20AV;
            this.ModulePort = EnumModulePort.A;
            this.HasDeviceConfig = false;
            this.IntensityUnit = EnumUnitType.Unit_Volt;
            // System check defaults: the initial values of the configuration descriptions.
            ConfigPropertyManager man = new ConfigPropertyManager();
            // Model is set before loading, so the defaults come from the SPD20AV descriptions
            // whatever model this configuration later takes.
            man.Model = EnumUvdType.SPD20AV;
            man.LoadPropertyDescription();
            this.SystemCheck_D2LampChangeInterval = GetInitial(man, "SystemCheck_D2LampChangeInterval");
            this.SystemCheck_MinimumD2LampEnergy = GetInitial(man, "SystemCheck_MinimumD2LampEnergy");
            this.SystemCheck_WLampChangeInterval = GetInitial(man, "SystemCheck_WLampChangeInterval");
            this.SystemCheck_MinimumWLampEnergy = GetInitial(man, "SystemCheck_MinimumWLampEnergy");
        }

        /// <summary>
        /// Returns the description's default as an int, or 0 when the ID has no description, the
        /// description has no default, or the default is not an int value; a misspelled ID
        /// therefore silently gives 0.
        /// </summary>
        private static int GetInitial(ConfigPropertyManager man, string id)
        {
            var desc = man.GetDescription(id) as Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault;
            var value = desc == null ? null : desc.CreateDefaultValue() as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt;
            return value == null ? 0 : value.Value;
        }

        public object Clone()
        {
            // MemberwiseClone copies every field; strings and enums need nothing more, but
            // ConnectionInfo would be shared, so it gets its own copy, and a null one stays null.
            ConfigData data = (ConfigData)this.MemberwiseClone();
            if (this.ConnectionInfo != null)
            {
                data.ConnectionInfo = this.ConnectionInfo.Clone() as ConnectionInfo;
            }
            return data;
        }

        /// <summary>
        /// Created once per type and shared by every read and write of this configuration.
        /// </summary>
        private static XmlSerializer _xmlSerializer = new Serializers.ConfigData.ConfigDataSerializer();

        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        internal string GetTabLabel()
        {
            // TabLabel_Format receives the DET component name as its first argument and the port
            // name, such as A, as its second.
            return string.Format(Properties.Resources.TabLabel_Format, ComponentName.DET, this.ModulePortName);
        }
    }
}

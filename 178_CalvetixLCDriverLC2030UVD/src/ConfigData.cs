/*
 * Holds the UV detector module's persisted configuration, serialized as XML under the
 * CombinedUVDConfig root. The public constructor stamps the version, component type, port A and
 * empty identity strings, and creates the nested system-check and connection objects. Clone goes
 * through the protected copy constructor, which copies scalar values and clones the two nested
 * objects. The SystemCheck_ properties read and write fields of the nested SystemCheckConfig, so
 * that object must exist. One static serializer is shared by every caller.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;


namespace Calvetix.LCDriver.LC2030.UVD
{
    [Serializable]
    [XmlRoot("CombinedUVDConfig")]
    public class ConfigData : UCConfigDataBase, ICloneable
    {
        public ConfigData()
            : base()
        {
            // New instances always carry the current VERSION. A deserialized instance keeps
            // whatever its Version XML attribute holds.
            Version = VERSION;
            Type = Calvetix.LCDriver.CommonData.EnumComponentID.UV;
            ModulePort = EnumModulePort.A;
            ModelName = string.Empty;
            SerialNumber = string.Empty;
            ROMVersion = string.Empty;

            // Both nested objects are created up front so that the forwarding SystemCheck_
            // properties and a later Clone have objects to work on.
            SystemCheckConfig = new SystemCheckData();
            ConnectionInfo = new ConnectionInfo();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="obj"></param>
        protected ConfigData(ConfigData obj)
        {
            // This constructor does not run the public one. So when the source's ConnectionInfo or
            // SystemCheckConfig is null, the copy leaves that property null instead of creating a
            // new object.
            this.Version = obj.Version;
            this.DemoMode = obj.DemoMode;
            this.Type = obj.Type;
            this.HasDeviceConfig = obj.HasDeviceConfig;
            if(obj.ConnectionInfo != null)
            {
                // Cloned rather than shared, so editing the copy's connection details leaves the
                // source untouched.
                this.ConnectionInfo = (ConnectionInfo) obj.ConnectionInfo.Clone();
            }
            this.Model = obj.Model;
            this.ModelName = obj.ModelName;
            this.ModelShortName = obj.ModelShortName;
            this.ModulePort = obj.ModulePort;
            this.RecycleValveInstalled = obj.RecycleValveInstalled;
            this.SerialNumber = obj.SerialNumber;
            this.ROMVersion = obj.ROMVersion;

            if(obj.SystemCheckConfig != null)
            {
                SystemCheckConfig = (SystemCheckData) obj.SystemCheckConfig.Clone();
            }
        }


        /// <summary>
        /// Current layout version of this configuration, written into every newly constructed
        /// instance.
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// Configuration data version.
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>
        /// Get or set the demo mode.
        /// </summary>
        public bool DemoMode { get; set; }

        public EnumComponentID Type { get; set; }

        public bool HasDeviceConfig { get; set; }

        public ConnectionInfo ConnectionInfo { get; set; }

        public EnumIntegratedLCModel Model { get; set; }

        public string ModelName { get; set; }

        /// <summary>
        /// Model名略称
        /// </summary>
        public string ModelShortName { get; set; }

        /// <summary>
        /// CBMネットのポート情報
        /// </summary>
		/// <remarks>フローは使われていない。形式上のもの。</remarks>
		public EnumModulePort ModulePort { get; set; }

        /// <summary>リサイクルバルブ搭載/非搭載</summary>
		public bool RecycleValveInstalled { get; set; }

		/// <summary>
		/// System checker configuration.
		/// </summary>
		internal SystemCheckData SystemCheckConfig { get; set; }

        /// <summary>
        /// Interval to change the D2 lamp.
        /// </summary>
        public int SystemCheck_D2LampChangeInterval
        {
            // Throws NullReferenceException when SystemCheckConfig is null, for example on a copy
            // made from an instance whose nested object was null.
            get { return SystemCheckConfig.D2LampChangeInterval; }
            set { SystemCheckConfig.D2LampChangeInterval = value; }
        }

        /// <summary>
        /// Minimum D2 lamp energy.
        /// </summary>
        public int SystemCheck_MinimumD2LampEnergy
        {
            get { return SystemCheckConfig.MinimumD2LampEnergy; }
            set { SystemCheckConfig.MinimumD2LampEnergy = value; }
        }


        #region  Public methods

        #region  ICloneable Members

        public object Clone()
        {
            // The result shares strings and enum values with the source but has its own cloned
            // nested objects.
            return new ConfigData(this);
        }

        #endregion

        #endregion


        /// <summary>
        /// ConfigData serializer.
        /// </summary>
        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        private static XmlSerializer _xmlSerializer;

        static ConfigData()
        {
            // Built once, when the type is first used. The same instance is returned by
            // Serializer, which ConfigIF uses both for defaults and for its serializer override.
            _xmlSerializer = new Serializers.ConfigData.ConfigDataSerializer();
        }
    }
}

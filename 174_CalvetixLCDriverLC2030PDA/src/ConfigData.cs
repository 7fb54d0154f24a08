/*
 * Holds the PDA module's configuration as an XML-serializable object whose root element is
 * CombinedPDAConfig. It carries model identity, connection details, a W lamp flag and lamp change
 * intervals. The default constructor sets the version, the component type and empty strings, and
 * creates the nested connection and system-check objects. Clone goes through a protected copy
 * constructor that clones those nested objects instead of sharing them. One serializer is built in
 * the static constructor and handed out through Serializer for reading and writing this type.
 */
using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.PDA.Serializers.ConfigData;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// ConfigData Class
    /// </summary>
    /// <remarks>Variables declared in this class will be serialized in an XML string.</remarks>
    [Serializable]
    [XmlRoot("CombinedPDAConfig")]
    public class ConfigData : UCConfigDataBase, System.ICloneable
    {
        /// <summary>
        /// Class version
        /// </summary>
        public const int VERSION = 1;

        /// <summary>
        /// Class version
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        public bool DemoMode { get; set; }

        public EnumComponentID Type { get; set; }

        public bool HasDeviceConfig { get; set; }

        public ConnectionInfo ConnectionInfo { get; set; }

        public EnumIntegratedLCModel Model { get; set; }

        /// <summary>
        /// Returns the PDA model name string.
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// Returns the PDA model short name string.
        /// </summary>
        public string ModelShortName { get; set; }

        /// <summary>
        /// Returns boolean flag, which indicates that whether the W lamp module is installed or not.
        /// </summary>
        public bool WLampInstalled { get; set; }
        
        #region SystemCheck

        internal SystemCheckData SystemCheckConfig { get; set; }
        /// <summary>
        /// Passes straight through to SystemCheckConfig, so SystemCheckConfig must be non-null; the
        /// default constructor creates it.
        /// </summary>
        public int SystemCheck_D2LampChangeInterval
        { 
            get { return this.SystemCheckConfig.D2LampChangeInterval; }
            set { this.SystemCheckConfig.D2LampChangeInterval = value; }
        }
        public int SystemCheck_WLampChangeInterval
        {
            get { return this.SystemCheckConfig.WLampChangeInterval; }
            set { this.SystemCheckConfig.WLampChangeInterval = value; }
        }

        #endregion SystemCheck

        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public ConfigData()
            : base()
        {
            // Version always starts as VERSION (1) and Type as PDA; the string fields start empty
            // rather than null.
            this.Version      = VERSION;
            this.Type         = EnumComponentID.PDA;
            this.ModelName    = string.Empty;
            this.SerialNumber = string.Empty;
            this.ROMVersion   = string.Empty;

            SystemCheckConfig  = new SystemCheckData();
            ConnectionInfo = new ConnectionInfo();
        }
        #endregion Constructor

        #region ICloneable メンバ
        // 派生クラスは、本メソッドをサポートします。
        /// <summary>
        /// 自身のコピーを生成します。
        /// </summary>
        /// <returns>複製されたオブジェクト</returns>
        public object Clone()
        {
            // Returns a new ConfigData built by the copy constructor below, typed as object as
            // ICloneable requires.
            return new ConfigData(this);
        }
        #endregion   // ICloneable メンバ

        /// <summary>
        /// Copies the fields assigned below. ConnectionInfo and SystemCheckConfig are cloned, so
        /// the copy can be edited without touching the source, and each stays null when it is null
        /// on the source.
        /// </summary>
        protected ConfigData(ConfigData obj)
        {
            this.Version = obj.Version;
            this.DemoMode = obj.DemoMode;
            this.Type = obj.Type;
            this.HasDeviceConfig = obj.HasDeviceConfig;
            if (obj.ConnectionInfo != null)
            {
                this.ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
            }
            this.Model = obj.Model;
            this.ModelName = obj.ModelName;
            this.WLampInstalled = obj.WLampInstalled;
            if (obj.SystemCheckConfig != null)
            {
                this.SystemCheckConfig = (SystemCheckData)obj.SystemCheckConfig.Clone();
            }
        }

        #region XmlSerializer
        /// <summary>
        /// Runs once, before the type is first used, so every instance and caller share one
        /// serializer object.
        /// </summary>
        static ConfigData()
        {
            _xmlSerializer = new ConfigDataSerializer();
        }

        internal static System.Xml.Serialization.XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;
        #endregion XmlSerializer
    }
}

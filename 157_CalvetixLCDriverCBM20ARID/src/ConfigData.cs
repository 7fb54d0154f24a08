/*
 * Holds the RID detector configuration as an XML-serializable object whose default constructor
 * fills in fixed defaults: version, RID component, RID20A model, port A, RIU unit and a fresh
 * SystemCheckData. Clone goes through the protected copy constructor. That constructor copies each
 * value and clones the nested ConnectionInfo and SystemCheckConfig, so the copy shares no mutable
 * parts with its source. One serializer instance is built in the static constructor and shared by
 * every instance through Serializer. GetTabLabel turns the external-detector flag and the port
 * into the label used for tabs and trace names.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.RID.Properties;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// Config Data
    /// </summary>
    [XmlRoot("RIDConfig")]
    [Serializable]
    public class ConfigData : ICloneable
    {
        #region public
        
        /// <summary>
        /// Version
        /// </summary>
        public const int                        VERSION = 1;

        /// <summary>
        /// XMLSerializer
        /// </summary>
        private static XmlSerializer            _xmlSerializer;

        /// <summary>
        /// Version
        /// </summary>
        [XmlAttribute("Version")]
        public int                              Version{ get; set;}

        /// <summary>
        /// Demo Mode
        /// </summary>
        public bool                             DemoMode { get; set;}

        /// <summary>
        /// External Detecor Mode
        /// </summary>
        public bool                             ExternalDetectorMode { get; set;}

        /// <summary>
        /// Type
        /// </summary>
        public EnumComponentID                  Type { get; set;}

        /// <summary>
        /// has device config
        /// </summary>
        public bool                             HasDeviceConfig{ get; set;}

        /// <summary>
        /// Connection Info
        /// </summary>
        public ConnectionInfo                   ConnectionInfo { get; set; }

        /// <summary>
        /// Model
        /// </summary>
        public EnumRidType                      Model { get; set;}

        /// <summary>
        /// Model Name
        /// </summary>
        public string                           ModelName { get; set;}

        /// <summary>
        /// ModelShortName
        /// </summary>
        public string                           ModelShortName { get; set;}

        /// <summary>
        /// ModulePort
        /// </summary>
        public EnumModulePort               ModulePort { get; set;}

        /// <summary>
        /// Module Port Name
        /// </summary>
        internal string                     ModulePortName { get { return ModulePort.ToString();}}

        /// <summary>
        /// Module Port Number
        /// </summary>
        internal int                     ModulePortNumber
        {
            get { return (int)ModulePort; }
            set
            {
                // Only 0 and 1 are cast to EnumModulePort. Any other value, such as 2 or -1, is
                // silently ignored and ModulePort keeps its previous value, which is port A after
                // default construction.
                if(0 <= value && value <= 1)
                {
                    ModulePort = (EnumModulePort)value;
                }
            }
        }

        /// <summary>
        /// Serial Number
        /// </summary>
        public string                           SerialNumber { get; set;}

        /// <summary>
        /// ROM version
        /// </summary>
        public string                           ROMVersion { get; set; }

        /// <summary>
        /// Unit ID
        /// </summary>
        public string                           UnitID { get; set;}

        /// <summary>
        /// リサイクルバルブ
        /// 使用できないモデルもある。
        /// </summary>
        public bool                             UseRecycleValve { get; set; }

        /// <summary>
        /// 流路切替型フローセレクションモジュール
        /// 使用できないモデルもある。
        /// </summary>
        public bool                             UseFlowSelectionBlock { get; set; }

        /// <summary>
        /// SystemCheck Data
        /// </summary>
        internal SystemCheckData                SystemCheckConfig { get; set; }

        /// <summary>
        /// W Lamp交換時間間隔
        /// </summary>
        public int                              SystemCheck_WLampChangeInterval
        {
            // Reads and writes go straight through to SystemCheckConfig, so these wrappers throw
            // if it is null. The default constructor always creates one, but a copy made from an
            // instance whose SystemCheckConfig is null keeps it null.
            get { return SystemCheckConfig.WLampChangeInterval; }
            set { SystemCheckConfig.WLampChangeInterval = value; }
        }

        /// <summary>
        /// 最小アーク光量規定(%)
        /// </summary>
        public int                              SystemCheck_MinimumWLampEnergy
        {
            // Same pass-through as the lamp interval; the percentage is stored as given, with no
            // range check here.
            get { return SystemCheckConfig.MinimumWLampEnergy; }
            set { SystemCheckConfig.MinimumWLampEnergy = value; }
        }

        /// <summary>
        /// 屈折率値の出力単位
        /// </summary>
        public EnumUnitType                     IntensityUnit { get; set; }

        #endregion public

        #region IDeepCopy メンバ

        /// <summary>
        /// Create Copy 
        /// </summary>
        /// <returns>copy Object</returns>
        public object                           Clone()
        {
            // Returns object, so callers cast back to ConfigData; the copy constructor does the
            // field-by-field work.
            return new ConfigData(this);
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// 標準のコンストラクタです。
        /// </summary>
        public ConfigData()
        {
            //バージョン
            Version     = VERSION;
            //通常の測定は通常モードで行う
            ExternalDetectorMode = false;
            //RID固定
            Type        = EnumComponentID.RID;
            // These defaults stand until a later assignment replaces them, for example
            // OnSetAutoConfigData setting the detected model. A model left at RID20A selects the
            // standard trace layout.
            Model       = EnumRidType.RID20A;
            // Port A makes ModulePortName return "A", which GetTabLabel puts into the tab label.
            ModulePort  = EnumModulePort.A;
            //規定値をセットし、システムチェック値を確定する
            SystemCheckConfig = new SystemCheckData();
            //APIでコンポーネントから取得された値が有効かどうか
            HasDeviceConfig = false;
            IntensityUnit = EnumUnitType.Unit_RIU;
        }
        /// <summary>
        /// コピーコンストラクタです。
        /// </summary>
        protected ConfigData(ConfigData obj)
        {
            Version     = obj.Version;
            Type        = obj.Type;
            DemoMode    = obj.DemoMode;
            ExternalDetectorMode = obj.ExternalDetectorMode;

            // The copy constructor does not chain to the default constructor, so a null
            // ConnectionInfo in the source stays null here. Otherwise it is cloned, so changing
            // the copy's address does not reach the source.
            if(obj.ConnectionInfo != null)
            {
                ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
            }

            Model       = obj.Model;
            // Strings are immutable, so sharing the references is enough.
            ModelName   = obj.ModelName;
            ModelShortName = obj.ModelShortName;
            ModulePort  = obj.ModulePort;

            SerialNumber          = obj.SerialNumber;
            ROMVersion  = obj.ROMVersion;
            UnitID      = obj.UnitID;
            UseRecycleValve = obj.UseRecycleValve;
            UseFlowSelectionBlock = obj.UseFlowSelectionBlock;
            // Same rule as ConnectionInfo: cloned when present, left null when absent. A null
            // value leaves the SystemCheck_ wrappers throwing on the copy.
            if(obj.SystemCheckConfig != null)
            {
                SystemCheckConfig = (SystemCheckData)obj.SystemCheckConfig.Clone();
            }
            HasDeviceConfig = obj.HasDeviceConfig;
            IntensityUnit = obj.IntensityUnit;
        }

        /// <summary>
        /// 静的コンストラクタです。
        /// </summary>
        static ConfigData()
        {
            // Runs once, before the type is first used, so every instance and every caller of
            // Serializer gets the same serializer object.
            _xmlSerializer = new Calvetix.LCDriver.CBM20A.RID.Serializers.ConfigData.ConfigDataSerializer();
        }
        #endregion


        #region Serialization

        /// <summary>
        /// XMLSerialzer
        /// </summary>
        internal static XmlSerializer Serializer
        {
            // ConfigIF and ConfigReportManager both hand out this same instance for reading and
            // writing settings XML.
            get {return _xmlSerializer;}
        }

        #endregion Serialization

        #region タブ表示用ラベル

        /// <summary>
        /// GetTabLabel
        /// </summary>
        /// <returns>tabLabel</returns>
        internal string GetTabLabel()
        {
            // In external detector mode the port plays no part, and a fixed label is returned.
            if (ExternalDetectorMode)
            {
                return Properties.Resources.TabLabel;
            }
            // Otherwise the format combines the DET component name with the port name; for
            // example, port A fills the format with DET's name and "A".
            return string.Format(Properties.Resources.TabLabel_Format,
                                 Calvetix.LCDriver.CommonData.Resources.ComponentName.DET,
                                 ModulePortName);
        }

        #endregion
    }
}

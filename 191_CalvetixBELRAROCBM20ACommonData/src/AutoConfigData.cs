using System;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// <remarks>This Class use XML Serialize,so Don't change field name.</remarks>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class AutoConfigData
    {
        /// <summary>
        /// Injection Type None.
        /// </summary>
        public const int INJECTION_NONE   = -1;
        /// <summary>
        /// Direct Type
        /// </summary>
        public const int INJECTION_DIRECT = 0;
        /// <summary>
        /// Loop Type
        /// </summary>
        public const int INJECTION_LOOP   = 1;

        private CbmConnectionInfo connectionInfoField;
        
        private EnumComponentID componentIDField;
        
        private PumpMode modeField;

        private bool fastLCField;

        private EnumPressureUnitType pressureUnitField;
        
        private CbmConfigData[] configurationsField;
        
        private byte[] optionField;
        
        private byte[] envParField;
        
        private CbmParamData[] auxEnvField;

        private bool demoModeField;

        /// <summary>
        /// Gets or sets the connection info.
        /// </summary>
        /// <value>
        /// The connection info.
        /// </value>
        public CbmConnectionInfo ConnectionInfo
        {
            get
            {
                return this.connectionInfoField;
            }
            set
            {
                this.connectionInfoField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the component ID.
        /// </summary>
        /// <value>
        /// The component ID.
        /// </value>
        public EnumComponentID ComponentID
        {
            get
            {
                return this.componentIDField;
            }
            set
            {
                this.componentIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        /// <value>
        /// The mode.
        /// </value>
        public PumpMode Mode
        {
            get
            {
                return this.modeField;
            }
            set
            {
                this.modeField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [fast LC].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [fast LC]; otherwise, <c>false</c>.
        /// </value>
        public bool FastLC
        {
            get
            {
                return this.fastLCField;
            }
            set
            {
                this.fastLCField = value;
            }
        }

        /// <summary>
        /// Gets or sets the pressure unit.
        /// </summary>
        /// <value>
        /// The pressure unit.
        /// </value>
        public EnumPressureUnitType PressureUnit
        {
            get
            {
                return this.pressureUnitField;
            }
            set
            {
                this.pressureUnitField = value;
            }
        }

        /// <summary>
        /// Gets or sets the configurations.
        /// </summary>
        /// <value>
        /// The configurations.
        /// </value>
        [System.Xml.Serialization.XmlArrayItemAttribute("Configuration", IsNullable=false)]
        public CbmConfigData[] Configurations
        {
            get
            {
                return this.configurationsField;
            }
            set
            {
                this.configurationsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the option.
        /// </summary>
        /// <value>
        /// The option.
        /// </value>
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] Option
        {
            get
            {
                return this.optionField;
            }
            set
            {
                this.optionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the env par.
        /// </summary>
        /// <value>
        /// The env par.
        /// </value>
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] EnvPar
        {
            get
            {
                return this.envParField;
            }
            set
            {
                this.envParField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the aux env.
        /// </summary>
        /// <value>
        /// The aux env.
        /// </value>
        [System.Xml.Serialization.XmlArrayItemAttribute("Param", IsNullable=false)]
        public CbmParamData[] AuxEnv
        {
            get
            {
                return this.auxEnvField;
            }
            set
            {
                this.auxEnvField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [demo mode].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [demo mode]; otherwise, <c>false</c>.
        /// </value>
        public bool DemoMode
        {
            get
            {
                return this.demoModeField;
            }
            set
            {
                this.demoModeField = value;
            }
        }

        /// <summary>
        /// Gets or sets the injection type.
        /// </summary>
        /// <value>
        /// The injection type.
        /// </value>
        public int InjectionType { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is installed oven.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is installed oven; otherwise, <c>false</c>.
        /// </value>
        public bool IsInstalledOven { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is installed pump.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is installed pump; otherwise, <c>false</c>.
        /// </value>
        public bool IsInstalledPump { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is installed pda.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is installed pda; otherwise, <c>false</c>.
        /// </value>
        public bool IsInstalledPDA { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CbmConnectionInfo
    {
        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        public String Address { get; set; }
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public String Type { get; set; }
        /// <summary>
        /// Gets or sets the sub address.
        /// </summary>
        /// <value>
        /// The sub address.
        /// </value>
        public String SubAddress { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CbmConfigData
    {
        
        /// <summary>
        /// LoopInjection.
        /// </summary>
        public const uint ATTR_SIL_LOOPINJECTION = 0x0010;
        /// <summary>
        /// ZHome.
        /// </summary>
        public const uint ATTR_SIL_ZHOME         = 0x0400;
        /// <summary>
        /// Acq10ms.
        /// </summary>
        public const uint ATTR_RF_ACQ10MS        = 0x0001;
        /// <summary>
        /// Hg Lamp.
        /// </summary>
        public const uint ATTR_RF_HGLAMP         = 0x0002;
        /// <summary>
        /// Com.
        /// </summary>
        public const uint ATTR_RF_CELTINS         = 0x0004;
        /// <summary>
        /// RF4Ch.
        /// </summary>
        public const uint ATTR_RF_RF4CH          = 0x0008;

        private byte cHField;
        
        private byte idField;
        
        private byte portField;
        
        private string nameField;
        
        private string romVersionField;
        
        private string serialNoField;
        
        private ushort subIDField;
        
        private uint dataField;

        private uint cbmDataField;

        /// <summary>
        /// Gets or sets the CH.
        /// </summary>
        /// <value>
        /// The CH.
        /// </value>
        public byte CH
        {
            get
            {
                return this.cHField;
            }
            set
            {
                this.cHField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>
        /// The ID.
        /// </value>
        public byte ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>
        /// The port.
        /// </value>
        public byte Port
        {
            get
            {
                return this.portField;
            }
            set
            {
                this.portField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the rom version.
        /// </summary>
        /// <value>
        /// The rom version.
        /// </value>
        public string RomVersion
        {
            get
            {
                return this.romVersionField;
            }
            set
            {
                this.romVersionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the serial no.
        /// </summary>
        /// <value>
        /// The serial no.
        /// </value>
        public string SerialNo
        {
            get
            {
                return this.serialNoField;
            }
            set
            {
                this.serialNoField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the sub ID.
        /// </summary>
        /// <value>
        /// The sub ID.
        /// </value>
        public ushort SubID
        {
            get
            {
                return this.subIDField;
            }
            set
            {
                this.subIDField = value;
            }
        }
        
        public uint Data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }

        /// <summary>
        /// CBM Additional Data.
        /// </summary>
        public uint CbmData
        {
            get
            {
                return this.cbmDataField;
            }
            set
            {
                this.cbmDataField = value;
            }
        }
        /// <summary>
        /// Checks the attribute.
        /// </summary>
        /// <param name="attr">The attribute.</param>
        /// <returns>Result.</returns>
        public bool CheckAttr(uint attr)
        {
            uint result = this.Data & this.CbmData;
            if ((result & attr) != 0)
            {
                return true;
            }
            return false;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CbmParamData
    {
        private string commandField;
        
        private string valueField;
        
        /// <summary>
        /// Gets or sets the command.
        /// </summary>
        /// <value>
        /// The command.
        /// </value>
        public string Command
        {
            get
            {
                return this.commandField;
            }
            set
            {
                this.commandField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}

/*
 * Holds one pump's configuration as an XML-serializable object rooted at "PumpConfig". The
 * parameterless constructor sets the defaults, and Clone goes through the protected copy
 * constructor, which makes new copies of the connection info and each module entry. One
 * XmlSerializer is built in the static constructor and shared by every instance through
 * Serializer. PressureUnit exposes the internal enum as an int and ignores values outside 0 to 3.
 * GetTabLabel builds a display label from SystemPumpMode, Type and the first module entry, so in
 * most branches that list must hold at least one element.
 */
namespace Calvetix.LCDriver.CBM20A.Pump
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.CommonData.Resources;
    using Calvetix.LCDriver.CBM20A.Pump.Serializers.ConfigData;
    using Calvetix.LCDriver.CBM20A.Pump.Properties;

    /// <summary>
    /// Contains the configuration file data.
    /// </summary>
    [Serializable]
    [XmlRoot("PumpConfig")]
    public class ConfigData : ICloneable
    {
        /// <summary>
        /// Serial number of the configuration file.
        /// </summary>
        public const int VERSION = 1;
        /// <summary>
        /// Shared by every instance; it is assigned once, in the static constructor, and read
        /// through Serializer.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// Gets or sets the serial number of the configuration file.
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>
        /// Gets or sets DemoModeEnabled.
        /// </summary>
        public bool DemoMode { get; set; }

        /// <summary>
        /// Gets or sets the target component ID.
        /// </summary>
        public EnumComponentID Type { get; set; }

        /// <summary>
        /// Gets or sets HasDeviceConfig.
        /// </summary>
        public bool HasDeviceConfig { get; set; }

        /// <summary>
        /// Gets or sets the connection information.
        /// </summary>
        public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary>
        /// Gets or sets the model name.
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// Gets or sets ShortModelName.
        /// </summary>
        public string ModelShortName { get; set; }

        /// <summary>
        /// Gets or sets the operation mode.
        /// </summary>
        public EnumPumpMode OperationMode { get; set; }

        /// <summary>
        /// Gets or sets the solvent transportation mode.
        /// </summary>
        public EnumSolventDeliveryMode SystemPumpMode { get; set; }

        /// <summary>
        /// Gets or sets the list of module information.
        /// </summary>
        [XmlElement("ModuleConfig")]
        public List<ModuleConfigData> ModuleConfigDataList { get; set; }

        /// <summary>
        /// Gets or sets the enable/disable Fast LC Function.
        /// </summary>
        public bool FastLC { get; set; }

        /// <summary>
        /// Holds the value behind PressureUnit. A new instance leaves it at the enum's zero value,
        /// because neither constructor sets it from a number.
        /// </summary>
        internal EnumPressureUnit PressureUnitType { get; set; }

        /// <summary>
        /// Gets or sets the pressure measurement unit.
        /// </summary>
        public int PressureUnit
        {
            get
            {
                // The cast yields the enum's underlying number, so a stored member with value 2
                // reads back as 2.
                return (int)PressureUnitType;
            }
            set
            {
                // return, if not specified "0" - "3".
                if (value < 0 || 3 < value)
                {
                    // Out-of-range input such as -1 or 4 is dropped without error, and the
                    // previously stored unit stays in place.
                    return;
                }

                // Only values 0 through 3 reach this cast.
                PressureUnitType = (EnumPressureUnit)value;
            }
        }

        #region ComponentAttribute
        /// <summary>
        /// Gets or sets Attribute_ContainAutosampler.
        /// </summary>
        public bool Attribute_ContainAutosampler { get; set; }

        /// <summary>
        /// Gets or sets Attribute_AutosamplerIsDirectInjection.
        /// </summary>
        public bool Attribute_AutosamplerIsDirectInjection { get; set; }
        #endregion

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns>ConfigData Object.</returns>
        public Object Clone()
        {
            // Uses the copy constructor, so the result gets its own ConnectionInfo and module
            // entries instead of sharing the source's references.
            return new ConfigData(this);
        }

        /// <summary>
        /// Initializes a new instance of the ConfigData class.
        /// </summary>
        public ConfigData()
        {
            // ModuleConfigDataList starts empty rather than null, so callers can add to it at
            // once. GetTabLabel still fails until it holds at least one entry. DemoMode,
            // ConnectionInfo, the names and the modes keep their type defaults.
            this.Version = ConfigData.VERSION;
            this.Type = EnumComponentID.ISO;
            this.ModuleConfigDataList = new List<ModuleConfigData>();
            this.HasDeviceConfig = false;
            this.Attribute_ContainAutosampler = true;
            this.Attribute_AutosamplerIsDirectInjection = true;
        }

        /// <summary>
        /// Initializes a new instance of the ConfigData class (copy).
        /// </summary>
        /// <param name="obj">CloneTarget</param>
        protected ConfigData(ConfigData obj)
        {
            // This constructor does not chain to the parameterless one, so no default applies
            // here. Every value comes from obj. Strings are assigned as references, which is
            // harmless because strings are immutable.
            this.Version = obj.Version;
            this.DemoMode = obj.DemoMode;
            this.Type = obj.Type;

            // A null ConnectionInfo on the source leaves the copy's ConnectionInfo null as well.
            if (obj.ConnectionInfo != null)
            {
                this.ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
            }

            // DemoMode, ModelShortName, SystemPumpMode and FastLC are copied as well.
            this.ModelName = obj.ModelName;
            this.ModelShortName = obj.ModelShortName;
            this.SystemPumpMode = obj.SystemPumpMode;
            this.FastLC = obj.FastLC;
            this.OperationMode

                = obj.OperationMode;

            // A null list on the source leaves the copy's list null, not empty, because the
            // default constructor is never run here.
            if (obj.ModuleConfigDataList != null)
            {
                this.ModuleConfigDataList = new List<ModuleConfigData>();

                // Null entries are kept and the order is preserved, so every index, including the
                // [0] read by GetTabLabel, points to the matching module of the source.
                foreach (ModuleConfigData moduleConfigData in obj.ModuleConfigDataList)
                {
                    if (moduleConfigData != null)
                    {
                        this.ModuleConfigDataList.Add((ModuleConfigData)moduleConfigData.Clone());
                    }
                    else
                    {
                        this.ModuleConfigDataList.Add(null);
                    }
                }
            }

            // PressureUnitはnullの場合が見つかっていないので対象外.

            // AC-APG9000-R-B1-005 Start
            this.PressureUnitType = obj.PressureUnitType;
            // AC-APG9000-R-B1-005 End
            this.HasDeviceConfig = obj.HasDeviceConfig;

            #region ComponentAttribute
            // ComponentAttribute
            this.Attribute_ContainAutosampler = obj.Attribute_ContainAutosampler;
            // The component attributes are copied last. Without these lines a copy would keep
            // false, not the true defaults from the parameterless constructor.
            this.Attribute_AutosamplerIsDirectInjection = obj.Attribute_AutosamplerIsDirectInjection;
            #endregion
        }

        /// <summary>
        /// Returns the single serializer created in the static constructor.
        /// </summary>
        internal static XmlSerializer Serializer
        {
            get
            {
                return ConfigData._xmlSerializer;
            }
        }

        /// <summary>
        /// The runtime runs this once, before the type's first use, so Serializer is set before any
        /// caller can read it.
        /// </summary>
        static ConfigData()
        {
            ConfigData._xmlSerializer = new ConfigDataSerializer();
        }

        /// <summary>
        /// Picks a base name and a port number for each SystemPumpMode. Except where Type is TGE in
        /// TGE mode, every branch reads ModuleConfigDataList[0], so an empty list throws
        /// ArgumentOutOfRangeException and a null list throws NullReferenceException.
        /// </summary>
        internal string GetTabLabel()
        {
            string label = string.Empty;
            // Starts at 1. In the BGE branch, a port other than A or C therefore keeps 1 and gives
            // the plain BGE name.
            int modulePort = 1;

            switch (this.SystemPumpMode)
            {
                case EnumSolventDeliveryMode.ISO:

                    // The port number is shifted up by one. ModulePortNumber 0 becomes 1 and gives
                    // the bare name, while 2 becomes 3 and gives a formatted label with 3.
                    modulePort = this.ModuleConfigDataList[0].ModulePortNumber + 1;
                    if (modulePort == 1)
                    {
                        if (this.Type == EnumComponentID.BINPUMP)
                        {
                            label = ComponentName.BGE;
                        }
                        else
                        {
                            label = ComponentName.ISO;
                        }
                    }
                    else
                    {
                        if (this.Type == EnumComponentID.BINPUMP)
                        {
                            // TabLabelFormat is a resource string that combines the component name
                            // with the computed port number.
                            label = string.Format(Properties.Resources.TabLabelFormat, ComponentName.BGE, modulePort);
                        }
                        else
                        {
                            label = string.Format(Properties.Resources.TabLabelFormat, ComponentName.ISO, modulePort);
                        }
                    }
                    break;

                case EnumSolventDeliveryMode.BGE:
                case EnumSolventDeliveryMode.BGEx2:
                    if (this.Type == EnumComponentID.BGE)
                    {
                        // Port A maps to 1, which gives the plain name. Port C maps to 2, which
                        // gives the formatted label with 2.
                        if (this.ModuleConfigDataList[0].ModulePort == EnumModulePort.A) 
                        {
                            modulePort = 1;
                        }
                        else if (this.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                        {
                            modulePort = 2;
                        }

                        if (modulePort == 1)
                        {
                            label = ComponentName.BGE;
                        }
                        else
                        {
                            label = string.Format(Properties.Resources.TabLabelFormat, ComponentName.BGE, modulePort);
                        }
                    }                    
                    else
                    {
                        // For a pump whose Type is not BGE in this mode, the number is shifted
                        // down by one, so ModulePortNumber 3 gives 2. The label is always
                        // formatted here, even when the result is 1 or lower.
                        modulePort = this.ModuleConfigDataList[0].ModulePortNumber - 1;
                        if (this.Type == EnumComponentID.BINPUMP)
                        {
                            label = string.Format(Properties.Resources.TabLabelFormat, ComponentName.BGE, modulePort);
                        }
                        else
                        {
                            label = string.Format(Properties.Resources.TabLabelFormat, ComponentName.ISO, modulePort);
                        }
                    }
                    break;

                case EnumSolventDeliveryMode.TGE:
                    if (this.Type == EnumComponentID.TGE)
                    {
                        label = ComponentName.TGE;
                    }
                    else
                    {
                        // In TGE mode the shift is down by two, so ModulePortNumber 4 gives a
                        // label with 2.
                        modulePort = this.ModuleConfigDataList[0].ModulePortNumber - 2;
                        if (this.Type == EnumComponentID.BINPUMP)
                        {
                            label = string.Format(Properties.Resources.TabLabelFormat, ComponentName.BGE, modulePort);
                        }
                        else
                        {
                            label = string.Format(Properties.Resources.TabLabelFormat, ComponentName.ISO, modulePort);
                        }
                    }
                    break;

                case EnumSolventDeliveryMode.LPGE:

                    if (this.Type == EnumComponentID.LPGE)
                    {
                        // The first module's Model and Valve_Model decide whether the low-pressure
                        // gradient pump is labelled QGE or LPGE.
                        if (ConfigUI.QuaternaryEnabled(EnumComponentID.LPGE, 
                            this.ModuleConfigDataList[0].Model, this.ModuleConfigDataList[0].Valve_Model))
                        {
                            label = ComponentName.QGE;
                        }
                        else
                        {
                            label = ComponentName.LPGE;
                        }
                    }
                    else
                    {
                        // In LPGE mode the port number is used unshifted.
                        modulePort = this.ModuleConfigDataList[0].ModulePortNumber;
                        if (this.Type == EnumComponentID.BINPUMP)
                        {
                            label = string.Format(Properties.Resources.TabLabelFormat, ComponentName.BGE, modulePort);
                        }
                        else
                        {
                            label = string.Format(Properties.Resources.TabLabelFormat, ComponentName.ISO, modulePort);
                        }
                    }
                    break;
            }
            // Returns the empty string when SystemPumpMode matches none of the handled cases.
            return label;
        }
    }
}

using System;
using System.Linq;
using System.Xml;
using System.IO;
using System.Reflection;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.CommonData
{
    /// <summary>
    /// Holds the settings loaded once, in the static constructor, from an XML file next to this
    /// library; when the file is absent or unreadable every setting keeps its built-in default.
    /// </summary>
    public static class OptionalSettings_CBM20A
    {
        /// <summary>
        /// Filepath of the optional settings' xml file.
        /// </summary>
        private const string OPTIONAL_SETTINGS_XML_FILENAME = "Calvetix.LCDriver.CBM20A.OptionalSettings.xml";
        
        /// <summary>
        /// OptionalSettingsType_CBM20A instance.
        /// </summary>        
        private static OptionalSettingsType_CBM20A _settings;

        /// <summary>
        /// Defaults are created first so that Settings never returns null, even when loading fails.
        /// </summary>
        static OptionalSettings_CBM20A()
        {
            _settings = new OptionalSettingsType_CBM20A();

            // Runs once per application domain, on first access; a changed file is not reread
            // until the process restarts.
            LoadSettings();
        }

        /// <summary>
        /// Exposed through the interface so callers read the values but cannot use the setters on
        /// the concrete type.
        /// </summary>
        public static IOptionalSettings_CBM20A Settings
        {
            get { return _settings;  }
        }

        /// <summary>
        /// Loads optional settings from the optinal settings file.
        /// </summary>
        private static void LoadSettings()
        {
            // Stays null unless deserialization succeeds, so the defaults are kept on any failure.
            OptionalSettingsType_CBM20A settings = null;

            // A missing file, malformed XML or a root element that does not match all raise
            // exceptions here, and the empty catch turns every one of them into "use defaults".
            try
            {
                // The path is built from the folder of this assembly, not the working directory,
                // so the file has to sit beside the library.
                XmlReader reader =
                    XmlReader.Create(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + OPTIONAL_SETTINGS_XML_FILENAME);
                // The "as" cast yields null instead of throwing if the serializer returns another
                // type; the null check below then keeps the defaults.
                settings = OptionalSettingsType_CBM20A.Serializer.Deserialize(reader) as OptionalSettingsType_CBM20A;
            }
            catch
            {
            }

            // The whole object is replaced, so a successfully read file also supplies defaults for
            // the elements it omits, namely the field initializers of OptionalSettingsType_CBM20A.
            if (settings != null)
            {
                //in case of error reading serialized settings
                //let default values to be used.

                _settings = settings;
            }
        }
       
        /// <summary>
        /// Optional Settings for TopazCustomization.xml file
        /// </summary>
        public static ITopazCustomization TopazCustomization { get { return TopazCustomizationClass.Settings; } }

        /// <summary>
        /// Optional Settings for TopazCustomization.xml file
        /// </summary>
        public static class TopazCustomizationClass
        {
            /// <summary>
            /// Filepath of the optional settings' xml file.
            /// </summary>
            private const string OPTIONAL_SETTINGS_XML_FILENAME = "Calvetix.LCDriver.Topaz.Customization.xml";

            /// <summary>
            /// TopazCustomizationType instance.
            /// </summary>        
            private static TopazCustomizationType _settings;

            /// <summary>
            /// Same load pattern as the outer class, applied to the Topaz customization file; it
            /// runs only when TopazCustomization is first read.
            /// </summary>
            static TopazCustomizationClass()
            {
                // Fallback instance whose properties all hold their type defaults: false, 0, and
                // the enum value numbered 0.
                _settings = new TopazCustomizationType();

                // Failures are swallowed the same way as in the outer class, so a broken
                // customization file quietly becomes the default customization.
                LoadSettings();
            }

            /// <summary>
            /// Read through the interface, which has getters only.
            /// </summary>
            public static ITopazCustomization Settings
            {
                get { return _settings; }
            }

            /// <summary>
            /// Loads optional settings from the optinal settings file.
            /// </summary>
            private static void LoadSettings()
            {
                // Stays null on any failure, so the default instance is kept.
                TopazCustomizationType settings = null;

                // The empty catch below hides every read or parse error.
                try
                {
                    // Resolved beside the executing assembly, like the optional settings file.
                    XmlReader reader =
                        XmlReader.Create(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + OPTIONAL_SETTINGS_XML_FILENAME);
                    // A wrong root element or type gives null or an exception, and both leave the
                    // defaults in place.
                    settings = TopazCustomizationType.Serializer.Deserialize(reader) as TopazCustomizationType;
                }
                catch
                {
                }

                // A successfully read file replaces the defaults as a whole instance.
                if (settings != null)
                {
                    //in case of error reading serialized settings
                    //let default values to be used.

                    _settings = settings;
                }
            }

        }

        /// <summary>
        /// Interface to configure for Topa: Pressure unit mandatory.
        /// </summary>
        public interface ITopazCustomization
        {

            // ----------------------------------------------------------------
            // Config for Edit Equipment Config View
            // ------------------------------
            EnumUICustomization Config_PressureUnit { get; }
            /// <summary>
            /// Each Config_ value sets how the matching field is shown in the equipment
            /// configuration view.
            /// </summary>
            EnumUICustomization Config_SystemCheck { get; }
            /// <summary>
            /// Applies to the needle stroke field in that view.
            /// </summary>
            EnumUICustomization Config_NeedleStroke { get; }
            /// <summary>
            /// Applies to the maximum injection volume field in that view.
            /// </summary>
            EnumUICustomization Config_MaximumInjectionVolume { get; }
            /// <summary>
            /// Applies to the system protection field in that view.
            /// </summary>
            EnumUICustomization Config_SystemProtection { get; }
            /// <summary>
            /// Applies to the system maximum pressure field in that view.
            /// </summary>
            EnumUICustomization Config_SystemPMax { get; }
            // ------------------------------


            // ----------------------------------------------------------------
            // Config for SingleAction
            // ------------------------------
            bool Override_PressureUnit { get; }
            /// <summary>
            /// Each Override_ flag decides whether the matching OverrideValue_ member is applied in
            /// SingleAction.
            /// </summary>
            bool Override_SystemProtection { get; }
            /// <summary>
            /// When this is true, both OverrideValue_SystemPMaxMode and
            /// OverrideValue_SystemPMaxValue are the relevant values.
            /// </summary>
            bool Override_SystemPMax { get; }

            /// <summary>
            /// Read only when Override_PressureUnit is true.
            /// </summary>
            EnumPressureUnit OverrideValue_PressureUnit { get; }
            /// <summary>
            /// Read only when Override_SystemProtection is true.
            /// </summary>
            bool OverrideValue_SystemProtection { get; }
            /// <summary>
            /// Integer mode code, taken as it stands from the customization file.
            /// </summary>
            int OverrideValue_SystemPMaxMode { get; }
            /// <summary>
            /// Pressure limit value that goes with the mode above.
            /// </summary>
            double OverrideValue_SystemPMaxValue { get; }
            // ------------------------------
        }
    }

    /// <summary>
    /// The class for the optional settings of Calvetix.LCDriver.CBM20A.CommonData library.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlRoot("OptionalSettings")]    
    public class OptionalSettingsType_CBM20A : IOptionalSettings_CBM20A
    {
        #region Members       
        /// <summary>
        /// XmlSerializer object
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;

        /// <summary> Determines whether uses offline auto configuration or not. </summary>
        private bool _offlineAutoConfigurationEnabled = true;

        /// <summary>
        /// Determines whether uses virtual auto configuration or not.
        /// </summary>
        private bool _virtualAutoConfigurationEnabled;

        /// <summary> Specifies the supported virtual syscon type. </summary>
        private string _supportedVirtualSysconTypes = string.Format("{0},{1},{2},{3},{4}",
                                                                    EnumVirtualSystemController.CBM20A,
                                                                    EnumVirtualSystemController.CBM20Alite,
                                                                    EnumVirtualSystemController.CBM20A_Oem2,
                                                                    EnumVirtualSystemController.CBM20ALite_Oem2,
                                                                    EnumVirtualSystemController.JasperController);

        /// <summary>
        /// Specifies the supported virtual pump types.
        /// </summary>
        private string _supportedVirtualPumpTypes = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",
                                                                    EnumVirtualPump.LC30AD,
                                                                    EnumVirtualPump.LC20ADXR,
                                                                    EnumVirtualPump.LC20AD,
                                                                    EnumVirtualPump.LC20AT,
                                                                    EnumVirtualPump.LC20Ai,
                                                                    EnumVirtualPump.LC20AB,
                                                                    EnumVirtualPump.ACPump,
                                                                    EnumVirtualPump.ADPump,
                                                                    EnumVirtualPump.HPLCPump, //05.11.2010 added.
                                                                    EnumVirtualPump.JasperPump);

        /// <summary>
        /// Specifies the supported virtual sampler types.
        /// </summary>
        private string _supportedVirtualSamplerTypes = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",
                                                                    EnumVirtualAutosampler.SIL30AC,
                                                                    EnumVirtualAutosampler.SIL30ACMP,
                                                                    EnumVirtualAutosampler.SIL20A,
                                                                    EnumVirtualAutosampler.SIL20AC,
                                                                    EnumVirtualAutosampler.SIL20AXR,
                                                                    EnumVirtualAutosampler.SIL20ACXR,
                                                                    EnumVirtualAutosampler.ACSampler,
                                                                    EnumVirtualAutosampler.ADMPSampler,
                                                                    EnumVirtualAutosampler.ADSampler,
                                                                    EnumVirtualAutosampler.JasperSampler);

        /// <summary>
        /// Specifies the supported virtual oven types.
        /// </summary>
        private string _supportedVirtualOvenTypes = string.Format("{0},{1},{2},{3},{4},{5},{6},{7}",
                                                                    EnumVirtualOven.CTO30A,
                                                                    EnumVirtualOven.CTO30AS,
                                                                    EnumVirtualOven.CTO20A,
                                                                    EnumVirtualOven.CTO20AC,
                                                                    EnumVirtualOven.ACOven,
                                                                    EnumVirtualOven.ADOven,
                                                                    EnumVirtualOven.JasperOven,
                                                                    EnumVirtualOven.JasperOven2);

        /// <summary>
        /// Specifies the supported virtual detector types.
        /// </summary>
        private string _supportedVirtualDetectorTypes = string.Format("{0},{1},{2},{3},{4},{5}",
                                                                        EnumVirtualDetector.RF20A,
                                                                        EnumVirtualDetector.RF20AXS,
                                                                        EnumVirtualDetector.SPD20A,
                                                                        EnumVirtualDetector.SPD20AV,
                                                                        EnumVirtualDetector.RID20A,
                                                                        EnumVirtualDetector.SPD20AV_Oem2);

        /// <summary>
        /// Specifies the supported virtual Analog types.
        /// </summary>
        private string _supportedVirtualAnalogTypes = string.Format("{0}",
                                                                    EnumVirtualAnalog.AD);

        /// <summary>
        /// Specifies the supported virtual subcontroller types.
        /// </summary>
        private string _supportedVirtualSubControllerTypes = string.Format("{0},{1}",
                                                                    EnumVirtualSubcon.OptionBoxVp,
                                                                    EnumVirtualSubcon.OptionBoxVpB);

        /// <summary>
        /// Specifies the supported virtual pda detector types.
        /// </summary>
        private string _supportedVirtualPDADetectorTypes = string.Format("{0},{1},{2}",
                                                                        EnumVirtualPDA.SPDM30A,
                                                                        EnumVirtualPDA.SPDM20A,
                                                                        EnumVirtualPDA.SPDM30A_Oem2);

        /// <summary>
        /// Specifies the supported system types.
        /// </summary>
        private EnumSystemType[] _supportedSystemTypes = new EnumSystemType[] { EnumSystemType.Nexera, EnumSystemType.Prominence };

        /// <summary> Specifies the help file name. </summary>
        private string _helpFileName = "ShimNexeraLC.chm";

        /// <summary> Specifies the integrated help file name. </summary>
        private string _integratedLCHelpFileName = "ShimLC2030.chm";

        /// <summary> Specifies the  align spectral range setting of PDADetector </summary>
        private bool _pdaDetectorAlignSpectralRange = true; //true is default value

        /// <summary> Specifies whether use fraction collector or not. </summary>
        private bool _fractionCollectorSupported;
        #endregion

        #region Properties
        /// <summary>
        /// Makes it possible to configure the system using the corresponding Auto Configuration File of each unit.
        /// Offline configuration using the auto configuration file can be ignored if using the virtual system.
        /// </summary>
        public bool OfflineAutoConfigurationEnabled
        {
            // Defaults to true through the field initializer, so a file that omits this element
            // leaves offline auto configuration on.
            get{ return _offlineAutoConfigurationEnabled;}
            // Setters exist for XmlSerializer; consumers see only the read-only interface.
            set { _offlineAutoConfigurationEnabled = value; }
        }

        /// <summary>
        /// Make it makes to configure the system automatically using the imported virtual device file.
        /// </summary>
        public bool VirtualAutoConfigurationEnabled
        {
            // Defaults to false when the file omits it.
            get { return _virtualAutoConfigurationEnabled; }
            // Written only by deserialization in this code.
            set { _virtualAutoConfigurationEnabled = value; }
        }

        /// <summary>
        /// Gets or sets the string value expressing the supported VirtualSysConType enum values.
        /// </summary>
        public string SupportedVirtualSysconTypes
        {
            // Comma-separated list of enum names built by string.Format from the enum values, e.g.
            // "CBM20A,CBM20Alite,...".
            get
            {
                // A file value replaces the whole list instead of being appended to it.
                return _supportedVirtualSysconTypes;
            }
            // Whatever the file holds is kept unchecked; no parsing or enum validation happens
            // here.
            set { _supportedVirtualSysconTypes = value; }
        }

        /// <summary>
        /// Gets or sets the string value expressing the supported VirtualPumpType enum values.
        /// </summary>
        public string SupportedVirtualPumpTypes
        {
            // Comma-separated pump enum names; ten entries by default.
            get { return _supportedVirtualPumpTypes; }
            // A file value replaces the defaults entirely.
            set { _supportedVirtualPumpTypes = value; }
        }

        /// <summary>
        /// Gets or sets the string value expressing the supported VirtualAutosamplerType enum values.
        /// </summary>
        public string SupportedVirtualSamplerTypes
        {
            // Comma-separated autosampler enum names; ten entries by default.
            get { return _supportedVirtualSamplerTypes; }
            // A file value replaces the defaults entirely.
            set { _supportedVirtualSamplerTypes = value; }
        }

        /// <summary>
        /// Gets or sets the string value expressing the supported VirtualOventype enum values.
        /// </summary>
        public string SupportedVirtualOvenTypes
        {
            // Comma-separated oven enum names; eight entries by default.
            get { return _supportedVirtualOvenTypes; }
            // A file value replaces the defaults entirely.
            set { _supportedVirtualOvenTypes = value; }
        }

        /// <summary>
        /// Gets or sets the string value expressing the supported VirtualDetectortype enum values.
        /// </summary>
        public string SupportedVirtualDetectorTypes
        {
            // Comma-separated detector enum names; six entries by default.
            get { return _supportedVirtualDetectorTypes; }
            // A file value replaces the defaults entirely.
            set { _supportedVirtualDetectorTypes = value; }
        }

        /// <summary>
        /// Gets or sets the string value expressing the supported VirtualAnalogtype enum values.
        /// </summary>
        public string SupportedVirtualAnalogTypes
        {
            // A single analog type by default, so the string holds no comma.
            get { return _supportedVirtualAnalogTypes; }
            // A file value replaces the default entirely.
            set { _supportedVirtualAnalogTypes = value; }
        }

        /// <summary>
        /// Gets or sets the string value expressing the supported VirtualSubcon enum values.
        /// </summary>
        public string SupportedVirtualSubControllerTypes
        {
            // Two subcontroller names by default.
            get { return _supportedVirtualSubControllerTypes; }
            // A file value replaces the defaults entirely.
            set { _supportedVirtualSubControllerTypes = value; }
        }

        /// <summary>
        /// Gets or sets the enum value expressing the supported enum value list of the system types.
        /// </summary>
        public EnumSystemType[] SupportedSystemTypes
        {
            // Returns the stored array itself and not a copy, so a caller can change the shared
            // settings.
            get { return _supportedSystemTypes; }
            // Unlike the Supported... strings, this is a typed array that XmlSerializer fills
            // element by element.
            set { _supportedSystemTypes = value; }
        }

        /// <summary>
        /// Gets or sets the string value expressing the supported VirtualPDADectortype enum values.
        /// </summary>
        public string SupportedVirtualPDADetectorTypes
        {
            // Comma-separated PDA enum names; three entries by default.
            get { return _supportedVirtualPDADetectorTypes; }
            // A file value replaces the defaults entirely.
            set { _supportedVirtualPDADetectorTypes = value; }
        }

        /// <summary>
        /// Gets or sets the string expressing the help file.
        /// </summary>
        public string HelpFileName
        {
            // Only the file name, without a path.
            get { return _helpFileName; }
            // An empty or absent element keeps the default name; an empty element gives an empty
            // string.
            set { _helpFileName = value; }
        }

        /// <summary>
        /// Gets or sets the string expressing the integrated LCHelp File.
        /// </summary>
        public string IntegratedLCHelpFileName
        {
            // Only the file name, without a path.
            get { return _integratedLCHelpFileName; }
            // A file value replaces the default.
            set { _integratedLCHelpFileName = value; }
        }

        /// <summary>
        /// Gets or sets the property.
        /// </summary>
        public bool PDADetectorAlignSpectralRange
        {
            // Defaults to true through the field initializer.
            get { return _pdaDetectorAlignSpectralRange; }
            // Written only by deserialization in this code.
            set { _pdaDetectorAlignSpectralRange = value; }
        }

        /// <summary>
        /// Gets or sets whether uses fraction collector or not.
        /// </summary>
        public bool FractionCollectorSupported
        {
            // Defaults to false, so the file has to turn it on.
            get { return _fractionCollectorSupported; }
            // Written only by deserialization in this code.
            set { _fractionCollectorSupported = value; }
        }
        #endregion

        /// <summary>
        /// Gets the XmlSerializer object.
        /// </summary>
        public static System.Xml.Serialization.XmlSerializer Serializer
        {
            // Set once in the static constructor and shared by every caller.
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// Builds a specific serializer class once per application domain.
        /// </summary>
        static OptionalSettingsType_CBM20A()
        {
            // A ready-made serializer type is used here instead of XmlSerializer(typeof(...)).
            _xmlSerializer = new Serializers.OptionalSettingsType_CBM20A.OptionalSettingsType_CBM20ASerializer();
        }
    }

    /// <summary>
    /// The class for the Topaz customization settings.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlRoot("TopazCustomization")]
    public class TopazCustomizationType : OptionalSettings_CBM20A.ITopazCustomization
    {
        /// <summary>
        /// XmlSerializer object
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;

        #region Properties
        // ----------------------------------------------------------------
        // Config for Edit Equipment Config View
        // ------------------------------
        public EnumUICustomization Config_PressureUnit { get; set; }
        /// <summary>
        /// Auto-properties are set by XmlSerializer; an element the file omits keeps its type
        /// default.
        /// </summary>
        public EnumUICustomization Config_SystemCheck { get; set; }
        /// <summary>
        /// Type default when omitted.
        /// </summary>
        public EnumUICustomization Config_NeedleStroke { get; set; }
        /// <summary>
        /// Type default when omitted.
        /// </summary>
        public EnumUICustomization Config_MaximumInjectionVolume { get; set; }
        /// <summary>
        /// Type default when omitted.
        /// </summary>
        public EnumUICustomization Config_SystemProtection { get; set; }
        /// <summary>
        /// Type default when omitted.
        /// </summary>
        public EnumUICustomization Config_SystemPMax { get; set; }
        // ------------------------------


        // ----------------------------------------------------------------
        // Config for SingleAction
        // ------------------------------
        public bool Override_PressureUnit { get; set; }
        /// <summary>
        /// False when omitted, so no override applies.
        /// </summary>
        public bool Override_SystemProtection { get; set; }
        /// <summary>
        /// False when omitted, so no override applies.
        /// </summary>
        public bool Override_SystemPMax { get; set; }

        /// <summary>
        /// Used only when Override_PressureUnit is true.
        /// </summary>
        public EnumPressureUnit OverrideValue_PressureUnit { get; set; }
        /// <summary>
        /// Used only when Override_SystemProtection is true.
        /// </summary>
        public bool OverrideValue_SystemProtection { get; set; }
        /// <summary>
        /// Used only when Override_SystemPMax is true.
        /// </summary>
        public int OverrideValue_SystemPMaxMode { get; set; }
        /// <summary>
        /// Used only when Override_SystemPMax is true.
        /// </summary>
        public double OverrideValue_SystemPMaxValue { get; set; }
        // ------------------------------
        #endregion

        /// <summary>
        /// Gets the XmlSerializer object.
        /// </summary>
        internal static System.Xml.Serialization.XmlSerializer Serializer
        {
            // Internal: only this assembly reads it, during loading.
            get { return _xmlSerializer; }
        }

        static TopazCustomizationType()
        {
            // Created once per application domain.
            _xmlSerializer = new Serializers.TopazCustomizationType.TopazCustomizationTypeSerializer();
        }

    }
}

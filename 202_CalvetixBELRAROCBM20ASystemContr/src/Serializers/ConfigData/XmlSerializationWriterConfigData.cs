/*
 * Turns an in-memory configuration object into XML whose root element is "SysconConfig", using the
 * protected writing helpers of the XmlSerializationWriter base class. Write15_SysconConfig is the
 * only public entry: it starts the document and hands the object to Write14_ConfigData. That
 * method writes one attribute and then a fixed sequence of child elements, passing the two nested
 * objects to Write3_ConnectionInfo and Write11_DeviceInfo. Every enum field goes through a
 * Write*_Enum* helper that turns a known member into its text and throws for anything else. No
 * state is kept here; all output goes through the writer held by the base class.
 */
namespace Calvetix.BELRARO.CBM20A.SystemController.Serializers.ConfigData {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    using System;
    
    
    /// <summary>
    /// Adds no fields of its own. Each private method either writes one object as an element, or
    /// returns the text for one enum value so the caller can write it with WriteElementString.
    /// </summary>
    public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Accepts the root as object and casts it to ConfigData. A non-null argument of any other
        /// type fails at that cast with InvalidCastException, before any element is written.
        /// </summary>
        public void Write15_SysconConfig(object o) {
            this.WriteStartDocument();
            // A null root still produces a document: a single empty SysconConfig element marked
            // xsi:nil="true", and nothing more.
            if ((o == null)) {
                this.WriteNullTagLiteral("SysconConfig", "");
                return;
            }
            this.TopLevelElement();
            // Passes isNullable true and needType false. No xsi:type is written, and the
            // exact-type check in Write14_ConfigData runs, so an instance of a class derived from
            // ConfigData is rejected rather than written.
            this.Write14_ConfigData("SysconConfig", "", ((Calvetix.BELRARO.CBM20A.SystemController.ConfigData)(o)), true, false);
        }
        
        /// <summary>
        /// n and ns give the element name and namespace, so the same object layout could be written
        /// under another tag. isNullable decides whether null becomes a nil element or nothing, and
        /// needType decides between an xsi:type attribute and a strict type check.
        /// </summary>
        private void Write14_ConfigData(string n, string ns, Calvetix.BELRARO.CBM20A.SystemController.ConfigData o, bool isNullable, bool needType) {
            // The null path writes a nil tag only when isNullable is true. With false it returns
            // without output, so the element is simply absent.
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // When no xsi:type will be written, the runtime type must be exactly ConfigData. A
            // subclass would lose its extra data with no type marker, so
            // CreateUnknownTypeException is thrown instead.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.SystemController.ConfigData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            // With needType true, the xsi:type attribute is written right after the start tag.
            // Attributes can only be added while that tag is still open.
            if ((needType == true)) {
                this.WriteXsiType("ConfigData", "");
            }
            // Version is the only attribute, so it has to be written before the first child
            // element. XmlConvert formats the float with invariant culture, so 1.5 becomes "1.5"
            // even where the local decimal separator is a comma.
            this.WriteAttribute("Version", "", System.Xml.XmlConvert.ToString(((float)(o.Version))));
            // Values already turned into text by XmlConvert go through WriteElementStringRaw,
            // which writes them without escaping; booleans become "true" or "false". Free-text
            // fields use WriteElementString instead, which escapes characters such as "<" and "&".
            this.WriteElementStringRaw("DemoMode", "", System.Xml.XmlConvert.ToString(((bool)(o.DemoMode))));
            // The enum text is computed before the element is opened. An undefined Type value
            // therefore throws without leaving a half-written element, although the elements
            // written before it remain in the output.
            this.WriteElementString("Type", "", this.Write1_EnumComponentID(((Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID)(o.Type))));
            this.WriteElementStringRaw("HasDeviceConfig", "", System.Xml.XmlConvert.ToString(((bool)(o.HasDeviceConfig))));
            // Nested objects are passed with isNullable false. A null ConnectionInfo or
            // InstalledDevice produces no element at all, rather than a nil element.
            this.Write3_ConnectionInfo("ConnectionInfo", "", ((Calvetix.BELRARO.DataHelper.ConnectionInfo)(o.ConnectionInfo)), false, false);
            this.Write11_DeviceInfo("InstalledDevice", "", ((Calvetix.BELRARO.CBM20A.SystemController.ConfigData.DeviceInfo)(o.InstalledDevice)), false, false);
            this.WriteElementString("Model", "", this.Write12_EnumSysconType(((Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType)(o.Model))));
            // These four strings are written as given, with no conversion, unlike the enum-based
            // Model written just above them.
            this.WriteElementString("ModelName", "", ((string)(o.ModelName)));
            this.WriteElementString("SerialNumber", "", ((string)(o.SerialNumber)));
            this.WriteElementString("ROMVersion", "", ((string)(o.ROMVersion)));
            this.WriteElementString("UnitID", "", ((string)(o.UnitID)));
            this.WriteElementString("PumpOperationMode", "", this.Write13_PumpMode(((Calvetix.BELRARO.CBM20A.CommonData.PumpMode)(o.PumpOperationMode))));
            this.WriteElementStringRaw("SystemProtectionEnabled", "", System.Xml.XmlConvert.ToString(((bool)(o.SystemProtectionEnabled))));
            this.WriteElementStringRaw("TurnOffRelaysOnError", "", System.Xml.XmlConvert.ToString(((bool)(o.TurnOffRelaysOnError))));
            // Cast to int and written as a number, so a value of 2 appears as "2" and not as a
            // name. The same applies to PressureUnit, SystemPMaxMode and Relay1 through Relay4.
            this.WriteElementStringRaw("FireStartRelayOn", "", System.Xml.XmlConvert.ToString(((int)(o.FireStartRelayOn))));
            this.WriteElementStringRaw("PressureUnit", "", System.Xml.XmlConvert.ToString(((int)(o.PressureUnit))));
            this.WriteElementStringRaw("FastLC", "", System.Xml.XmlConvert.ToString(((bool)(o.FastLC))));
            this.WriteElementStringRaw("SystemPMaxMode", "", System.Xml.XmlConvert.ToString(((int)(o.SystemPMaxMode))));
            // XmlConvert writes doubles in invariant culture and in a round-trippable form.
            // Special values become "NaN", "INF" or "-INF", so a reader using XmlConvert gets the
            // same value back.
            this.WriteElementStringRaw("SystemPMaxValue", "", System.Xml.XmlConvert.ToString(((double)(o.SystemPMaxValue))));
            this.WriteElementStringRaw("SystemPMaxAutoValue", "", System.Xml.XmlConvert.ToString(((double)(o.SystemPMaxAutoValue))));
            this.WriteElementStringRaw("Relay1", "", System.Xml.XmlConvert.ToString(((int)(o.Relay1))));
            this.WriteElementStringRaw("Relay2", "", System.Xml.XmlConvert.ToString(((int)(o.Relay2))));
            this.WriteElementStringRaw("Relay3", "", System.Xml.XmlConvert.ToString(((int)(o.Relay3))));
            this.WriteElementStringRaw("Relay4", "", System.Xml.XmlConvert.ToString(((int)(o.Relay4))));
            // The four Attribute_ flags are child elements even though their names start with
            // Attribute_. Version is the only true XML attribute.
            this.WriteElementStringRaw("Attribute_ContainAutosampler", "", System.Xml.XmlConvert.ToString(((bool)(o.Attribute_ContainAutosampler))));
            this.WriteElementStringRaw("Attribute_AutosamplerIsDirectInjection", "", System.Xml.XmlConvert.ToString(((bool)(o.Attribute_AutosamplerIsDirectInjection))));
            this.WriteElementStringRaw("Attribute_ContainOven", "", System.Xml.XmlConvert.ToString(((bool)(o.Attribute_ContainOven))));
            this.WriteElementStringRaw("Attribute_ContainPump", "", System.Xml.XmlConvert.ToString(((bool)(o.Attribute_ContainPump))));
            // Closes the ConfigData element. The order of the writes above is the order of the
            // child elements in the output, so moving a line changes the document layout that
            // readers see.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each of the five PumpMode members to text that matches its member name, for example
        /// PumpMode.BGEx2 becomes "BGEx2". The text stays the same if a member is renumbered, but
        /// changes if a member is renamed.
        /// </summary>
        private string Write13_PumpMode(Calvetix.BELRARO.CBM20A.CommonData.PumpMode v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.PumpMode.ISO:
                    s = "ISO";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGE:
                    s = "BGE";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.PumpMode.TGE:
                    s = "TGE";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.PumpMode.LPGE:
                    s = "LPGE";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGEx2:
                    s = "BGEx2";
                    break;
                default:
                    // Any value outside the five cases, such as (PumpMode)7, ends here. The number
                    // is cast to long and printed in invariant culture, so the exception reports
                    // "7" together with the enum's full type name.
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.PumpMode");
            }
            return s;
        }
        
        /// <summary>
        /// Three members of EnumSysconType map to text, with Unknown being an ordinary value that
        /// is written out. Other numeric values throw, the same way PumpMode does.
        /// </summary>
        private string Write12_EnumSysconType(Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType.Unknown:
                    s = "Unknown";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType.CBM20A:
                    s = "CBM20A";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType.CBM20Alite:
                    s = "CBM20Alite";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType");
            }
            return s;
        }
        
        /// <summary>
        /// Same null and type rules as Write14_ConfigData. Here it writes the installed hardware as
        /// a flat list of elements, one group per unit and slot, with no repeated child objects.
        /// </summary>
        private void Write11_DeviceInfo(string n, string ns, Calvetix.BELRARO.CBM20A.SystemController.ConfigData.DeviceInfo o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Only an exact DeviceInfo instance passes this check when needType is false, which is
            // how Write14_ConfigData calls it.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.SystemController.ConfigData.DeviceInfo))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("DeviceInfo", "");
            }
            // Each pump slot, A through D, writes Installed, Model and FCVType in that order. A
            // slot marked as not installed still writes its Model and FCVType, so every slot
            // always appears.
            this.WriteElementStringRaw("PumpA_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpA_Installed))));
            // The same Write4_EnumPumpType helper serves all four pump slots. A Model value it
            // does not know stops the whole document at this point.
            this.WriteElementString("PumpA_Model", "", this.Write4_EnumPumpType(((Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType)(o.PumpA_Model))));
            // FCVType is written as a plain int, not through an enum helper, so any integer is
            // accepted.
            this.WriteElementStringRaw("PumpA_FCVType", "", System.Xml.XmlConvert.ToString(((int)(o.PumpA_FCVType))));
            this.WriteElementStringRaw("PumpB_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpB_Installed))));
            this.WriteElementString("PumpB_Model", "", this.Write4_EnumPumpType(((Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType)(o.PumpB_Model))));
            this.WriteElementStringRaw("PumpB_FCVType", "", System.Xml.XmlConvert.ToString(((int)(o.PumpB_FCVType))));
            this.WriteElementStringRaw("PumpC_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpC_Installed))));
            this.WriteElementString("PumpC_Model", "", this.Write4_EnumPumpType(((Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType)(o.PumpC_Model))));
            this.WriteElementStringRaw("PumpC_FCVType", "", System.Xml.XmlConvert.ToString(((int)(o.PumpC_FCVType))));
            this.WriteElementStringRaw("PumpD_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpD_Installed))));
            this.WriteElementString("PumpD_Model", "", this.Write4_EnumPumpType(((Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType)(o.PumpD_Model))));
            this.WriteElementStringRaw("PumpD_FCVType", "", System.Xml.XmlConvert.ToString(((int)(o.PumpD_FCVType))));
            this.WriteElementStringRaw("Sampler_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.Sampler_Installed))));
            // The sampler has one slot and only Installed and Model, with no FCV or valve fields.
            this.WriteElementString("Sampler_Model", "", this.Write5_EnumSamplerType(((Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType)(o.Sampler_Model))));
            this.WriteElementStringRaw("OvenA_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.OvenA_Installed))));
            this.WriteElementString("OvenA_Model", "", this.Write6_EnumOvenType(((Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType)(o.OvenA_Model))));
            // Each oven slot writes two valve elements, RVL and RVR, both through
            // Write7_EnumOvenValveType. A slot with no valve fitted still writes both, with the
            // text "None".
            this.WriteElementString("OvenA_RVL", "", this.Write7_EnumOvenValveType(((Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType)(o.OvenA_RVL))));
            this.WriteElementString("OvenA_RVR", "", this.Write7_EnumOvenValveType(((Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType)(o.OvenA_RVR))));
            this.WriteElementStringRaw("OvenB_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.OvenB_Installed))));
            this.WriteElementString("OvenB_Model", "", this.Write6_EnumOvenType(((Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType)(o.OvenB_Model))));
            this.WriteElementString("OvenB_RVL", "", this.Write7_EnumOvenValveType(((Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType)(o.OvenB_RVL))));
            this.WriteElementString("OvenB_RVR", "", this.Write7_EnumOvenValveType(((Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType)(o.OvenB_RVR))));
            this.WriteElementStringRaw("OvenC_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.OvenC_Installed))));
            this.WriteElementString("OvenC_Model", "", this.Write6_EnumOvenType(((Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType)(o.OvenC_Model))));
            this.WriteElementString("OvenC_RVL", "", this.Write7_EnumOvenValveType(((Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType)(o.OvenC_RVL))));
            this.WriteElementString("OvenC_RVR", "", this.Write7_EnumOvenValveType(((Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType)(o.OvenC_RVR))));
            this.WriteElementStringRaw("OvenD_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.OvenD_Installed))));
            this.WriteElementString("OvenD_Model", "", this.Write6_EnumOvenType(((Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType)(o.OvenD_Model))));
            this.WriteElementString("OvenD_RVL", "", this.Write7_EnumOvenValveType(((Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType)(o.OvenD_RVL))));
            this.WriteElementString("OvenD_RVR", "", this.Write7_EnumOvenValveType(((Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType)(o.OvenD_RVR))));
            // The two UV detector slots and the two fluorescence detector slots, below, carry only
            // Installed and Model.
            this.WriteElementStringRaw("UvdA_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.UvdA_Installed))));
            this.WriteElementString("UvdA_Model", "", this.Write8_EnumUvdType(((Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType)(o.UvdA_Model))));
            this.WriteElementStringRaw("UvdB_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.UvdB_Installed))));
            this.WriteElementString("UvdB_Model", "", this.Write8_EnumUvdType(((Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType)(o.UvdB_Model))));
            this.WriteElementStringRaw("FldA_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.FldA_Installed))));
            this.WriteElementString("FldA_Model", "", this.Write9_EnumFldType(((Calvetix.BELRARO.CBM20A.CommonData.EnumFldType)(o.FldA_Model))));
            this.WriteElementStringRaw("FldB_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.FldB_Installed))));
            this.WriteElementString("FldB_Model", "", this.Write9_EnumFldType(((Calvetix.BELRARO.CBM20A.CommonData.EnumFldType)(o.FldB_Model))));
            // SubconA has an FCVType element, but SubconB below does not, so the two
            // sub-controller slots do not share the same layout.
            this.WriteElementStringRaw("SubconA_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.SubconA_Installed))));
            this.WriteElementString("SubconA_Model", "", this.Write10_EnumSubControllerType(((Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType)(o.SubconA_Model))));
            this.WriteElementStringRaw("SubconA_FCVType", "", System.Xml.XmlConvert.ToString(((int)(o.SubconA_FCVType))));
            this.WriteElementStringRaw("SubconB_Installed", "", System.Xml.XmlConvert.ToString(((bool)(o.SubconB_Installed))));
            this.WriteElementString("SubconB_Model", "", this.Write10_EnumSubControllerType(((Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType)(o.SubconB_Model))));
            // Closes the DeviceInfo element that Write14_ConfigData opened as InstalledDevice.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Three EnumSubControllerType members map to text matching their names. Both
        /// sub-controller slots use this helper.
        /// </summary>
        private string Write10_EnumSubControllerType(Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.Unknown:
                    s = "Unknown";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.OptionBoxVp:
                    s = "OptionBoxVp";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.OptionBoxVpB:
                    s = "OptionBoxVpB";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType");
            }
            return s;
        }
        
        /// <summary>
        /// Used for both fluorescence detector slots. Three members map to text, and any other
        /// value throws.
        /// </summary>
        private string Write9_EnumFldType(Calvetix.BELRARO.CBM20A.CommonData.EnumFldType v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumFldType.Unknown:
                    s = "Unknown";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumFldType.RF20A:
                    s = "RF20A";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumFldType.RF20AXS:
                    s = "RF20AXS";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumFldType");
            }
            return s;
        }
        
        /// <summary>
        /// Used for both UV detector slots. Unknown is written like any other member, so it does
        /// not stand for a missing element.
        /// </summary>
        private string Write8_EnumUvdType(Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType.Unknown:
                    s = "Unknown";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType.SPD20A:
                    s = "SPD20A";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType.SPD20AV:
                    s = "SPD20AV";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType");
            }
            return s;
        }
        
        /// <summary>
        /// Unlike the other device enums, the "no value" member here is None, not Unknown. It is
        /// the text written for an empty valve position.
        /// </summary>
        private string Write7_EnumOvenValveType(Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.None:
                    s = "None";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV12AH:
                    s = "FCV12AH";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV14AH:
                    s = "FCV14AH";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV32AH:
                    s = "FCV32AH";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType");
            }
            return s;
        }
        
        /// <summary>
        /// Five oven models map to text matching their member names, and the four oven slots share
        /// this helper. An undefined value throws.
        /// </summary>
        private string Write6_EnumOvenType(Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.Unknown:
                    s = "Unknown";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO30A:
                    s = "CTO30A";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO30AS:
                    s = "CTO30AS";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO20A:
                    s = "CTO20A";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO20AC:
                    s = "CTO20AC";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType");
            }
            return s;
        }
        
        /// <summary>
        /// Five sampler members map to text matching their names. Any other value goes to
        /// CreateInvalidEnumValueException, which reports the number.
        /// </summary>
        private string Write5_EnumSamplerType(Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.Unknown:
                    s = "Unknown";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL30AC:
                    s = "SIL30AC";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL30ACMP:
                    s = "SIL30ACMP";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL20A:
                    s = "SIL20A";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL20AC:
                    s = "SIL20AC";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType");
            }
            return s;
        }
        
        /// <summary>
        /// Four pump members, including Unknown, map to text. The helper is called once per pump
        /// slot, four times in each DeviceInfo.
        /// </summary>
        private string Write4_EnumPumpType(Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.Unknown:
                    s = "Unknown";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.LC30AD:
                    s = "LC30AD";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.LC20AD:
                    s = "LC20AD";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.LC20AT:
                    s = "LC20AT";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType");
            }
            return s;
        }
        
        /// <summary>
        /// Writes the ConnectionInfo under the element name given by the caller, which is
        /// "ConnectionInfo" when called from Write14_ConfigData. It uses the same null, exact-type
        /// and xsi:type rules as the other object writers.
        /// </summary>
        private void Write3_ConnectionInfo(string n, string ns, Calvetix.BELRARO.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.DataHelper.ConnectionInfo))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("ConnectionInfo", "");
            }
            // Address, Details, SubAddress and Type are free text, so WriteElementString escapes
            // them. Only SharedPort, a bool, uses the raw path.
            this.WriteElementString("Address", "", ((string)(o.Address)));
            this.WriteElementString("Details", "", ((string)(o.Details)));
            this.WriteElementStringRaw("SharedPort", "", System.Xml.XmlConvert.ToString(((bool)(o.SharedPort))));
            this.WriteElementString("SubAddress", "", ((string)(o.SubAddress)));
            // This Type element holds a string and is not related to the enum-valued Type element
            // of ConfigData.
            this.WriteElementString("Type", "", ((string)(o.Type)));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Fourteen EnumComponentID members map to text matching their names. Some of these texts,
        /// such as "ISO" or "BGE", are also produced by Write13_PumpMode, but the two enums are
        /// separate and are never mixed here.
        /// </summary>
        private string Write1_EnumComponentID(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON:
                    s = "SYSCON";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO:
                    s = "ISO";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE:
                    s = "BGE";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE:
                    s = "TGE";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE:
                    s = "LPGE";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP:
                    s = "BINPUMP";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER:
                    s = "SAMPLER";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN:
                    s = "OVEN";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV:
                    s = "UV";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF:
                    s = "RF";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD:
                    s = "AD";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA:
                    s = "PDA";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON:
                    s = "SUBCON";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB:
                    s = "SUBCONB";
                    break;
                default:
                    // An undefined component value is reported by its number, for example
                    // (EnumComponentID)99 gives "99", with the full enum type name.
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// XmlSerializationWriter declares InitCallbacks as abstract, so it must be overridden. It
        /// is left empty because no type callbacks are registered.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

/*
 * Serializes an oven configuration object to XML through the framework's XmlSerializationWriter
 * base. The public entry point begins the document and either writes a nil root or hands the
 * object to the ConfigData writer. That writer emits one attribute and a fixed sequence of child
 * elements, and it delegates the nested connection block and each enum field to helper methods.
 * The enum helpers map each listed member to its name text and throw on any other value, so a bad
 * value stops the write partway through.
 */
namespace Calvetix.BELRARO.CBM20A.Oven.Serializers.ConfigData {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Globalization;
    using System.Xml;
    
    
    /// <summary>
    /// Relies on the base class for the output XmlWriter, namespace handling and the exception
    /// factories it calls; the writer must be attached before Write8_OvenConfig runs.
    /// </summary>
    public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Takes an untyped object and casts it to ConfigData, so passing any other type fails with
        /// an invalid cast before anything past the document start is written.
        /// </summary>
        public void Write8_OvenConfig(object o) {
            this.WriteStartDocument();
            // A null root still produces a document, a single OvenConfig element marked as nil,
            // rather than an empty output.
            if ((o == null)) {
                this.WriteNullTagLiteral("OvenConfig", "");
                return;
            }
            this.TopLevelElement();
            // The root is written with isNullable true and needType false, so no xsi:type
            // attribute appears and the runtime type must be exactly ConfigData.
            this.Write7_ConfigData("OvenConfig", "", ((global::Calvetix.BELRARO.CBM20A.Oven.ConfigData)(o)), true, false);
        }
        
        /// <summary>
        /// Writes one ConfigData element named n in namespace ns. With isNullable false, a null
        /// object writes nothing at all, which leaves the element out of the parent.
        /// </summary>
        private void Write7_ConfigData(string n, string ns, global::Calvetix.BELRARO.CBM20A.Oven.ConfigData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // When no xsi:type will be written, a subclass of ConfigData is rejected here instead
            // of being written as its base type, because a reader could not tell which type it
            // was.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.Oven.ConfigData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, ((global::Calvetix.BELRARO.CBM20A.Oven.ConfigData)(o)), false, null);
            // needType true is the polymorphic case, in which the element carries
            // xsi:type="ConfigData" in the empty namespace.
            if ((needType == true)) {
                this.WriteXsiType("ConfigData", "");
            }
            // Version goes out as an attribute of the start tag, so it must be written before any
            // child element. For example, a Version of 3 gives Version="3".
            this.WriteAttribute("Version", "", global::System.Xml.XmlConvert.ToString(((short)(o.Version))));
            // Booleans are formatted with XmlConvert as "true" or "false" and written raw without
            // escaping, which is fine because that text holds no markup characters.
            this.WriteElementStringRaw("DemoMode", "", global::System.Xml.XmlConvert.ToString(((bool)(o.DemoMode))));
            // This Type element holds the component enum name and sits directly under the
            // ConfigData element. The string Type written inside ConnectionInfo is a separate
            // element under a different parent.
            this.WriteElementString("Type", "", this.Write1_EnumComponentID(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID)(o.Type))));
            this.WriteElementStringRaw("HasDeviceConfig", "", global::System.Xml.XmlConvert.ToString(((bool)(o.HasDeviceConfig))));
            // ConnectionInfo is written with isNullable false, so a null value drops the
            // ConnectionInfo element instead of writing a nil tag.
            this.Write3_ConnectionInfo("ConnectionInfo", "", ((global::Calvetix.BELRARO.DataHelper.ConnectionInfo)(o.ConnectionInfo)), false, false);
            this.WriteElementString("Model", "", this.Write4_EnumOvenType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType)(o.Model))));
            // String fields go through WriteElementString, which escapes the text, unlike the raw
            // writes used for the converted numbers and booleans.
            this.WriteElementString("ModelName", "", ((string)(o.ModelName)));
            this.WriteElementString("ModulePort", "", this.Write5_EnumModulePort(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort)(o.ModulePort))));
            this.WriteElementString("SerialNumber", "", ((string)(o.SerialNumber)));
            this.WriteElementString("ROMVersion", "", ((string)(o.ROMVersion)));
            this.WriteElementString("UnitID", "", ((string)(o.UnitID)));
            // The left and right valve groups use the same four-element pattern. The order of the
            // lines here sets the element order in the output document.
            this.WriteElementStringRaw("ValveL_Installed", "", global::System.Xml.XmlConvert.ToString(((bool)(o.ValveL_Installed))));
            this.WriteElementString("ValveL_Model", "", this.Write6_EnumOvenValveType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType)(o.ValveL_Model))));
            this.WriteElementString("ValveL_SerialNumber", "", ((string)(o.ValveL_SerialNumber)));
            this.WriteElementString("ValveL_UnitID", "", ((string)(o.ValveL_UnitID)));
            this.WriteElementStringRaw("ValveR_Installed", "", global::System.Xml.XmlConvert.ToString(((bool)(o.ValveR_Installed))));
            this.WriteElementString("ValveR_Model", "", this.Write6_EnumOvenValveType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType)(o.ValveR_Model))));
            this.WriteElementString("ValveR_SerialNumber", "", ((string)(o.ValveR_SerialNumber)));
            this.WriteElementString("ValveR_UnitID", "", ((string)(o.ValveR_UnitID)));
            this.WriteElementStringRaw("UseColumnSettings", "", global::System.Xml.XmlConvert.ToString(((bool)(o.UseColumnSettings))));
            this.WriteElementString("Column1_Nickname", "", ((string)(o.Column1_Nickname)));
            this.WriteElementString("Column2_Nickname", "", ((string)(o.Column2_Nickname)));
            this.WriteElementString("Column3_Nickname", "", ((string)(o.Column3_Nickname)));
            this.WriteElementString("Column4_Nickname", "", ((string)(o.Column4_Nickname)));
            this.WriteElementString("Column5_Nickname", "", ((string)(o.Column5_Nickname)));
            this.WriteElementString("Column6_Nickname", "", ((string)(o.Column6_Nickname)));
            // Integers use XmlConvert for culture-invariant text. For example, 1500 becomes "1500"
            // with no group separator whatever the current culture is.
            this.WriteElementStringRaw("SystemCheck_RotaryValveL_Rotations", "", global::System.Xml.XmlConvert.ToString(((int)(o.SystemCheck_RotaryValveL_Rotations))));
            this.WriteElementStringRaw("SystemCheck_RotaryValveR_Rotations", "", global::System.Xml.XmlConvert.ToString(((int)(o.SystemCheck_RotaryValveR_Rotations))));
            // Closes the element that WriteStartElement opened for this object. Every non-null
            // path reaches this point unless one of the enum helpers throws first.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps a valve model to its member name. A value outside the four listed cases, such as
        /// one produced by an integer cast, throws instead of writing a number.
        /// </summary>
        private string Write6_EnumOvenValveType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.None:
                    s = "None";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV12AH:
                    s = "FCV12AH";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV14AH:
                    s = "FCV14AH";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV32AH:
                    s = "FCV32AH";
                    break;
                default:
                    // The exception text gives the raw numeric value in invariant format, so
                    // (EnumOvenValveType)99 is reported as "99" together with the enum's full type
                    // name.
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType");
            }
            return s;
        }
        
        /// <summary>
        /// Maps the module port to a single letter from A through D. Any other underlying value
        /// throws before the ModulePort element is written.
        /// </summary>
        private string Write5_EnumModulePort(global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.A:
                    s = "A";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.B:
                    s = "B";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.C:
                    s = "C";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.D:
                    s = "D";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort");
            }
            return s;
        }
        
        /// <summary>
        /// Maps the oven model to its member name, with Unknown written as the literal text
        /// "Unknown" rather than treated as an error.
        /// </summary>
        private string Write4_EnumOvenType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.Unknown:
                    s = "Unknown";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO30A:
                    s = "CTO30A";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO30AS:
                    s = "CTO30AS";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO20A:
                    s = "CTO20A";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO20AC:
                    s = "CTO20AC";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType");
            }
            return s;
        }
        
        /// <summary>
        /// Writes the nested connection block with the same null, exact-type and xsi:type rules as
        /// the ConfigData writer, followed by five child elements in a fixed order.
        /// </summary>
        private void Write3_ConnectionInfo(string n, string ns, global::Calvetix.BELRARO.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                // Only the exact ConnectionInfo type is accepted when no xsi:type is written, so a
                // derived connection type causes the whole config write to fail.
                if ((t != typeof(global::Calvetix.BELRARO.DataHelper.ConnectionInfo))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, ((global::Calvetix.BELRARO.DataHelper.ConnectionInfo)(o)), false, null);
            if ((needType == true)) {
                this.WriteXsiType("ConnectionInfo", "");
            }
            this.WriteElementString("Address", "", ((string)(o.Address)));
            this.WriteElementString("Details", "", ((string)(o.Details)));
            // SharedPort is the only non-string child here, so it is the only one formatted with
            // XmlConvert and written raw.
            this.WriteElementStringRaw("SharedPort", "", global::System.Xml.XmlConvert.ToString(((bool)(o.SharedPort))));
            this.WriteElementString("SubAddress", "", ((string)(o.SubAddress)));
            this.WriteElementString("Type", "", ((string)(o.Type)));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps the component ID to its member name across the fourteen listed cases. Combined or
        /// undefined values do not match any case and end in the throw below.
        /// </summary>
        private string Write1_EnumComponentID(global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON:
                    s = "SYSCON";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO:
                    s = "ISO";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE:
                    s = "BGE";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE:
                    s = "TGE";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE:
                    s = "LPGE";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP:
                    s = "BINPUMP";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER:
                    s = "SAMPLER";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN:
                    s = "OVEN";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV:
                    s = "UV";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF:
                    s = "RF";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD:
                    s = "AD";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA:
                    s = "PDA";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON:
                    s = "SUBCON";
                    break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB:
                    s = "SUBCONB";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// Left empty because no object here needs deferred or callback-based writing. The base
        /// class requires the override.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

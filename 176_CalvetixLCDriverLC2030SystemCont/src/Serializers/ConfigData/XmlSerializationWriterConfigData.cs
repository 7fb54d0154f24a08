/*
 * Writes a ConfigData object as XML under a root element named CombinedSysconConfig. Write11
 * starts the document and passes the object to Write10. Write10 emits Version as an attribute,
 * then one child element per property in the fixed order of its calls. It hands ConnectionInfo and
 * InstalledDevice to Write4 and Write6. Each enum property goes through a WriteN_Enum helper that
 * returns the member's name as text and throws for any value it has no case for. Every method
 * writes to the single output that the XmlSerializationWriter base class holds, so the order of
 * calls is the order of elements in the document.
 */
namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.ConfigData {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    

    using Calvetix.LCDriver.LC2030.SystemController;
    using Calvetix.LCDriver.CommonData;
    
    
    public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Entry point. A null root still produces a document: a CombinedSysconConfig element
        /// marked nil, with no children.
        /// </summary>
        public void Write11_CombinedSysconConfig(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"CombinedSysconConfig", @"");
                return;
            }
            // Flags the next element opened as the document root before Write10 writes it.
            TopLevelElement();
            // The cast throws InvalidCastException for anything that is not a ConfigData. Passing
            // needType false means a subclass instance is rejected in Write10 rather than tagged
            // with xsi:type.
            Write10_ConfigData(@"CombinedSysconConfig", @"", ((Calvetix.LCDriver.LC2030.SystemController.ConfigData)o), true, false);
        }
        
        /// <summary>
        /// Writes one ConfigData element named n in namespace ns. With isNullable, a null object
        /// becomes a nil element; without it, a null object writes nothing. With needType, an
        /// xsi:type attribute is added.
        /// </summary>
        void Write10_ConfigData(string n, string ns, Calvetix.LCDriver.LC2030.SystemController.ConfigData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Only the exact ConfigData type passes when no type tag is requested. A derived
            // instance throws here, before any output is written for this element.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.LC2030.SystemController.ConfigData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConfigData", @"");
            // Version is the only attribute. XmlConvert formats it culture-independently, so 1000
            // becomes "1000" with no group separator.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@Version)));
            // XmlSerializationWriter.WriteElementString skips a null value, so a null SerialNumber
            // (or any other null string below) leaves its element out instead of writing an empty
            // one.
            WriteElementString(@"SerialNumber", @"", ((System.String)o.@SerialNumber));
            WriteElementString(@"ROMVersion", @"", ((System.String)o.@ROMVersion));
            // Booleans are written raw through XmlConvert as lowercase "true" or "false", which is
            // the form xs:boolean expects on reading.
            WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@DemoMode)));
            // The enum mapper runs before the element is opened. An undefined Type value therefore
            // throws with the ConfigData start tag already written but this child not started.
            WriteElementString(@"Type", @"", Write3_EnumComponentID(o.@Type));
            WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@HasDeviceConfig)));
            // Nested objects are passed with isNullable false, so a null ConnectionInfo or
            // InstalledDevice omits the element entirely rather than writing a nil marker.
            Write4_ConnectionInfo(@"ConnectionInfo", @"", ((Calvetix.LCDriver.DataHelper.ConnectionInfo)o.@ConnectionInfo), false, false);
            Write6_DeviceInfo(@"InstalledDevice", @"", ((Calvetix.LCDriver.LC2030.SystemController.ConfigData.DeviceInfo)o.@InstalledDevice), false, false);
            WriteElementString(@"Model", @"", Write7_EnumIntegratedLCModel(o.@Model));
            WriteElementString(@"ModelName", @"", ((System.String)o.@ModelName));
            WriteElementString(@"ModelShortName", @"", ((System.String)o.@ModelShortName));
            WriteElementString(@"UnitID", @"", ((System.String)o.@UnitID));
            WriteElementStringRaw(@"SystemProtectionEnabled", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@SystemProtectionEnabled)));
            WriteElementString(@"FireStartRelayOn", @"", Write8_EnumFireStartRelayOnType(o.@FireStartRelayOn));
            // All four relay fields share one mapper. Each must hold one of the five named
            // EnumRelaysType members, or serialization stops with an exception.
            WriteElementString(@"Relay1", @"", Write9_EnumRelaysType(o.@Relay1));
            WriteElementString(@"Relay2", @"", Write9_EnumRelaysType(o.@Relay2));
            WriteElementString(@"Relay3", @"", Write9_EnumRelaysType(o.@Relay3));
            WriteElementString(@"Relay4", @"", Write9_EnumRelaysType(o.@Relay4));
            WriteElementStringRaw(@"OptionalADInstalled", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@OptionalADInstalled)));
            // Closes the ConfigData element. Inserting a new property means placing its Write call
            // between here and the start element, at the position it should take among the
            // siblings.
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each EnumRelaysType member to the literal text of its name. Because the text is
        /// fixed per case, changing the members' numeric values leaves the XML unchanged.
        /// </summary>
        string Write9_EnumRelaysType(Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumRelaysType v) {
            string s;
            switch (v) {
                case Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumRelaysType.Start: s = @"Start"; break;
                case Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumRelaysType.Stop: s = @"Stop"; break;
                case Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumRelaysType.Error: s = @"Error"; break;
                case Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumRelaysType.Event: s = @"Event"; break;
                case Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumRelaysType.Ready: s = @"Ready"; break;
                // The value is widened to Int64 and formatted with the invariant culture, so an
                // undefined value such as (EnumRelaysType)7 is reported as "7" along with the
                // enum's full name.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumRelaysType");
            }
            return s;
        }
        
        /// <summary>
        /// Maps the three FireStartRelayOn settings to their names. Any other value, including
        /// combined or cast integers, throws.
        /// </summary>
        string Write8_EnumFireStartRelayOnType(Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumFireStartRelayOnType v) {
            string s;
            switch (v) {
                case Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumFireStartRelayOnType.Disable: s = @"Disable"; break;
                case Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumFireStartRelayOnType.AllRuns: s = @"AllRuns"; break;
                case Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumFireStartRelayOnType.InjOnly: s = @"InjOnly"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.LC2030.SystemController.ConfigData.EnumFireStartRelayOnType");
            }
            return s;
        }
        
        /// <summary>
        /// Maps each EnumIntegratedLCModel member to its name string. A member added to the enum
        /// without a matching case here throws at write time instead of producing XML.
        /// </summary>
        string Write7_EnumIntegratedLCModel(Calvetix.LCDriver.CommonData.EnumIntegratedLCModel v) {
            string s;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.Unknown: s = @"Unknown"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030: s = @"LC2030"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C: s = @"LC2030C"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3D: s = @"LC2030C3D"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C: s = @"LC2040C"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3D: s = @"LC2040C3D"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CS: s = @"LC2030CS"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLT: s = @"LC2030CLT"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLT: s = @"LC2040CLT"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMT: s = @"LC2040CMT"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMT: s = @"LC2040C3DMT"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030Plus: s = @"LC2030Plus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CPlus: s = @"LC2030CPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3DPlus: s = @"LC2030C3DPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CPlus: s = @"LC2040CPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DPlus: s = @"LC2040C3DPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLTPlus: s = @"LC2030CLTPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLTPlus: s = @"LC2040CLTPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMTPlus: s = @"LC2040CMTPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMTPlus: s = @"LC2040C3DMTPlus"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumIntegratedLCModel");
            }
            return s;
        }
        
        /// <summary>
        /// Writes the InstalledDevice element. It follows the same null, exact-type and xsi:type
        /// rules as Write10 and has no attributes.
        /// </summary>
        void Write6_DeviceInfo(string n, string ns, Calvetix.LCDriver.LC2030.SystemController.ConfigData.DeviceInfo o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.LC2030.SystemController.ConfigData.DeviceInfo)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"DeviceInfo", @"");
            WriteElementStringRaw(@"Pump_ValveInstalled", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@Pump_ValveInstalled)));
            // Int32 fields are written raw via XmlConvert. For example, a port value of -1 becomes
            // "-1" and 0 becomes "0", with no culture formatting.
            WriteElementStringRaw(@"Pump_FCVType", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@Pump_FCVType)));
            WriteElementStringRaw(@"Pump_ValveConnectionPort1", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@Pump_ValveConnectionPort1)));
            WriteElementStringRaw(@"Pump_ValveConnectionPort2", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@Pump_ValveConnectionPort2)));
            WriteElementStringRaw(@"Pump_ValveConnectionPort3", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@Pump_ValveConnectionPort3)));
            WriteElementStringRaw(@"RidB_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@RidB_Installed)));
            // RidB_Model is written as text even when RidB_Installed is false, so an unknown enum
            // value throws regardless of the installed flag.
            WriteElementString(@"RidB_Model", @"", Write5_EnumRidType(o.@RidB_Model));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps the three EnumRidType members to their names and throws for any other value.
        /// </summary>
        string Write5_EnumRidType(Calvetix.LCDriver.CommonData.EnumRidType v) {
            string s;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumRidType.Unknown: s = @"Unknown"; break;
                case Calvetix.LCDriver.CommonData.EnumRidType.RID20A: s = @"RID20A"; break;
                case Calvetix.LCDriver.CommonData.EnumRidType.RID20A_410: s = @"RID20A_410"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumRidType");
            }
            return s;
        }
        
        /// <summary>
        /// Writes the ConnectionInfo element. It follows the same null and type rules as the other
        /// nested writers and consists of four string fields and one boolean.
        /// </summary>
        void Write4_ConnectionInfo(string n, string ns, Calvetix.LCDriver.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.DataHelper.ConnectionInfo)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConnectionInfo", @"");
            WriteElementString(@"Address", @"", ((System.String)o.@Address));
            WriteElementString(@"Details", @"", ((System.String)o.@Details));
            // SharedPort is the only non-string field here and is always written. Any of the
            // string fields may be skipped when null.
            WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@SharedPort)));
            WriteElementString(@"SubAddress", @"", ((System.String)o.@SubAddress));
            WriteElementString(@"Type", @"", ((System.String)o.@Type));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each EnumComponentID member to its name for the Type element. The text is copied
        /// as-is, so casing such as "IntegratedLC" versus "SYSCON" is preserved in the output.
        /// </summary>
        string Write3_EnumComponentID(Calvetix.LCDriver.CommonData.EnumComponentID v) {
            string s;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumComponentID.Unknown: s = @"Unknown"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.RID: s = @"RID"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC: s = @"IntegratedLC"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PUMP: s = @"PUMP"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.FRC: s = @"FRC"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// Required override of the base class. No callbacks are registered, since every type here
        /// is written by the explicit methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

/*
 * Turns an AutoConfigData object graph into XML using the base XmlSerializationWriter's output
 * methods. Write9_AutoConfigData is the entry point: it opens the document and passes the root
 * object to Write8_AutoConfigData, which writes each member as a child element in a fixed order.
 * Nested objects and arrays go to per-type writers, and enum members go to mappers that return the
 * member's name. Booleans and integers are written through XmlConvert, and byte arrays are written
 * as hex text. Each object writer checks for null and for the exact runtime type before it starts
 * an element.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoConfigData {
    
    
    public class XmlSerializationWriterAutoConfigData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Public entry point. WriteStartDocument runs before the null check, so a null input still
        /// produces a document, whose only content is an empty AutoConfigData root element.
        /// </summary>
        public void Write9_AutoConfigData(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteEmptyTag(@"AutoConfigData", @"");
                return;
            }
            // Tells the base writer that the next element is the document root, so it must run
            // before the root element is started.
            TopLevelElement();
            // Passes isNullable false and needType false, so the exact-type check in
            // Write8_AutoConfigData applies to the root.
            Write8_AutoConfigData(@"AutoConfigData", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData)(o)), false, false);
        }
        
        /// <summary>
        /// Writes one AutoConfigData element with its children in a fixed order, Configurations and
        /// AuxEnv included. The per-type writers in this file use the same null and type-check
        /// steps.
        /// </summary>
        private void Write8_AutoConfigData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With no xsi:type requested, a reader could not tell a subclass apart. So any object
            // whose runtime type is a class derived from AutoConfigData throws here instead of
            // being written as the base type.
            if (!needType) {
                System.Type type = o.GetType();
                if ((object)(type) != (object)typeof(global::Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(null, @"");
            // Passes isNullable false, so a null ConnectionInfo writes no element at all rather
            // than an xsi:nil element.
            Write2_CbmConnectionInfo(@"ConnectionInfo", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo)(o.@ConnectionInfo)), false, false);
            // Enum members are written by name through the mapper methods below. An undefined
            // numeric value throws and stops serialization.
            WriteElementString(@"ComponentID", @"", Write3_EnumComponentID(o.@ComponentID));
            WriteElementString(@"Mode", @"", Write4_PumpMode(o.@Mode));
            WriteElementStringRaw(@"FastLC", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)(o.@FastLC))));
            WriteElementString(@"PressureUnit", @"", Write5_EnumPressureUnitType(o.@PressureUnit));
            // A null array writes no Configurations wrapper at all, while an empty array writes an
            // empty wrapper. Null entries are skipped because isNullable is false, so an array {a,
            // null, b} yields two Configuration children.
            global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData[] a4 = ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData[])(o.@Configurations));
            if (a4 != null) {
                WriteStartElement(@"Configurations", @"", null, false);
                for (int ia = 0; ia < ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData[])a4).Length; ia++) {
                    Write6_CbmConfigData(@"Configuration", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData)a4[ia]), false, false);
                }
                WriteEndElement();
            }
            // Byte arrays are written as hex text with two characters per byte, so a two-byte
            // array {0x1A, 0x02} becomes "1A02".
            WriteElementStringRaw(@"Option", @"", FromByteArrayHex(((global::System.Byte[])(o.@Option))));
            WriteElementStringRaw(@"EnvPar", @"", FromByteArrayHex(((global::System.Byte[])(o.@EnvPar))));
            // Follows the same rules as Configurations: no wrapper for null, an empty wrapper for
            // an empty array, and each non-null item written as a Param element.
            global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData[] a11 = ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData[])(o.@AuxEnv));
            if (a11 != null) {
                WriteStartElement(@"AuxEnv", @"", null, false);
                for (int ie = 0; ie < ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData[])a11).Length; ie++) {
                    Write7_CbmParamData(@"Param", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData)a11[ie]), false, false);
                }
                WriteEndElement();
            }
            WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)(o.@DemoMode))));
            // InjectionType is written as its 32-bit integer value through XmlConvert, not as a
            // name.
            WriteElementStringRaw(@"InjectionType", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)(o.@InjectionType))));
            WriteElementStringRaw(@"IsInstalledOven", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)(o.@IsInstalledOven))));
            WriteElementStringRaw(@"IsInstalledPump", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)(o.@IsInstalledPump))));
            WriteElementStringRaw(@"IsInstalledPDA", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::System.Boolean)(o.@IsInstalledPDA))));
            // Closes the element opened at the top of this method. Passing o lets the base writer
            // pair the end with the object it started.
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a CbmParamData as its Command and Value strings, in that order, under the element
        /// name the caller supplies.
        /// </summary>
        private void Write7_CbmParamData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type type = o.GetType();
                if ((object)(type) != (object)typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"CbmParamData", @"");
            WriteElementString(@"Command", @"", ((global::System.String)(o.@Command)));
            WriteElementString(@"Value", @"", ((global::System.String)(o.@Value)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one CbmConfigData element. Its integer fields go through XmlConvert, so the
        /// numbers stay culture-independent.
        /// </summary>
        private void Write6_CbmConfigData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type type = o.GetType();
                if ((object)(type) != (object)typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"CbmConfigData", @"");
            WriteElementStringRaw(@"CH", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)(o.@CH))));
            WriteElementStringRaw(@"ID", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)(o.@ID))));
            WriteElementStringRaw(@"Port", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)(o.@Port))));
            WriteElementString(@"Name", @"", ((global::System.String)(o.@Name)));
            WriteElementString(@"RomVersion", @"", ((global::System.String)(o.@RomVersion)));
            WriteElementString(@"SerialNo", @"", ((global::System.String)(o.@SerialNo)));
            WriteElementStringRaw(@"SubID", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)(o.@SubID))));
            // Data and CbmData are written as unsigned 32-bit numbers, so the largest value
            // appears as 4294967295 rather than -1.
            WriteElementStringRaw(@"Data", @"", System.Xml.XmlConvert.ToString((global::System.UInt32)(o.@Data)));
            WriteElementStringRaw(@"CbmData", @"", System.Xml.XmlConvert.ToString((global::System.UInt32)(o.@CbmData)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps a pressure unit to the text of its member name. Only the four listed members are
        /// accepted. Any other numeric value, for example 9, throws an exception that reports "9"
        /// and the enum's full type name.
        /// </summary>
        private string Write5_EnumPressureUnitType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_kgf: s = @"Unit_kgf"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_psi: s = @"Unit_psi"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_MPa: s = @"Unit_MPa"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_bar: s = @"Unit_bar"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType");
            }
            return s;
        }
        
        /// <summary>
        /// Maps a PumpMode to its member name for the five listed members. Any other value throws.
        /// Some of these strings match EnumComponentID names, but the two enums are mapped on their
        /// own.
        /// </summary>
        private string Write4_PumpMode(global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.ISO: s = @"ISO"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGE: s = @"BGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.TGE: s = @"TGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.LPGE: s = @"LPGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGEx2: s = @"BGEx2"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.PumpMode");
            }
            return s;
        }
        
        /// <summary>
        /// Maps each of the fourteen listed EnumComponentID members to its name. Any other numeric
        /// value, including a combination of members, throws.
        /// </summary>
        private string Write3_EnumComponentID(global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// Writes the connection details as Address, Type and SubAddress child elements, in that
        /// order, after the same null and exact-type checks as the other object writers.
        /// </summary>
        private void Write2_CbmConnectionInfo(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type type = o.GetType();
                if ((object)(type) != (object)typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"CbmConnectionInfo", @"");
            WriteElementString(@"Address", @"", ((global::System.String)(o.@Address)));
            WriteElementString(@"Type", @"", ((global::System.String)(o.@Type)));
            WriteElementString(@"SubAddress", @"", ((global::System.String)(o.@SubAddress)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Registers no callbacks, so the base writer has no extra type writers beyond the methods
        /// in this class.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

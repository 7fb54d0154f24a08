/*
 * Writes a ConfigData object as an XML document whose root element is ADConfig. Write6_ADConfig is
 * the entry point. It hands off to Write5_ConfigData, which emits a Version attribute, then the
 * child elements in a fixed order. The nested ConnectionInfo is written through
 * Write3_ConnectionInfo. The two enum fields are turned into their member names by
 * Write4_EnumAnalogType and Write1_EnumComponentID, and any value those switches do not list
 * throws instead of being written.
 */
namespace Calvetix.BELRARO.CBM20A.Analog.Serializers.ConfigData {
    using System.Xml.Serialization;

    /// <summary>
    /// このclassはXmlSerializerGeneratorを使用して、クラス定義から自動生成されました。
    /// </summary>
    public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write6_ADConfig(object o) {
            WriteStartDocument();
            // A null root still produces a document: an empty ADConfig element marked as nil.
            if (o == null) {
                WriteNullTagLiteral(@"ADConfig", @"");
                return;
            }
            TopLevelElement();
            // needType false makes Write5 insist on exactly ConfigData, so a derived instance
            // throws rather than being written.
            Write5_ConfigData(@"ADConfig", @"", ((Calvetix.BELRARO.CBM20A.Analog.ConfigData)o), true, false);
        }
        
        private void Write5_ConfigData(string n, string ns, Calvetix.BELRARO.CBM20A.Analog.ConfigData o, bool isNullable, bool needType) {
            // Null with isNullable false writes nothing at all; with true it writes a nil-marked
            // element.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Only an object of exactly this type is accepted when no xsi:type is to be written.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.Analog.ConfigData))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConfigData", @"");
            // Version is cast to int and written as an attribute; for example, Version 3 gives
            // Version="3".
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString(((int)(o.@Version))));
            // Written raw because the XmlConvert text needs no escaping; a bool becomes "true" or
            // "false".
            WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString(o.@DemoMode));
            WriteElementString(@"Type", @"", Write1_EnumComponentID(((Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID)o.@Type)));
            WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString(o.@HasDeviceConfig));
            // isNullable false means a null ConnectionInfo leaves out the ConnectionInfo element
            // entirely.
            Write3_ConnectionInfo(@"ConnectionInfo", @"", ((Calvetix.BELRARO.DataHelper.ConnectionInfo)o.@ConnectionInfo), false, false);
            WriteElementString(@"Model", @"", Write4_EnumAnalogType(((Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType)o.@Model)));
            // WriteElementString skips a null string, so a null ModelName or UnitID adds no
            // element.
            WriteElementString(@"ModelName", @"", ((string)o.@ModelName));
            WriteElementString(@"UnitID", @"", ((string)o.@UnitID));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each listed member to its own name, for example AD2 to "AD2"; an unlisted numeric
        /// value such as 7 throws, and the message carries "7".
        /// </summary>
        private string Write4_EnumAnalogType(Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType.Unknown: s = @"Unknown"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType.AD1: s = @"AD1"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType.AD2: s = @"AD2"; break;
                // The value is formatted with the invariant culture so the exception text does not
                // depend on locale.
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType");
            }
            return s;
        }
        
        private void Write3_ConnectionInfo(string n, string ns, Calvetix.BELRARO.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.DataHelper.ConnectionInfo))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConnectionInfo", @"");
            WriteElementString(@"Address", @"", ((string)o.@Address));
            WriteElementString(@"Details", @"", ((string)o.@Details));
            // SharedPort goes through XmlConvert and is written raw, like DemoMode.
            WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString(o.@SharedPort));
            WriteElementString(@"SubAddress", @"", ((string)o.@SubAddress));
            WriteElementString(@"Type", @"", ((string)o.@Type));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Covers fourteen members; any other value of the enum cannot be serialized and throws.
        /// </summary>
        private string Write1_EnumComponentID(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// No callbacks are registered; every type is written directly by the methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

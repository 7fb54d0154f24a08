/*
 * Writes an AutoConfigData object graph as XML in a fixed element order, starting from the public
 * entry point Write9_AutoConfigData. That entry method hands the root to Write8_AutoConfigData,
 * which writes scalar fields inline and delegates the nested connection info, configuration list
 * and parameter list to per-type writers. Enum fields go through switch-based helpers that map
 * each known member to its name and throw on anything else. Every nested writer is called with
 * isNullable and needType false, so null children are left out and instances of derived types are
 * rejected.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoConfigData {
    public class XmlSerializationWriterAutoConfigData : System.Xml.Serialization.XmlSerializationWriter {

        /// <summary>
        /// Entry point: a null root still yields a document, holding only an empty AutoConfigData
        /// element, so the output is never blank.
        /// </summary>
        public void Write9_AutoConfigData(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteEmptyTag(@"AutoConfigData", @"");
                return;
            }
            // Marks the next element as the document's top-level element before the root is
            // written.
            TopLevelElement();
            Write8_AutoConfigData(@"AutoConfigData", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData)o), false, false);
        }

        /// <summary>
        /// Writes one AutoConfigData element whose children appear in the order the statements run
        /// below, so reordering them changes the XML that readers of this format receive.
        /// </summary>
        void Write8_AutoConfigData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData o, bool isNullable, bool needType) {
            if (o == null) {
                // With isNullable false, as at the only call shown, a null object writes nothing
                // at all.
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without needType the runtime type must match exactly: a subclass instance is not
            // written but raises an unknown-type exception.
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.CBM20A.CommonData.AutoConfigData))) throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);
            // Only reached when needType is true, which no call shown here passes.
            if (needType) WriteXsiType(null, @"");
            Write2_CbmConnectionInfo(@"ConnectionInfo", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo)o.ConnectionInfo), false, false);
            // The enum helpers return the member name as text, so ComponentID set to PDA is
            // written as the element text PDA.
            WriteElementString(@"ComponentID", @"", Write3_EnumComponentID(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID)o.ComponentID)));
            WriteElementString(@"Mode", @"", Write4_PumpMode(((global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode)o.Mode)));
            // XmlConvert gives the lowercase XML boolean form, so true is written as true and
            // false as false.
            WriteElementStringRaw(@"FastLC", @"", System.Xml.XmlConvert.ToString(((bool)o.FastLC)));
            WriteElementString(@"PressureUnit", @"", Write5_EnumPressureUnitType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType)o.PressureUnit)));
            {
                global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData[] a = (global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData[])((global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData[])o.Configurations);
                // A null array writes no Configurations element at all, while an empty array still
                // writes an empty wrapper element. Readers can therefore tell the two cases apart.
                if (a != null) {
                    WriteStartElement(@"Configurations", @"", null, false);
                    for (int ia = 0; ia < a.Length; ia++) {
                        // Each entry is written as a Configuration child; because isNullable is
                        // false, null entries inside the array are silently skipped.
                        Write6_CbmConfigData(@"Configuration", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData)a[ia]), false, false);
                    }
                    WriteEndElement();
                }
            }
            // Byte arrays are written as hex text with two digits per byte, so a 3-byte Option
            // becomes six characters.
            WriteElementStringRaw(@"Option", @"", FromByteArrayHex(((byte[])o.Option)));
            WriteElementStringRaw(@"EnvPar", @"", FromByteArrayHex(((byte[])o.EnvPar)));
            {
                global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData[] a = (global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData[])((global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData[])o.AuxEnv);
                if (a != null) {
                    WriteStartElement(@"AuxEnv", @"", null, false);
                    for (int ia = 0; ia < a.Length; ia++) {
                        // Same pattern as Configurations: the AuxEnv wrapper holds one Param child
                        // per non-null entry.
                        Write7_CbmParamData(@"Param", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData)a[ia]), false, false);
                    }
                    WriteEndElement();
                }
            }
            WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString(((bool)o.DemoMode)));
            // InjectionType is written as a plain integer rather than an enum name, so a value of
            // 2 becomes the text 2.
            WriteElementStringRaw(@"InjectionType", @"", System.Xml.XmlConvert.ToString(((int)o.InjectionType)));
            WriteElementStringRaw(@"IsInstalledOven", @"", System.Xml.XmlConvert.ToString(((bool)o.IsInstalledOven)));
            WriteElementStringRaw(@"IsInstalledPump", @"", System.Xml.XmlConvert.ToString(((bool)o.IsInstalledPump)));
            WriteElementStringRaw(@"IsInstalledPDA", @"", System.Xml.XmlConvert.ToString(((bool)o.IsInstalledPDA)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes one parameter as a Command and Value pair of text elements.
        /// </summary>
        void Write7_CbmParamData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData o, bool isNullable, bool needType) {
            if (o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData))) throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"CbmParamData", @"");
            WriteElementString(@"Command", @"", ((string)o.Command));
            WriteElementString(@"Value", @"", ((string)o.Value));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes one configuration record: integer and byte fields are formatted invariantly with
        /// XmlConvert, while Name, RomVersion and SerialNo go out as text.
        /// </summary>
        void Write6_CbmConfigData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData o, bool isNullable, bool needType) {
            if (o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData))) throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"CbmConfigData", @"");
            WriteElementStringRaw(@"CH", @"", System.Xml.XmlConvert.ToString(((int)o.CH)));
            WriteElementStringRaw(@"ID", @"", System.Xml.XmlConvert.ToString(((int)o.ID)));
            WriteElementStringRaw(@"Port", @"", System.Xml.XmlConvert.ToString(((int)o.Port)));
            WriteElementString(@"Name", @"", ((string)o.Name));
            WriteElementString(@"RomVersion", @"", ((string)o.RomVersion));
            WriteElementString(@"SerialNo", @"", ((string)o.SerialNo));
            // SubID is a byte, so its text always lies from 0 to 255.
            WriteElementStringRaw(@"SubID", @"", System.Xml.XmlConvert.ToString(((byte)o.SubID)));
            WriteElementStringRaw(@"Data", @"", System.Xml.XmlConvert.ToString(((int)o.Data)));
            WriteElementStringRaw(@"CbmData", @"", System.Xml.XmlConvert.ToString(((int)o.CbmData)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Maps each of the four pressure units to its member name; there is no fallback text.
        /// </summary>
        string Write5_EnumPressureUnitType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_kgf: s = @"Unit_kgf"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_psi: s = @"Unit_psi"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_MPa: s = @"Unit_MPa"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_bar: s = @"Unit_bar"; break;
                // An undefined value, such as a pressure unit cast from 7, throws with the number
                // 7 and the enum's full type name instead of writing anything.
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType");
            }
            return s;
        }

        /// <summary>
        /// Same mapping pattern for the five pump modes; values outside them throw rather than
        /// being written as numbers.
        /// </summary>
        string Write4_PumpMode(global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.ISO: s = @"ISO"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGE: s = @"BGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.TGE: s = @"TGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.LPGE: s = @"LPGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGEx2: s = @"BGEx2"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.PumpMode");
            }
            return s;
        }

        /// <summary>
        /// Covers fourteen component identifiers. An identifier added to the enum but not to this
        /// switch would make serialization throw.
        /// </summary>
        string Write3_EnumComponentID(global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v) {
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
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return s;
        }

        /// <summary>
        /// Writes the connection info as three text children: Address, Type and SubAddress.
        /// </summary>
        void Write2_CbmConnectionInfo(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo o, bool isNullable, bool needType) {
            if (o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo))) throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"CbmConnectionInfo", @"");
            WriteElementString(@"Address", @"", ((string)o.Address));
            WriteElementString(@"Type", @"", ((string)o.Type));
            WriteElementString(@"SubAddress", @"", ((string)o.SubAddress));
            WriteEndElement(o);
        }

        /// <summary>
        /// Left empty, so this writer registers no callbacks with the base class.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

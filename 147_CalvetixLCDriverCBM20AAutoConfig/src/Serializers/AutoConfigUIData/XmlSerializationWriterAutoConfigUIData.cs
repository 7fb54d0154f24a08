/*
 * Writes an AutoConfigUIData object graph to XML using the XmlSerializationWriter base-class
 * primitives, with every element in the empty namespace. Write12_AutoConfigUIData is the public
 * entry point. It opens the document and hands the root to Write11, which descends through Write10
 * (virtual configuration), Write9 (each module) and one of four typed detail writers. The detail
 * writer is chosen by the runtime generic type of each entry. Enum values become text through two
 * switch helpers that throw on values outside their cases. Element order is fixed by the call
 * order inside each method, so moving a call changes the XML layout.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

using Calvetix.LCDriver.CBM20A.AutoConfiguration;
using Calvetix.LCDriver.VirtualMode;
using System.Collections.Generic;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.Serializers.AutoConfigUIData {
    /// <summary>
    /// Serializer for the AutoConfigUIData tree; every caller in this class passes needType false,
    /// so no xsi:type attributes are written and any subclass instance is rejected.
    /// </summary>
    public class XmlSerializationWriterAutoConfigUIData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Accepts an untyped object and casts it, so passing anything other than an
        /// AutoConfigUIData fails with an InvalidCastException before any element is written.
        /// </summary>
        public void Write12_AutoConfigUIData(object o) {
            // The document start must come before any element.
            this.WriteStartDocument();
            if ((o == null)) {
                // A null root still produces a well-formed document: an empty AutoConfigUIData
                // element marked as nil.
                this.WriteNullTagLiteral(@"AutoConfigUIData", @"");
                return;
            }
            // Marks the next element as the top-level one, so the base class can attach root-only
            // namespace declarations to it.
            this.TopLevelElement();
            this.Write11_AutoConfigUIData(@"AutoConfigUIData", @"", ((Calvetix.LCDriver.CBM20A.AutoConfiguration.AutoConfigUIData)(o)), true, false);
        }
        
        /// <summary>
        /// All the per-type writers share this pattern: n and ns name the element, isNullable
        /// decides whether null yields a nil element or nothing, and needType decides between
        /// writing xsi:type and requiring the exact declared type.
        /// </summary>
        private void Write11_AutoConfigUIData(string n, string ns, Calvetix.LCDriver.CBM20A.AutoConfiguration.AutoConfigUIData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // A derived instance is refused when needType is false. Its extra members would
            // otherwise be silently dropped from the output.
            if (((needType == false) 
                        && (o.GetType() != typeof(Calvetix.LCDriver.CBM20A.AutoConfiguration.AutoConfigUIData)))) {
                throw this.CreateUnknownTypeException(o);
            }
            // The object passed here is passed again to WriteEndElement(o), so the two calls must
            // stay paired on the same instance.
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType(@"AutoConfigUIData", @"");
            }
            // The IPAddress property is written under the element name Address. A null string
            // writes no element at all rather than an empty one.
            this.WriteElementString(@"Address", @"", o.IPAddress);
            this.WriteElementString(@"OptionType", @"", this.Write1_EnumOption(o.OptionType));
            // isNullable is false, so a null VirtualAutoConfigData leaves this element out
            // entirely instead of emitting a nil marker.
            this.Write10_VirtualAutoConfigurationData(@"VirtualAutoConfigData", @"", o.VirtualAutoConfigData, false, false);
            // XmlConvert gives lowercase "true" or "false", independent of the current culture.
            this.WriteElementStringRaw(@"UseCombinedConfig", @"", System.Xml.XmlConvert.ToString(((bool)(o.UseCombinedConfig))));
            this.WriteEndElement(o);
        }

        private void Write10_VirtualAutoConfigurationData(string n, string ns, Calvetix.LCDriver.VirtualMode.VirtualAutoConfigurationData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(Calvetix.LCDriver.VirtualMode.VirtualAutoConfigurationData)))) {
                throw this.CreateUnknownTypeException(o);
            }
            // When needType is true, the xsi:type attribute has to follow the start tag directly,
            // before any child element.
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType(@"VirtualAutoConfigurationData", @"");
            }
            // A null ModuleList omits the ModuleList element. An empty list still writes an empty
            // ModuleList wrapper, so the two cases stay distinguishable in the output.
            global::System.Collections.Generic.List<Calvetix.LCDriver.VirtualMode.ModuleInformation> a0 = ((global::System.Collections.Generic.List<Calvetix.LCDriver.VirtualMode.ModuleInformation>)(o.ModuleList));
            if ((a0 != null)) {
                // The wrapper is started without an object, so it is closed with the parameterless
                // WriteEndElement below.
                this.WriteStartElement(@"ModuleList", @"", null, false);
                for (int ia0 = 0; (ia0 < a0.Count); ia0 = (ia0 + 1)) {
                    // Items are written with isNullable true, so a null entry becomes a nil
                    // ModuleInformation element and later items keep their positions.
                    this.Write9_ModuleInformation(@"ModuleInformation", @"", ((Calvetix.LCDriver.VirtualMode.ModuleInformation)(a0[ia0])), true, false);
                }
                this.WriteEndElement();
            }
            this.WriteEndElement(o);
        }
        
        private void Write9_ModuleInformation(string n, string ns, Calvetix.LCDriver.VirtualMode.ModuleInformation o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(Calvetix.LCDriver.VirtualMode.ModuleInformation)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType(@"ModuleInformation", @"");
            }
            // Integers go through XmlConvert for culture-independent text; for example, ModuleID
            // -5 becomes "-5".
            this.WriteElementStringRaw(@"ModuleID", @"", System.Xml.XmlConvert.ToString(((int)(o.ModuleID))));
            this.WriteElementStringRaw(@"PortNo", @"", System.Xml.XmlConvert.ToString(((int)(o.PortNo))));
            this.WriteElementStringRaw(@"TypeID", @"", System.Xml.XmlConvert.ToString(((int)(o.TypeID))));
            // Unlike ModuleList, detail entries get no wrapper element. They are written directly
            // inside ModuleInformation, and the element name itself (DetailDataBool,
            // DetailDataString, DetailDataInt, DetailDataDouble) shows which value type follows.
            global::System.Collections.Generic.List<Calvetix.LCDriver.VirtualMode.DetailDataBase> a1 = ((global::System.Collections.Generic.List<Calvetix.LCDriver.VirtualMode.DetailDataBase>)(o.DetailList));
            if ((a1 != null)) {
                for (int ia1 = 0; (ia1 < a1.Count); ia1 = (ia1 + 1)) {
                    Calvetix.LCDriver.VirtualMode.DetailDataBase ia2 = ((Calvetix.LCDriver.VirtualMode.DetailDataBase)(a1[ia1]));
                    // Null detail entries are skipped without writing anything, unlike null
                    // modules, which become nil elements.
                    if ((ia2 != null)) {
                        // The "is" checks also match subclasses of these generic types. Such an
                        // instance passes here but then throws in the typed writer, because that
                        // writer checks the exact type when needType is false.
                        if ((ia2 is Calvetix.LCDriver.VirtualMode.DetailDataType<bool>)) {
                            this.Write7_DetailDataTypeOfBoolean(@"DetailDataBool", @"", ((Calvetix.LCDriver.VirtualMode.DetailDataType<bool>)(ia2)), false, false);
                        }
                        else if ((ia2 is Calvetix.LCDriver.VirtualMode.DetailDataType<string>)) {
                            this.Write8_DetailDataTypeOfString(@"DetailDataString", @"", ((Calvetix.LCDriver.VirtualMode.DetailDataType<string>)(ia2)), false, false);
                        }
                        else if ((ia2 is Calvetix.LCDriver.VirtualMode.DetailDataType<int>)) {
                            this.Write5_DetailDataTypeOfInt32(@"DetailDataInt", @"", ((Calvetix.LCDriver.VirtualMode.DetailDataType<int>)(ia2)), false, false);
                        }
                        else if ((ia2 is Calvetix.LCDriver.VirtualMode.DetailDataType<double>)) {
                            this.Write6_DetailDataTypeOfDouble(@"DetailDataDouble", @"", ((Calvetix.LCDriver.VirtualMode.DetailDataType<double>)(ia2)), false, false);
                        }
                        else {
                            if ((ia2 != null)) {
                                throw this.CreateUnknownTypeException(((object)(ia2)));
                            }
                        }
                    }
                }
            }
            this.WriteEndElement(o);
        }
        
        private void Write6_DetailDataTypeOfDouble(string n, string ns, Calvetix.LCDriver.VirtualMode.DetailDataType<double> o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(Calvetix.LCDriver.VirtualMode.DetailDataType<double>)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType(@"DetailDataTypeOfDouble", @"");
            }
            // Members declared on DetailDataBase are read through a base cast. This section is
            // repeated in every typed detail writer, and it fixes the order ID, Name, ValueType,
            // PossibleModelIDs, then Value.
            this.WriteElementString(@"ID", @"", ((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).ID);
            this.WriteElementString(@"Name", @"", ((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).Name);
            // ValueType is written as the text from Write2_EnumDeitalType, which throws before the
            // element is written if the stored value has no matching case.
            this.WriteElementString(@"ValueType", @"", this.Write2_EnumDeitalType(((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).ValueType));
            // A list [3, 7] becomes a PossibleModelIDs element holding two int children, 3 and 7.
            // A null list omits the wrapper, and an empty list writes it with no children.
            global::System.Collections.Generic.List<int> a2 = ((global::System.Collections.Generic.List<int>)(((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).PossibleModelIDs));
            if ((a2 != null)) {
                this.WriteStartElement(@"PossibleModelIDs", @"", null, false);
                for (int ia2 = 0; (ia2 < a2.Count); ia2 = (ia2 + 1)) {
                    this.WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString(((int)(a2[ia2]))));
                }
                this.WriteEndElement();
            }
            // XmlConvert writes doubles in invariant form, so 1.5 stays "1.5" under any culture.
            // NaN and infinities become "NaN", "INF" and "-INF".
            this.WriteElementStringRaw(@"Value", @"", System.Xml.XmlConvert.ToString(((double)(o.Value))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each listed value to its member name. The output depends on these literal strings,
        /// not on the enum's numeric values.
        /// </summary>
        private string Write2_EnumDeitalType(Calvetix.LCDriver.VirtualMode.DetailDataBase.EnumDeitalType v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.VirtualMode.DetailDataBase.EnumDeitalType.Unknown: {
                        s = @"Unknown";
                        break;
                    }
                case Calvetix.LCDriver.VirtualMode.DetailDataBase.EnumDeitalType.Integer: {
                        s = @"Integer";
                        break;
                    }
                case Calvetix.LCDriver.VirtualMode.DetailDataBase.EnumDeitalType.Double: {
                        s = @"Double";
                        break;
                    }
                case Calvetix.LCDriver.VirtualMode.DetailDataBase.EnumDeitalType.Boolean: {
                        s = @"Boolean";
                        break;
                    }
                case Calvetix.LCDriver.VirtualMode.DetailDataBase.EnumDeitalType.String: {
                        s = @"String";
                        break;
                    }
                default: {
                        // Any numeric value without a case, such as a cast of 9, is reported as
                        // "9" in invariant culture along with the enum's full type name.
                        throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.VirtualMode.DetailDataBase.EnumDeitalType");
                    }
            }
            return s;
        }
        
        private void Write5_DetailDataTypeOfInt32(string n, string ns, Calvetix.LCDriver.VirtualMode.DetailDataType<int> o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(Calvetix.LCDriver.VirtualMode.DetailDataType<int>)))) {
                throw this.CreateUnknownTypeException(o);
            }
            // This writer matches the double one except for how Value is converted. Keep the
            // shared ID, Name, ValueType and PossibleModelIDs order identical across all four
            // writers.
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType(@"DetailDataTypeOfInt32", @"");
            }
            this.WriteElementString(@"ID", @"", ((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).ID);
            this.WriteElementString(@"Name", @"", ((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).Name);
            this.WriteElementString(@"ValueType", @"", this.Write2_EnumDeitalType(((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).ValueType));
            global::System.Collections.Generic.List<int> a2 = ((global::System.Collections.Generic.List<int>)(((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).PossibleModelIDs));
            if ((a2 != null)) {
                this.WriteStartElement(@"PossibleModelIDs", @"", null, false);
                for (int ia2 = 0; (ia2 < a2.Count); ia2 = (ia2 + 1)) {
                    this.WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString(((int)(a2[ia2]))));
                }
                this.WriteEndElement();
            }
            // Value is converted from int through XmlConvert, so negative numbers carry a leading
            // minus with no culture-specific formatting.
            this.WriteElementStringRaw(@"Value", @"", System.Xml.XmlConvert.ToString(((int)(o.Value))));
            this.WriteEndElement(o);
        }
        
        private void Write8_DetailDataTypeOfString(string n, string ns, Calvetix.LCDriver.VirtualMode.DetailDataType<string> o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(Calvetix.LCDriver.VirtualMode.DetailDataType<string>)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType(@"DetailDataTypeOfString", @"");
            }
            this.WriteElementString(@"ID", @"", ((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).ID);
            this.WriteElementString(@"Name", @"", ((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).Name);
            this.WriteElementString(@"ValueType", @"", this.Write2_EnumDeitalType(((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).ValueType));
            global::System.Collections.Generic.List<int> a2 = ((global::System.Collections.Generic.List<int>)(((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).PossibleModelIDs));
            if ((a2 != null)) {
                this.WriteStartElement(@"PossibleModelIDs", @"", null, false);
                for (int ia2 = 0; (ia2 < a2.Count); ia2 = (ia2 + 1)) {
                    this.WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString(((int)(a2[ia2]))));
                }
                this.WriteEndElement();
            }
            // String values go through WriteElementString rather than the raw variant, so
            // characters such as < and & are escaped. A null Value produces no Value element.
            this.WriteElementString(@"Value", @"", ((string)(o.Value)));
            this.WriteEndElement(o);
        }
        
        private void Write7_DetailDataTypeOfBoolean(string n, string ns, Calvetix.LCDriver.VirtualMode.DetailDataType<bool> o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(Calvetix.LCDriver.VirtualMode.DetailDataType<bool>)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType(@"DetailDataTypeOfBoolean", @"");
            }
            this.WriteElementString(@"ID", @"", ((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).ID);
            this.WriteElementString(@"Name", @"", ((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).Name);
            this.WriteElementString(@"ValueType", @"", this.Write2_EnumDeitalType(((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).ValueType));
            global::System.Collections.Generic.List<int> a2 = ((global::System.Collections.Generic.List<int>)(((Calvetix.LCDriver.VirtualMode.DetailDataBase)(o)).PossibleModelIDs));
            if ((a2 != null)) {
                this.WriteStartElement(@"PossibleModelIDs", @"", null, false);
                for (int ia2 = 0; (ia2 < a2.Count); ia2 = (ia2 + 1)) {
                    this.WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString(((int)(a2[ia2]))));
                }
                this.WriteEndElement();
            }
            // Boolean values are written as lowercase "true" or "false".
            this.WriteElementStringRaw(@"Value", @"", System.Xml.XmlConvert.ToString(((bool)(o.Value))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Covers the three option values. Anything else throws, so OptionType never appears in the
        /// XML with an unmapped value.
        /// </summary>
        private string Write1_EnumOption(Calvetix.LCDriver.CBM20A.AutoConfiguration.AutoConfigUIData.EnumOption v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CBM20A.AutoConfiguration.AutoConfigUIData.EnumOption.Online: {
                        s = @"Online";
                        break;
                    }
                case Calvetix.LCDriver.CBM20A.AutoConfiguration.AutoConfigUIData.EnumOption.Offline: {
                        s = @"Offline";
                        break;
                    }
                case Calvetix.LCDriver.CBM20A.AutoConfiguration.AutoConfigUIData.EnumOption.Virtual: {
                        s = @"Virtual";
                        break;
                    }
                default: {
                        throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CBM20A.AutoConfiguration.AutoConfigUIData.EnumOption");
                    }
            }
            return s;
        }
        
        /// <summary>
        /// The override is required by the base class. It registers nothing, so serialization uses
        /// only the methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

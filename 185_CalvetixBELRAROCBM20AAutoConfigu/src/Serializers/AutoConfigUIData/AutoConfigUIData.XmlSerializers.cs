/*
 * Serializes an AutoConfigUIData object graph to XML by walking it from the top down.
 * Write12_AutoConfigUIData is the entry point. It opens the document and hands the root to
 * Write11, which writes the address and option, then nests the virtual configuration through
 * Write10 and each module through Write9. Write9 picks one of four typed detail writers by each
 * item's runtime type. Those writers share one layout: base fields, the PossibleModuleTypes list,
 * then a typed Value. Enum values pass through switch helpers that turn them into member names and
 * throw on any value outside the listed cases.
 */
namespace Calvetix.BELRARO.CBM20A.AutoConfiguration.Serializers.AutoConfigUIData {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    
    public class XmlSerializationWriterAutoConfigUIData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Entry point for the whole graph. A null argument becomes a single nil-tagged
        /// AutoConfigUIData root, so the output is still a well-formed document.
        /// </summary>
        public void Write12_AutoConfigUIData(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"AutoConfigUIData", @"");
                return;
            }
            // Marks the next element as the top-level one before the root is written; the root is
            // then passed with needType false, so Write11 checks its exact type instead of adding
            // an xsi:type attribute.
            TopLevelElement();
            Write11_AutoConfigUIData(@"AutoConfigUIData", @"", ((global::Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData)o), true, false);
        }
        
        /// <summary>
        /// Writes the root element's three children in a fixed order: Address, OptionType,
        /// VirtualAutoConfigData. The isNullable flag decides whether a null object becomes a nil
        /// element or is left out entirely.
        /// </summary>
        void Write11_AutoConfigUIData(string n, string ns, global::Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, only the exact declared type is accepted; an instance of any
            // derived class throws an unknown-type exception rather than being written partly.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"AutoConfigUIData", @"");
                // The element is named Address even though the value comes from IPAddress. A null
                // string writes no element at all, because WriteElementString skips null values.
                WriteElementString(@"Address", @"", ((global::System.String)o.IPAddress));
                WriteElementString(@"OptionType", @"", Write1_EnumOption(((global::Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData.EnumOption)o.OptionType)));
                // Passed with isNullable false, so a null VirtualAutoConfigData leaves the element
                // out instead of writing a nil tag.
                Write10_VirtualAutoConfigurationData(@"VirtualAutoConfigData", @"", ((global::Calvetix.BELRARO.VirtualMode.VirtualAutoConfigurationData)o.VirtualAutoConfigData), false, false);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the virtual configuration as a ModuleList wrapper holding one ModuleInformation
        /// element per list entry.
        /// </summary>
        void Write10_VirtualAutoConfigurationData(string n, string ns, global::Calvetix.BELRARO.VirtualMode.VirtualAutoConfigurationData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.VirtualMode.VirtualAutoConfigurationData))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"VirtualAutoConfigurationData", @"");
                {
                    global::System.Collections.Generic.List<global::Calvetix.BELRARO.VirtualMode.ModuleInformation> a = (global::System.Collections.Generic.List<global::Calvetix.BELRARO.VirtualMode.ModuleInformation>)((global::Calvetix.BELRARO.VirtualMode.VirtualAutoConfigurationData)o).ModuleList;
                    // A null list writes no ModuleList element, while an empty list writes an
                    // empty ModuleList wrapper; these two cases give different XML.
                    if (a != null) {
                        WriteStartElement(@"ModuleList", @"", null, false);
                        for (int ia = 0; ia < ((System.Collections.ICollection)a).Count; ia++) {
                            // Each module goes in with isNullable true, so a null entry still
                            // gives a nil-tagged ModuleInformation element and the element count
                            // matches the list count. Example: three entries with the middle one
                            // null give three elements, the second being nil.
                            Write9_ModuleInformation(@"ModuleInformation", @"", ((global::Calvetix.BELRARO.VirtualMode.ModuleInformation)a[ia]), true, false);
                        }
                        WriteEndElement();
                    }
                }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one module: the ModuleID, PortNo and TypeID numbers, then its detail items placed
        /// directly under the module element with no wrapper around them.
        /// </summary>
        void Write9_ModuleInformation(string n, string ns, global::Calvetix.BELRARO.VirtualMode.ModuleInformation o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.VirtualMode.ModuleInformation))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ModuleInformation", @"");
                // ModuleID and PortNo go through the decimal overload of XmlConvert.ToString and
                // TypeID through the Int32 overload; all three use culture-invariant text, so a
                // module on port 2 is written as 2 under any UI culture.
                WriteElementStringRaw(@"ModuleID", @"", System.Xml.XmlConvert.ToString(((global::System.Decimal)o.ModuleID)));
                WriteElementStringRaw(@"PortNo", @"", System.Xml.XmlConvert.ToString(((global::System.Decimal)o.PortNo)));
                WriteElementStringRaw(@"TypeID", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)o.TypeID)));
                {
                    global::System.Collections.Generic.List<global::Calvetix.BELRARO.VirtualMode.DetailDataBase> a = (global::System.Collections.Generic.List<global::Calvetix.BELRARO.VirtualMode.DetailDataBase>)((global::Calvetix.BELRARO.VirtualMode.ModuleInformation)o).DetailList;
                    // A null DetailList writes no detail elements, the same output as an empty
                    // list.
                    if (a != null) {
                        for (int ia = 0; ia < ((System.Collections.ICollection)a).Count; ia++) {
                            global::Calvetix.BELRARO.VirtualMode.DetailDataBase item = ((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)a[ia]);
                            // Null detail items are skipped without a trace, unlike null modules,
                            // which become nil elements; so the number of detail elements can be
                            // smaller than the list count.
                            if (item != null) {
                                // The element name shows the runtime generic argument: double
                                // becomes DetailDataDouble, bool becomes DetailDataBool, string
                                // becomes DetailDataString, int becomes DetailDataInt. Each
                                // constructed type is distinct, so at most one branch matches any
                                // item.
                                if (item is global::Calvetix.BELRARO.VirtualMode.DetailDataType<double>) {
                                    Write7_DetailDataTypeOfDouble(@"DetailDataDouble", @"", ((global::Calvetix.BELRARO.VirtualMode.DetailDataType<double>)item), false, false);
                                }
                                else if (item is global::Calvetix.BELRARO.VirtualMode.DetailDataType<bool>) {
                                    Write8_DetailDataTypeOfBoolean(@"DetailDataBool", @"", ((global::Calvetix.BELRARO.VirtualMode.DetailDataType<bool>)item), false, false);
                                }
                                else if (item is global::Calvetix.BELRARO.VirtualMode.DetailDataType<string>) {
                                    Write5_DetailDataTypeOfString(@"DetailDataString", @"", ((global::Calvetix.BELRARO.VirtualMode.DetailDataType<string>)item), false, false);
                                }
                                else if (item is global::Calvetix.BELRARO.VirtualMode.DetailDataType<int>) {
                                    Write6_DetailDataTypeOfInt32(@"DetailDataInt", @"", ((global::Calvetix.BELRARO.VirtualMode.DetailDataType<int>)item), false, false);
                                }
                                else if (item != null) {
                                    // An item of any other DetailDataBase subtype, such as a
                                    // DetailDataType of another type argument, stops serialization
                                    // with an exception.
                                    throw CreateUnknownTypeException(item);
                                }
                            }
                        }
                    }
                }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an int detail as ID, Name, ValueType, PossibleModuleTypes and Value in that
        /// order. The string, bool and double writers below keep the same layout and differ only in
        /// the type check, the xsi:type name and how Value is written.
        /// </summary>
        void Write6_DetailDataTypeOfInt32(string n, string ns, global::Calvetix.BELRARO.VirtualMode.DetailDataType<int> o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.VirtualMode.DetailDataType<int>))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"DetailDataTypeOfInt32", @"");
                WriteElementString(@"ID", @"", ((global::System.String)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).ID));
                WriteElementString(@"Name", @"", ((global::System.String)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).Name));
                // ValueType is taken from the stored property and not from the generic argument,
                // so it is written exactly as set, even if it does not match the value's real
                // type.
                WriteElementString(@"ValueType", @"", Write2_EnumDeitalType(((global::Calvetix.BELRARO.VirtualMode.DetailDataBase.EnumDeitalType)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).ValueType)));
                {
                    global::System.Collections.Generic.List<int> a = (global::System.Collections.Generic.List<int>)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).PossibleModuleTypes;
                    // A null PossibleModuleTypes writes no wrapper, while an empty list writes an
                    // empty wrapper. Each entry becomes an element named int, e.g. a list of 3 and
                    // 7 gives two int elements holding 3 and 7.
                    if (a != null) {
                        WriteStartElement(@"PossibleModuleTypes", @"", null, false);
                        for (int ia = 0; ia < ((System.Collections.ICollection)a).Count; ia++) {
                            WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)a[ia])));
                        }
                        WriteEndElement();
                    }
                }
                // Written raw in invariant form, e.g. -5 becomes -5 with no culture-specific
                // separators.
                WriteElementStringRaw(@"Value", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)o.Value)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each EnumDeitalType member to its name. Any value outside the five listed cases
        /// throws, and the message carries its numeric value in invariant form, e.g. a cast value
        /// of 9 reports 9.
        /// </summary>
        string Write2_EnumDeitalType(global::Calvetix.BELRARO.VirtualMode.DetailDataBase.EnumDeitalType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.VirtualMode.DetailDataBase.EnumDeitalType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.BELRARO.VirtualMode.DetailDataBase.EnumDeitalType.Integer: s = @"Integer"; break;
                case global::Calvetix.BELRARO.VirtualMode.DetailDataBase.EnumDeitalType.Double: s = @"Double"; break;
                case global::Calvetix.BELRARO.VirtualMode.DetailDataBase.EnumDeitalType.Boolean: s = @"Boolean"; break;
                case global::Calvetix.BELRARO.VirtualMode.DetailDataBase.EnumDeitalType.String: s = @"String"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.VirtualMode.DetailDataBase.EnumDeitalType");
            }
            return s;
        }
        
        /// <summary>
        /// The string variant of the detail layout; only Value differs, being written as ordinary
        /// escaped text.
        /// </summary>
        void Write5_DetailDataTypeOfString(string n, string ns, global::Calvetix.BELRARO.VirtualMode.DetailDataType<string> o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.VirtualMode.DetailDataType<string>))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"DetailDataTypeOfString", @"");
                WriteElementString(@"ID", @"", ((global::System.String)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).ID));
                WriteElementString(@"Name", @"", ((global::System.String)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).Name));
                WriteElementString(@"ValueType", @"", Write2_EnumDeitalType(((global::Calvetix.BELRARO.VirtualMode.DetailDataBase.EnumDeitalType)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).ValueType)));
                {
                    global::System.Collections.Generic.List<int> a = (global::System.Collections.Generic.List<int>)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).PossibleModuleTypes;
                    if (a != null) {
                        WriteStartElement(@"PossibleModuleTypes", @"", null, false);
                        for (int ia = 0; ia < ((System.Collections.ICollection)a).Count; ia++) {
                            WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)a[ia])));
                        }
                        WriteEndElement();
                    }
                }
                // A null string Value writes no Value element, so that detail ends after
                // PossibleModuleTypes.
                WriteElementString(@"Value", @"", ((global::System.String)o.Value));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// The bool variant of the detail layout; only Value differs.
        /// </summary>
        void Write8_DetailDataTypeOfBoolean(string n, string ns, global::Calvetix.BELRARO.VirtualMode.DetailDataType<bool> o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.VirtualMode.DetailDataType<bool>))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"DetailDataTypeOfBoolean", @"");
                WriteElementString(@"ID", @"", ((global::System.String)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).ID));
                WriteElementString(@"Name", @"", ((global::System.String)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).Name));
                WriteElementString(@"ValueType", @"", Write2_EnumDeitalType(((global::Calvetix.BELRARO.VirtualMode.DetailDataBase.EnumDeitalType)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).ValueType)));
                {
                    global::System.Collections.Generic.List<int> a = (global::System.Collections.Generic.List<int>)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).PossibleModuleTypes;
                    if (a != null) {
                        WriteStartElement(@"PossibleModuleTypes", @"", null, false);
                        for (int ia = 0; ia < ((System.Collections.ICollection)a).Count; ia++) {
                            WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)a[ia])));
                        }
                        WriteEndElement();
                    }
                }
                // XmlConvert writes booleans in lowercase XML Schema form, so true becomes true,
                // not True.
                WriteElementStringRaw(@"Value", @"", System.Xml.XmlConvert.ToString(((global::System.Boolean)o.Value)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// The double variant of the detail layout; only Value differs.
        /// </summary>
        void Write7_DetailDataTypeOfDouble(string n, string ns, global::Calvetix.BELRARO.VirtualMode.DetailDataType<double> o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.VirtualMode.DetailDataType<double>))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"DetailDataTypeOfDouble", @"");
                WriteElementString(@"ID", @"", ((global::System.String)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).ID));
                WriteElementString(@"Name", @"", ((global::System.String)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).Name));
                WriteElementString(@"ValueType", @"", Write2_EnumDeitalType(((global::Calvetix.BELRARO.VirtualMode.DetailDataBase.EnumDeitalType)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).ValueType)));
                {
                    global::System.Collections.Generic.List<int> a = (global::System.Collections.Generic.List<int>)((global::Calvetix.BELRARO.VirtualMode.DetailDataBase)o).PossibleModuleTypes;
                    if (a != null) {
                        WriteStartElement(@"PossibleModuleTypes", @"", null, false);
                        for (int ia = 0; ia < ((System.Collections.ICollection)a).Count; ia++) {
                            WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)a[ia])));
                        }
                        WriteEndElement();
                    }
                }
                // XmlConvert writes doubles in a culture-invariant round-trip form, e.g. 0.5
                // becomes 0.5 with a dot under any culture, and positive infinity becomes INF.
                WriteElementStringRaw(@"Value", @"", System.Xml.XmlConvert.ToString(((global::System.Double)o.Value)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps the three option members to the text Online, Offline and Virtual; any other numeric
        /// value throws, carrying that number in invariant form.
        /// </summary>
        string Write1_EnumOption(global::Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData.EnumOption v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData.EnumOption.@Online: s = @"Online"; break;
                case global::Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData.EnumOption.@Offline: s = @"Offline"; break;
                case global::Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData.EnumOption.@Virtual: s = @"Virtual"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData.EnumOption");
            }
            return s;
        }
        
        /// <summary>
        /// The base class requires this override; nothing is registered here, since every type in
        /// the graph is handled by the explicit writers above.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

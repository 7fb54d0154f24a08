/*
 * Builds a PackageDefinitionType object tree from package-definition XML by recursive descent over
 * the base class's XmlReader. Read14_PackageDefinition checks the root element and passes it to
 * Read13. Read13 sends each child element to a type-specific reader for module categories,
 * combined categories, auto-config entries, roles and connections. Those readers call Read2,
 * Read9, Read8, Read4, Read5 and Read3 for their nested parts. Read2 through Read13 share one
 * pattern: optional xsi:nil and xsi:type checks, attribute screening, then a loop that matches
 * child elements by atomized name until the end tag. The name fields they compare against are
 * filled by InitIDs, which must run before any Read method so the reference comparisons can match.
 */
namespace Calvetix.ChromeleonLCDriver.Infrastructure.Serializers.PackageDefinitionType {
    
    
    /// <summary>
    /// Reader for the package-definition schema, built on XmlSerializationReader. It supplies
    /// Reader, ReaderCount, GetXsiType, ReadNull, UnknownNode and the exception helpers used
    /// throughout. The object keeps no state between elements except the name atoms below, so one
    /// instance reads one document through Read14_PackageDefinition.
    /// </summary>
    public class XmlSerializationReaderPackageDefinitionType : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each id field holds the NameTable atom for one element or type name, assigned in
        /// InitIDs. Because atoms from the same NameTable are the same string instance, the Read
        /// methods test them with (object) reference equality instead of string comparison. If
        /// InitIDs has not run, these fields are null. No LocalName then matches, and every child
        /// element falls through to UnknownNode.
        /// </summary>
        private string id60_FractionCollector;
        
        private string id54_ControlDriverResources;
        
        private string id62_LCWellplates;
        
        private string id16_RapidControlProtocol;
        
        private string id58_ConnectionID;
        
        private string id20_RapidControlParameterIndex;
        
        /// <summary>
        /// In spite of its name, this atom is "RapidControlProtocolDescription", as InitIDs shows.
        /// It is matched only in Read9_ConnectionInfoType, where it fills
        /// RapidControlProtocolDescription.
        /// </summary>
        private string id17_Item;
        
        private string id7_ModuleCategory;
        
        private string id59_Injector;
        
        private string id51_UnifiedControlIF;
        
        private string id43_ConfigUI;
        
        private string id64_XmlResource;
        
        private string id28_AutoConfigIF;
        
        private string id11_Connection;
        
        private string id1_PackageDefinition;
        
        private string id66_HasPretreatment;
        
        private string id57_PretreatmentDriverResources;
        
        private string id25_UseCombinedConfig;
        
        private string id33_AssemblyVersion;
        
        private string id12_ConnectionType;
        
        private string id15_Parameter;
        
        private string id27_OfflineAutoConfigUI;
        
        /// <summary>
        /// Atoms whose names end in "Type", like this one, are compared only against the Name of an
        /// xsi:type attribute in the type check at the top of each Read method, never against
        /// element names. id40_AvailableType is the exception: it is an element name.
        /// </summary>
        private string id3_PackageDefinitionType;
        
        private string id6_Order;
        
        private string id38_CombinedConfigIF;
        
        private string id23_AutoConfigType;
        
        private string id39_SubModuleCategory;
        
        private string id24_InitiallySelected;
        
        private string id5_BitmapResource;
        
        private string id47_StatusUI;
        
        private string id61_FractionCollectorType;
        
        private string id8_CombinedModuleCategory;
        
        private string id26_AutoConfigUI;
        
        private string id56_MethodDriverResources;
        
        private string id42_RoleID;
        
        private string id52_ProcessIF;
        
        private string id18_IsRapidControlSharedPort;
        
        private string id45_MethodUI;
        
        private string id21_DefaultValue;
        
        /// <summary>
        /// The namespace atom that every element match and xsi:type check compares NamespaceURI
        /// against. An element with the right local name but any other namespace matches no branch
        /// and goes to UnknownNode.
        /// </summary>
        private string id2_Item;
        
        private string id63_LCWellplatesType;
        
        private string id9_AutoConfig;
        
        private string id22_RoleType;
        
        private string id65_InjectorType;
        
        private string id4_NameResource;
        
        private string id48_UnifiedStatusUI;
        
        private string id10_Role;
        
        private string id19_ConnectionParameterType;
        
        private string id13_ID;
        
        private string id46_PretreatmentUI;
        
        private string id14_ConnectionInfoType;
        
        private string id41_ModuleCategoryType;
        
        private string id36_AutoConfigID;
        
        private string id31_ComponentInfoType;
        
        private string id49_ConfigIF;
        
        private string id37_CombinedConfigUI;
        
        private string id32_RelativeAssemblyPath;
        
        private string id55_ConfigDriverResources;
        
        private string id30_PostAutoConfigIF;
        
        private string id34_ClassName;
        
        private string id50_ControlIF;
        
        private string id53_GenericIF;
        
        private string id44_SoftConfigUI;
        
        private string id29_PostAutoConfigUI;
        
        /// <summary>
        /// This is an element name, not a type name. It is read as an int into AvailableType by
        /// both Read7_CombinedModuleCategoryType and Read6_ModuleCategoryType.
        /// </summary>
        private string id40_AvailableType;
        
        private string id35_CombinedModuleCategoryType;
        
        /// <summary>
        /// Entry point. It returns the PackageDefinitionType built from the document's root
        /// element, or null when the reader is not on an element. The result is typed object, so
        /// callers must cast it.
        /// </summary>
        public object Read14_PackageDefinition() {
            object o = null;
            // MoveToContent skips an XML declaration, whitespace, comments and processing
            // instructions, so the check below sees the first real node. On a document with no
            // element at all, that node is not an Element.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Both the local name and the namespace must be the exact atoms from InitIDs. For
                // example, <packageDefinition> differs in case, is a different string, and takes
                // the throw branch.
                if (((object)(Reader.LocalName) == (object)(this.id1_PackageDefinition) 
                            && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    // The root is the only place that passes isNullable true. A root carrying
                    // xsi:nil="true" therefore makes Read13 return null, and that null becomes the
                    // result of this method.
                    o = this.Read13_PackageDefinitionType(true, true);
                }
                else {
                    // A root element with any other name is rejected outright rather than skipped,
                    // so the caller gets an exception instead of an empty object.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // A non-element node at this point is handed to the base class's unknown-node
                // handling with the expected name ":PackageDefinition". o stays null and null is
                // returned.
                this.UnknownNode(null, ":PackageDefinition");
            }
            return o;
        }
        
        /// <summary>
        /// Builds a PackageDefinitionType from the current element. NameResource, BitmapResource
        /// and Order are read at most once each. Any number of ModuleCategory,
        /// CombinedModuleCategory, AutoConfig, Role and Connection children are appended to their
        /// lists in document order. Children may appear in any order because every branch is tested
        /// on each pass of the loop.
        /// </summary>
        private global::Calvetix.ChromeleonLCDriver.Infrastructure.PackageDefinitionType Read13_PackageDefinitionType(bool isNullable, bool checkType) {
            // checkType asks the base class for the element's xsi:type attribute. When the
            // attribute is absent, xsiType stays null and no type check happens.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull is consulted only when the caller allows null. Nested calls in this class
            // all pass false, so an xsi:nil on a child element is not treated as null there.
            if (isNullable) {
                isNull = this.ReadNull();
            }
            // A present xsi:type must name exactly this type in the id2_Item namespace. For
            // example, xsi:type="RoleType" on the root makes Name differ from
            // id3_PackageDefinitionType, and the method throws before building anything.
            if ((checkType 
                        && (xsiType != null))) {
                if (((object)(xsiType.Name) != (object)(this.id3_PackageDefinitionType) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // The null check comes after the type check, so an element with both xsi:nil and a
            // wrong xsi:type still throws instead of returning null.
            if (isNull) {
                return null;
            }
            // The five collection properties are created up front if the constructor left them
            // null. An empty or childless element therefore still yields non-null, empty lists.
            global::Calvetix.ChromeleonLCDriver.Infrastructure.PackageDefinitionType o = new global::Calvetix.ChromeleonLCDriver.Infrastructure.PackageDefinitionType();
            if ((o.ModuleCategory == null)) {
                o.ModuleCategory = new System.Collections.Generic.List<ModuleCategoryType>();
            }
            System.Collections.Generic.List<ModuleCategoryType> a_7_0 = o.ModuleCategory;
            if ((o.CombinedModuleCategory == null)) {
                o.CombinedModuleCategory = new System.Collections.Generic.List<CombinedModuleCategoryType>();
            }
            System.Collections.Generic.List<CombinedModuleCategoryType> a_8_0 = o.CombinedModuleCategory;
            if ((o.AutoConfig == null)) {
                o.AutoConfig = new System.Collections.Generic.List<AutoConfigType>();
            }
            System.Collections.Generic.List<AutoConfigType> a_9_0 = o.AutoConfig;
            if ((o.Role == null)) {
                o.Role = new System.Collections.Generic.List<RoleType>();
            }
            System.Collections.Generic.List<RoleType> a_10_0 = o.Role;
            if ((o.Connection == null)) {
                o.Connection = new System.Collections.Generic.List<ConnectionType>();
            }
            System.Collections.Generic.List<ConnectionType> a_11_0 = o.Connection;
            // One flag per member slot. A set flag stops a single-valued element from matching a
            // second time. For example, with two <Order> children, the first sets Order and marks
            // paramsRead[2]; the second fails the flag test, reaches the final else, and goes to
            // UnknownNode.
            bool[] paramsRead = new bool[8];
            // Attributes are not part of this type. Each one except xmlns declarations goes to
            // UnknownNode and is not stored on o. This includes the xsi:type and xsi:nil
            // attributes already examined above.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // The attribute scan leaves the reader on the last attribute. Moving back to the
            // element is needed before IsEmptyElement and ReadStartElement, which act on the
            // element node.
            this.Reader.MoveToElement();
            // For <PackageDefinition/>, Skip consumes the whole element and the object returns
            // with its defaults and the empty lists made above. ReadStartElement is not called,
            // because there would be no end tag to match.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // ReadStartElement steps past the start tag. MoveToContent then lands on the first
            // child element, the end tag, or stray text.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // The iteration counter and the reader position taken before the loop are passed to
            // CheckReaderCount on every pass. The base class uses them to check that each pass has
            // moved the reader forward.
            int whileIterations_2 = 0;
            int readerCount_2 = this.ReaderCount;
            // The loop stops at this element's end tag, or at None when the input ends early. In
            // the early-end case ReadEndElement below still runs against a reader that has no end
            // tag left.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Single-valued string members are read with ReadElementString, which returns
                    // the element's text. For example, <NameResource/> yields "". An element that
                    // has child elements inside makes ReadElementString throw.
                    if (((paramsRead[0] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id4_NameResource) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.NameResource = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id5_BitmapResource) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.BitmapResource = this.Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((paramsRead[2] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id6_Order) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // XmlConvert.ToInt32 accepts an optional sign and surrounding whitespace:
                        // " -12 " gives -12. "1.5", "" (from <Order/>) or a value above 2147483647
                        // throws, and the exception aborts the whole read.
                        o.Order = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((object)(this.Reader.LocalName) == (object)(this.id7_ModuleCategory) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        if ((a_7_0 == null)) {
                            this.Reader.Skip();
                        }
                        else {
                            // Nested readers get isNullable false and checkType true. xsi:nil on a
                            // ModuleCategory child is not honoured, but a wrong xsi:type on it
                            // still throws.
                            a_7_0.Add(this.Read6_ModuleCategoryType(false, true));
                        }
                    }
                    else if (((object)(this.Reader.LocalName) == (object)(this.id8_CombinedModuleCategory) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        if ((a_8_0 == null)) {
                            this.Reader.Skip();
                        }
                        else {
                            a_8_0.Add(this.Read7_CombinedModuleCategoryType(false, true));
                        }
                    }
                    else if (((object)(this.Reader.LocalName) == (object)(this.id9_AutoConfig) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        if ((a_9_0 == null)) {
                            this.Reader.Skip();
                        }
                        else {
                            a_9_0.Add(this.Read10_AutoConfigType(false, true));
                        }
                    }
                    else if (((object)(this.Reader.LocalName) == (object)(this.id10_Role) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        if ((a_10_0 == null)) {
                            this.Reader.Skip();
                        }
                        else {
                            a_10_0.Add(this.Read11_RoleType(false, true));
                        }
                    }
                    else if (((object)(this.Reader.LocalName) == (object)(this.id11_Connection) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        if ((a_11_0 == null)) {
                            this.Reader.Skip();
                        }
                        else {
                            a_11_0.Add(this.Read12_ConnectionType(false, true));
                        }
                    }
                    else {
                        // An element that matches no branch is named an unknown node, together
                        // with the list of expected names. This also covers an already-filled
                        // single member that appears a second time, and a known name in the wrong
                        // namespace.
                        this.UnknownNode(((object)(o)), ":NameResource, :BitmapResource, :Order, :ModuleCategory, :CombinedModuleCategory, :AutoConfig, :Role, :Connection");
                    }
                }
                else {
                    // Non-element nodes inside the loop, such as text between child elements, get
                    // the same unknown-node handling as unmatched elements.
                    this.UnknownNode(((object)(o)), ":NameResource, :BitmapResource, :Order, :ModuleCategory, :CombinedModuleCategory, :AutoConfig, :Role, :Connection");
                }
                // Skips insignificant nodes after each child so the loop condition sees the next
                // element or the end tag.
                this.Reader.MoveToContent();
                // Must stay the last step of the loop body. A branch that fails to consume its
                // node would leave ReaderCount unchanged, and this call is where that is checked.
                this.CheckReaderCount(ref whileIterations_2, ref readerCount_2);
            }
            // Consumes this element's end tag, so the caller's loop resumes on the next sibling.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one &lt;Connection&gt; entry of the package into a ConnectionType holding ID,
        /// NameResource and a nested Connection element. Read13 calls it once per Connection child.
        /// </summary>
        private global::Calvetix.ChromeleonLCDriver.Infrastructure.ConnectionType Read12_ConnectionType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((object)(xsiType.Name) != (object)(this.id12_ConnectionType) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // No lists here, so nothing needs to be created before the attribute scan. Unread
            // members keep their constructor defaults.
            global::Calvetix.ChromeleonLCDriver.Infrastructure.ConnectionType o = new global::Calvetix.ChromeleonLCDriver.Infrastructure.ConnectionType();
            // Three slots, in the order ID, NameResource, Connection. Each is matched at most
            // once.
            bool[] paramsRead = new bool[3];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations_3 = 0;
            int readerCount_3 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id13_ID) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.ID = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id4_NameResource) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.NameResource = this.Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((paramsRead[2] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id11_Connection) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Inside a ConnectionType, the element name Connection means a single
                        // ConnectionInfoType, not a list entry as in Read13. The same atom
                        // id11_Connection therefore yields different types depending on the
                        // enclosing element.
                        o.Connection = this.Read9_ConnectionInfoType(false, true);
                        paramsRead[2] = true;
                    }
                    else {
                        // Besides unmatched names, a second ID, NameResource or Connection child
                        // ends up here, because its paramsRead flag is already set.
                        this.UnknownNode(((object)(o)), ":ID, :NameResource, :Connection");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ID, :NameResource, :Connection");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations_3, ref readerCount_3);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads connection details into a ConnectionInfoType: ID, NameResource, any number of
        /// Parameter entries, RapidControlProtocol, its description, and the shared-port flag. It
        /// is called from Read12_ConnectionType and Read10_AutoConfigType.
        /// </summary>
        private global::Calvetix.ChromeleonLCDriver.Infrastructure.ConnectionInfoType Read9_ConnectionInfoType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((object)(xsiType.Name) != (object)(this.id14_ConnectionInfoType) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.ChromeleonLCDriver.Infrastructure.ConnectionInfoType o = new global::Calvetix.ChromeleonLCDriver.Infrastructure.ConnectionInfoType();
            // Parameter is created before any reading, so a ConnectionInfoType from <Connection/>
            // has an empty, non-null Parameter list.
            if ((o.Parameter == null)) {
                o.Parameter = new System.Collections.Generic.List<ConnectionParameterType>();
            }
            System.Collections.Generic.List<ConnectionParameterType> a_3_0 = o.Parameter;
            // Slot 2 belongs to Parameter, which is a list read without a flag. Slots 3 to 5 keep
            // the later single members each to one read.
            bool[] paramsRead = new bool[6];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations_4 = 0;
            int readerCount_4 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id13_ID) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.ID = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id4_NameResource) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.NameResource = this.Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((object)(this.Reader.LocalName) == (object)(this.id15_Parameter) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        if ((a_3_0 == null)) {
                            this.Reader.Skip();
                        }
                        else {
                            // Each <Parameter> child becomes one ConnectionParameterType appended
                            // in document order. Repeated Parameter elements are all kept.
                            a_3_0.Add(this.Read8_ConnectionParameterType(false, true));
                        }
                    }
                    else if (((paramsRead[3] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id16_RapidControlProtocol) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.RapidControlProtocol = this.Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (((paramsRead[4] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id17_Item) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Matched through id17_Item, whose atom is
                        // "RapidControlProtocolDescription". A renamed element would need both the
                        // InitIDs string and this branch to agree.
                        o.RapidControlProtocolDescription = this.Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else if (((paramsRead[5] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id18_IsRapidControlSharedPort) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // XmlConvert.ToBoolean accepts only "true", "false", "1" and "0", with
                        // surrounding whitespace allowed. "1" gives true, and "True" or "yes"
                        // throws FormatException.
                        o.IsRapidControlSharedPort = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":ID, :NameResource, :Parameter, :RapidControlProtocol, :RapidControlProtocolDescription, :IsRapidControlSharedPort");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ID, :NameResource, :Parameter, :RapidControlProtocol, :RapidControlProtocolDescription, :IsRapidControlSharedPort");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations_4, ref readerCount_4);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one connection parameter: ID, NameResource, the integer RapidControlParameterIndex
        /// and DefaultValue. Each is taken at most once.
        /// </summary>
        private global::Calvetix.ChromeleonLCDriver.Infrastructure.ConnectionParameterType Read8_ConnectionParameterType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((object)(xsiType.Name) != (object)(this.id19_ConnectionParameterType) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.ChromeleonLCDriver.Infrastructure.ConnectionParameterType o = new global::Calvetix.ChromeleonLCDriver.Infrastructure.ConnectionParameterType();
            bool[] paramsRead = new bool[4];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations_5 = 0;
            int readerCount_5 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id13_ID) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.ID = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id4_NameResource) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.NameResource = this.Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((paramsRead[2] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id20_RapidControlParameterIndex) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Parsed the same way as Order. An empty <RapidControlParameterIndex/>
                        // gives "" and throws, rather than leaving the default.
                        o.RapidControlParameterIndex = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((paramsRead[3] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id21_DefaultValue) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // DefaultValue is kept as raw text with no conversion, so any string,
                        // including "", is accepted here.
                        o.DefaultValue = this.Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":ID, :NameResource, :RapidControlParameterIndex, :DefaultValue");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ID, :NameResource, :RapidControlParameterIndex, :DefaultValue");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations_5, ref readerCount_5);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a RoleType with only ID and NameResource. Its loop otherwise matches the other
        /// readers exactly.
        /// </summary>
        private global::Calvetix.ChromeleonLCDriver.Infrastructure.RoleType Read11_RoleType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((object)(xsiType.Name) != (object)(this.id22_RoleType) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.ChromeleonLCDriver.Infrastructure.RoleType o = new global::Calvetix.ChromeleonLCDriver.Infrastructure.RoleType();
            // Slot 0 is ID and slot 1 is NameResource. Any other child, or a repeat of either,
            // goes to UnknownNode.
            bool[] paramsRead = new bool[2];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations_6 = 0;
            int readerCount_6 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id13_ID) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.ID = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id4_NameResource) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.NameResource = this.Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":ID, :NameResource");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ID, :NameResource");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations_6, ref readerCount_6);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an AutoConfig entry. It holds two strings, two booleans, five ComponentInfoType
        /// sub-elements read by Read2, and one ConnectionInfoType read by Read9. Each of the ten
        /// members is single-valued and guarded by its own paramsRead slot.
        /// </summary>
        private global::Calvetix.ChromeleonLCDriver.Infrastructure.AutoConfigType Read10_AutoConfigType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((object)(xsiType.Name) != (object)(this.id23_AutoConfigType) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.ChromeleonLCDriver.Infrastructure.AutoConfigType o = new global::Calvetix.ChromeleonLCDriver.Infrastructure.AutoConfigType();
            // Ten slots, one per member in the order they are tested below. There are no list
            // members in this type.
            bool[] paramsRead = new bool[10];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations_7 = 0;
            int readerCount_7 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id13_ID) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.ID = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id4_NameResource) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.NameResource = this.Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((paramsRead[2] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id24_InitiallySelected) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // InitiallySelected and UseCombinedConfig follow the XmlConvert.ToBoolean
                        // rules. An empty element such as <UseCombinedConfig/> throws instead of
                        // yielding false.
                        o.InitiallySelected = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((paramsRead[3] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id25_UseCombinedConfig) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.UseCombinedConfig = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (((paramsRead[4] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id26_AutoConfigUI) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The five UI and IF members share one reader, Read2_ComponentInfoType.
                        // Only the element name picks which property receives the result.
                        o.AutoConfigUI = this.Read2_ComponentInfoType(false, true);
                        paramsRead[4] = true;
                    }
                    else if (((paramsRead[5] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id27_OfflineAutoConfigUI) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.OfflineAutoConfigUI = this.Read2_ComponentInfoType(false, true);
                        paramsRead[5] = true;
                    }
                    else if (((paramsRead[6] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id28_AutoConfigIF) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.AutoConfigIF = this.Read2_ComponentInfoType(false, true);
                        paramsRead[6] = true;
                    }
                    else if (((paramsRead[7] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id29_PostAutoConfigUI) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.PostAutoConfigUI = this.Read2_ComponentInfoType(false, true);
                        paramsRead[7] = true;
                    }
                    else if (((paramsRead[8] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id30_PostAutoConfigIF) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.PostAutoConfigIF = this.Read2_ComponentInfoType(false, true);
                        paramsRead[8] = true;
                    }
                    else if (((paramsRead[9] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id11_Connection) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Here, too, Connection is a single ConnectionInfoType guarded by
                        // paramsRead[9]. A second Connection inside the same AutoConfig is not
                        // merged; it goes to UnknownNode.
                        o.Connection = this.Read9_ConnectionInfoType(false, true);
                        paramsRead[9] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":ID, :NameResource, :InitiallySelected, :UseCombinedConfig, :AutoConfigUI, :OfflineAutoConfigUI, :AutoConfigIF, :PostAutoConfigUI, :PostAutoConfigIF, :Connection");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ID, :NameResource, :InitiallySelected, :UseCombinedConfig, :AutoConfigUI, :OfflineAutoConfigUI, :AutoConfigIF, :PostAutoConfigUI, :PostAutoConfigIF, :Connection");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations_7, ref readerCount_7);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a ComponentInfoType of three strings: RelativeAssemblyPath, AssemblyVersion and
        /// ClassName. All are stored as text with no parsing. Each ConfigUI, StatusUI, ControlIF
        /// and similar element across the document passes through this method.
        /// </summary>
        private global::Calvetix.ChromeleonLCDriver.Infrastructure.ComponentInfoType Read2_ComponentInfoType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((object)(xsiType.Name) != (object)(this.id31_ComponentInfoType) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.ChromeleonLCDriver.Infrastructure.ComponentInfoType o = new global::Calvetix.ChromeleonLCDriver.Infrastructure.ComponentInfoType();
            bool[] paramsRead = new bool[3];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations_8 = 0;
            int readerCount_8 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id32_RelativeAssemblyPath) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // The path and version are kept as plain strings. Nothing here checks that
                        // the path exists or that the version is well formed.
                        o.RelativeAssemblyPath = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id33_AssemblyVersion) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.AssemblyVersion = this.Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((paramsRead[2] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id34_ClassName) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.ClassName = this.Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":RelativeAssemblyPath, :AssemblyVersion, :ClassName");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":RelativeAssemblyPath, :AssemblyVersion, :ClassName");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations_8, ref readerCount_8);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a CombinedModuleCategory. It holds identifying strings, two ComponentInfoType
        /// members, an AvailableType integer, and any number of SubModuleCategory children. Each
        /// SubModuleCategory child is read with the same ModuleCategoryType reader that Read13 uses
        /// for top-level ModuleCategory elements.
        /// </summary>
        private global::Calvetix.ChromeleonLCDriver.Infrastructure.CombinedModuleCategoryType Read7_CombinedModuleCategoryType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((object)(xsiType.Name) != (object)(this.id35_CombinedModuleCategoryType) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.ChromeleonLCDriver.Infrastructure.CombinedModuleCategoryType o = new global::Calvetix.ChromeleonLCDriver.Infrastructure.CombinedModuleCategoryType();
            // SubModuleCategory is created before reading, so a combined category with no
            // sub-modules still has an empty, non-null list.
            if ((o.SubModuleCategory == null)) {
                o.SubModuleCategory = new System.Collections.Generic.List<ModuleCategoryType>();
            }
            System.Collections.Generic.List<ModuleCategoryType> a_8_0 = o.SubModuleCategory;
            bool[] paramsRead = new bool[8];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations_9 = 0;
            int readerCount_9 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id13_ID) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.ID = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id36_AutoConfigID) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.AutoConfigID = this.Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((paramsRead[2] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id4_NameResource) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.NameResource = this.Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else if (((paramsRead[3] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id5_BitmapResource) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.BitmapResource = this.Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (((paramsRead[4] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id37_CombinedConfigUI) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.CombinedConfigUI = this.Read2_ComponentInfoType(false, true);
                        paramsRead[4] = true;
                    }
                    else if (((paramsRead[5] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id38_CombinedConfigIF) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.CombinedConfigIF = this.Read2_ComponentInfoType(false, true);
                        paramsRead[5] = true;
                    }
                    else if (((object)(this.Reader.LocalName) == (object)(this.id39_SubModuleCategory) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        if ((a_8_0 == null)) {
                            this.Reader.Skip();
                        }
                        else {
                            // A SubModuleCategory element is parsed exactly like a top-level
                            // ModuleCategory. It may therefore carry the full ModuleCategoryType
                            // content, including Injector and FractionCollector.
                            a_8_0.Add(this.Read6_ModuleCategoryType(false, true));
                        }
                    }
                    else if (((paramsRead[7] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id40_AvailableType) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // AvailableType uses slot 7, because slot 6 corresponds to the unflagged
                        // SubModuleCategory list. It is parsed with the same XmlConvert.ToInt32
                        // rules as Order.
                        o.AvailableType = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":ID, :AutoConfigID, :NameResource, :BitmapResource, :CombinedConfigUI, :CombinedConfigIF, :SubModuleCategory, :AvailableType");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ID, :AutoConfigID, :NameResource, :BitmapResource, :CombinedConfigUI, :CombinedConfigIF, :SubModuleCategory, :AvailableType");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations_9, ref readerCount_9);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the largest type, ModuleCategoryType. It has 21 single-valued members and four
        /// string lists. The single-valued members include eleven ComponentInfoType slots, one
        /// InjectorType and one FractionCollectorType. It is reached from Read13 for ModuleCategory
        /// and from Read7 for SubModuleCategory.
        /// </summary>
        private global::Calvetix.ChromeleonLCDriver.Infrastructure.ModuleCategoryType Read6_ModuleCategoryType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((object)(xsiType.Name) != (object)(this.id41_ModuleCategoryType) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.ChromeleonLCDriver.Infrastructure.ModuleCategoryType o = new global::Calvetix.ChromeleonLCDriver.Infrastructure.ModuleCategoryType();
            // All four driver-resource lists are created before reading, so a category with none
            // of these elements still exposes four empty lists.
            if ((o.ControlDriverResources == null)) {
                o.ControlDriverResources = new System.Collections.Generic.List<string>();
            }
            System.Collections.Generic.List<string> a_20_0 = o.ControlDriverResources;
            if ((o.ConfigDriverResources == null)) {
                o.ConfigDriverResources = new System.Collections.Generic.List<string>();
            }
            System.Collections.Generic.List<string> a_21_0 = o.ConfigDriverResources;
            if ((o.MethodDriverResources == null)) {
                o.MethodDriverResources = new System.Collections.Generic.List<string>();
            }
            System.Collections.Generic.List<string> a_22_0 = o.MethodDriverResources;
            if ((o.PretreatmentDriverResources == null)) {
                o.PretreatmentDriverResources = new System.Collections.Generic.List<string>();
            }
            System.Collections.Generic.List<string> a_23_0 = o.PretreatmentDriverResources;
            // Slots follow the order of the branches below. The four resource lists take no flags.
            // ConnectionID, Injector, FractionCollector and AvailableType use slots 21 to 24.
            bool[] paramsRead = new bool[25];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations_10 = 0;
            int readerCount_10 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id13_ID) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.ID = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id36_AutoConfigID) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.AutoConfigID = this.Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((paramsRead[2] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id4_NameResource) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.NameResource = this.Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else if (((paramsRead[3] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id5_BitmapResource) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.BitmapResource = this.Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (((paramsRead[4] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id6_Order) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Order is read with XmlConvert.ToInt32. A non-numeric or empty Order
                        // element aborts the whole document read.
                        o.Order = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (((paramsRead[5] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id42_RoleID) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.RoleID = this.Reader.ReadElementString();
                        paramsRead[5] = true;
                    }
                    else if (((paramsRead[6] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id43_ConfigUI) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Eleven ComponentInfoType members follow, each read by Read2 and each
                        // accepted once. For example, two <StatusUI> children leave the first in
                        // StatusUI and send the second to UnknownNode.
                        o.ConfigUI = this.Read2_ComponentInfoType(false, true);
                        paramsRead[6] = true;
                    }
                    else if (((paramsRead[7] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id44_SoftConfigUI) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SoftConfigUI = this.Read2_ComponentInfoType(false, true);
                        paramsRead[7] = true;
                    }
                    else if (((paramsRead[8] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id45_MethodUI) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.MethodUI = this.Read2_ComponentInfoType(false, true);
                        paramsRead[8] = true;
                    }
                    else if (((paramsRead[9] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id46_PretreatmentUI) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.PretreatmentUI = this.Read2_ComponentInfoType(false, true);
                        paramsRead[9] = true;
                    }
                    else if (((paramsRead[10] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id47_StatusUI) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.StatusUI = this.Read2_ComponentInfoType(false, true);
                        paramsRead[10] = true;
                    }
                    else if (((paramsRead[11] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id48_UnifiedStatusUI) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.UnifiedStatusUI = this.Read2_ComponentInfoType(false, true);
                        paramsRead[11] = true;
                    }
                    else if (((paramsRead[12] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id49_ConfigIF) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.ConfigIF = this.Read2_ComponentInfoType(false, true);
                        paramsRead[12] = true;
                    }
                    else if (((paramsRead[13] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id50_ControlIF) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.ControlIF = this.Read2_ComponentInfoType(false, true);
                        paramsRead[13] = true;
                    }
                    else if (((paramsRead[14] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id51_UnifiedControlIF) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.UnifiedControlIF = this.Read2_ComponentInfoType(false, true);
                        paramsRead[14] = true;
                    }
                    else if (((paramsRead[15] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id52_ProcessIF) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.ProcessIF = this.Read2_ComponentInfoType(false, true);
                        paramsRead[15] = true;
                    }
                    else if (((paramsRead[16] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id53_GenericIF) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.GenericIF = this.Read2_ComponentInfoType(false, true);
                        paramsRead[16] = true;
                    }
                    else if (((object)(this.Reader.LocalName) == (object)(this.id54_ControlDriverResources) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Each ControlDriverResources element adds one string. Two such elements
                        // yield a list of two strings in document order. The Config, Method and
                        // Pretreatment lists below follow the same rule.
                        a_20_0.Add(this.Reader.ReadElementString());
                    }
                    else if (((object)(this.Reader.LocalName) == (object)(this.id55_ConfigDriverResources) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        a_21_0.Add(this.Reader.ReadElementString());
                    }
                    else if (((object)(this.Reader.LocalName) == (object)(this.id56_MethodDriverResources) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        a_22_0.Add(this.Reader.ReadElementString());
                    }
                    else if (((object)(this.Reader.LocalName) == (object)(this.id57_PretreatmentDriverResources) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        a_23_0.Add(this.Reader.ReadElementString());
                    }
                    else if (((paramsRead[21] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id58_ConnectionID) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // ConnectionID is kept as a string. Nothing in this class links it to any
                        // Connection entry read by Read12.
                        o.ConnectionID = this.Reader.ReadElementString();
                        paramsRead[21] = true;
                    }
                    else if (((paramsRead[22] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id59_Injector) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Injector is a nested InjectorType read by Read4. It may contain its own
                        // LCWellplates element.
                        o.Injector = this.Read4_InjectorType(false, true);
                        paramsRead[22] = true;
                    }
                    else if (((paramsRead[23] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id60_FractionCollector) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // FractionCollector is read by Read5. Like Injector, it reaches
                        // LCWellplates content through Read3.
                        o.FractionCollector = this.Read5_FractionCollectorType(false, true);
                        paramsRead[23] = true;
                    }
                    else if (((paramsRead[24] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id40_AvailableType) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // AvailableType uses the atom shared with Read7. Both types therefore
                        // accept the same element name, parsed as an int.
                        o.AvailableType = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[24] = true;
                    }
                    else {
                        // The expected-names list names all 25 members. A repeated single member,
                        // an unknown name, or a known name in another namespace ends up here.
                        this.UnknownNode(((object)(o)), ":ID, :AutoConfigID, :NameResource, :BitmapResource, :Order, :RoleID, :ConfigUI, :SoftConfigUI, :MethodUI, :PretreatmentUI, :StatusUI, :UnifiedStatusUI, :ConfigIF, :ControlIF, :UnifiedControlIF, :ProcessIF, :GenericIF, :ControlDriverResources, :ConfigDriverResources, :MethodDriverResources, :PretreatmentDriverResources, :ConnectionID, :Injector, :FractionCollector, :AvailableType");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":ID, :AutoConfigID, :NameResource, :BitmapResource, :Order, :RoleID, :ConfigUI, :SoftConfigUI, :MethodUI, :PretreatmentUI, :StatusUI, :UnifiedStatusUI, :ConfigIF, :ControlIF, :UnifiedControlIF, :ProcessIF, :GenericIF, :ControlDriverResources, :ConfigDriverResources, :MethodDriverResources, :PretreatmentDriverResources, :ConnectionID, :Injector, :FractionCollector, :AvailableType");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations_10, ref readerCount_10);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a FractionCollectorType, whose only member is one LCWellplates element read by
        /// Read3.
        /// </summary>
        private global::Calvetix.ChromeleonLCDriver.Infrastructure.FractionCollectorType Read5_FractionCollectorType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((object)(xsiType.Name) != (object)(this.id61_FractionCollectorType) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.ChromeleonLCDriver.Infrastructure.FractionCollectorType o = new global::Calvetix.ChromeleonLCDriver.Infrastructure.FractionCollectorType();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations_11 = 0;
            int readerCount_11 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id62_LCWellplates) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Only the first LCWellplates child is stored. Later ones fail the
                        // paramsRead[0] test and go to UnknownNode.
                        o.LCWellplates = this.Read3_LCWellplatesType(false, true);
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":LCWellplates");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":LCWellplates");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations_11, ref readerCount_11);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an LCWellplatesType, whose only member is the XmlResource text. It is shared by
        /// Read5_FractionCollectorType and Read4_InjectorType.
        /// </summary>
        private global::Calvetix.ChromeleonLCDriver.Infrastructure.LCWellplatesType Read3_LCWellplatesType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((object)(xsiType.Name) != (object)(this.id63_LCWellplatesType) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.ChromeleonLCDriver.Infrastructure.LCWellplatesType o = new global::Calvetix.ChromeleonLCDriver.Infrastructure.LCWellplatesType();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations_12 = 0;
            int readerCount_12 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id64_XmlResource) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // XmlResource is taken as plain element text. If the element contains
                        // child elements, ReadElementString throws rather than returning that
                        // markup.
                        o.XmlResource = this.Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":XmlResource");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":XmlResource");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations_12, ref readerCount_12);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an InjectorType: an optional LCWellplates element and a HasPretreatment boolean,
        /// each taken at most once.
        /// </summary>
        private global::Calvetix.ChromeleonLCDriver.Infrastructure.InjectorType Read4_InjectorType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType 
                        && (xsiType != null))) {
                if (((object)(xsiType.Name) != (object)(this.id65_InjectorType) 
                            || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            global::Calvetix.ChromeleonLCDriver.Infrastructure.InjectorType o = new global::Calvetix.ChromeleonLCDriver.Infrastructure.InjectorType();
            bool[] paramsRead = new bool[2];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations_13 = 0;
            int readerCount_13 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id62_LCWellplates) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // Same handling as in Read5: Read3 builds the wellplate data, and the flag
                        // keeps only the first occurrence.
                        o.LCWellplates = this.Read3_LCWellplatesType(false, true);
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && (object)(this.Reader.LocalName) == (object)(this.id66_HasPretreatment) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // HasPretreatment follows the XmlConvert.ToBoolean rules: "0" gives false,
                        // and an empty element throws.
                        o.HasPretreatment = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":LCWellplates, :HasPretreatment");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":LCWellplates, :HasPretreatment");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations_13, ref readerCount_13);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Left empty; every type is resolved through direct calls among the Read methods above,
        /// not through registered callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Fills every id field with the atom from the reader's NameTable. Adding a string that is
        /// already present returns the existing instance, so these fields are the same objects the
        /// reader returns for LocalName and NamespaceURI. That identity is what makes the (object)
        /// comparisons in the Read methods valid.
        /// </summary>
        protected override void InitIDs() {
            // The order of these assignments does not matter. Each field is set once,
            // independently of the others.
            this.id60_FractionCollector = this.Reader.NameTable.Add("FractionCollector");
            this.id54_ControlDriverResources = this.Reader.NameTable.Add("ControlDriverResources");
            this.id62_LCWellplates = this.Reader.NameTable.Add("LCWellplates");
            this.id16_RapidControlProtocol = this.Reader.NameTable.Add("RapidControlProtocol");
            this.id58_ConnectionID = this.Reader.NameTable.Add("ConnectionID");
            this.id20_RapidControlParameterIndex = this.Reader.NameTable.Add("RapidControlParameterIndex");
            this.id17_Item = this.Reader.NameTable.Add("RapidControlProtocolDescription");
            this.id7_ModuleCategory = this.Reader.NameTable.Add("ModuleCategory");
            this.id59_Injector = this.Reader.NameTable.Add("Injector");
            this.id51_UnifiedControlIF = this.Reader.NameTable.Add("UnifiedControlIF");
            this.id43_ConfigUI = this.Reader.NameTable.Add("ConfigUI");
            this.id64_XmlResource = this.Reader.NameTable.Add("XmlResource");
            this.id28_AutoConfigIF = this.Reader.NameTable.Add("AutoConfigIF");
            this.id11_Connection = this.Reader.NameTable.Add("Connection");
            this.id1_PackageDefinition = this.Reader.NameTable.Add("PackageDefinition");
            this.id66_HasPretreatment = this.Reader.NameTable.Add("HasPretreatment");
            this.id57_PretreatmentDriverResources = this.Reader.NameTable.Add("PretreatmentDriverResources");
            this.id25_UseCombinedConfig = this.Reader.NameTable.Add("UseCombinedConfig");
            this.id33_AssemblyVersion = this.Reader.NameTable.Add("AssemblyVersion");
            this.id12_ConnectionType = this.Reader.NameTable.Add("ConnectionType");
            this.id15_Parameter = this.Reader.NameTable.Add("Parameter");
            this.id27_OfflineAutoConfigUI = this.Reader.NameTable.Add("OfflineAutoConfigUI");
            this.id3_PackageDefinitionType = this.Reader.NameTable.Add("PackageDefinitionType");
            this.id6_Order = this.Reader.NameTable.Add("Order");
            this.id38_CombinedConfigIF = this.Reader.NameTable.Add("CombinedConfigIF");
            this.id23_AutoConfigType = this.Reader.NameTable.Add("AutoConfigType");
            this.id39_SubModuleCategory = this.Reader.NameTable.Add("SubModuleCategory");
            this.id24_InitiallySelected = this.Reader.NameTable.Add("InitiallySelected");
            this.id5_BitmapResource = this.Reader.NameTable.Add("BitmapResource");
            this.id47_StatusUI = this.Reader.NameTable.Add("StatusUI");
            this.id61_FractionCollectorType = this.Reader.NameTable.Add("FractionCollectorType");
            this.id8_CombinedModuleCategory = this.Reader.NameTable.Add("CombinedModuleCategory");
            this.id26_AutoConfigUI = this.Reader.NameTable.Add("AutoConfigUI");
            this.id56_MethodDriverResources = this.Reader.NameTable.Add("MethodDriverResources");
            this.id42_RoleID = this.Reader.NameTable.Add("RoleID");
            this.id52_ProcessIF = this.Reader.NameTable.Add("ProcessIF");
            this.id18_IsRapidControlSharedPort = this.Reader.NameTable.Add("IsRapidControlSharedPort");
            this.id45_MethodUI = this.Reader.NameTable.Add("MethodUI");
            this.id21_DefaultValue = this.Reader.NameTable.Add("DefaultValue");
            // The namespace atom stored here is the value every NamespaceURI and xsi:type
            // Namespace test in this class compares against by reference.
            this.id2_Item = this.Reader.NameTable.Add("");
            this.id63_LCWellplatesType = this.Reader.NameTable.Add("LCWellplatesType");
            this.id9_AutoConfig = this.Reader.NameTable.Add("AutoConfig");
            this.id22_RoleType = this.Reader.NameTable.Add("RoleType");
            this.id65_InjectorType = this.Reader.NameTable.Add("InjectorType");
            this.id4_NameResource = this.Reader.NameTable.Add("NameResource");
            this.id48_UnifiedStatusUI = this.Reader.NameTable.Add("UnifiedStatusUI");
            this.id10_Role = this.Reader.NameTable.Add("Role");
            this.id19_ConnectionParameterType = this.Reader.NameTable.Add("ConnectionParameterType");
            this.id13_ID = this.Reader.NameTable.Add("ID");
            this.id46_PretreatmentUI = this.Reader.NameTable.Add("PretreatmentUI");
            this.id14_ConnectionInfoType = this.Reader.NameTable.Add("ConnectionInfoType");
            this.id41_ModuleCategoryType = this.Reader.NameTable.Add("ModuleCategoryType");
            this.id36_AutoConfigID = this.Reader.NameTable.Add("AutoConfigID");
            this.id31_ComponentInfoType = this.Reader.NameTable.Add("ComponentInfoType");
            this.id49_ConfigIF = this.Reader.NameTable.Add("ConfigIF");
            this.id37_CombinedConfigUI = this.Reader.NameTable.Add("CombinedConfigUI");
            this.id32_RelativeAssemblyPath = this.Reader.NameTable.Add("RelativeAssemblyPath");
            this.id55_ConfigDriverResources = this.Reader.NameTable.Add("ConfigDriverResources");
            this.id30_PostAutoConfigIF = this.Reader.NameTable.Add("PostAutoConfigIF");
            this.id34_ClassName = this.Reader.NameTable.Add("ClassName");
            this.id50_ControlIF = this.Reader.NameTable.Add("ControlIF");
            this.id53_GenericIF = this.Reader.NameTable.Add("GenericIF");
            this.id44_SoftConfigUI = this.Reader.NameTable.Add("SoftConfigUI");
            this.id29_PostAutoConfigUI = this.Reader.NameTable.Add("PostAutoConfigUI");
            this.id40_AvailableType = this.Reader.NameTable.Add("AvailableType");
            this.id35_CombinedModuleCategoryType = this.Reader.NameTable.Add("CombinedModuleCategoryType");
        }
    }
}

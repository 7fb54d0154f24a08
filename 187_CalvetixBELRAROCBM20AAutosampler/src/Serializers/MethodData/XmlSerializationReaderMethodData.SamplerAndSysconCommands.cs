/*
 * Turns XML elements into the time-program command objects for ovens, the autosampler, the system
 * controller and the UV detector plot, all read through the shared Reader. Each reader method
 * takes isNullable and checkType: with checkType it reads xsi:type first, and the base-type
 * readers hand off to a subtype reader chosen by that name, passing checkType false so the type is
 * not checked twice. Leaf readers create the object, send non-xmlns attributes and unexpected
 * child nodes to UnknownNode, and fill at most one integer property from a child element. Every
 * name check compares the id fields with reader strings by reference.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;
    using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Each idNNN string field is compared by reference with Reader.LocalName,
        /// Reader.NamespaceURI or the parts of the xsi:type name. A field therefore matches only
        /// when it holds the very string instance the reader hands back; a field with equal text
        /// but a different instance never matches.
        /// </summary>
        private string id185_OvenC_Command_ValveL_Position;
        
        private string id165_OvenD_Command_LinearTemp;
        
        private string id164_OvenB_Command_LinearTemp;
        
        /// <summary>
        /// id279_Power, like id278_Event and id280_Purge, is a child element name; the system
        /// controller readers turn such a child into an int property on the command object.
        /// </summary>
        private string id279_Power;
        
        private string id153_Syscon_Command_Purge;

        private string id178_OvenC_Command_Temperature;
        
        private string id186_OvenB_Command_ValveL_Position;
        
        private string id156_Syscon_Command_Event;
        
        private string id163_OvenA_Command_LinearTemp;
        
        private string id168_OvenD_Command_ValveR_Position;
        
        private string id167_Oven_Command_ValveR_Position;
        
        private string id172_Oven_Command_Off;
        
        private string id177_Oven_Command_Temperature;
        
        private string id158_Autosampler_Command_Inject;
        
        /// <summary>
        /// id280_Purge is the only child name Read121_Syscon_Command_Purge accepts; every other
        /// child of a purge element is reported as unknown.
        /// </summary>
        private string id280_Purge;
        
        private string id150_UVD_DetA_Command_SPD_Plot;
        
        private string id154_Syscon_Command_Start;
        
        private string id161_Oven_Command;
        
        private string id170_OvenA_Command_ValveR_Position;
        
        private string id175_OvenC_Command_Off;
        
        private string id155_Syscon_Command_Power;
        
        private string id184_OvenD_Command_ValveL_Position;
        
        private string id181_OvenB_Command_Temperature;
        
        private string id157_Autosampler_Command;
        
        private string id183_OvenA_Command_ValveL_Position;
        
        private string id179_OvenD_Command_Temperature;
        
        /// <summary>
        /// id2_Item is the namespace paired with every name check in these methods, for xsi:type
        /// namespaces and child element namespaces alike. An element whose name matches but whose
        /// namespace instance differs falls through to UnknownNode or to
        /// CreateUnknownTypeException.
        /// </summary>
        private string id2_Item;
        
        private string id180_OvenA_Command_Temperature;
        
        private string id176_OvenB_Command_Off;
        
        private string id159_Autosampler_Command_Spurge;
        
        private string id182_Oven_Command_ValveL_Position;
        
        private string id152_Syscon_Command_Stop;
        
        private string id148_UVD_Command_SPD_Plot;
        
        private string id174_OvenD_Command_Off;
        
        private string id162_Oven_Command_LinearTemp;
        
        private string id169_OvenC_Command_ValveR_Position;
        
        private string id166_OvenC_Command_LinearTemp;
        
        private string id173_OvenA_Command_Off;
        
        private string id171_OvenB_Command_ValveR_Position;
        
        private string id149_UVD_DetB_Command_SPD_Plot;
        
        /// <summary>
        /// id278_Event is matched against Reader.LocalName in Read118_Syscon_Command_Event to find
        /// the one child whose text becomes the Event property.
        /// </summary>
        private string id278_Event;
        
        private string id151_Syscon_Command;
        
        private string id160_Autosampler_Command_Rinse;

        /// <summary>
        /// Reads an oven command, which may arrive as the base type or as one of the oven subtypes
        /// named in xsi:type. A missing xsi:type, or one equal to the base name, builds a plain
        /// Oven_Command here. Any other listed name in the item namespace picks that subtype's
        /// reader, and an unlisted name throws. For example, an xsi:type matching
        /// id181_OvenB_Command_Temperature returns Read91_OvenB_Command_Temperature(isNullable,
        /// false), so that reader skips its own type check.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command Read113_Oven_Command(bool isNullable, bool checkType) {
            // xsi:type is read only when the caller asks for a type check. Subtype readers called
            // from a dispatch get checkType false and so leave type null.
            System.Xml.XmlQualifiedName type = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            // The nil check is made up front, but its result is acted on only after the xsi:type
            // dispatch. A nil element that carries a subtype name therefore still goes to that
            // subtype's reader along with isNullable.
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (type != null))) {
                // The outer test is true when either the name or the namespace differs from the
                // base type. Only then are the subtype names tried, one after another.
                if (((object)(type.Name) != (object)(this.id161_Oven_Command)) || ((object)(type.Namespace) != (object)(this.id2_Item))) {
                    // LinearTemp subtypes come first, then ValveR_Position, Off, Temperature and
                    // ValveL_Position. Each branch returns at once, so the code after this block
                    // is reached only for the base type or when no type was read.
                    if (((object)(type.Name) == (object)(this.id162_Oven_Command_LinearTemp)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read98_Oven_Command_LinearTemp(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id163_OvenA_Command_LinearTemp)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read110_OvenA_Command_LinearTemp(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id164_OvenB_Command_LinearTemp)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read108_OvenB_Command_LinearTemp(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id165_OvenD_Command_LinearTemp)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read104_OvenD_Command_LinearTemp(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id166_OvenC_Command_LinearTemp)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read99_OvenC_Command_LinearTemp(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id167_Oven_Command_ValveR_Position)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read95_Oven_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id168_OvenD_Command_ValveR_Position)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read107_OvenD_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id169_OvenC_Command_ValveR_Position)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read102_OvenC_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id170_OvenA_Command_ValveR_Position)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read97_OvenA_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id171_OvenB_Command_ValveR_Position)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read96_OvenB_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id172_Oven_Command_Off)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read92_Oven_Command_Off(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id173_OvenA_Command_Off)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read112_OvenA_Command_Off(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id174_OvenD_Command_Off)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read105_OvenD_Command_Off(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id175_OvenC_Command_Off)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read100_OvenC_Command_Off(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id176_OvenB_Command_Off)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read93_OvenB_Command_Off(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id177_Oven_Command_Temperature)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read90_Oven_Command_Temperature(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id178_OvenC_Command_Temperature)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read111_OvenC_Command_Temperature(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id179_OvenD_Command_Temperature)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read103_OvenD_Command_Temperature(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id180_OvenA_Command_Temperature)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read94_OvenA_Command_Temperature(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id181_OvenB_Command_Temperature)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read91_OvenB_Command_Temperature(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id182_Oven_Command_ValveL_Position)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read88_Oven_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id183_OvenA_Command_ValveL_Position)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read109_OvenA_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id184_OvenD_Command_ValveL_Position)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read106_OvenD_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id185_OvenC_Command_ValveL_Position)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read101_OvenC_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id186_OvenB_Command_ValveL_Position)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read89_OvenB_Command_ValveL_Position(isNullable, false);
                    }
                    // A name that matches none of the listed oven types, or a listed name in
                    // another namespace, ends the read with the exception built by
                    // CreateUnknownTypeException.
                    throw CreateUnknownTypeException(type);
                }
            }
            // Only at this point does a nil base-type element yield null, instead of an empty
            // Oven_Command.
            if (isNull) {
                return null;
            }
            // Oven_Command has no members read here. The object is returned as constructed, and
            // the rest of the method only walks past the element's attributes and content.
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command();
            // Every attribute except namespace declarations goes to UnknownNode, which hands it to
            // the serializer's unknown-node handling. xmlns attributes are passed over because
            // they only declare prefixes.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            // The Reader must move back from the last attribute to the element before
            // IsEmptyElement and ReadStartElement are used, because both act on the element node.
            Reader.MoveToElement();
            // A self-closing element has no end tag, so Skip consumes it whole and ReadEndElement
            // must not be called for it.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // ReadStartElement steps past the start tag. MoveToContent then skips whitespace,
            // comments and processing instructions up to the first child node or the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // readerCount16 and whileIterations15 are passed to CheckReaderCount on each pass, so
            // the base class can catch a loop that no longer advances the Reader.
            int readerCount16 = 0;
            int whileIterations15 = this.ReaderCount;
            // The loop stops at this element's end tag or at NodeType None, so reaching the end of
            // the input also ends it.
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                // Both branches do the same thing. No child is expected, so every child element,
                // text or other node goes to UnknownNode with an empty list of expected names, and
                // UnknownNode moves the Reader past it.
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount16, ref whileIterations15);
            }
            // ReadEndElement consumes the closing tag, which leaves the caller's Reader on
            // whatever follows this element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an autosampler rinse command, a leaf type with no subtypes and no members read
        /// from XML. With checkType, any xsi:type other than id160_Autosampler_Command_Rinse in the
        /// item namespace throws instead of dispatching. The rest follows the same attribute,
        /// empty-element and child-skipping steps as Read113_Oven_Command.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse Read114_Autosampler_Command_Rinse(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName type = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (type != null))) {
                // A different name or a different namespace is enough to reject the element,
                // because there is no subtype to fall back to.
                if (((object)(type.Name) != (object)(this.id160_Autosampler_Command_Rinse)) || ((object)(type.Namespace) != (object)(this.id2_Item))) {
                    throw CreateUnknownTypeException(type);
                }
            }
            // Because there is no dispatch, a nil rinse element returns null straight after the
            // type check.
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse();
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty rinse element returns the new object unchanged, with only the values its
            // constructor sets.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount17 = 0;
            int whileIterations16 = this.ReaderCount;
            // Any child node, element or not, is passed to UnknownNode, and nothing is stored on
            // o.
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount17, ref whileIterations16);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an autosampler Spurge command in the same way as
        /// Read114_Autosampler_Command_Rinse. It differs only in the xsi:type name it accepts and
        /// the object it creates.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge Read115_Autosampler_Command_Spurge(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName type = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (type != null))) {
                // The dispatch in Read117_Autosampler_Command calls this with checkType false, so
                // this check applies only to callers that pass true.
                if (((object)(type.Name) != (object)(this.id159_Autosampler_Command_Spurge)) || ((object)(type.Namespace) != (object)(this.id2_Item))) {
                    throw CreateUnknownTypeException(type);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge();
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // Self-closing Spurge elements skip the content loop entirely.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount18 = 0;
            int whileIterations17 = this.ReaderCount;
            // The loop keeps no state besides the progress counters, because the Spurge type has
            // no members read from XML.
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount18, ref whileIterations17);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an autosampler Inject command. Like the other autosampler leaves, it reads no
        /// members, so the result carries only what its constructor sets.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject Read116_Autosampler_Command_Inject(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName type = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (type != null))) {
                // An xsi:type naming the base Autosampler_Command is rejected here too. Only the
                // Inject name in the item namespace passes.
                if (((object)(type.Name) != (object)(this.id158_Autosampler_Command_Inject)) || ((object)(type.Namespace) != (object)(this.id2_Item))) {
                    throw CreateUnknownTypeException(type);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject();
            // Attributes on the Inject element, apart from xmlns declarations, are reported and
            // not stored.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount19 = 0;
            int whileIterations18 = this.ReaderCount;
            // Each pass must move the Reader forward through UnknownNode or MoveToContent;
            // CheckReaderCount relies on that progress.
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount19, ref whileIterations18);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the autosampler command base type and routes to the Inject, Spurge or Rinse reader
        /// when xsi:type names one of them. For example, an xsi:type matching
        /// id159_Autosampler_Command_Spurge in the item namespace returns
        /// Read115_Autosampler_Command_Spurge(isNullable, false). With no xsi:type, or with
        /// checkType false, a plain Autosampler_Command is built here.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command Read117_Autosampler_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName type = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (type != null))) {
                // The subtype names are tried only after the base name fails, in the order Inject,
                // Spurge, Rinse.
                if (((object)(type.Name) != (object)(this.id157_Autosampler_Command)) || ((object)(type.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(type.Name) == (object)(this.id158_Autosampler_Command_Inject)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read116_Autosampler_Command_Inject(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id159_Autosampler_Command_Spurge)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read115_Autosampler_Command_Spurge(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id160_Autosampler_Command_Rinse)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read114_Autosampler_Command_Rinse(isNullable, false);
                    }
                    // A name outside the three autosampler subtypes is rejected rather than read
                    // as the base type; this includes an oven or system controller type name.
                    throw CreateUnknownTypeException(type);
                }
            }
            if (isNull) {
                return null;
            }
            // The base autosampler command, like its subtypes, gets no members from XML in this
            // method.
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command();
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount20 = 0;
            int whileIterations19 = this.ReaderCount;
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount20, ref whileIterations19);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a system controller event command, the first reader here that fills a member. One
        /// child element whose name and namespace match id278_Event and id2_Item is parsed as an
        /// int into Event. For example, a child with the text 5 sets Event to 5; a second matching
        /// child is sent to UnknownNode, and text such as 5.0 makes XmlConvert.ToInt32 throw.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event Read118_Syscon_Command_Event(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName type = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (type != null))) {
                // Event has no subtypes, so a mismatched xsi:type throws instead of dispatching.
                if (((object)(type.Name) != (object)(this.id156_Syscon_Command_Event)) || ((object)(type.Namespace) != (object)(this.id2_Item))) {
                    throw CreateUnknownTypeException(type);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event();
            // paramsRead[0] records whether Event has been set. Only the first matching child is
            // read, and any repeat is treated as unknown.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty event element returns o without reading Event, so the property keeps
            // whatever value its constructor gives it.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount21 = 0;
            int whileIterations20 = this.ReaderCount;
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The name test is skipped once paramsRead[0] is set. The Event child may
                    // appear before or after unknown children.
                    if (((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(this.id278_Event))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // ReadElementString reads the element's text and moves past its end tag.
                        // XmlConvert.ToInt32 parses that text culture-invariantly and throws on
                        // empty, non-integer or out-of-range text, such as 2147483648.
                        o.Event = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // ":Event" is the expected-element list passed along for unknown-node
                        // reporting; it names the one child this type accepts.
                        UnknownNode(((object)(o)), ":Event");
                    }
                }
                else {
                    // Text, CDATA and other non-element nodes between children are reported and
                    // skipped as well.
                    UnknownNode(((object)(o)), ":Event");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount21, ref whileIterations20);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a system controller power command. It mirrors Read118_Syscon_Command_Event, with
        /// id279_Power as the child name and Power as the int property set from it.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power Read119_Syscon_Command_Power(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName type = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (type != null))) {
                if (((object)(type.Name) != (object)(this.id155_Syscon_Command_Power)) || ((object)(type.Namespace) != (object)(this.id2_Item))) {
                    throw CreateUnknownTypeException(type);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power();
            // There is one flag, because Power is the only member this reader fills.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty power element leaves Power unread and returns immediately.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount22 = 0;
            int whileIterations21 = this.ReaderCount;
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Suppose a matching child has the text 1: Power becomes 1 and paramsRead[0]
                    // is set. A later matching child with the text 0 then goes to UnknownNode, and
                    // Power stays 1.
                    if (((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(this.id279_Power))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Leading and trailing whitespace around the number is accepted, while an
                        // element with no text throws a FormatException.
                        o.Power = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        // Children with any other name, or the right name in another namespace,
                        // are reported with ":Power" as the expected name.
                        UnknownNode(((object)(o)), ":Power");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":Power");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount22, ref whileIterations21);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a system controller start command, which has no members read from XML. Attributes
        /// and children are reported as unknown, and the object is returned as constructed.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start Read120_Syscon_Command_Start(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName type = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (type != null))) {
                // Start has no subtypes, so only its own name in the item namespace passes the
                // type check.
                if (((object)(type.Name) != (object)(this.id154_Syscon_Command_Start)) || ((object)(type.Namespace) != (object)(this.id2_Item))) {
                    throw CreateUnknownTypeException(type);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start();
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount23 = 0;
            int whileIterations22 = this.ReaderCount;
            // Because Start has no members, no paramsRead array is needed and every child is
            // unknown.
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount23, ref whileIterations22);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a system controller purge command. It fills the int Purge property from the first
        /// child whose name matches id280_Purge in the item namespace.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge Read121_Syscon_Command_Purge(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName type = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (type != null))) {
                if (((object)(type.Name) != (object)(this.id153_Syscon_Command_Purge)) || ((object)(type.Namespace) != (object)(this.id2_Item))) {
                    throw CreateUnknownTypeException(type);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge();
            // paramsRead[0] guards Purge against being overwritten by a repeated child.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount24 = 0;
            int whileIterations23 = this.ReaderCount;
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // The flag is tested first, so after the first Purge child the name comparison
                    // is skipped and any further child goes to UnknownNode.
                    if (((!paramsRead[0] && ((object)(Reader.LocalName) == (object)(this.id280_Purge))) 
                                && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // An out-of-range value throws OverflowException and non-numeric text
                        // throws FormatException, and either one stops the whole read.
                        o.Purge = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), ":Purge");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":Purge");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount24, ref whileIterations23);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a system controller stop command, a memberless leaf handled like
        /// Read120_Syscon_Command_Start.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop Read122_Syscon_Command_Stop(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName type = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (type != null))) {
                // Stop is accepted under its own name only, so a base Syscon_Command name on this
                // call throws.
                if (((object)(type.Name) != (object)(this.id152_Syscon_Command_Stop)) || ((object)(type.Namespace) != (object)(this.id2_Item))) {
                    throw CreateUnknownTypeException(type);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop();
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount25 = 0;
            int whileIterations24 = this.ReaderCount;
            // Every child of a stop element is unknown, because the type has no members to fill.
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount25, ref whileIterations24);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the system controller command base type. When xsi:type names one of the five
        /// subtypes, it routes to that subtype's reader, trying Stop, Purge, Start, Power and Event
        /// in that order. For example, an xsi:type matching id155_Syscon_Command_Power returns
        /// Read119_Syscon_Command_Power(isNullable, false), and that reader then parses the Power
        /// child.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command Read123_Syscon_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName type = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (type != null))) {
                // The subtypes are considered only when the element is not typed as the base
                // Syscon_Command in the item namespace.
                if (((object)(type.Name) != (object)(this.id151_Syscon_Command)) || ((object)(type.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(type.Name) == (object)(this.id152_Syscon_Command_Stop)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read122_Syscon_Command_Stop(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id153_Syscon_Command_Purge)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read121_Syscon_Command_Purge(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id154_Syscon_Command_Start)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read120_Syscon_Command_Start(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id155_Syscon_Command_Power)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read119_Syscon_Command_Power(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id156_Syscon_Command_Event)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read118_Syscon_Command_Event(isNullable, false);
                    }
                    // An unlisted name, such as an autosampler or oven type, ends the read with an
                    // unknown-type exception.
                    throw CreateUnknownTypeException(type);
                }
            }
            if (isNull) {
                return null;
            }
            // A base Syscon_Command reads no members, so children such as Power or Event under an
            // untyped element are sent to UnknownNode and not parsed.
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command();
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount26 = 0;
            int whileIterations25 = this.ReaderCount;
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount26, ref whileIterations25);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the detector A SPD plot command, a leaf with no members read from XML. It follows
        /// the same type, nil, attribute and child steps as the other memberless readers.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot Read125_UVD_DetA_Command_SPD_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName type = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (type != null))) {
                // Any xsi:type other than the detector A name in the item namespace throws,
                // because there is no further subtype.
                if (((object)(type.Name) != (object)(this.id150_UVD_DetA_Command_SPD_Plot)) || ((object)(type.Namespace) != (object)(this.id2_Item))) {
                    throw CreateUnknownTypeException(type);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot();
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount27 = 0;
            int whileIterations26 = this.ReaderCount;
            // The content loop only drains unknown nodes until the end tag.
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount27, ref whileIterations26);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the detector B SPD plot command in the same way as the detector A reader,
        /// accepting only id149_UVD_DetB_Command_SPD_Plot as its type name.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot Read141_UVD_DetB_Command_SPD_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName type = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (type != null))) {
                // Read124_UVD_Command_SPD_Plot calls this with checkType false, so this check runs
                // only for callers that pass true.
                if (((object)(type.Name) != (object)(this.id149_UVD_DetB_Command_SPD_Plot)) || ((object)(type.Namespace) != (object)(this.id2_Item))) {
                    throw CreateUnknownTypeException(type);
                }
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot();
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount28 = 0;
            int whileIterations27 = this.ReaderCount;
            // Child nodes are reported and skipped, and nothing is stored on the detector B
            // object.
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount28, ref whileIterations27);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the UV detector SPD plot base command and routes to the detector B or detector A
        /// reader when xsi:type names one of them. The detector B name is tested first. An untyped
        /// or base-typed element becomes a plain UVD_Command_SPD_Plot.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot Read124_UVD_Command_SPD_Plot(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName type = (checkType ? this.GetXsiType() : null);
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && (type != null))) {
                // The subtype checks run only when the element is not typed as the base SPD plot
                // command in the item namespace.
                if (((object)(type.Name) != (object)(this.id148_UVD_Command_SPD_Plot)) || ((object)(type.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(type.Name) == (object)(this.id149_UVD_DetB_Command_SPD_Plot)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read141_UVD_DetB_Command_SPD_Plot(isNullable, false);
                    }
                    if (((object)(type.Name) == (object)(this.id150_UVD_DetA_Command_SPD_Plot)) && ((object)(type.Namespace) == (object)(this.id2_Item))) {
                        return this.Read125_UVD_DetA_Command_SPD_Plot(isNullable, false);
                    }
                    // A name that matches neither detector subtype is rejected, not read as the
                    // base type.
                    throw CreateUnknownTypeException(type);
                }
            }
            // A nil base-typed element yields null here, after the dispatch has had its chance.
            if (isNull) {
                return null;
            }
            // The base plot command gets no members from XML; only its constructor's values reach
            // the caller.
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot();
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount29 = 0;
            int whileIterations28 = this.ReaderCount;
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)), "");
                }
                else {
                    UnknownNode(((object)(o)), "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount29, ref whileIterations28);
            }
            // The end tag is consumed so the caller continues with the next sibling of this
            // element.
            ReadEndElement();
            return o;
        }
    }
}

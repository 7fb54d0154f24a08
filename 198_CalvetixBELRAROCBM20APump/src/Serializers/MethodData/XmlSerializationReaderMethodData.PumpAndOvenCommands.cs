/*
 * Reads pump and oven time-program commands from XML into TimeProgramData objects, one private
 * reader method per type, on top of XmlSerializationReader. The readers for the base types
 * Pump_Command, Oven_Command_ValveL_Position and Oven_Command_Temperature look at xsi:type and
 * hand a recognised derived type to its own reader with checkType false. Every other reader here
 * accepts only its own type name. Each reader runs the same steps: type check, nil check, object
 * creation, attribute reporting, an empty-element shortcut, a loop over child nodes, then the end
 * tag. Valve-position types fill an int Rvl, temperature types fill a double Temperature, and the
 * Off and Pump readers take no child data at all.
 */
using System.Xml.Serialization;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData
{
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
    {
        //
        // Pump_Command
        //
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command Read82_Pump_Command(bool isNullable, bool checkType)
        {
            // When checkType is false, xsi:type is never read and xmlQualifiedName stays null, so
            // the type test below is skipped. The dispatch calls in this file pass false because
            // the type has already been settled by then.
            System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
            bool flag = false;
            // With isNullable set, ReadNull reports whether the element is marked xsi:nil="true".
            // The result is held in flag and acted on only after the type check, so a nil element
            // carrying a foreign xsi:type still reaches the dispatch or the exception.
            if (isNullable) flag = this.ReadNull();
            // Names are compared as object references, not by text, so a match needs the very
            // string instances held in the id fields. This block is entered only when xsi:type is
            // present and names something other than Pump_Command itself.
            if (checkType && !(xmlQualifiedName == null) && ((object)xmlQualifiedName.Name != (object)this.id144_Pump_Command || (object)xmlQualifiedName.Namespace != (object)this.id2_Item))
            {
                // Each recognised derived type goes to its own reader with checkType false, and
                // isNullable is passed on unchanged. The derived object is returned typed as
                // Pump_Command.
                if ((object)xmlQualifiedName.Name == (object)this.id145_Pump_Command_SolenoidValve && (object)xmlQualifiedName.Namespace == (object)this.id2_Item)
                    return this.Read77_Pump_Command_SolenoidValve(isNullable, false);
                if ((object)xmlQualifiedName.Name == (object)this.id146_Pump_Command_SolenoidValveA && (object)xmlQualifiedName.Namespace == (object)this.id2_Item)
                    return this.Read81_Pump_Command_SolenoidValveA(isNullable, false);
                if ((object)xmlQualifiedName.Name == (object)this.id147_Pump_Command_SolenoidValveC && (object)xmlQualifiedName.Namespace == (object)this.id2_Item)
                    return this.Read80_Pump_Command_SolenoidValveC(isNullable, false);
                if ((object)xmlQualifiedName.Name == (object)this.id148_Pump_Command_SolenoidValveB && (object)xmlQualifiedName.Namespace == (object)this.id2_Item)
                    return this.Read79_Pump_Command_SolenoidValveB(isNullable, false);
                if ((object)xmlQualifiedName.Name == (object)this.id149_Pump_Command_SolenoidValveD && (object)xmlQualifiedName.Namespace == (object)this.id2_Item)
                    return this.Read78_Pump_Command_SolenoidValveD(isNullable, false);
                // An xsi:type that names neither Pump_Command nor one of the five listed
                // SolenoidValve types ends the read with an exception.
                throw this.CreateUnknownTypeException(xmlQualifiedName);
            }
            // A nil element yields null rather than an empty object. This line is reached only
            // when xsi:type was absent, unchecked or exactly Pump_Command.
            if (flag) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command pump_Command = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command();
            // Pump_Command reads no members from attributes, so every attribute except a namespace
            // declaration is handed to UnknownNode.
            while (this.Reader.MoveToNextAttribute())
                if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode((object)pump_Command);
            // MoveToElement brings the reader back from the last attribute to the element node,
            // where IsEmptyElement and ReadStartElement expect it.
            this.Reader.MoveToElement();
            // A self-closing element such as <Pump_Command/> has no content and no end tag. Skip
            // steps past it, and the new object is returned in its constructor state.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return pump_Command;
            }
            // ReadStartElement consumes the start tag. MoveToContent then skips whitespace,
            // comments and processing instructions, so the loop test sees a meaningful node.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int num = 0;
            // num and ReaderCount are working state for CheckReaderCount, which lets the base
            // class notice a loop pass that left the reader where it was instead of spinning
            // forever.
            int ReaderCount = base.ReaderCount;
            // The loop stops at this element's own end tag, or at NodeType None when the input
            // runs out.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                // Pump_Command accepts no child content, so elements and text alike go to
                // UnknownNode with an empty list of expected names. The two branches therefore act
                // the same.
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                    this.UnknownNode((object)pump_Command, "");
                else
                    this.UnknownNode((object)pump_Command, "");
                this.Reader.MoveToContent();
                base.CheckReaderCount(ref num, ref ReaderCount);
            }
            // ReadEndElement consumes the closing tag and leaves the reader on whatever follows
            // this element, ready for the caller.
            this.ReadEndElement();
            return pump_Command;
        }

        //
        // OvenB_Command_ValveL_Position
        //
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position Read84_OvenB_Command_ValveL_Position(bool isNullable, bool checkType)
        {
            // This leaf type has no derived types to hand off to, so any xsi:type other than its
            // own name and namespace is rejected at once.
            System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (checkType && !(xmlQualifiedName == null) && ((object)xmlQualifiedName.Name != (object)this.id143_OvenB_Command_ValveL_Position || (object)xmlQualifiedName.Namespace != (object)this.id2_Item))
                throw this.CreateUnknownTypeException(xmlQualifiedName);
            if (flag) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position ovenB_Command_ValveL_Position = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position();
            // flagArray[0] records whether Rvl has been read. The first Rvl element wins, and any
            // later duplicate goes to UnknownNode instead of overwriting it.
            bool[] flagArray = new bool[1];
            while (this.Reader.MoveToNextAttribute())
                if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode((object)ovenB_Command_ValveL_Position);
            this.Reader.MoveToElement();
            // For an empty element, Rvl keeps its constructor default and flagArray[0] stays
            // false.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return ovenB_Command_ValveL_Position;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int num = 0;
            int ReaderCount = base.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                // Any child element other than a first Rvl, and any non-element node such as stray
                // text, is reported to UnknownNode. The ":Rvl" argument lists the only element
                // this type accepts.
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // A child is taken as Rvl only if no Rvl has been read yet and its local name
                    // and namespace are the same string instances as id232_Rvl and id2_Item.
                    if (!flagArray[0] && (object)this.Reader.LocalName == (object)this.id232_Rvl && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        ((Oven_Command_ValveL_Position)ovenB_Command_ValveL_Position).Rvl = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // The assignment above reads the text with ReadElementString, which also
                        // moves past the child's end tag, and converts it with XmlConvert.ToInt32.
                        // "12" gives 12, while "12.0" or "3000000000" throws before this flag is
                        // set. The cast to Oven_Command_ValveL_Position sets Rvl through that base
                        // type.
                        flagArray[0] = true;
                    }
                    else
                        this.UnknownNode((object)ovenB_Command_ValveL_Position, ":Rvl");
                }
                else
                    this.UnknownNode((object)ovenB_Command_ValveL_Position, ":Rvl");
                // MoveToContent runs after either branch, so trivia between children never reaches
                // the element test.
                this.Reader.MoveToContent();
                base.CheckReaderCount(ref num, ref ReaderCount);
            }
            // The caller gets the object with Rvl taken from the first matching child, or left at
            // its default when none was present.
            this.ReadEndElement();
            return ovenB_Command_ValveL_Position;
        }

        //
        // OvenC_Command_ValveL_Position
        //
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position Read96_OvenC_Command_ValveL_Position(bool isNullable, bool checkType)
        {
            // Follows the same sequence as the OvenB valve-position reader. Only the accepted type
            // name, id142_OvenC_Command_ValveL_Position, and the created type differ.
            System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
            bool flag = false;
            // When isNullable is false, no nil check is made and flag stays false, so an element
            // marked xsi:nil is read like any other.
            if (isNullable) flag = this.ReadNull();
            if (checkType && !(xmlQualifiedName == null) && ((object)xmlQualifiedName.Name != (object)this.id142_OvenC_Command_ValveL_Position || (object)xmlQualifiedName.Namespace != (object)this.id2_Item))
                throw this.CreateUnknownTypeException(xmlQualifiedName);
            if (flag) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position ovenC_Command_ValveL_Position = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position();
            // One slot is enough because Rvl is the only child element this type reads.
            bool[] flagArray = new bool[1];
            while (this.Reader.MoveToNextAttribute())
                if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode((object)ovenC_Command_ValveL_Position);
            this.Reader.MoveToElement();
            // <OvenC_Command_ValveL_Position/> returns an object whose Rvl was never assigned.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return ovenC_Command_ValveL_Position;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int num = 0;
            int ReaderCount = base.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Example: children <Rvl>3</Rvl><Rvl>5</Rvl> leave Rvl at 3. The second one
                    // fails the !flagArray[0] test and is reported as unknown.
                    if (!flagArray[0] && (object)this.Reader.LocalName == (object)this.id232_Rvl && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        ((Oven_Command_ValveL_Position)ovenC_Command_ValveL_Position).Rvl = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                        this.UnknownNode((object)ovenC_Command_ValveL_Position, ":Rvl");
                }
                else
                    this.UnknownNode((object)ovenC_Command_ValveL_Position, ":Rvl");
                this.Reader.MoveToContent();
                // num and ReaderCount are locals, so a nested read inside this loop keeps its own
                // progress check without disturbing this one.
                base.CheckReaderCount(ref num, ref ReaderCount);
            }
            // If the loop ended on NodeType None because the input was cut short, ReadEndElement
            // finds no closing tag to consume.
            this.ReadEndElement();
            return ovenC_Command_ValveL_Position;
        }

        //
        // OvenD_Command_ValveL_Position
        //
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position Read101_OvenD_Command_ValveL_Position(bool isNullable, bool checkType)
        {
            // id141_OvenD_Command_ValveL_Position is the only type name accepted here. The base
            // reader forwards to this method with checkType false, and then this test does not
            // run.
            System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (checkType && !(xmlQualifiedName == null) && ((object)xmlQualifiedName.Name != (object)this.id141_OvenD_Command_ValveL_Position || (object)xmlQualifiedName.Namespace != (object)this.id2_Item))
                throw this.CreateUnknownTypeException(xmlQualifiedName);
            // The null return happens before any object is built, so a nil element creates no
            // OvenD instance.
            if (flag) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position();
            // The Rvl guard starts false for every call, since each element read gets its own
            // array.
            bool[] flagArray = new bool[1];
            while (this.Reader.MoveToNextAttribute())
                if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode((object)o);
            this.Reader.MoveToElement();
            // An empty element skips the child loop entirely, so Rvl is never parsed and cannot
            // throw.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int num = 0;
            int ReaderCount = base.ReaderCount;
            // Each pass handles exactly one node: an Rvl child, an unknown element or a
            // non-element node.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Namespace matters as well as local name. An Rvl child in any namespace other
                    // than id2_Item is treated as unknown.
                    if (!flagArray[0] && (object)this.Reader.LocalName == (object)this.id232_Rvl && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        ((Oven_Command_ValveL_Position)o).Rvl = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // The flag is set only after the conversion has returned, so a malformed
                        // value aborts the read instead of marking Rvl as filled.
                        flagArray[0] = true;
                    }
                    else
                        this.UnknownNode((object)o, ":Rvl");
                }
                else
                    this.UnknownNode((object)o, ":Rvl");
                this.Reader.MoveToContent();
                base.CheckReaderCount(ref num, ref ReaderCount);
            }
            // Closing tag consumed. The reader now sits after this element for the calling reader.
            this.ReadEndElement();
            return o;
        }

        //
        // OvenA_Command_ValveL_Position
        //
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position Read104_OvenA_Command_ValveL_Position(bool isNullable, bool checkType)
        {
            // Mirrors the other leaf valve-position readers, with
            // id140_OvenA_Command_ValveL_Position as the only accepted xsi:type.
            System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (checkType && !(xmlQualifiedName == null) && ((object)xmlQualifiedName.Name != (object)this.id140_OvenA_Command_ValveL_Position || (object)xmlQualifiedName.Namespace != (object)this.id2_Item))
                throw this.CreateUnknownTypeException(xmlQualifiedName);
            // With isNullable true and xsi:nil="true", the method returns null here, even when
            // checkType is false.
            if (flag) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position();
            // Guards against a repeated Rvl child. Only the first is stored.
            bool[] flagArray = new bool[1];
            while (this.Reader.MoveToNextAttribute())
                if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode((object)o);
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int num = 0;
            int ReaderCount = base.ReaderCount;
            // The loop ends at the end tag of this element. Nested children are consumed inside
            // the loop, so their end tags never stop it.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Reference comparison on LocalName and NamespaceURI depends on the reader
                    // returning the same string instances held in the id fields.
                    if (!flagArray[0] && (object)this.Reader.LocalName == (object)this.id232_Rvl && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        ((Oven_Command_ValveL_Position)o).Rvl = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Assigned through the Oven_Command_ValveL_Position cast. An integer value
                        // such as "-1" is accepted as is, because no range is checked here.
                        flagArray[0] = true;
                    }
                    else
                        this.UnknownNode((object)o, ":Rvl");
                }
                else
                    this.UnknownNode((object)o, ":Rvl");
                this.Reader.MoveToContent();
                base.CheckReaderCount(ref num, ref ReaderCount);
            }
            // After ReadEndElement the next sibling, or the parent's end tag, is current for the
            // caller.
            this.ReadEndElement();
            return o;
        }

        //
        // Oven_Command_ValveL_Position
        //
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position Read83_Oven_Command_ValveL_Position(bool isNullable, bool checkType)
        {
            // This base reader takes its own type name and also hands off four derived
            // valve-position types, each to a dedicated reader.
            System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            // The branch is entered only when xsi:type differs from Oven_Command_ValveL_Position
            // in name or namespace. Within it, each derived name is tried in turn, and no two can
            // both match.
            if (checkType && !(xmlQualifiedName == null) && ((object)xmlQualifiedName.Name != (object)this.id139_Oven_Command_ValveL_Position || (object)xmlQualifiedName.Namespace != (object)this.id2_Item))
            {
                // A result from a derived reader is returned immediately, so none of the parsing
                // below runs for derived types.
                if ((object)xmlQualifiedName.Name == (object)this.id140_OvenA_Command_ValveL_Position && (object)xmlQualifiedName.Namespace == (object)this.id2_Item)
                    return this.Read104_OvenA_Command_ValveL_Position(isNullable, false);
                if ((object)xmlQualifiedName.Name == (object)this.id141_OvenD_Command_ValveL_Position && (object)xmlQualifiedName.Namespace == (object)this.id2_Item)
                    return this.Read101_OvenD_Command_ValveL_Position(isNullable, false);
                if ((object)xmlQualifiedName.Name == (object)this.id142_OvenC_Command_ValveL_Position && (object)xmlQualifiedName.Namespace == (object)this.id2_Item)
                    return this.Read96_OvenC_Command_ValveL_Position(isNullable, false);
                if ((object)xmlQualifiedName.Name == (object)this.id143_OvenB_Command_ValveL_Position && (object)xmlQualifiedName.Namespace == (object)this.id2_Item)
                    return this.Read84_OvenB_Command_ValveL_Position(isNullable, false);
                // Any other xsi:type, such as a temperature or Off type, is rejected rather than
                // read as a valve position.
                throw this.CreateUnknownTypeException(xmlQualifiedName);
            }
            // A nil element without a derived xsi:type gives null.
            if (flag) return null;
            // Reached when xsi:type was absent, unchecked or exactly the base name, so a plain
            // Oven_Command_ValveL_Position is built.
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position();
            bool[] flagArray = new bool[1];
            while (this.Reader.MoveToNextAttribute())
                if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode((object)o);
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int num = 0;
            int ReaderCount = base.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Same single-Rvl rule as the derived readers: the first matching child sets
                    // the value and later ones are reported.
                    if (!flagArray[0] && (object)this.Reader.LocalName == (object)this.id232_Rvl && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        // No cast is needed here because o already has the type that declares Rvl.
                        // ReadElementString throws if the Rvl child contains nested elements
                        // instead of text.
                        o.Rvl = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                        this.UnknownNode((object)o, ":Rvl");
                }
                else
                    this.UnknownNode((object)o, ":Rvl");
                this.Reader.MoveToContent();
                base.CheckReaderCount(ref num, ref ReaderCount);
            }
            // Consumes the end tag, whichever concrete type was built.
            this.ReadEndElement();
            return o;
        }

        //
        // OvenB_Command_Temperature
        //
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature Read86_OvenB_Command_Temperature(bool isNullable, bool checkType)
        {
            // Same sequence as the valve-position leaf readers, but the accepted type is
            // id138_OvenB_Command_Temperature and the single child is Temperature.
            System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            // A mismatched name or namespace in xsi:type throws. There is no fallback to the base
            // temperature type.
            if (checkType && !(xmlQualifiedName == null) && ((object)xmlQualifiedName.Name != (object)this.id138_OvenB_Command_Temperature || (object)xmlQualifiedName.Namespace != (object)this.id2_Item))
                throw this.CreateUnknownTypeException(xmlQualifiedName);
            if (flag) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature ovenB_Command_Temperature = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature();
            // flagArray[0] marks that Temperature has been read, so a repeated Temperature child
            // is reported instead of replacing the first value.
            bool[] flagArray = new bool[1];
            while (this.Reader.MoveToNextAttribute())
                if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode((object)ovenB_Command_Temperature);
            this.Reader.MoveToElement();
            // An empty element returns the object with Temperature at its constructor default.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return ovenB_Command_Temperature;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int num = 0;
            int ReaderCount = base.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // The child is matched by its local name and namespace instances,
                    // id226_Temperature and id2_Item, and only while the flag is still false.
                    if (!flagArray[0] && (object)this.Reader.LocalName == (object)this.id226_Temperature && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        ((Oven_Command_Temperature)ovenB_Command_Temperature).Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                        this.UnknownNode((object)ovenB_Command_Temperature, ":Temperature");
                }
                else
                    this.UnknownNode((object)ovenB_Command_Temperature, ":Temperature");
                this.Reader.MoveToContent();
                // Runs after every pass, including passes that only reported an unknown node.
                base.CheckReaderCount(ref num, ref ReaderCount);
            }
            // Consumes this element's end tag before the object is handed back.
            this.ReadEndElement();
            return ovenB_Command_Temperature;
        }

        //
        // OvenA_Command_Temperature
        //
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature Read89_OvenA_Command_Temperature(bool isNullable, bool checkType)
        {
            // id137_OvenA_Command_Temperature is the only xsi:type this reader accepts when
            // checkType is true.
            System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (checkType && !(xmlQualifiedName == null) && ((object)xmlQualifiedName.Name != (object)this.id137_OvenA_Command_Temperature || (object)xmlQualifiedName.Namespace != (object)this.id2_Item))
                throw this.CreateUnknownTypeException(xmlQualifiedName);
            // A nil element ends the read with null before any object or attribute is touched.
            if (flag) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature ovenA_Command_Temperature = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature();
            // Tracks only Temperature, the single child element this type reads.
            bool[] flagArray = new bool[1];
            while (this.Reader.MoveToNextAttribute())
                if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode((object)ovenA_Command_Temperature);
            this.Reader.MoveToElement();
            // <OvenA_Command_Temperature/> yields an object whose Temperature was never parsed.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return ovenA_Command_Temperature;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int num = 0;
            int ReaderCount = base.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Example: <Temperature>35</Temperature><Temperature>50</Temperature> stores
                    // 35. The second child fails the flag test and goes to UnknownNode with
                    // ":Temperature".
                    if (!flagArray[0] && (object)this.Reader.LocalName == (object)this.id226_Temperature && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        ((Oven_Command_Temperature)ovenA_Command_Temperature).Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                        this.UnknownNode((object)ovenA_Command_Temperature, ":Temperature");
                }
                else
                    this.UnknownNode((object)ovenA_Command_Temperature, ":Temperature");
                this.Reader.MoveToContent();
                base.CheckReaderCount(ref num, ref ReaderCount);
            }
            // With the end tag consumed, the reader is on the next node after this element.
            this.ReadEndElement();
            return ovenA_Command_Temperature;
        }

        //
        // OvenD_Command_Temperature
        //
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature Read98_OvenD_Command_Temperature(bool isNullable, bool checkType)
        {
            // Leaf reader for id136_OvenD_Command_Temperature. When called from the base
            // temperature reader, checkType is false and this test is skipped.
            System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (checkType && !(xmlQualifiedName == null) && ((object)xmlQualifiedName.Name != (object)this.id136_OvenD_Command_Temperature || (object)xmlQualifiedName.Namespace != (object)this.id2_Item))
                throw this.CreateUnknownTypeException(xmlQualifiedName);
            if (flag) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature ovenD_Command_Temperature = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature();
            // A fresh guard array for each element read keeps the duplicate rule local to this
            // element.
            bool[] flagArray = new bool[1];
            while (this.Reader.MoveToNextAttribute())
                if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode((object)ovenD_Command_Temperature);
            this.Reader.MoveToElement();
            // An empty element skips the loop, so no number conversion is attempted.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return ovenD_Command_Temperature;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int num = 0;
            int ReaderCount = base.ReaderCount;
            // Runs until this element's end tag, or until NodeType None when the input is
            // exhausted.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // A Temperature child in another namespace fails the NamespaceURI test and is
                    // reported as unknown.
                    if (!flagArray[0] && (object)this.Reader.LocalName == (object)this.id226_Temperature && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        ((Oven_Command_Temperature)ovenD_Command_Temperature).Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        // No range check is made on the converted value. Any double XmlConvert
                        // accepts, including "NaN", is stored.
                        flagArray[0] = true;
                    }
                    else
                        this.UnknownNode((object)ovenD_Command_Temperature, ":Temperature");
                }
                else
                    this.UnknownNode((object)ovenD_Command_Temperature, ":Temperature");
                this.Reader.MoveToContent();
                base.CheckReaderCount(ref num, ref ReaderCount);
            }
            // Consumes the closing tag of the OvenD temperature element.
            this.ReadEndElement();
            return ovenD_Command_Temperature;
        }

        //
        // OvenC_Command_Temperature
        //
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature Read106_OvenC_Command_Temperature(bool isNullable, bool checkType)
        {
            // Follows the OvenD temperature reader step for step, accepting only
            // id135_OvenC_Command_Temperature.
            System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (checkType && !(xmlQualifiedName == null) && ((object)xmlQualifiedName.Name != (object)this.id135_OvenC_Command_Temperature || (object)xmlQualifiedName.Namespace != (object)this.id2_Item))
                throw this.CreateUnknownTypeException(xmlQualifiedName);
            // null is returned only when isNullable is true and the element is marked nil.
            if (flag) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature();
            // The single flag enforces that the first Temperature child wins.
            bool[] flagArray = new bool[1];
            while (this.Reader.MoveToNextAttribute())
                if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode((object)o);
            this.Reader.MoveToElement();
            // The empty-element shortcut returns o without reading any child.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int num = 0;
            int ReaderCount = base.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // An element counts as Temperature only while the flag is false and both name
                    // and namespace match by reference.
                    if (!flagArray[0] && (object)this.Reader.LocalName == (object)this.id226_Temperature && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        ((Oven_Command_Temperature)o).Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        // The value text has already been consumed by ReadElementString, so
                        // MoveToContent below starts from the node after the child's end tag.
                        flagArray[0] = true;
                    }
                    else
                        this.UnknownNode((object)o, ":Temperature");
                }
                else
                    this.UnknownNode((object)o, ":Temperature");
                this.Reader.MoveToContent();
                base.CheckReaderCount(ref num, ref ReaderCount);
            }
            // Closing tag consumed. o goes back to the caller, often the base temperature reader.
            this.ReadEndElement();
            return o;
        }

        //
        // Oven_Command_Temperature
        //
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature Read85_Oven_Command_Temperature(bool isNullable, bool checkType)
        {
            // Base temperature reader: accepts its own type name and hands off the four derived
            // temperature types.
            System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            // The dispatch block runs only when xsi:type is present and differs from
            // Oven_Command_Temperature.
            if (checkType && !(xmlQualifiedName == null) && ((object)xmlQualifiedName.Name != (object)this.id134_Oven_Command_Temperature || (object)xmlQualifiedName.Namespace != (object)this.id2_Item))
            {
                // Derived readers get checkType false, so they skip their own xsi:type test.
                // isNullable is passed through unchanged.
                if ((object)xmlQualifiedName.Name == (object)this.id135_OvenC_Command_Temperature && (object)xmlQualifiedName.Namespace == (object)this.id2_Item)
                    return this.Read106_OvenC_Command_Temperature(isNullable, false);
                if ((object)xmlQualifiedName.Name == (object)this.id136_OvenD_Command_Temperature && (object)xmlQualifiedName.Namespace == (object)this.id2_Item)
                    return this.Read98_OvenD_Command_Temperature(isNullable, false);
                if ((object)xmlQualifiedName.Name == (object)this.id137_OvenA_Command_Temperature && (object)xmlQualifiedName.Namespace == (object)this.id2_Item)
                    return this.Read89_OvenA_Command_Temperature(isNullable, false);
                if ((object)xmlQualifiedName.Name == (object)this.id138_OvenB_Command_Temperature && (object)xmlQualifiedName.Namespace == (object)this.id2_Item)
                    return this.Read86_OvenB_Command_Temperature(isNullable, false);
                // Any other type name throws, including a valve-position or Off type placed where
                // a temperature command is expected.
                throw this.CreateUnknownTypeException(xmlQualifiedName);
            }
            // Reached only for an absent, unchecked or exact base xsi:type. A nil element then
            // gives null.
            if (flag) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature();
            // Same duplicate guard as the derived temperature readers.
            bool[] flagArray = new bool[1];
            while (this.Reader.MoveToNextAttribute())
                if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode((object)o);
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int num = 0;
            int ReaderCount = base.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Matches a Temperature child in the id2_Item namespace while none has been
                    // read yet.
                    if (!flagArray[0] && (object)this.Reader.LocalName == (object)this.id226_Temperature && (object)this.Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        // Assigned directly because o already has the declaring type. "-5.25"
                        // gives -5.25, and an empty element text throws a FormatException.
                        o.Temperature = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                        this.UnknownNode((object)o, ":Temperature");
                }
                else
                    this.UnknownNode((object)o, ":Temperature");
                this.Reader.MoveToContent();
                base.CheckReaderCount(ref num, ref ReaderCount);
            }
            // Consumes the end tag of the base temperature element.
            this.ReadEndElement();
            return o;
        }

        //
        // OvenB_Command_Off
        //
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off Read88_OvenB_Command_Off(bool isNullable, bool checkType)
        {
            // id133_OvenB_Command_Off is the only type accepted. There are no derived types to
            // hand off to.
            System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (checkType && !(xmlQualifiedName == null) && ((object)xmlQualifiedName.Name != (object)this.id133_OvenB_Command_Off || (object)xmlQualifiedName.Namespace != (object)this.id2_Item))
                throw this.CreateUnknownTypeException(xmlQualifiedName);
            // A nil element returns null rather than an Off command object.
            if (flag) return null;
            // No flag array is allocated because this type reads no child elements.
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off ovenB_Command_Off = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off();
            while (this.Reader.MoveToNextAttribute())
                if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode((object)ovenB_Command_Off);
            this.Reader.MoveToElement();
            // The usual form of this command is an empty element, which returns the new object
            // straight after Skip.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return ovenB_Command_Off;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int num = 0;
            int ReaderCount = base.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                // Every child node, element or not, is reported with an empty expected-name list.
                // None of them changes the object.
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                    this.UnknownNode((object)ovenB_Command_Off, "");
                else
                    this.UnknownNode((object)ovenB_Command_Off, "");
                this.Reader.MoveToContent();
                base.CheckReaderCount(ref num, ref ReaderCount);
            }
            // Consumes the end tag after any unexpected children have been reported.
            this.ReadEndElement();
            return ovenB_Command_Off;
        }

        //
        // OvenC_Command_Off
        //
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off Read95_OvenC_Command_Off(bool isNullable, bool checkType)
        {
            // Same structure as the OvenB Off reader, accepting only id132_OvenC_Command_Off.
            System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (checkType && !(xmlQualifiedName == null) && ((object)xmlQualifiedName.Name != (object)this.id132_OvenC_Command_Off || (object)xmlQualifiedName.Namespace != (object)this.id2_Item))
                throw this.CreateUnknownTypeException(xmlQualifiedName);
            // With isNullable false, the nil check never runs, so this return cannot happen.
            if (flag) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off ovenC_Command_Off = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off();
            while (this.Reader.MoveToNextAttribute())
                if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode((object)ovenC_Command_Off);
            this.Reader.MoveToElement();
            // For <OvenC_Command_Off/>, Skip moves past the element and the default object is
            // returned.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return ovenC_Command_Off;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int num = 0;
            int ReaderCount = base.ReaderCount;
            // The loop only drains unexpected content. The object is never changed inside it.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                    this.UnknownNode((object)ovenC_Command_Off, "");
                else
                    this.UnknownNode((object)ovenC_Command_Off, "");
                this.Reader.MoveToContent();
                // The progress check runs on every pass, even though no data is ever stored.
                base.CheckReaderCount(ref num, ref ReaderCount);
            }
            // Consumes the OvenC Off end tag.
            this.ReadEndElement();
            return ovenC_Command_Off;
        }

        //
        // OvenD_Command_Off
        //
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off Read100_OvenD_Command_Off(bool isNullable, bool checkType)
        {
            // Leaf reader for id131_OvenD_Command_Off. Any other xsi:type throws.
            System.Xml.XmlQualifiedName xmlQualifiedName = (checkType ? this.GetXsiType() : null);
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if (checkType && !(xmlQualifiedName == null) && ((object)xmlQualifiedName.Name != (object)this.id131_OvenD_Command_Off || (object)xmlQualifiedName.Namespace != (object)this.id2_Item))
                throw this.CreateUnknownTypeException(xmlQualifiedName);
            // null is returned only for an element marked nil when isNullable is true.
            if (flag) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off ovenD_Command_Off = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off();
            // Attributes carry nothing for this type and are reported one by one.
            while (this.Reader.MoveToNextAttribute())
                if (!this.IsXmlnsAttribute(this.Reader.Name)) this.UnknownNode((object)ovenD_Command_Off);
            this.Reader.MoveToElement();
            // An empty element is the only form that produces no UnknownNode reports apart from
            // stray attributes.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return ovenD_Command_Off;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int num = 0;
            int ReaderCount = base.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                // Child elements and text are both reported and skipped. The returned object
                // equals a freshly constructed OvenD_Command_Off.
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                    this.UnknownNode((object)ovenD_Command_Off, "");
                else
                    this.UnknownNode((object)ovenD_Command_Off, "");
                this.Reader.MoveToContent();
                base.CheckReaderCount(ref num, ref ReaderCount);
            }
            // Consumes the closing tag and returns the object to the caller.
            this.ReadEndElement();
            return ovenD_Command_Off;
        }
    }
}

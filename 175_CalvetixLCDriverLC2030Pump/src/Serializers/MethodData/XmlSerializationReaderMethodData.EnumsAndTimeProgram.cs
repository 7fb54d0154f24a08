/*
 * Turns XML back into pump method objects. Three methods map element text to enum values and throw
 * for any text they do not list. Read212_TimeProgramData builds a TimeProgramData from the element
 * the shared Reader is on. It reads its Time, Command and Comment children in any order, and
 * leaves the reader past the element's end. Names are checked against the id fields by object
 * reference, so a name matches only when it is the same string instance as the field.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System.Xml;
    using System.Xml.Serialization;
    using static Calvetix.LCDriver.LC2030.Pump.MethodData;
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// The match is exact and case-sensitive: "Water" gives Water, while "water" or " Water"
        /// reaches the default branch and throws with the text and the enum type.
        /// </summary>
        Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition Read215_EnumCompressibilityComposition(string s) {
            switch (s) {
                case "Water": return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Water;
                case "Acetonitrile": return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Acetonitrile;
                case "Methanol": return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Methanol;
                case "Ethanol": return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Ethanol;
                case "Propan_2_ol": return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Propan_2_ol;
                case "Hexane": return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Hexane;
                case "Heptane": return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Heptane;
                case "Cyclohexane": return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Cyclohexane;
                case "EthylAcetate": return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.EthylAcetate;
                case "Chloroform": return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Chloroform;
                case "Benzene": return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Benzene;
                case "Userdefined": return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Userdefined;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition));
            }
        }

        Calvetix.LCDriver.LC2030.Pump.MethodData.EnumValvePosition Read214_EnumValvePosition(string s) {
            switch (s) {
                case "Side_1": return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumValvePosition.Side_1;
                case "Side_2": return Calvetix.LCDriver.LC2030.Pump.MethodData.EnumValvePosition.Side_2;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.LC2030.Pump.MethodData.EnumValvePosition));
            }
        }

        /// <summary>
        /// The enum type returned here comes from ConfigData, unlike the two MethodData readers
        /// above it.
        /// </summary>
        Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort Read213_EnumMobilePhasePort(string s) {
            switch (s) {
                case "A": return Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.A;
                case "B": return Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.B;
                case "C": return Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.C;
                case "D": return Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.D;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort));
            }
        }

        /// <summary>
        /// When isNullable is true, an xsi:nil element yields null. When checkType is true, any
        /// xsi:type other than TimeProgramData in the id2_Item namespace is rejected.
        /// </summary>
        Calvetix.LCDriver.CommonData.TimeProgramData Read212_TimeProgramData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            // The empty branch accepts a missing xsi:type or an exact match; every other type
            // throws.
            if (xsiType == null || (((object)xsiType.Name == (object)id29_TimeProgramData) && ((object)xsiType.Namespace == (object)id2_Item))) {
            }
            else
                throw CreateUnknownTypeException(xsiType);
            }
            // Null is returned only after the type check, so a nil element with a wrong xsi:type
            // still throws.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData o = new Calvetix.LCDriver.CommonData.TimeProgramData();
            // One flag each for Time, Command and Comment. A second Time element fails its test
            // and goes to UnknownNode instead of overwriting the first value.
            bool[] paramsRead = new bool[3];
            while (Reader.MoveToNextAttribute()) {
                // xmlns declarations are allowed; every other attribute is passed to UnknownNode.
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            // The reader must return from the attributes to the element before IsEmptyElement is
            // tested.
            Reader.MoveToElement();
            // An empty element such as <TimeProgramData/> yields a default-constructed object with
            // no member set.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations10 = 0;
            int readerCount10 = ReaderCount;
            // The loop stops at the parent's end tag, or at None when input runs out.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id77_Time) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert uses XML number format, so "1.5" gives 1.5 while "1,5"
                        // throws.
                        o.Time = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id78_Command) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // The nested command is read with isNullable false and checkType true, so
                        // its xsi:type is validated there.
                        o.Command = Read211_CommandBase(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id79_Comment) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Comment = Reader.ReadElementString();
                        paramsRead[2] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Time, :Command, :Comment");
                    }
                }
                else {
                    // Text and other non-element content between the children is reported the same
                    // way as an unexpected element.
                    UnknownNode((object)o, ":Time, :Command, :Comment");
                }
                Reader.MoveToContent();
                // This lets the base reader detect a pass that did not move the reader forward.
                CheckReaderCount(ref whileIterations10, ref readerCount10);
            }
            // This consumes the closing tag, leaving the reader on the node after this element for
            // the caller.
            ReadEndElement();
            return o;
        }
    }
}

/*
 * Reads XML method-data elements into FLD_Command objects and into valve-position command objects
 * for valves B, C and D, where each valve has a base reader and two alternate readers chosen by
 * xsi:type. Every ReadNN method follows the same order: optionally fetch xsi:type and xsi:nil,
 * hand off to a more specific reader when xsi:type names another known type, otherwise construct
 * the object, report stray attributes, then walk child nodes up to the end tag. The valve readers
 * fill one integer Valve member from the first Valve child element, while the plain FLD_Command
 * path maps no attributes or children at all. Every name test compares object references against
 * the string fields below, so those fields and the names the reader returns must be the very same
 * string instances.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.Xml;
    using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
    
    
    /// <summary>
    /// Derives from XmlSerializationReader so that the ReadNN methods can use its Reader property
    /// and its GetXsiType, ReadNull, UnknownNode, CheckReaderCount, ReadEndElement and
    /// CreateUnknownTypeException helpers. A caller reading a valve command goes through the base
    /// reader for that valve, which may pass control sideways to one of its alternate readers.
    /// </summary>
    public class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Like the other idNNN fields, holds a name string that is compared by reference, not by
        /// text, against xsi:type names or element names. This one is among the type names that
        /// Read64_FLD_Command tests, and a match sends reading to Read28_Item.
        /// </summary>
        private string id235_Item;
        
        private string id262_Item;
        
        private string id241_Item;
        
        private string id247_Item;
        
        private string id206_Item;
        
        private string id254_FLD_DetA_Command_Mark;
        
        private string id220_FLD_Command_Gain;
        
        private string id261_FLD_DetA_Command_Sensitivity;
        
        private string id263_Item;
        
        private string id225_Item;
        
        private string id228_FLD_DetA_Command_Response;
        
        private string id248_Item;
        
        private string id222_FLD_DetA_Command_Gain;
        
        private string id226_FLD_Command_Response;
        
        private string id218_Item;
        
        /// <summary>
        /// Type name under which Read69_Subcon_Command_ValveB_Position keeps reading the element
        /// itself; id202_Item and id203_Item are the two names it hands off to other readers.
        /// </summary>
        private string id201_Subcon_Command_ValveB_Position;
        
        private string id237_Item;
        
        private string id233_Item;
        
        private string id249_Item;
        
        private string id257_FLD_DetB_Command_Zero;
        
        private string id227_FLD_DetB_Command_Response;
        
        private string id240_Item;
        
        private string id255_FLD_DetB_Command_Mark;
        
        private string id234_Item;
        
        private string id216_Item;
        
        private string id239_Item;
        
        private string id212_FLD_DetB_Command_RF_Plot;
        
        private string id252_Item;
        
        private string id209_Item;
        
        private string id221_FLD_DetB_Command_Gain;
        
        private string id259_FLD_Command_Sensitivity;
        
        private string id236_Item;
        
        private string id211_FLD_Command_RF_Plot;
        
        private string id230_FLD_DetB_Command_Lamp;
        
        private string id215_Item;
        
        private string id217_FLD_Command_AnalogOutput1Range;
        
        private string id224_Item;
        
        private string id246_Item;
        
        private string id253_FLD_Command_Mark;
        
        private string id203_Item;
        
        private string id223_Item;
        
        private string id219_Item;
        
        private string id229_FLD_Command_Lamp;
        
        private string id264_Item;
        
        /// <summary>
        /// Namespace that every type and element check in this class requires alongside the name.
        /// An xsi:type with a matching name in a different namespace fails the match, and a Valve
        /// element in another namespace is treated as unknown.
        /// </summary>
        private string id2_Item;
        
        private string id232_Item;
        
        private string id250_Item;
        
        private string id244_Item;
        
        private string id238_Item;
        
        private string id260_FLD_DetB_Command_Sensitivity;
        
        /// <summary>
        /// Type name under which Read64_FLD_Command reads the element as a plain FLD_Command
        /// instead of dispatching to a subtype reader.
        /// </summary>
        private string id210_FLD_Command;
        
        private string id251_Item;
        
        private string id243_Item;
        
        private string id245_Item;
        
        private string id213_FLD_DetA_Command_RF_Plot;
        
        private string id214_FLD_Command_AnalogOutput2Range;
        
        private string id231_FLD_DetA_Command_Lamp;
        
        private string id202_Item;
        
        /// <summary>
        /// Local name of the only child element that the valve readers accept; all nine valve
        /// readers compare against this same field.
        /// </summary>
        private string id272_Valve;
        
        /// <summary>
        /// Type name under which Read67_Subcon_Command_ValveD_Position reads the element itself;
        /// id205_Item and id206_Item select its two alternate readers.
        /// </summary>
        private string id204_Subcon_Command_ValveD_Position;
        
        private string id205_Item;
        
        /// <summary>
        /// Type name under which Read65_Subcon_Command_ValveC_Position reads the element itself;
        /// id208_Item and id209_Item select its two alternate readers.
        /// </summary>
        private string id207_Subcon_Command_ValveC_Position;
        
        private string id242_Item;
        
        private string id258_FLD_DetA_Command_Zero;
        
        private string id208_Item;
        
        private string id256_FLD_Command_Zero;
        
        /// <summary>
        /// Reads an FLD_Command element. isNullable lets an xsi:nil element yield null, and
        /// checkType turns on xsi:type dispatch to the many command subtype readers. Every dispatch
        /// call passes checkType as false, so the chosen reader neither fetches xsi:type again nor
        /// dispatches a second time.
        /// </summary>
        private FLD_Command Read64_FLD_Command(bool isNullable, bool checkType) {
            // The xsi:type is fetched only when checkType is set. With checkType false, xsiType
            // stays null and the whole type-check block below is skipped.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull runs before any dispatch, but its result is acted on only after the type
            // checks. An unknown xsi:type therefore throws even on a nil element.
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Negated match: this branch is entered when the xsi:type is anything other than
                // FLD_Command in the id2_Item namespace. Name and namespace are compared as object
                // references, so a string with equal text but a different instance counts as
                // different.
                if ((((System.Object)(xsiType.Name) != (System.Object)(this.id210_FLD_Command)) 
                            || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item)))) {
                    // Each test below has the form (name differs OR namespace differs) == false,
                    // which by De Morgan means that name and namespace both match. For example, a
                    // name that is the id211 instance in the id2_Item namespace makes both
                    // inequalities false, the OR false and the comparison true, so Read44 is
                    // called. The tests run in order and the first matching pair wins.
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id211_FLD_Command_RF_Plot)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        // isNullable is passed on unchanged while checkType is forced to false, so
                        // the subtype reader applies the same nil rule but no further type
                        // dispatch.
                        return this.Read44_FLD_Command_RF_Plot(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id212_FLD_DetB_Command_RF_Plot)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read62_FLD_DetB_Command_RF_Plot(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id213_FLD_DetA_Command_RF_Plot)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read45_FLD_DetA_Command_RF_Plot(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id214_FLD_Command_AnalogOutput2Range)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read42_FLD_Command_AnalogOutput2Range(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id215_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read61_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id216_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read43_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id217_FLD_Command_AnalogOutput1Range)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read40_FLD_Command_AnalogOutput1Range(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id218_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read60_Item(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id219_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read41_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id220_FLD_Command_Gain)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read38_FLD_Command_Gain(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id221_FLD_DetB_Command_Gain)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read58_FLD_DetB_Command_Gain(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id222_FLD_DetA_Command_Gain)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read39_FLD_DetA_Command_Gain(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id223_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read36_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id224_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read57_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id225_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read37_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id226_FLD_Command_Response)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read34_FLD_Command_Response(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id227_FLD_DetB_Command_Response)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read56_FLD_DetB_Command_Response(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id228_FLD_DetA_Command_Response)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read35_FLD_DetA_Command_Response(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id229_FLD_Command_Lamp)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read32_FLD_Command_Lamp(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id230_FLD_DetB_Command_Lamp)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read55_FLD_DetB_Command_Lamp(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id231_FLD_DetA_Command_Lamp)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read33_FLD_DetA_Command_Lamp(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id232_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read30_Item(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id233_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read54_Item(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id234_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read31_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id235_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read28_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id236_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read53_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id237_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read29_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id238_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read26_Item(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id239_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read52_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id240_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read27_Item(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id241_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read24_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id242_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read51_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id243_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read25_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id244_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read22_Item(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id245_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read50_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id246_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read23_Item(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id247_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read20_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id248_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read49_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id249_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read21_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id250_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read18_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id251_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read48_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id252_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read19_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id253_FLD_Command_Mark)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read16_FLD_Command_Mark(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id254_FLD_DetA_Command_Mark)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read46_FLD_DetA_Command_Mark(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id255_FLD_DetB_Command_Mark)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read17_FLD_DetB_Command_Mark(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id256_FLD_Command_Zero)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read14_FLD_Command_Zero(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id257_FLD_DetB_Command_Zero)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read63_FLD_DetB_Command_Zero(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id258_FLD_DetA_Command_Zero)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read15_FLD_DetA_Command_Zero(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id259_FLD_Command_Sensitivity)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read12_FLD_Command_Sensitivity(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id260_FLD_DetB_Command_Sensitivity)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read59_FLD_DetB_Command_Sensitivity(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id261_FLD_DetA_Command_Sensitivity)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read13_FLD_DetA_Command_Sensitivity(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id262_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return this.Read10_Item(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id263_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read47_Item(isNullable, false)));
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id264_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        return ((FLD_Command)(this.Read11_Item(isNullable, false)));
                    }
                    // Reached when xsi:type names a type outside every tested pair, including a
                    // known name in a foreign namespace. CreateUnknownTypeException builds the
                    // exception that is thrown here, so no FLD_Command is produced.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element without a dispatching xsi:type yields null. With isNullable false,
            // isNull stays false and an object is always built.
            if (isNull) {
                return null;
            }
            // Plain FLD_Command path. The object is created before any content is read so that
            // UnknownNode can be told which object the stray nodes belong to.
            FLD_Command o = new FLD_Command();
            // FLD_Command maps no attributes here, so every attribute other than a namespace
            // declaration is reported through UnknownNode. xmlns attributes are passed over
            // silently.
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {

                    this.UnknownNode(((object)(o)));
                }
            }
            // Moves the reader back from the last attribute to the element node, which
            // IsEmptyElement and ReadStartElement need as their starting point.
            this.Reader.MoveToElement();
            // A self-closing element has no content and no end tag to consume. Skip moves past it,
            // and the object is returned as constructed.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Consumes the start tag. MoveToContent then steps over whitespace, comments and
            // processing instructions to the first meaningful node.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // These two counters feed CheckReaderCount, which lets the base class detect loop
            // iterations that no longer move the reader forward, so a stuck loop does not spin
            // forever.
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // The loop ends at the element's end tag, or at end of input (NodeType None) if the
            // document stops early.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                // Both branches make the same call, because FLD_Command maps no child content.
                // Child elements and text alike are handed to UnknownNode, which also consumes
                // them.
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                // Called once per pass, after MoveToContent, so the check sees the reader position
                // after each node has been consumed.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag and leaves the reader on whatever follows the FLD_Command
            // element, ready for the caller.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a SubconB_Command_ValveC_Position element. Unlike the base readers, it accepts
        /// only its own xsi:type and never dispatches. Read65_Subcon_Command_ValveC_Position calls
        /// it with checkType false after matching id209_Item.
        /// </summary>
        private SubconB_Command_ValveC_Position Read66_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // With checkType on, any xsi:type other than id209_Item in id2_Item throws. An
                // absent xsi:type (null) passes, and the element is read as this type.
                if ((((System.Object)(xsiType.Name) != (System.Object)(this.id209_Item)) 
                            || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // The object is built even if the element turns out to have no Valve child, in which
            // case Valve keeps whatever value the constructor gives it.
            SubconB_Command_ValveC_Position o = new SubconB_Command_ValveC_Position();
            // One flag per mapped member. The single slot records whether Valve has already been
            // read, so a later Valve element cannot overwrite the first one.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {

                    // No attributes are mapped for this type, so each non-xmlns attribute is
                    // reported as unknown and the object is left unchanged.
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // Example: a self-closing element returns here at once, while an open tag followed
            // directly by its end tag passes ReadStartElement, finds the EndElement straight away,
            // skips the loop and also leaves Valve untouched.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            // Start-tag handling must come after the attribute scan, because ReadStartElement
            // moves the reader off the element and its attributes can no longer be visited.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = this.ReaderCount;
            // Each pass handles exactly one node: the Valve element, an unknown element, or
            // non-element content.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Takes the child only if Valve has not been read yet and the element's local
                    // name and namespace are the very instances id272_Valve and id2_Item.
                    // ReadElementString returns the text and moves past the end tag, and
                    // XmlConvert.ToInt32 parses it: text 4 gives Valve = 4, non-numeric text
                    // throws FormatException, and 2147483648 throws OverflowException, ending the
                    // read. The value is stored through the Subcon_Command_ValveC_Position view of
                    // o.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName) == (object)(this.id272_Valve)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) 
                                && (true && true)))) {
                        ((Subcon_Command_ValveC_Position)(o)).Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Marks Valve as filled. For input with Valve 1 followed by Valve 2, the
                        // second element fails the first condition and goes to UnknownNode, so
                        // Valve stays 1.
                        paramsRead[0] = true;
                    }
                    else {
                        // An unrecognised or duplicate child element is handed to UnknownNode
                        // together with :Valve as the list of expected elements, which the base
                        // class can use when reporting it. Reading then goes on with the next
                        // node.
                        this.UnknownNode(((object)(o)), ":Valve");
                    }
                }
                else {
                    // Text and other non-element content inside the element is also treated as
                    // unknown and is never parsed into Valve.
                    this.UnknownNode(((object)(o)), ":Valve");
                }
                this.Reader.MoveToContent();
                // Keeps the base class informed of reader progress, so a pass that fails to
                // consume its node is caught instead of repeating.
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes the end tag, leaving the reader just after this valve element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// SubconA counterpart of Read66_Item, with the same reading rules, but the only xsi:type
        /// it accepts is id208_Item. Read65_Subcon_Command_ValveC_Position reaches it on that name,
        /// with checkType off.
        /// </summary>
        private SubconA_Command_ValveC_Position Read73_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Reference comparison: an xsi:type whose text equals id208_Item but arrives as
                // another string instance does not match and throws.
                if ((((System.Object)(xsiType.Name) != (System.Object)(this.id208_Item)) 
                            || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // Constructed before the attributes are read, so that UnknownNode reports can refer to
            // this SubconA object.
            SubconA_Command_ValveC_Position o = new SubconA_Command_ValveC_Position();
            // Tracking array for the single mapped member Valve; it starts false, so the first
            // Valve element is always accepted.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {

                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element produces the object with no Valve read at all, with no error.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // Loop guard counters, started fresh for this element so that progress is measured
            // only within its content.
            int whileIterations2 = 0;
            int readerCount2 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Same Valve test as in Read66_Item. The parsed integer is written through the
                    // Subcon_Command_ValveC_Position cast, and a second Valve element is refused
                    // by the paramsRead check.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName) == (object)(this.id272_Valve)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) 
                                && (true && true)))) {
                        ((Subcon_Command_ValveC_Position)(o)).Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // After this flag is set, only unknown-node handling remains for any
                        // further children of this element.
                        paramsRead[0] = true;
                    }
                    else {
                        // Elements with any other name or namespace land here and are reported
                        // against this object rather than stopping the read.
                        this.UnknownNode(((object)(o)), ":Valve");
                    }
                }
                else {
                    // Non-element nodes in the content take the same reporting path, with the same
                    // expected-element hint.
                    this.UnknownNode(((object)(o)), ":Valve");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // Closing tag consumed; the caller receives the SubconA object.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the base valve-C command. When checkType is set and xsi:type names id208_Item or
        /// id209_Item, reading is handed to Read73_Item or Read66_Item and their result is returned
        /// as this base type. Its own type name id207, or no xsi:type at all, keeps reading in this
        /// method.
        /// </summary>
        private Subcon_Command_ValveC_Position Read65_Subcon_Command_ValveC_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Entered only when xsi:type is present and is not
                // id207_Subcon_Command_ValveC_Position in id2_Item; the two alternate names are
                // then tried in turn.
                if ((((System.Object)(xsiType.Name) != (System.Object)(this.id207_Subcon_Command_ValveC_Position)) 
                            || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item)))) {
                    // (name differs OR namespace differs) == false holds only when both match.
                    // id208_Item is tested before id209_Item.
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id208_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        // checkType false stops Read73_Item from checking xsi:type again, since
                        // this method has already matched it.
                        return this.Read73_Item(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id209_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        // Same hand-off for id209_Item, reaching the SubconB reader.
                        return this.Read66_Item(isNullable, false);
                    }
                    // Any other xsi:type, including the right name in another namespace, throws
                    // before the nil check is consulted.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // isNull is consulted only on the path that did not dispatch. A nil element whose
            // xsi:type named an alternate has already been passed to Read73_Item or Read66_Item.
            if (isNull) {
                return null;
            }
            // Base-type path: the object has the declared return type, so Valve can be set without
            // a cast.
            Subcon_Command_ValveC_Position o = new Subcon_Command_ValveC_Position();
            // A single flag guards the one Valve member, as in the alternate readers.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {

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
            int whileIterations3 = 0;
            int readerCount3 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName) == (object)(this.id272_Valve)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) 
                                && (true && true)))) {
                        // Written directly, because o is already declared as
                        // Subcon_Command_ValveC_Position; the alternate readers reach the same
                        // member through a cast.
                        o.Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // From here on, a repeated Valve element is reported as unknown instead of
                        // replacing this value.
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Valve");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Valve");
                }
                this.Reader.MoveToContent();
                // Advances the progress check after each node of the base element's content.
                this.CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            // Consumes the end tag of the base element before the object is returned.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a SubconB_Command_ValveD_Position element with checkType limited to id206_Item.
        /// Read67_Subcon_Command_ValveD_Position sends it elements whose xsi:type matches that
        /// name.
        /// </summary>
        private SubconB_Command_ValveD_Position Read68_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Any present xsi:type other than id206_Item in id2_Item is rejected by throwing.
                // This check runs before the nil test, so it applies to nil elements too.
                if ((((System.Object)(xsiType.Name) != (System.Object)(this.id206_Item)) 
                            || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // Created only after the type and nil checks pass, so a nil element never allocates an
            // object.
            SubconB_Command_ValveD_Position o = new SubconB_Command_ValveD_Position();
            // Flag slot for Valve, the only member this reader fills.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {

                    // Attributes carry no data for this type; only namespace declarations escape
                    // the unknown-attribute report.
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element needs Skip instead of ReadStartElement and ReadEndElement, because
            // there is no separate end tag to match.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations4 = 0;
            int readerCount4 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Accepts the first Valve element in the id2_Item namespace, parses its text
                    // with XmlConvert.ToInt32 and stores it through the
                    // Subcon_Command_ValveD_Position cast. Text that is not a valid 32-bit integer
                    // throws and aborts the read.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName) == (object)(this.id272_Valve)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) 
                                && (true && true)))) {
                        ((Subcon_Command_ValveD_Position)(o)).Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Records that Valve was read, so this element's content can supply Valve
                        // at most once.
                        paramsRead[0] = true;
                    }
                    else {
                        // Non-Valve children are reported and consumed here, and the loop goes on
                        // past them.
                        this.UnknownNode(((object)(o)), ":Valve");
                    }
                }
                else {
                    // Stray text inside the element is reported the same way and never reaches
                    // Valve.
                    this.UnknownNode(((object)(o)), ":Valve");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            // Leaves the reader after the end tag of this element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a SubconA_Command_ValveD_Position element. It accepts xsi:type id205_Item or no
        /// xsi:type, and Read67_Subcon_Command_ValveD_Position reaches it on id205_Item.
        /// </summary>
        private SubconA_Command_ValveD_Position Read74_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Mismatched xsi:type throws through CreateUnknownTypeException; this reader has
                // no alternates to try.
                if ((((System.Object)(xsiType.Name) != (System.Object)(this.id205_Item)) 
                            || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // Object created before its content is read, so unknown nodes can be reported against
            // it.
            SubconA_Command_ValveD_Position o = new SubconA_Command_ValveD_Position();
            // Valve is tracked by this one-slot array; it is the only data read from the content.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {

                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // For an empty element, the object is returned with Valve as the constructor left it.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations5 = 0;
            int readerCount5 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Valve test and parse as in the other valve readers; the value goes through
                    // the Subcon_Command_ValveD_Position cast. For example, text 2 stores Valve =
                    // 2.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName) == (object)(this.id272_Valve)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) 
                                && (true && true)))) {
                        ((Subcon_Command_ValveD_Position)(o)).Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Prevents a later Valve element from overwriting the value just stored.
                        paramsRead[0] = true;
                    }
                    else {
                        // Reports an unexpected child element and lets the loop move on to the
                        // next node.
                        this.UnknownNode(((object)(o)), ":Valve");
                    }
                }
                else {
                    // Reports non-element content, so nothing but the first Valve element affects
                    // the object.
                    this.UnknownNode(((object)(o)), ":Valve");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations5, ref readerCount5);
            }
            // Consumes the closing tag for the SubconA element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the base valve-D command. When checkType is set, xsi:type id205_Item goes to
        /// Read74_Item and id206_Item to Read68_Item; its own name id204 or no xsi:type is read
        /// here. Any other xsi:type throws.
        /// </summary>
        private Subcon_Command_ValveD_Position Read67_Subcon_Command_ValveD_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // The negated test makes this block run only for an xsi:type that is not the base
                // name in id2_Item.
                if ((((System.Object)(xsiType.Name) != (System.Object)(this.id204_Subcon_Command_ValveD_Position)) 
                            || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item)))) {
                    // Both-match test for id205_Item, tried first.
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id205_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        // Hands off with checkType false and returns the SubconA result as the
                        // base type.
                        return this.Read74_Item(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id206_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        // Second alternate: id206_Item goes to the SubconB reader.
                        return this.Read68_Item(isNullable, false);
                    }
                    // No known pair matched, so the element is rejected here, whether or not it is
                    // nil.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Returns null for a nil base element when isNullable was set; otherwise isNull is
            // false and reading continues.
            if (isNull) {
                return null;
            }
            // Base-type object; the alternate types are produced only through the dispatch above.
            Subcon_Command_ValveD_Position o = new Subcon_Command_ValveD_Position();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {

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
            int whileIterations6 = 0;
            int readerCount6 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName) == (object)(this.id272_Valve)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) 
                                && (true && true)))) {
                        // o has the base type, so Valve is assigned without a cast. The first
                        // Valve element wins, as the flag check above ensures.
                        o.Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Flag set after a successful parse; a repeated Valve element now fails
                        // the first condition.
                        paramsRead[0] = true;
                    }
                    else {
                        // Unknown or repeated child elements go to UnknownNode with the :Valve
                        // hint.
                        this.UnknownNode(((object)(o)), ":Valve");
                    }
                }
                else {
                    // Non-element content is handed to UnknownNode in the same way.
                    this.UnknownNode(((object)(o)), ":Valve");
                }
                this.Reader.MoveToContent();
                // Progress check for the base valve-D loop.
                this.CheckReaderCount(ref whileIterations6, ref readerCount6);
            }
            // Consumes the end tag, completing the base valve-D element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a SubconB_Command_ValveB_Position element, accepting only xsi:type id203_Item.
        /// Read69_Subcon_Command_ValveB_Position sends elements of that type here with checkType
        /// off.
        /// </summary>
        private SubconB_Command_ValveB_Position Read70_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // With checkType on, only id203_Item in id2_Item passes; an absent xsi:type also
                // passes.
                if ((((System.Object)(xsiType.Name) != (System.Object)(this.id203_Item)) 
                            || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // SubconB object for valve B, created after the type and nil checks.
            SubconB_Command_ValveB_Position o = new SubconB_Command_ValveB_Position();
            // Single-slot read flag for Valve.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {

                    // Every attribute other than a namespace declaration is reported as unknown
                    // for this type.
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns immediately, with no Valve read.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations7 = 0;
            int readerCount7 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Reads the first Valve child in id2_Item as a 32-bit integer and stores it
                    // through the Subcon_Command_ValveB_Position cast. Non-numeric or out-of-range
                    // text throws, so no partly built object is returned.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName) == (object)(this.id272_Valve)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) 
                                && (true && true)))) {
                        ((Subcon_Command_ValveB_Position)(o)).Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Marks Valve as taken, so a duplicate Valve element is treated as
                        // unknown.
                        paramsRead[0] = true;
                    }
                    else {
                        // Unrecognised child elements are reported and skipped.
                        this.UnknownNode(((object)(o)), ":Valve");
                    }
                }
                else {
                    // Text and other non-element nodes are reported and skipped as well.
                    this.UnknownNode(((object)(o)), ":Valve");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations7, ref readerCount7);
            }
            // Consumes the closing tag of the SubconB valve-B element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a SubconA_Command_ValveB_Position element, accepting only xsi:type id202_Item. It
        /// is the first alternate that Read69_Subcon_Command_ValveB_Position tries.
        /// </summary>
        private SubconA_Command_ValveB_Position Read80_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Throws for any other xsi:type, even when the element is nil, because this check
                // comes before the isNull test.
                if ((((System.Object)(xsiType.Name) != (System.Object)(this.id202_Item)) 
                            || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            // SubconA object for valve B.
            SubconA_Command_ValveB_Position o = new SubconA_Command_ValveB_Position();
            // Tracks whether Valve has been read from this element.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {

                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // Self-closing element: skipped, and returned with default state.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations8 = 0;
            int readerCount8 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Valve is matched by reference on local name and namespace, then parsed and
                    // stored through the Subcon_Command_ValveB_Position cast.
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName) == (object)(this.id272_Valve)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) 
                                && (true && true)))) {
                        ((Subcon_Command_ValveB_Position)(o)).Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Ensures that Valve comes only from the first matching element.
                        paramsRead[0] = true;
                    }
                    else {
                        // Reports unexpected child elements against this object.
                        this.UnknownNode(((object)(o)), ":Valve");
                    }
                }
                else {
                    // Reports non-element content against this object.
                    this.UnknownNode(((object)(o)), ":Valve");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations8, ref readerCount8);
            }
            // End tag consumed; the SubconA valve-B object is complete.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the base valve-B command. With checkType set, xsi:type id202_Item dispatches to
        /// Read80_Item and id203_Item to Read70_Item, while its own name id201 or no xsi:type reads
        /// here. With checkType false, it always reads the base type.
        /// </summary>
        private Subcon_Command_ValveB_Position Read69_Subcon_Command_ValveB_Position(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Block runs only for an xsi:type other than the base name in id2_Item.
                if ((((System.Object)(xsiType.Name) != (System.Object)(this.id201_Subcon_Command_ValveB_Position)) 
                            || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item)))) {
                    // Both-match test for id202_Item, checked before id203_Item.
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id202_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        // Passes isNullable through and disables further type checks in
                        // Read80_Item.
                        return this.Read80_Item(isNullable, false);
                    }
                    if (((((System.Object)(xsiType.Name) != (System.Object)(this.id203_Item)) 
                                || ((System.Object)(xsiType.Namespace) != (System.Object)(this.id2_Item))) 
                                == false)) {
                        // Second alternate, reaching the SubconB valve-B reader.
                        return this.Read70_Item(isNullable, false);
                    }
                    // An unmatched xsi:type stops the read with an exception and no object.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Nil check on the base path only; alternates handle nil through their own ReadNull
            // call.
            if (isNull) {
                return null;
            }
            // Base valve-B object, filled directly below.
            Subcon_Command_ValveB_Position o = new Subcon_Command_ValveB_Position();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {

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
            int whileIterations9 = 0;
            int readerCount9 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((((object)(this.Reader.LocalName) == (object)(this.id272_Valve)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) 
                                && (true && true)))) {
                        // Direct assignment to the base-type object. The first Valve element in
                        // id2_Item sets the value, and later ones are reported as unknown.
                        o.Valve = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        // Flag set so that a duplicate Valve element fails the acceptance test.
                        paramsRead[0] = true;
                    }
                    else {
                        // Unknown child elements are reported here and consumed.
                        this.UnknownNode(((object)(o)), ":Valve");
                    }
                }
                else {
                    // Non-element content is reported here and consumed.
                    this.UnknownNode(((object)(o)), ":Valve");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations9, ref readerCount9);
            }
            // Consumes the closing tag, so the reader is left after the base valve-B element.
            this.ReadEndElement();
            return o;
        }
    }
}

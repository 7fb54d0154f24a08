/*
 * Turns the subcon, pump and oven command objects of the time program data into XML elements, with
 * one writer method per class; each method writes a start tag, an optional xsi:type attribute, at
 * most one child value and an end tag. Writers for base classes compare the object's exact runtime
 * type with each known subclass and hand it to that subclass's writer with needType forced to
 * true, so the subclass name is written into xsi:type. Leaf writers accept only their exact type
 * while needType is false. All methods write through the inherited XmlSerializationWriter, so
 * their elements nest inside whatever element the caller has open. A null object gives a nil
 * element when isNullable is true and writes nothing otherwise.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;


namespace Calvetix.BELRARO.CBM20A.Oven.Serializers.MethodData
{

    public partial class XmlSerializationWriterMethodData : XmlSerializationWriter
  {

        /// <summary>
        /// Writes a SubconA_Command_ValveD_Position as element n in namespace ns, with a single
        /// Valve child. It is reached directly, or from Write61_Subcon_Command_ValveD_Position and
        /// Write75_Subcon_Command with needType set to true after they have matched the runtime
        /// type.
        /// </summary>
        void Write68_Item( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position o, bool isNullable, bool needType )
        {
            // The cast to object makes this a plain reference test. With isNullable false a null
            // command leaves no trace in the output, so the element is simply absent rather than
            // marked nil.
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            // The type check runs only when the caller has not already resolved the type. A
            // subclass of this class that reaches here with needType false is rejected, because no
            // branch routes it onward.
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position )))
                    throw CreateUnknownTypeException( o );
            }

            // The element opened here is closed by WriteEndElement with the same object further
            // down, so the two calls must stay paired on every path that reaches this point.
            WriteStartElement( n, ns, o, false, null );
            // The xsi:type name is written with an empty namespace, matching the empty namespace
            // used for the Valve child element.
            if(needType)WriteXsiType( "SubconA_Command_ValveD_Position", "" );
            // Valve is read through the Subcon_Command_ValveD_Position base type, which shows that
            // the field belongs to the base class. XmlConvert.ToString gives culture-independent
            // text, so the raw write needs no escaping.
            WriteElementStringRaw( @"Valve", @"", System.Xml.XmlConvert.ToString( ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve ) );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes the ValveD base class and also acts as the router for its two subclasses. An
        /// object of exactly this type is written here; SubconA and SubconB instances go to their
        /// own writers so that xsi:type names the real class.
        /// </summary>
        void Write61_Subcon_Command_ValveD_Position( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position )))
                {
                    // Worked case: a SubconA_Command_ValveD_Position passed with needType false
                    // fails the exact match against the base type, matches here, and goes to
                    // Write68_Item with needType true. That call skips its own type check and
                    // writes xsi:type="SubconA_Command_ValveD_Position".
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position ))
                    {
                        Write68_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position ))
                    {
                        Write62_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true );
                        return;
                    }
                    // Any other subclass, including one added later without a branch here, ends in
                    // the base class's unknown-type exception instead of being written as the base
                    // type.
                    throw CreateUnknownTypeException( o );
                }
            }

            WriteStartElement( n, ns, o, false, null );
            // The base type name is written only when a caller such as Write75_Subcon_Command
            // asked for it. A direct call with needType false writes no xsi:type for the plain
            // base class.
            if(needType)WriteXsiType( "Subcon_Command_ValveD_Position", "" );
            WriteElementStringRaw( @"Valve", @"", System.Xml.XmlConvert.ToString( o.Valve ) );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes a SubconB_Command_ValveB_Position with a single Valve child, reading the value
        /// through the Subcon_Command_ValveB_Position base. It is called with needType true from
        /// Write63_Subcon_Command_ValveB_Position and Write75_Subcon_Command once they have matched
        /// the type.
        /// </summary>
        void Write64_Item( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            // With needType false only the exact class passes; with needType true the caller's
            // earlier match is trusted, and the check is skipped.
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position )))
                    throw CreateUnknownTypeException( o );
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "SubconB_Command_ValveB_Position", "" );
            WriteElementStringRaw( @"Valve", @"", System.Xml.XmlConvert.ToString( ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve ) );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes a SubconA_Command_ValveB_Position in the same layout as its SubconB sibling. Only
        /// the xsi:type name differs, so the class can be told apart when the element is read back.
        /// </summary>
        void Write74_Item( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position )))
                    throw CreateUnknownTypeException( o );
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "SubconA_Command_ValveB_Position", "" );
            WriteElementStringRaw( @"Valve", @"", System.Xml.XmlConvert.ToString( ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve ) );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes the ValveB base class and routes its two subclasses. Because every comparison
        /// uses exact Type equality, the order of the two branches does not change which writer is
        /// chosen.
        /// </summary>
        void Write63_Subcon_Command_ValveB_Position( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position )))
                {
                    // Both subclass branches pass needType as true, so the chosen leaf writer
                    // skips its own type check and always emits xsi:type naming the subclass.
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position ))
                    {
                        Write74_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position ))
                    {
                        Write64_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true );
                        return;
                    }
                    throw CreateUnknownTypeException( o );
                }
            }

            // Only objects whose exact type is Subcon_Command_ValveB_Position, or any object when
            // needType is true, fall through to this plain write of the Valve value.
            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "Subcon_Command_ValveB_Position", "" );
            WriteElementStringRaw( @"Valve", @"", System.Xml.XmlConvert.ToString( o.Valve ) );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes a SubconA_Command_ValveA_Position with a single Valve child, read through the
        /// Subcon_Command_ValveA_Position base type. It is called from Write65 and Write75 with
        /// needType true.
        /// </summary>
        void Write66_Item( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position )))
                    throw CreateUnknownTypeException( o );
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "SubconA_Command_ValveA_Position", "" );
            WriteElementStringRaw( @"Valve", @"", System.Xml.XmlConvert.ToString( ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)o).Valve ) );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes a SubconB_Command_ValveA_Position with the same single Valve child as the SubconA
        /// variant. Only the xsi:type name written on the element differs.
        /// </summary>
        void Write73_Item( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position )))
                    throw CreateUnknownTypeException( o );
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "SubconB_Command_ValveA_Position", "" );
            WriteElementStringRaw( @"Valve", @"", System.Xml.XmlConvert.ToString( ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)o).Valve ) );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes the ValveA base class and routes its subclasses. Unlike the ValveB and ValveD
        /// routers it tests SubconB before SubconA, which has no effect on the result because the
        /// comparisons are exact.
        /// </summary>
        void Write65_Subcon_Command_ValveA_Position( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position )))
                {
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position ))
                    {
                        Write73_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position ))
                    {
                        Write66_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true );
                        return;
                    }
                    throw CreateUnknownTypeException( o );
                }
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "Subcon_Command_ValveA_Position", "" );
            WriteElementStringRaw( @"Valve", @"", System.Xml.XmlConvert.ToString( o.Valve ) );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes a SubconA_Command_SolenoidValve_Position whose only child is the SolenoidValve
        /// string inherited from Subcon_Command_SolenoidValve_Position.
        /// </summary>
        void Write70_Item( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position )))
                    throw CreateUnknownTypeException( o );
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "SubconA_Command_SolenoidValve_Position", "" );
            // Here SolenoidValve is passed as a string to WriteElementString, which escapes it.
            // When the string is null no SolenoidValve child is written at all, so the element
            // ends up empty.
            WriteElementString( @"SolenoidValve", @"", ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)o).SolenoidValve );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes the solenoid base class. Its only known subclass is
        /// SubconA_Command_SolenoidValve_Position; any other runtime type is rejected when needType
        /// is false.
        /// </summary>
        void Write69_Item( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position )))
                {
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position ))
                    {
                        Write70_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true );
                        return;
                    }
                    throw CreateUnknownTypeException( o );
                }
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "Subcon_Command_SolenoidValve_Position", "" );
            WriteElementString( @"SolenoidValve", @"", ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)o).SolenoidValve );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes a SubconA_Command_DegassingUnitMode with one DegassingUnitState child. The value
        /// is read through the Subcon_Command_DegassingUnitMode base and converted with XmlConvert.
        /// </summary>
        void Write72_Item( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode )))
                    throw CreateUnknownTypeException( o );
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "SubconA_Command_DegassingUnitMode", "" );
            // The state is converted with XmlConvert.ToString and written raw, so its text does
            // not depend on the current culture.
            WriteElementStringRaw( @"DegassingUnitState", @"", System.Xml.XmlConvert.ToString( ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)o).DegassingUnitState ) );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes the degassing base class. Only one subclass is recognised, and a matching object
        /// is handed to Write72_Item with needType true.
        /// </summary>
        void Write71_Item( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode )))
                {
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode ))
                    {
                        Write72_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true );
                        return;
                    }
                    throw CreateUnknownTypeException( o );
                }
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "Subcon_Command_DegassingUnitMode", "" );
            WriteElementStringRaw( @"DegassingUnitState", @"", System.Xml.XmlConvert.ToString( o.DegassingUnitState ) );
            WriteEndElement( o );
        }

        /// <summary>
        /// Entry point for any Subcon_Command. A plain Subcon_Command is written as an empty
        /// element. Every known descendant, at any depth, is matched here directly and sent
        /// straight to its own writer with needType true, so a two-level subclass such as
        /// SubconB_Command_ValveA_Position skips its intermediate router.
        /// </summary>
        void Write75_Subcon_Command( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                // Worked case: a SubconB_Command_ValveA_Position with needType false is not
                // exactly Subcon_Command. It passes the six earlier branches and matches the
                // seventh, which calls Write73_Item. The output is element n with
                // xsi:type="SubconB_Command_ValveA_Position" and one Valve child.
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command )))
                {
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode ))
                    {
                        Write71_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode ))
                    {
                        Write72_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position ))
                    {
                        Write69_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position ))
                    {
                        Write70_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position ))
                    {
                        Write65_Subcon_Command_ValveA_Position( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position ))
                    {
                        Write73_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position ))
                    {
                        Write66_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position ))
                    {
                        Write63_Subcon_Command_ValveB_Position( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position ))
                    {
                        Write74_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position ))
                    {
                        Write64_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position ))
                    {
                        Write61_Subcon_Command_ValveD_Position( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position ))
                    {
                        Write68_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position ))
                    {
                        Write62_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true );
                        return;
                    }
                    // The ValveC branches call Write59_Subcon_Command_ValveC_Position,
                    // Write67_Item and Write60_Item. Like the other branches, they pass needType
                    // true.
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position ))
                    {
                        Write59_Subcon_Command_ValveC_Position( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position ))
                    {
                        Write67_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position ))
                    {
                        Write60_Item( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true );
                        return;
                    }
                    // A new Subcon_Command subclass needs a branch in this method as well as in
                    // its direct base's router. Without it, serialising the subclass through this
                    // entry point throws.
                    throw CreateUnknownTypeException( o );
                }
            }

            // The bare base class has no fields of its own to write, so the element holds at most
            // the xsi:type attribute.
            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "Subcon_Command", "" );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes a Pump_Command_SolenoidValveD, whose only child is the SolenoidValve string read
        /// through the Pump_Command_SolenoidValve base type.
        /// </summary>
        void Write77_Pump_Command_SolenoidValveD( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD )))
                    throw CreateUnknownTypeException( o );
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "Pump_Command_SolenoidValveD", "" );
            // WriteElementString escapes the text and skips the child when SolenoidValve is null,
            // the same as the subcon solenoid writers.
            WriteElementString( @"SolenoidValve", @"", ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes the pump solenoid variant B, which has the same layout as variants A, C and D.
        /// Only the xsi:type name differs between the four classes.
        /// </summary>
        void Write78_Pump_Command_SolenoidValveB( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB )))
                    throw CreateUnknownTypeException( o );
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "Pump_Command_SolenoidValveB", "" );
            WriteElementString( @"SolenoidValve", @"", ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes the pump solenoid variant C. It is reached from
        /// Write76_Pump_Command_SolenoidValve or Write81_Pump_Command with needType true, or
        /// directly for an object of exactly this class.
        /// </summary>
        void Write79_Pump_Command_SolenoidValveC( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC )))
                    throw CreateUnknownTypeException( o );
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "Pump_Command_SolenoidValveC", "" );
            WriteElementString( @"SolenoidValve", @"", ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes the pump solenoid variant A. It throws through CreateUnknownTypeException when
        /// handed any other runtime type while needType is false.
        /// </summary>
        void Write80_Pump_Command_SolenoidValveA( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA )))
                    throw CreateUnknownTypeException( o );
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "Pump_Command_SolenoidValveA", "" );
            WriteElementString( @"SolenoidValve", @"", ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes the pump solenoid base class and routes its four lettered subclasses, A, C, B and
        /// D. The checks are exact, so their order does not affect which writer runs.
        /// </summary>
        void Write76_Pump_Command_SolenoidValve( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve )))
                {
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA ))
                    {
                        Write80_Pump_Command_SolenoidValveA( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC ))
                    {
                        Write79_Pump_Command_SolenoidValveC( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB ))
                    {
                        Write78_Pump_Command_SolenoidValveB( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD ))
                    {
                        Write77_Pump_Command_SolenoidValveD( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true );
                        return;
                    }
                    throw CreateUnknownTypeException( o );
                }
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "Pump_Command_SolenoidValve", "" );
            // The direct property access works without a cast because o already has the declared
            // type that holds SolenoidValve.
            WriteElementString( @"SolenoidValve", @"", o.SolenoidValve );
            WriteEndElement( o );
        }

        /// <summary>
        /// Entry point for any Pump_Command. It matches the solenoid base and each of its four
        /// subclasses directly rather than going through Write76, and a plain Pump_Command is
        /// written as an empty element.
        /// </summary>
        void Write81_Pump_Command( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command )))
                {
                    // Worked case: a Pump_Command_SolenoidValveC with needType false is not the
                    // solenoid base, so the third branch sends it to
                    // Write79_Pump_Command_SolenoidValveC. The output is
                    // xsi:type="Pump_Command_SolenoidValveC" with a SolenoidValve child.
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve ))
                    {
                        Write76_Pump_Command_SolenoidValve( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA ))
                    {
                        Write80_Pump_Command_SolenoidValveA( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC ))
                    {
                        Write79_Pump_Command_SolenoidValveC( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB ))
                    {
                        Write78_Pump_Command_SolenoidValveB( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true );
                        return;
                    }
                    if(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD ))
                    {
                        Write77_Pump_Command_SolenoidValveD( n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true );
                        return;
                    }
                    throw CreateUnknownTypeException( o );
                }
            }

            // Like Subcon_Command, the base pump command has no value of its own, so only the tag
            // and the optional xsi:type are written.
            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "Pump_Command", "" );
            WriteEndElement( o );
        }

        /// <summary>
        /// Writes an OvenB_Command_ValveL_Position with a single Rvl child. Rvl is read through the
        /// Oven_Command_ValveL_Position base type and converted with XmlConvert. No subclasses are
        /// checked, so any other runtime type throws while needType is false.
        /// </summary>
        void Write83_OvenB_Command_ValveL_Position( string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position o, bool isNullable, bool needType )
        {
            if((object)o == null)
            {
                if(isNullable)WriteNullTagLiteral( n, ns );
                return;
            }
            if(!needType)
            {
                System.Type t = o.GetType();
                if(!(t == typeof( Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position )))
                    throw CreateUnknownTypeException( o );
            }

            WriteStartElement( n, ns, o, false, null );
            if(needType)WriteXsiType( "OvenB_Command_ValveL_Position", "" );
            // XmlConvert.ToString yields culture-independent text for Rvl, so the value can be
            // written raw without escaping.
            WriteElementStringRaw( @"Rvl", @"", System.Xml.XmlConvert.ToString( ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl ) );
            WriteEndElement( o );
        }
    }

}

/*
 * Serializes detector time-program commands to XML. Dispatcher methods for the UVD family, the
 * Integrated UVD family and the RID Response, PolarityType and ThresholdLevel groups look at a
 * command's exact runtime type. They forward it to a concrete writer with needType set to true, so
 * that writer stamps an xsi:type attribute naming the concrete class. Each concrete writer opens
 * the element the caller named, writes at most one child value converted with XmlConvert, and
 * closes the element. A null object yields an xsi:nil element only when the caller allows nulls.
 * An object whose exact type matches no branch raises the base class's unknown-type exception.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;
    using System;

    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Routes a UVD command to the writer for its concrete class. The caller's element name n
        /// and namespace ns pass through unchanged, so the element keeps the name chosen by the
        /// enclosing member, while the xsi:type attribute written by the target method carries the
        /// class name. Matching uses exact type equality, not assignability. A class deriving from
        /// one of the listed types is therefore not routed to its parent's writer and reaches the
        /// exception at the end.
        /// </summary>
        private void Write154_UVD_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command o, bool isNullable, bool needType) { 
            // A null reference writes nothing unless isNullable is true. In that case the base
            // class emits an empty element named n marked xsi:nil, so a reader can tell a null
            // command from an absent one.
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            // Type dispatch runs only when needType is false. With needType true the whole block
            // is skipped and the method returns without writing anything.
            if (!needType) {
            System.Type t = o.GetType();
            // An instance whose exact type is UVD_Command itself matches this empty branch, avoids
            // the throw, and leaves the method without an element being written.
            if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)) {
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)) { 
                // Every forwarded call passes true for needType. This makes the target writer skip
                // its own exact-type guard and emit xsi:type. isNullable is passed along, although
                // o is already known to be non-null here.
                Write141_UVD_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) { 
                // Most command kinds appear as three classes, a plain one, a DetA one and a DetB
                // one, and each has its own writer. Because each type is tested by equality and
                // appears only once, reordering these branches would not change which writer runs.
                Write153_UVD_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) { 
                Write142_UVD_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)) { 
                Write139_UVD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) { 
                Write152_UVD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) { 
                Write140_UVD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)) { 
                // SPD_Plot commands follow the same three-way split as the Mark and Zero commands
                // above. The cast is an explicit downcast that cannot fail here, since the runtime
                // type was just compared for equality.
                Write137_UVD_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) { 
                Write151_UVD_DetB_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) { 
                Write138_UVD_DetA_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)) { 
                // Write135_Item is called exactly like the writers with longer names. The name is
                // all that differs, and the arguments follow the same pattern of cast object,
                // caller's n and ns, and needType true.
                Write135_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) { 
                Write150_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) { 
                Write136_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)) { 
                Write133_UVD_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) { 
                Write149_UVD_DetB_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) { 
                Write134_UVD_DetA_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)) { 
                // For CellTemperature, only the plain class has a writer named after it. The DetB
                // and DetA classes go to Write148_Item and Write132_Item in the two branches
                // below.
                Write131_UVD_Command_CellTemperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) { 
                Write148_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) { 
                Write132_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)) { 
                Write129_UVD_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) { 
                Write147_UVD_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) { 
                Write130_UVD_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)) { 
                Write127_UVD_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) { 
                Write146_UVD_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) { 
                Write128_UVD_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)) { 
                Write125_UVD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) { 
                Write145_UVD_DetB_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) { 
                Write126_UVD_DetA_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)) { 
                Write123_UVD_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) { 
                Write144_UVD_DetB_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) { 
                Write124_UVD_DetA_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)) { 
                // The Wavelength1 group is the last one tested. Any other type, including a
                // subclass of a listed command, falls to the unknown-type exception.
                Write121_UVD_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) { 
                Write143_UVD_DetB_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) { 
                Write122_UVD_DetA_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
            } 
        }

        /// <summary>
        /// Writes an Integrated_UVD_Command_Wavelength1 as an element holding one Wavelength child.
        /// When needType is false, the runtime type must equal the declared class exactly. A
        /// subclass instance therefore raises the unknown-type exception rather than being written
        /// without the xsi:type that would identify it.
        /// </summary>
        private void Write155_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1 o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if(!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)) throw CreateUnknownTypeException(o); 
            // The same o is later handed to WriteEndElement. The start and end calls must stay
            // paired around the child writes so the base class sees matching element boundaries
            // for this object.
            WriteStartElement(n, ns, o, false, null);
            // xsi:type is written only when needType is true, which is always so when the
            // dispatcher forwarded here. The empty second argument leaves the type name without a
            // namespace.
            if (needType) WriteXsiType(@"Integrated_UVD_Command_Wavelength1", @"");
                // The child is always named Wavelength in the empty namespace, whatever ns the
                // parent element used. XmlConvert.ToString formats the double independently of
                // culture, so 254.5 becomes "254.5" even on a machine that uses a comma as decimal
                // separator. Infinities and NaN come out as INF, -INF and NaN.
                // WriteElementStringRaw writes that text as is, without escaping.
                WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double) o.@Wavelength)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Mirrors the Wavelength1 writer in null handling, exact-type guard and child name. In the
        /// XML the two classes are told apart only by the xsi:type value or by the element name n
        /// the caller supplies.
        /// </summary>
        private void Write156_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2 o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if(!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)) throw CreateUnknownTypeException(o); 
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Integrated_UVD_Command_Wavelength2", @"");
                // Uses the same culture-independent double formatting, so a stored wavelength of
                // 190 is written as "190" with no trailing decimal part.
                WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double) o.@Wavelength)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an Integrated_UVD_Command_Lamp as an element with a single Boolean child named
        /// Lamp, after the usual null check and exact-type guard.
        /// </summary>
        private void Write157_Integrated_UVD_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if(!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)) throw CreateUnknownTypeException(o); 
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Integrated_UVD_Command_Lamp", @"");
                // XmlConvert writes Booleans as lowercase "true" or "false", the XML Schema
                // boolean form, not the "True" or "False" that Boolean.ToString produces.
                WriteElementStringRaw(@"Lamp", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean) o.@Lamp)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an Integrated_UVD_Command_Response with one integer child named Response. As
        /// elsewhere, the exact-type guard applies only when the caller did not ask for xsi:type.
        /// </summary>
        private void Write158_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if(!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)) throw CreateUnknownTypeException(o); 
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Integrated_UVD_Command_Response", @"");
                // The Response value is cast to long before formatting, so it is written as a
                // plain decimal integer. A value of 3 becomes "3", and a negative value keeps its
                // sign, as in "-2".
                WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString((System.Int64)((System.Int64) o.@Response)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an Integrated_UVD_Command_PolarityType. The child element is named Polarity, not
        /// PolarityType, so the element name and the class name differ.
        /// </summary>
        private void Write159_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if(!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)) throw CreateUnknownTypeException(o); 
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Integrated_UVD_Command_PolarityType", @"");
                // Polarity is cast to long and written in decimal like Response. A polarity value
                // of 1 produces "1".
                WriteElementStringRaw(@"Polarity", @"", System.Xml.XmlConvert.ToString((System.Int64)((System.Int64) o.@Polarity)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an Integrated_UVD_Command_Waste with one Boolean child named Waste, formatted the
        /// same way as Lamp.
        /// </summary>
        private void Write160_Integrated_UVD_Command_Waste(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if(!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)) throw CreateUnknownTypeException(o); 
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Integrated_UVD_Command_Waste", @"");
                WriteElementStringRaw(@"Waste", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean) o.@Waste)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an Integrated_UVD_Command_Zero as an element with no children. When reached
        /// through the dispatcher, its only content is the xsi:type attribute, so the presence of
        /// the element carries the whole command.
        /// </summary>
        private void Write161_Integrated_UVD_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if(!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)) throw CreateUnknownTypeException(o); 
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Integrated_UVD_Command_Zero", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Same routing scheme as the UVD dispatcher above, but for the integrated family, which
        /// has no DetA or DetB variants. There are seven concrete branches, and each passes
        /// needType true so the target writes xsi:type.
        /// </summary>
        private void Write162_Integrated_UVD_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if (!needType) {
            System.Type t = o.GetType();
            // An object whose exact type is Integrated_UVD_Command matches this empty branch and
            // the method returns without writing an element.
            if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)) {
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)) { 
                // Cast and forward with the caller's n, ns and isNullable, as in the UVD
                // dispatcher. Because the comparison is by equality, the branch order does not
                // affect the outcome.
                Write161_Integrated_UVD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)) { 
                Write160_Integrated_UVD_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)) { 
                Write159_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)) { 
                Write158_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)) { 
                Write157_Integrated_UVD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)) { 
                Write156_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)) { 
                // Wavelength1 is tested last in this family. An unlisted type, including a
                // subclass of any class above, reaches the exception below.
                Write155_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
            } 
        }

        /// <summary>
        /// Writes a RID_DetA_Command_Response with one integer child named Response. The value is
        /// read through a cast to RID_Command_Response. Member lookup therefore happens on that
        /// class, and if the DetA class declared its own Response hiding the inherited one, the
        /// inherited member would still be the one written.
        /// </summary>
        private void Write164_RID_DetA_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if(!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) throw CreateUnknownTypeException(o); 
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_Response", @"");
                // The cast to long and decimal formatting match the integrated Response writer. A
                // stored 5 becomes "5".
                WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString((System.Int64)((System.Int64) ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o).@Response)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a RID_DetB_Command_Response. The body matches the DetA writer except for the
        /// exact-type guard and the xsi:type name, which let a reader tell the two detectors apart.
        /// </summary>
        private void Write183_RID_DetB_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if(!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) throw CreateUnknownTypeException(o); 
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetB_Command_Response", @"");
                WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString((System.Int64)((System.Int64) ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o).@Response)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Routes a RID Response command to its DetA or DetB writer by exact runtime type. Only
        /// these two derived classes are recognized, and any other type reaches the unknown-type
        /// exception.
        /// </summary>
        private void Write163_RID_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            // With needType true, the whole dispatch block is skipped and nothing is written.
            if (!needType) {
            System.Type t = o.GetType();
            // An instance whose exact type is RID_Command_Response takes this empty branch and
            // produces no element.
            if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)) {
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) { 
                Write183_RID_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) { 
                Write164_RID_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
            } 
        }

        /// <summary>
        /// Writes a RID_DetA_Command_PolarityType with one Polarity child. The value is read
        /// through the RID_Command_PolarityType class and written as a long in decimal.
        /// </summary>
        private void Write166_RID_DetA_Command_PolarityType(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if(!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) throw CreateUnknownTypeException(o); 
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_PolarityType", @"");
                WriteElementStringRaw(@"Polarity", @"", System.Xml.XmlConvert.ToString((System.Int64)((System.Int64) ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o).@Polarity)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the DetB counterpart, which differs only in its guard type and xsi:type name.
        /// </summary>
        private void Write184_RID_DetB_Command_PolarityType(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if(!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) throw CreateUnknownTypeException(o); 
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetB_Command_PolarityType", @"");
                WriteElementStringRaw(@"Polarity", @"", System.Xml.XmlConvert.ToString((System.Int64)((System.Int64) ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o).@Polarity)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Routes RID PolarityType commands the same way as the RID Response dispatcher, with
        /// exactly two concrete branches.
        /// </summary>
        private void Write165_RID_Command_PolarityType(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if (!needType) {
            System.Type t = o.GetType();
            // The exact base type falls through here without output, like the other dispatchers.
            if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)) {
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) { 
                Write184_RID_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) { 
                Write166_RID_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
            } 
        }

        /// <summary>
        /// Writes a RID_DetA_Command_ThresholdLevel with one double child named ThresholdLevel,
        /// read through the RID_Command_ThresholdLevel class.
        /// </summary>
        private void Write168_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if(!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) throw CreateUnknownTypeException(o); 
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_ThresholdLevel", @"");
                // The threshold uses culture-independent double formatting, so 0.05 is written as
                // "0.05" and an infinite value as "INF". WriteElementStringRaw writes that text
                // unescaped.
                WriteElementStringRaw(@"ThresholdLevel", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double) ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)o).@ThresholdLevel)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the DetB threshold command, identical to the DetA writer apart from the guard
        /// type and the xsi:type name.
        /// </summary>
        private void Write185_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if(!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) throw CreateUnknownTypeException(o); 
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetB_Command_ThresholdLevel", @"");
                WriteElementStringRaw(@"ThresholdLevel", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double) ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)o).@ThresholdLevel)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Routes RID ThresholdLevel commands to the DetB or DetA writer by exact type. An instance
        /// of the base class itself writes nothing, and any other type raises the unknown-type
        /// exception.
        /// </summary>
        private void Write167_RID_Command_ThresholdLevel(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel o, bool isNullable, bool needType) { 
            if((object) o == null) { 
                if (isNullable) WriteNullTagLiteral(n, ns); 
                return;
            } 
            if (!needType) {
            System.Type t = o.GetType();
            // The base type's empty branch means a bare RID_Command_ThresholdLevel produces no
            // element when needType is false.
            if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)) {
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) { 
                // Forwarding with needType true makes the DetB writer skip its own exact-type
                // check, which has already been settled by this comparison.
                Write185_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)o, isNullable, true);
                return;
            }
            else if(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) { 
                Write168_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
            } 
        }
    }
}

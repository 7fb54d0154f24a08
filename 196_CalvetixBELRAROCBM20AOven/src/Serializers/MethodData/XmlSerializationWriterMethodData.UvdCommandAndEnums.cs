/*
 * Serializes UVD_Command time-program objects and two enum types into XML through the
 * XmlSerializationWriter base class. Write151_UVD_Command takes any object statically typed as
 * UVD_Command and checks its runtime type. It hands a subtype object to the writer for that exact
 * subtype and passes needType true, so that writer records the concrete type on the element. Only
 * an object whose runtime type is UVD_Command itself is written in this method, as an empty
 * element. The two enum writers return the text form of a value and throw for any value that has
 * no named member.
 */
namespace Calvetix.BELRARO.CBM20A.Oven.Serializers.MethodData {
    using System.Xml.Serialization;
    using System;
    using System.Globalization;


    public partial class XmlSerializationWriterMethodData:XmlSerializationWriter {
        
        /// <summary>
        /// Writes o as an element named n in namespace ns. isNullable decides whether a null o
        /// produces an xsi:nil element or nothing at all, and needType says whether the caller
        /// wants an xsi:type attribute. When needType is false, the runtime type picks the writer.
        /// When it is true, the dispatch is skipped and o is written directly as a UVD_Command
        /// element whose xsi:type is UVD_Command.
        /// </summary>
        private void Write151_UVD_Command(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command o, bool isNullable, bool needType) {
            // The cast to object makes this a reference comparison that ignores any == operator
            // the type might overload. Example: a null o with isNullable true yields an element n
            // carrying xsi:nil="true". With isNullable false, nothing is written and the element
            // is simply absent.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Dispatch happens only when the caller has not already asked for a type attribute.
            // Each subtype writer is called with needType true, so its output carries an xsi:type
            // naming the subtype. A reader uses that attribute to rebuild the right class from an
            // element declared as UVD_Command.
            if (!needType) {
                System.Type t = o.GetType();
                // Comparison is on the exact runtime type, not on assignability. A class derived
                // from one of the listed subtypes matches no branch and reaches the exception at
                // the end of the chain. The empty first branch lets a plain UVD_Command fall
                // through to the element writing after the chain.
                if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command)) {
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)) {
                    // Each branch returns right after delegating, so the base-type element writing
                    // at the end of this method never runs for a subtype. Example: a
                    // UVD_Command_Zero instance goes only to Write142_UVD_Command_Zero, and
                    // nothing else is emitted here for it.
                    Write142_UVD_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)) {
                    Write144_UVD_DetA_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)) {
                    Write143_UVD_DetB_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)) {
                    Write139_UVD_Command_CellTemperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                    // The callee names in this chain do not follow the type names in every branch,
                    // as in this and the other _Item calls. The type test and the matching cast
                    // are what tie a branch to its writer, so keep them together when adding or
                    // moving a branch.
                    Write148_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                    Write140_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)) {
                    Write137_UVD_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                    Write141_UVD_DetB_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                    Write138_UVD_DetA_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)) {
                    Write133_UVD_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)) {
                    Write149_UVD_DetB_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)) {
                    Write134_UVD_DetA_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)) {
                    Write131_UVD_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)) {
                    Write145_UVD_DetA_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)) {
                    Write132_UVD_DetB_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)) {
                    Write129_UVD_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)) {
                    Write147_UVD_DetB_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)) {
                    Write130_UVD_DetA_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)) {
                    Write127_UVD_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)) {
                    Write146_UVD_DetB_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)) {
                    Write128_UVD_DetA_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)) {
                    // The branches for each command kind come in groups of a plain, a DetA and a
                    // DetB type, but the group order varies. Order does not affect the result,
                    // because exact type equality lets at most one branch match.
                    Write124_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                    Write150_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                    Write125_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)) {
                    Write122_UVD_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                    Write126_UVD_DetA_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                    Write123_UVD_DetB_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)) {
                    Write120_UVD_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                    Write136_UVD_DetA_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                    Write121_UVD_DetB_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)) {
                    Write118_UVD_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                    Write135_UVD_DetB_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                    Write119_UVD_DetA_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else {
                    // This is reached for any runtime type not matched above, including classes
                    // derived from a listed subtype. Throwing here aborts serialization of o
                    // instead of writing an element that lacks its type information.
                    throw CreateUnknownTypeException(o);
                }
            }
            // Writes the opening tag without forcing a prefix and without extra namespace
            // declarations. Passing o lets the base writer track the object while its element is
            // open, and the closing call below also takes o to end that tracking.
            WriteStartElement(n, ns, o, false, null);
            // The type name is written with an empty namespace. needType true reaches this point
            // only by skipping the dispatch, so in that case any instance is labelled UVD_Command
            // here, whatever its runtime type.
            if (needType) WriteXsiType("UVD_Command", "");
            // UVD_Command adds no child elements or attributes in this writer, so the element
            // closes straight after its optional type attribute. Example: an element n carrying
            // only xsi:type="UVD_Command".
            WriteEndElement(o);
        }

        /// <summary>
        /// Returns the text form of an EnumOvenType value, which is the member name spelled exactly
        /// as declared. For example, EnumOvenType.CTO30AS yields "CTO30AS". Only the five listed
        /// members are accepted.
        /// </summary>
        private string Write2_EnumOvenType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType v) {
            // s stays null only until the switch assigns it. Every path either sets s or throws,
            // so the method never returns null.
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO30A: s = @"CTO30A"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO30AS: s = @"CTO30AS"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO20A: s = @"CTO20A"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO20AC: s = @"CTO20AC"; break;
                // Any other numeric value, such as one made by casting an arbitrary integer to the
                // enum, is reported as its number. Widening to Int64 gives one formatting path
                // whatever the enum's underlying type. The invariant culture keeps the digits and
                // minus sign independent of the current thread culture.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType");
            }
            return s;
        }

        /// <summary>
        /// Follows the same scheme as the oven type writer, for EnumComponentID: each named member
        /// maps to its own name. For example, EnumComponentID.BINPUMP gives "BINPUMP". The match is
        /// exact per value, so a value that combines members or lies between them is not split into
        /// names but falls to the exception.
        /// </summary>
        private string Write1_EnumComponentID(global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v) {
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
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                // The exception carries the numeric value and the full enum type name, so the
                // failure identifies both the offending value and the enum type.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return s;
        }

        /// <summary>
        /// The base class declares this method abstract, so an override must exist. Leaving it
        /// empty registers no callbacks, and every type this writer handles goes through the
        /// explicit Write methods.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

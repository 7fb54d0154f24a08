/*
 * Writes one CommandBase value to XML through the XmlSerializationWriter base class, and also any
 * of the specific command types tested below. A null value becomes either a nil element or
 * nothing, depending on isNullable. When the caller has not asked for a type marker, the exact
 * runtime type picks a per-type writer; that writer gets needType set to true, and the call ends
 * there. An object whose type is exactly CommandBase falls through to the shared code at the
 * bottom, which writes it as an element with no content. Any other runtime type raises the base
 * class's unknown-type exception. Every element opened in this method is also closed within the
 * same call.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace Calvetix.BELRARO.CBM20A.Analog.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// n and ns are the element name and namespace. They pass unchanged to whichever writer
        /// handles the object, so a specific command is written under the same element name the
        /// caller chose for the base type. isNullable is used here only for null input and is
        /// otherwise forwarded as is. needType decides whether the runtime type is examined at all,
        /// or the object is written directly as a CommandBase element.
        /// </summary>
        private void Write152_CommandBase(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            // Casting to object makes this a plain reference comparison. Any == operator that
            // CommandBase might declare is not consulted, so only a real null reference takes this
            // branch.
            if (((object)(o) == null)) {
                if (isNullable) {
                    // With isNullable true, a null command still leaves an element named n in the
                    // output, marked xsi:nil="true". A reader of the XML can then tell an explicit
                    // null from a value that is simply absent.
                    WriteNullTagLiteral(n, ns);
                }
                // Every null input ends here, whether or not the nil element was written. With
                // isNullable false nothing at all is emitted for the value. Because of this early
                // return, GetType below is never called on a null reference.
                return;
            }
            // needType false means the caller did not ask for a type marker, so this method must
            // find the concrete type itself and pick a writer. With needType true this whole block
            // is skipped, and the object goes straight to the shared element code at the bottom
            // whatever its runtime type is.
            if ((needType == false)) {
                // GetType returns the exact runtime type, and every test below compares with ==,
                // so a branch matches only that exact type. A class derived from a listed type but
                // not listed itself matches nothing and reaches the throw at the end. For example,
                // an instance of a subclass of Oven_Command_Off would not be routed to
                // Write86_Oven_Command_Off.
                System.Type t = o.GetType();
                // The exact base type takes this empty branch on purpose. The empty body skips
                // every else-if and the final throw, so control reaches the shared code at the
                // bottom with needType still false. Example: a CommandBase instance with needType
                // false yields a start and end tag named n in namespace ns, with no xsi:type
                // attribute.
                if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase))) {
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command))) {
                    // Each delegating branch casts the object and passes n, ns and isNullable
                    // through unchanged. It passes true as the last argument, the needType
                    // position, so the callee gets needType true even though this call had false.
                    // The cast cannot fail, because the branch runs only when the runtime type is
                    // exactly the target type.
                    this.Write151_UVD_Command(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command)(o)), isNullable, true);
                    // This return, repeated after each delegated call, keeps the shared code at
                    // the bottom from also running. Without it, once the callee returned, this
                    // method would write a second element named n shaped as a bare CommandBase.
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero))) {
                    // The Zero commands come as three separate types: the unprefixed one, the DetA
                    // one and the DetB one. Each has its own branch and its own writer. Which
                    // writer runs depends only on which of the three exact types the object has,
                    // not on any relation between them.
                    this.Write142_UVD_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero))) {
                    // Example: an object whose runtime type is UVD_DetA_Command_Zero, with
                    // needType false, fails the first three tests and matches here.
                    // Write144_UVD_DetA_Command_Zero then receives (n, ns, the cast object,
                    // isNullable, true), and this method returns without writing anything itself.
                    this.Write144_UVD_DetA_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero))) {
                    // The numbers in the callee names do not follow the order of the branches (144
                    // just above, 143 here, 151 at the top). When looking for a type or adding
                    // one, go by the typeof test and the cast, never by the number in the method
                    // name.
                    this.Write143_UVD_DetB_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature))) {
                    // The CellTemperature trio follows the same three-way split as Zero. The
                    // unprefixed type goes to a named writer, while the DetB and DetA types just
                    // below go to writers whose names end in Item.
                    this.Write139_UVD_Command_CellTemperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature))) {
                    // Write148_Item and the other callees ending in Item do not name a type. In
                    // each such call, the cast on the same line is the only visible record of
                    // which command type that writer expects. Keep the typeof, the cast and the
                    // callee together whenever a branch is moved or edited.
                    this.Write148_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature))) {
                    // DetA comes after DetB in this group but before it in the Zero group. Matches
                    // are exact, so the order within a group never changes which branch runs. It
                    // changes only how many comparisons happen before the match.
                    this.Write140_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2))) {
                    // The chain is a straight run of comparisons, so a type near the bottom is
                    // compared with every earlier entry first. Reordering branches changes only
                    // that cost, never the result, provided no type appears twice. If a type were
                    // listed twice, only its first branch could ever run.
                    this.Write137_UVD_Command_Wavelength2(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2))) {
                    // Wavelength2 appears in all three forms: unprefixed, DetB and DetA. Each
                    // variant has its own writer, so a change to how one variant is written does
                    // not carry over to the other two.
                    this.Write141_UVD_DetB_Command_Wavelength2(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2))) {
                    this.Write138_UVD_DetA_Command_Wavelength2(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste))) {
                    // The Waste group also has three exact types. The unprefixed type sends the
                    // object to Write133_UVD_Command_Waste, and nothing here falls back from a
                    // DetA or DetB variant to that unprefixed writer.
                    this.Write133_UVD_Command_Waste(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste))) {
                    this.Write149_UVD_DetB_Command_Waste(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste))) {
                    this.Write134_UVD_DetA_Command_Waste(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark))) {
                    // In the Mark group the order is unprefixed, DetA, DetB. The callee numbers
                    // 131, 145 and 132 show again that the numbering carries no meaning for the
                    // dispatch.
                    this.Write131_UVD_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark))) {
                    this.Write145_UVD_DetA_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark))) {
                    this.Write132_UVD_DetB_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp))) {
                    // The Lamp commands dispatch like the other groups. Any object that is exactly
                    // one of these three types ends the method inside its branch, and it never
                    // reaches the CommandBase element code at the bottom.
                    this.Write129_UVD_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp))) {
                    this.Write147_UVD_DetB_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp))) {
                    this.Write130_UVD_DetA_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response))) {
                    // The Response types keep the same three-way layout. The forwarded isNullable
                    // is the same value the caller passed for the outer element, so the callee
                    // sees the same nullability as this call.
                    this.Write127_UVD_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response))) {
                    this.Write146_UVD_DetB_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response))) {
                    this.Write128_UVD_DetA_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange))) {
                    // The RecorderOutputRange trio is a group in which all three callees end in
                    // Item (124, 150 and 125 across the next branches). Here the typeof and the
                    // cast are the only guide to which writer serves which variant.
                    this.Write124_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange))) {
                    this.Write150_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange))) {
                    this.Write125_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType))) {
                    // The PolarityType group lists the unprefixed type, then DetA, then DetB. As
                    // elsewhere, each branch passes the unchanged element name n, so all three
                    // variants land under the same element name that the caller supplied.
                    this.Write122_UVD_Command_PolarityType(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType))) {
                    this.Write126_UVD_DetA_Command_PolarityType(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType))) {
                    this.Write123_UVD_DetB_Command_PolarityType(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1))) {
                    // Wavelength1 comes after Wavelength2 in this chain. Position in the chain
                    // does not affect matching, because each test compares one exact type.
                    this.Write120_UVD_Command_Wavelength1(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1))) {
                    this.Write136_UVD_DetA_Command_Wavelength1(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1))) {
                    this.Write121_UVD_DetB_Command_Wavelength1(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot))) {
                    // SPD_Plot closes the run of UVD-prefixed types. The tests that follow cover
                    // the Syscon, Autosampler, Oven, Pump, Subcon and FLD types, and all of them
                    // are tested in this same single chain.
                    this.Write118_UVD_Command_SPD_Plot(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot))) {
                    this.Write135_UVD_DetB_Command_SPD_Plot(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot))) {
                    this.Write119_UVD_DetA_Command_SPD_Plot(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command))) {
                    // Syscon_Command is matched as a type of its own and goes to
                    // Write117_Syscon_Command, not to the CommandBase code at the bottom. Only an
                    // object whose type is exactly CommandBase uses that bottom path when needType
                    // is false.
                    this.Write117_Syscon_Command(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop))) {
                    // Stop, Purge, Start, Power and Event each have a single branch with no DetA,
                    // DetB or lettered variants, so each of these types has exactly one possible
                    // writer in this method.
                    this.Write116_Syscon_Command_Stop(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge))) {
                    this.Write115_Syscon_Command_Purge(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start))) {
                    this.Write114_Syscon_Command_Start(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power))) {
                    this.Write113_Syscon_Command_Power(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event))) {
                    // Event is the last Syscon-prefixed test. An object that matches none of the
                    // Syscon branches keeps falling through the remaining tests, which are all
                    // exact-type checks, until it either matches or reaches the throw.
                    this.Write112_Syscon_Command_Event(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command))) {
                    // Autosampler_Command, like the other family-named types, gets its own writer.
                    // Having it in the chain does not route Inject, Spurge or Rinse objects to
                    // Write111_Autosampler_Command; each of those has a separate test below.
                    this.Write111_Autosampler_Command(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject))) {
                    // Inject, Spurge and Rinse form three independent single branches. Example: an
                    // Autosampler_Command_Rinse object fails every test above, matches at the
                    // Rinse test, and goes to Write108_Autosampler_Command_Rinse with needType
                    // true.
                    this.Write110_Autosampler_Command_Inject(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge))) {
                    this.Write109_Autosampler_Command_Spurge(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse))) {
                    this.Write108_Autosampler_Command_Rinse(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command))) {
                    // Oven_Command has a branch of its own, separate from the Oven operations that
                    // follow. Those use letters A to D in the type name where the UVD and FLD
                    // types use DetA and DetB.
                    this.Write107_Oven_Command(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp))) {
                    // Each Oven operation below, LinearTemp, ValveR_Position, Off, Temperature and
                    // ValveL_Position, has five branches: the unlettered Oven type first, then the
                    // A, B, C and D types in an order that differs from group to group.
                    this.Write92_Oven_Command_LinearTemp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp))) {
                    this.Write104_OvenA_Command_LinearTemp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp))) {
                    this.Write102_OvenB_Command_LinearTemp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp))) {
                    this.Write98_OvenD_Command_LinearTemp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp))) {
                    this.Write93_OvenC_Command_LinearTemp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position))) {
                    // In the ValveR_Position group the lettered types come as D, C, A, B. Because
                    // the tests are exact, this order has no effect on which writer an object
                    // reaches.
                    this.Write89_Oven_Command_ValveR_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position))) {
                    this.Write101_OvenD_Command_ValveR_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position))) {
                    this.Write96_OvenC_Command_ValveR_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position))) {
                    this.Write91_OvenA_Command_ValveR_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position))) {
                    this.Write90_OvenB_Command_ValveR_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off))) {
                    // The Off group is ordered unlettered, A, D, C, B. The callee numbers (86,
                    // 106, 99, 94, 87) again do not follow the branch order.
                    this.Write86_Oven_Command_Off(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off))) {
                    this.Write106_OvenA_Command_Off(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off))) {
                    this.Write99_OvenD_Command_Off(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off))) {
                    this.Write94_OvenC_Command_Off(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off))) {
                    this.Write87_OvenB_Command_Off(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature))) {
                    // In the Temperature group C comes first among the lettered types. Each branch
                    // still forwards isNullable and sets needType true, as every delegating branch
                    // in this method does.
                    this.Write84_Oven_Command_Temperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature))) {
                    this.Write105_OvenC_Command_Temperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature))) {
                    this.Write97_OvenD_Command_Temperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature))) {
                    this.Write88_OvenA_Command_Temperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature))) {
                    this.Write85_OvenB_Command_Temperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position))) {
                    // ValveL_Position is the last Oven operation tested. A lettered type outside A
                    // to D, if one existed, would not match any branch here and would end at the
                    // unknown-type exception.
                    this.Write82_Oven_Command_ValveL_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position))) {
                    this.Write103_OvenA_Command_ValveL_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position))) {
                    this.Write100_OvenD_Command_ValveL_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position))) {
                    this.Write95_OvenC_Command_ValveL_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position))) {
                    this.Write83_OvenB_Command_ValveL_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command))) {
                    // Pump_Command is matched on its own, like the other family-named types. The
                    // SolenoidValve types after it are separate exact tests, not variants
                    // dispatched through this branch.
                    this.Write81_Pump_Command(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve))) {
                    // The unlettered SolenoidValve type comes first, followed by A, C, B and D.
                    // All five go to distinct writers, numbered 76 to 80 in an order unrelated to
                    // the order of the tests.
                    this.Write76_Pump_Command_SolenoidValve(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA))) {
                    this.Write80_Pump_Command_SolenoidValveA(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC))) {
                    this.Write79_Pump_Command_SolenoidValveC(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB))) {
                    this.Write78_Pump_Command_SolenoidValveB(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD))) {
                    this.Write77_Pump_Command_SolenoidValveD(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command))) {
                    // Subcon_Command opens the Subcon types, which use the prefixes Subcon,
                    // SubconA and SubconB to mark their variants.
                    this.Write75_Subcon_Command(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode))) {
                    // DegassingUnitMode has only two branches, Subcon and SubconA, and both
                    // callees end in Item. Only these two exact types are routed for this
                    // operation.
                    this.Write71_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode))) {
                    this.Write72_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position))) {
                    // SolenoidValve_Position also has just two branches, Subcon and SubconA, going
                    // to Write69_Item and Write70_Item respectively. Only the cast shows which one
                    // takes which type.
                    this.Write69_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position))) {
                    this.Write70_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position))) {
                    // The ValveA to ValveD position groups each have three branches: Subcon,
                    // SubconA and SubconB. In this ValveA group, SubconB is tested before SubconA,
                    // which differs from the ValveB, ValveD and ValveC groups.
                    this.Write65_Subcon_Command_ValveA_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position))) {
                    this.Write73_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position))) {
                    this.Write66_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position))) {
                    this.Write63_Subcon_Command_ValveB_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position))) {
                    this.Write74_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position))) {
                    this.Write64_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position))) {
                    // In the ValveD group the unprefixed type goes to
                    // Write61_Subcon_Command_ValveD_Position, while its SubconA and SubconB
                    // variants go to Item writers 68 and 62.
                    this.Write61_Subcon_Command_ValveD_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position))) {
                    this.Write68_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position))) {
                    this.Write62_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position))) {
                    // ValveC_Position is the last Subcon operation. Its three branches follow the
                    // Subcon, SubconA, SubconB order used by the ValveB and ValveD groups.
                    this.Write59_Subcon_Command_ValveC_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position))) {
                    this.Write67_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position))) {
                    this.Write60_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command))) {
                    // FLD_Command, like the other family-named types, is written by its own
                    // writer. The FLD operations that follow use the same DetA/DetB split as the
                    // UVD types.
                    this.Write58_FLD_Command(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot))) {
                    // RF_Plot begins the FLD operations. Each FLD operation below has three
                    // branches, unprefixed, DetB and DetA, though Mark lists DetA before DetB.
                    this.Write38_FLD_Command_RF_Plot(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot))) {
                    this.Write56_FLD_DetB_Command_RF_Plot(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot))) {
                    this.Write39_FLD_DetA_Command_RF_Plot(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range))) {
                    // AnalogOutput2Range is tested before AnalogOutput1Range, and both put their
                    // DetA and DetB variants on Item writers. A mismatch between a cast and a
                    // callee here would not be caught by any name, because the Item names do not
                    // say which type they take.
                    this.Write36_FLD_Command_AnalogOutput2Range(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range))) {
                    this.Write55_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range))) {
                    this.Write37_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range))) {
                    this.Write34_FLD_Command_AnalogOutput1Range(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range))) {
                    this.Write54_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range))) {
                    this.Write35_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain))) {
                    // The Gain group uses named writers for all three variants: 32, 52 and 33.
                    this.Write32_FLD_Command_Gain(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain))) {
                    this.Write52_FLD_DetB_Command_Gain(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain))) {
                    this.Write33_FLD_DetA_Command_Gain(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl))) {
                    // For UseTemperatureControl, all three variants use Item writers (30, 51 and
                    // 31). Check the cast when editing.
                    this.Write30_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl))) {
                    this.Write51_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl))) {
                    this.Write31_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response))) {
                    // The Response and Lamp groups that follow keep the unprefixed, DetB, DetA
                    // order, and all their callees carry the type name.
                    this.Write28_FLD_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response))) {
                    this.Write50_FLD_DetB_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response))) {
                    this.Write29_FLD_DetA_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp))) {
                    this.Write26_FLD_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp))) {
                    this.Write49_FLD_DetB_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp))) {
                    this.Write27_FLD_DetA_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4))) {
                    // The Emission and Excitation wavelength groups run from 4 down to 2 here.
                    // EmissionWavelength1 comes after them, and ExcitationWavelength1 sits apart
                    // at the very end of the chain.
                    this.Write24_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4))) {
                    this.Write48_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4))) {
                    this.Write25_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4))) {
                    // Every wavelength branch calls an Item writer. Example: an
                    // FLD_DetB_Command_ExcitationWavelength4 object matches at the next test and
                    // goes to Write47_Item with needType true.
                    this.Write22_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4))) {
                    this.Write47_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4))) {
                    this.Write23_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3))) {
                    this.Write20_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3))) {
                    this.Write46_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3))) {
                    this.Write21_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3))) {
                    this.Write18_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3))) {
                    this.Write45_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3))) {
                    this.Write19_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2))) {
                    this.Write16_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2))) {
                    this.Write44_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2))) {
                    this.Write17_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2))) {
                    this.Write14_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2))) {
                    this.Write43_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2))) {
                    this.Write15_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1))) {
                    // EmissionWavelength1 is tested here, far from ExcitationWavelength1. Since
                    // each test is exact and independent, the distance between them has no effect
                    // on the result.
                    this.Write12_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1))) {
                    this.Write42_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1))) {
                    this.Write13_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark))) {
                    // In the FLD Mark group DetA is tested before DetB, the same order as the UVD
                    // Mark group.
                    this.Write10_FLD_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark))) {
                    this.Write40_FLD_DetA_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark))) {
                    this.Write11_FLD_DetB_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero))) {
                    // The Zero group sends the unprefixed type to Write8_FLD_Command_Zero and the
                    // variants to writers 57 and 9. The callee names match the UVD Zero layout
                    // only in form, not in number.
                    this.Write8_FLD_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero))) {
                    this.Write57_FLD_DetB_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero))) {
                    this.Write9_FLD_DetA_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity))) {
                    // The Sensitivity group exists only in the FLD types in this chain and has the
                    // usual three exact branches.
                    this.Write6_FLD_Command_Sensitivity(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity))) {
                    this.Write53_FLD_DetB_Command_Sensitivity(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity))) {
                    this.Write7_FLD_DetA_Command_Sensitivity(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1))) {
                    // ExcitationWavelength1 is the last group tested. Its types go through the
                    // most comparisons before matching, which is why position in the chain matters
                    // only for cost.
                    this.Write4_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1))) {
                    this.Write41_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1))) {
                    // Write5_Item receives the DetA ExcitationWavelength1 type. After this final
                    // branch, any unmatched type reaches the throw.
                    this.Write5_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else {
                    // This point is reached only when needType is false and the runtime type
                    // matched none of the branches. CreateUnknownTypeException builds an exception
                    // naming the object, and throwing it means nothing is written for the value. A
                    // new CommandBase subclass needs both a typeof test and a matching writer call
                    // in this chain, or it will end here.
                    throw this.CreateUnknownTypeException(o);
                }
            }
            // This code is shared by two cases: an exact CommandBase with needType false, and any
            // object with needType true. writePrefixed false and a null namespace collection add
            // no extra prefix or namespace declarations. Passing o lets the base class track the
            // object while its element is open.
            WriteStartElement(n, ns, o, false, null);
            // When the dispatch above reaches this point, the flag is always false, because every
            // delegating branch returns and every unknown type throws. It is true only when the
            // caller asked for the type marker directly.
            if ((needType == true)) {
                // The attribute names CommandBase even if the object's runtime type is one of the
                // specific commands. This path does not look at GetType, so a reader is told to
                // treat the element as the base type.
                WriteXsiType("CommandBase", "");
            }
            // No child elements or member values are written between start and end. Apart from the
            // optional xsi:type, the element is empty. WriteEndElement(o) closes it and ends the
            // tracking of o that began at WriteStartElement.
            WriteEndElement(o);
        }
    }
}

/*
 * Writes one timed-program command to XML, choosing the output by the object's exact runtime type.
 * Write158_CommandBase is the entry for any element declared as CommandBase: a null becomes a nil
 * element or nothing, each known concrete type is handed to its own numbered writer with needType
 * true, and only a plain CommandBase, or a call that already asks for the type, reaches the empty
 * element written at the end. A type with no branch throws before any output for it is started.
 */
using System;
using System.Xml.Serialization;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
    /// <summary>
    /// Writes one timed command as an XML element named n in namespace ns. It dispatches on the
    /// object's exact runtime type to the writer for that command type. Only a plain CommandBase
    /// instance is written here, and it is written as an empty element with no fields of its own.
    /// </summary>
    void Write158_CommandBase(string n, string ns, CommandBase o, bool isNullable, bool needType) {
        // A null command writes no element unless isNullable is set. When it is set, the element
        // is still emitted and marked as nil, so a reader can tell a deliberate null apart from an
        // absent entry.
        if ((object)o == null) {
            // The method returns straight after the nil tag. No type dispatch or start element is
            // attempted for a null object.
            if (isNullable) WriteNullTagLiteral(n, ns);
            // Returning before the type test also keeps GetType from being called on a null
            // reference, which would throw a NullReferenceException instead of writing nothing.
            return;
        }
        // The dispatch below runs only when the caller has not yet settled the type. Each branch
        // calls its writer with needType set to true. The derived writer therefore emits an
        // xsi:type naming the concrete command, which lets a reader rebuild the right subclass
        // from an element declared as CommandBase.
        if (!needType) {
            // The match uses GetType and equality, not "is". A subclass is therefore only accepted
            // when its exact type has its own branch. A new command type derived from any of the
            // types below, even from one that is listed, ends up at the final else and throws,
            // until a branch is added for it.
            System.Type t = o.GetType();
            // A plain CommandBase matches here with an empty body. Control falls through past the
            // chain to the generic element write at the end of the method, instead of reaching the
            // unknown-type exception.
            if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase)) {
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command)) {
                // From here on, each branch passes n, ns and isNullable through unchanged, so the
                // element name and nil handling chosen by the caller hold for every concrete
                // command type.
                Write157_UVD_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command)o, isNullable, true);
                // Each branch returns at once after delegating. Without this return, control would
                // fall out of the if-chain and a second, generic CommandBase element would be
                // written after the derived one.
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)) {
                // Zero commands come in three forms: the shared detector form and the DetA and
                // DetB forms. Each form has its own writer, so the XML type name records which
                // detector channel the step addresses.
                Write148_UVD_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)) {
                // Within the Zero family the DetA form is tested before DetB, while the Waste
                // family below lists DetB first. Because each test compares exact types, an object
                // can match only one branch, so the order inside a family never changes which
                // writer runs; it only decides how many comparisons come first.
                Write150_UVD_DetA_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)) {
                // The writer numbers, here 149 for DetB and 150 for DetA, do not follow branch
                // order anywhere in the chain. To find the writer for a type, read the pairing in
                // its branch; guessing from a neighbour's number picks the wrong one.
                Write149_UVD_DetB_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)) {
                // The shared CellTemperature form uses a writer named after its type, while its
                // DetB and DetA forms below use _Item writers, so changing how cell temperature
                // commands are written means editing three separately named writers.
                Write145_UVD_Command_CellTemperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                // Several writers carry a generic "_Item" name rather than the type name. The type
                // test on the line above is the only place in this method that ties each such
                // writer to its command type. When a branch is edited, the cast and the tested
                // type must stay the same, or an InvalidCastException is raised at run time.
                Write154_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                // Write146_Item goes with the DetA cell temperature type and Write154_Item above
                // with the DetB one. The cast in each call names the type just compared, so for an
                // object that reached the branch it always succeeds.
                Write146_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)) {
                // Wavelength2 has its own three branches here; Wavelength1 is a separate family
                // much further down, after PolarityType. They are distinct types, so a Wavelength1
                // command is never caught by these tests although the names differ by one digit.
                Write143_UVD_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                // Traced example: an object whose exact type is UVD_DetB_Command_Wavelength2 fails
                // every comparison above, matches here, is cast to that type and passed to
                // Write147 with needType true, and the return below ends the method before the
                // generic CommandBase write.
                Write147_UVD_DetB_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                // Write144 serves the DetA form; it receives the caller's n, so a DetA Wavelength2
                // command keeps the element name chosen by the caller and is told apart from the
                // other forms only by what its own writer emits.
                Write144_UVD_DetA_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)) {
                // Waste commands follow the same three-way pattern as the other detector steps:
                // the shared form, then DetB, then DetA. Each form is a distinct type and needs
                // its own branch.
                Write139_UVD_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)) {
                // Write155 for the DetB waste step sits far from its neighbours Write139 and
                // Write140 in number; the gap means nothing for dispatch, where only the type
                // comparison decides which writer runs.
                Write155_UVD_DetB_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)) {
                Write140_UVD_DetA_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)) {
                // Mark returns to listing DetA before DetB, the opposite of Waste just above. An
                // edit that copies a branch into another family must change the tested type, the
                // cast and the writer name together.
                Write137_UVD_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)) {
                // Traced example: a UVD_DetA_Command_Mark object matches here rather than at the
                // unlettered Mark branch above, because t equals this exact type and not
                // UVD_Command_Mark; it is written by Write151.
                Write151_UVD_DetA_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)) {
                Write138_UVD_DetB_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)) {
                // Matching is on the exact type, so a lamp command from the FLD family further
                // down does not stop at this UVD lamp branch even though both steps are called
                // Lamp; each family reaches only its own writers.
                Write135_UVD_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)) {
                Write153_UVD_DetB_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)) {
                // With DetA last in the Lamp family, a DetA lamp command is compared with both
                // other lamp types before it matches; the writer, Write136, is the same whatever
                // the order.
                Write136_UVD_DetA_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)) {
                // Response is another step name shared by the UVD and FLD families. The UVD forms
                // are dispatched here to Write133, Write152 and Write134; the FLD forms are
                // separate types with separate writers lower in the chain.
                Write133_UVD_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)) {
                Write152_UVD_DetB_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)) {
                Write134_UVD_DetA_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)) {
                // RecorderOutputRange commands for the shared, DetB and DetA forms all go to
                // "_Item" writers. The type test is what selects between them.
                Write130_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                // For RecorderOutputRange the shared writer is Write130_Item, the DetB writer
                // Write156_Item and the DetA writer Write131_Item. The shared and DetA numbers are
                // adjacent while DetB is far off, so a number does not tell which form a writer
                // serves.
                Write156_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                Write131_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)) {
                // PolarityType lists DetA before DetB; for an exact-type chain that only means a
                // DetB polarity command costs one more comparison before it is dispatched.
                Write128_UVD_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                Write132_UVD_DetA_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                Write129_UVD_DetB_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)) {
                // The chain is a linear series of Type comparisons run top to bottom. A
                // Wavelength1 command is compared with every UVD type above before it reaches this
                // line, and types near the end of the method take the most comparisons.
                Write126_UVD_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                // Wavelength1 lists DetA before DetB, the reverse of Wavelength2 higher up;
                // Write142 serves DetA and Write127 serves DetB.
                Write142_UVD_DetA_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                Write127_UVD_DetB_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)) {
                // SPD_Plot is the last UVD family; after it the chain turns to Syscon,
                // Autosampler, Oven, Pump, Subcon and FLD commands, in that order.
                Write124_UVD_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                Write141_UVD_DetB_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                // SPD_Plot lists DetB then DetA; Write141 and Write125 are the last UVD writers
                // dispatched from this method.
                Write125_UVD_DetA_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command)) {
                // Syscon_Command is matched as an exact type, just like the plain CommandBase at
                // the top, so an instance of Syscon_Command itself is written by Write123 and
                // never by the generic empty element at the bottom of the method.
                Write123_Syscon_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)) {
                // The Syscon steps Stop, Purge, Start, Power and Event each have a single form
                // with no lettered or DetA/DetB variants, so each takes exactly one branch and one
                // writer.
                Write122_Syscon_Command_Stop(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)) {
                // Purge here is a Syscon step, distinct from the autosampler's Spurge a few
                // branches down; each name is a separate exact type with its own writer, Write121
                // and Write115.
                Write121_Syscon_Command_Purge(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)) {
                // The Syscon branches run Stop, Purge, Start, Power, Event with writers Write122
                // down to Write118, in descending number; Start and Stop are separate types and
                // never share a writer.
                Write120_Syscon_Command_Start(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)) {
                Write119_Syscon_Command_Power(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)) {
                // Event is the last Syscon step; any further Syscon step type would need its own
                // branch, since no tested type catches it through inheritance.
                Write118_Syscon_Command_Event(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command)) {
                // Autosampler_Command, like Syscon_Command, is tested as an exact type and has its
                // own writer; its steps below, Inject, Spurge and Rinse, have single forms and
                // single branches.
                Write117_Autosampler_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)) {
                // Inject, Spurge and Rinse are written by Write116, Write115 and Write114, again
                // in descending order; the numbers are only names and would stay the same if the
                // branches were reordered.
                Write116_Autosampler_Command_Inject(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)) {
                Write115_Autosampler_Command_Spurge(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)) {
                // Traced example: an Autosampler_Command_Rinse object passes the UVD, Syscon and
                // autosampler tests above without a match, matches here, and the method ends with
                // exactly one element written, by Write114.
                Write114_Autosampler_Command_Rinse(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command)) {
                // Oven families come in five forms, an unlettered one and A, B, C and D, against
                // three forms for the detector families. A new oven letter would need a branch in
                // each of the five oven families: LinearTemp, ValveR_Position, Off, Temperature
                // and ValveL_Position.
                Write113_Oven_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)) {
                // LinearTemp lists its lettered forms A, B, D, C; since each test compares exact
                // types, an OvenD command still reaches Write104 and an OvenC command Write99
                // wherever their branches stand.
                Write98_Oven_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)) {
                // The OvenA LinearTemp writer is Write110 and the OvenB one Write108; lettered
                // forms of a family are not numbered consecutively, so search by type name, not by
                // number.
                Write110_OvenA_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)) {
                Write108_OvenB_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)) {
                Write104_OvenD_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)) {
                Write99_OvenC_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)) {
                // ValveR_Position lists D, C, A, B, and ValveL_Position below lists A, D, C, B.
                // There is no shared letter order, so check every letter when reviewing a family
                // rather than relying on position.
                Write95_Oven_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)) {
                // Traced example: an OvenD_Command_ValveR_Position object fails the unlettered
                // ValveR test above, matches here and goes to Write107; the four lettered ValveR
                // writers are 107, 102, 97 and 96 in branch order.
                Write107_OvenD_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)) {
                Write102_OvenC_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)) {
                Write97_OvenA_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)) {
                Write96_OvenB_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)) {
                // Off also has one writer per form: Write92 for the unlettered one and Write112,
                // Write105, Write100 and Write93 for A, D, C and B. Off and Temperature are
                // distinct types and never share a branch.
                Write92_Oven_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)) {
                // OvenA Off is written by Write112, the highest number among the lettered oven
                // writers, although it is only the second branch of the Off family.
                Write112_OvenA_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)) {
                Write105_OvenD_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)) {
                Write100_OvenC_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)) {
                Write93_OvenB_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)) {
                // Temperature runs C, D, A, B, yet another letter order among the oven families.
                Write90_Oven_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)) {
                Write111_OvenC_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)) {
                Write103_OvenD_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)) {
                Write94_OvenA_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)) {
                // Traced example: an OvenB_Command_Temperature object fails every earlier test,
                // including the OvenC, OvenD and OvenA temperature tests just above, matches here
                // and is written by Write91; the return then ends the method.
                Write91_OvenB_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)) {
                // ValveL_Position and ValveR_Position are separate families with separate types
                // for every letter, so an L valve command is never dispatched to an R valve
                // writer.
                Write88_Oven_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)) {
                Write109_OvenA_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)) {
                Write106_OvenD_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)) {
                Write101_OvenC_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)) {
                // OvenB ValveL_Position is the last oven branch; after it the chain moves to the
                // Pump group, so an oven type not listed in the five families falls all the way to
                // the exception.
                Write89_OvenB_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command)) {
                // The Pump group has only the SolenoidValve step. Its letters are a suffix on the
                // step name, SolenoidValveA to SolenoidValveD, rather than a prefix on the group
                // name as in OvenA or SubconA, which matters when searching for a type by name.
                Write87_Pump_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)) {
                Write82_Pump_Command_SolenoidValve(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)) {
                // Pump solenoid valve forms are listed A, C, B, D; as elsewhere, the order affects
                // only how many comparisons run before a match.
                Write86_Pump_Command_SolenoidValveA(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)) {
                Write85_Pump_Command_SolenoidValveC(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)) {
                // Traced example: a Pump_Command_SolenoidValveB object matches here after the
                // unlettered, A and C forms have been compared, and is written by Write84.
                Write84_Pump_Command_SolenoidValveB(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)) {
                Write83_Pump_Command_SolenoidValveD(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command)) {
                // Subcon families differ in their number of forms: DegassingUnitMode and
                // SolenoidValve_Position have only the unlettered and A forms, while
                // ValveA_Position to ValveD_Position each have unlettered, A and B forms. An
                // object of any form not listed here falls to the exception at the end.
                Write81_Subcon_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                // The Subcon writers, Write65 to Write80, are _Item writers except the four
                // unlettered valve writers, Write71, Write69, Write67 and Write65; only the type
                // test on each branch tells which _Item writer belongs to which Subcon type.
                Write77_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                // The letter of a lettered Subcon type sits on the group prefix, SubconA; this
                // form is served by Write78_Item, one above the unlettered Write77_Item.
                Write78_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                // SolenoidValve_Position here belongs to Subcon and is a different type from the
                // Pump group's SolenoidValve above; Write75_Item and Write76_Item serve its
                // unlettered and A forms.
                Write75_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                Write76_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)) {
                // ValveA_Position lists the B form before the A form, while ValveB, ValveD and
                // ValveC list A before B; the families themselves run A, B, D, C.
                Write71_Subcon_Command_ValveA_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)) {
                // Traced example: a SubconB_Command_ValveA_Position object is compared with every
                // type above, matches here and goes to Write79_Item; the SubconA form right after
                // it goes to Write72_Item, seven numbers away.
                Write79_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)) {
                Write72_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)) {
                // ValveB_Position tests A before B: Write80_Item serves the A form and
                // Write70_Item the B form.
                Write69_Subcon_Command_ValveB_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)) {
                Write80_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)) {
                Write70_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)) {
                // ValveD comes before ValveC in the chain, so a reader scanning for ValveC finds
                // it after the ValveD branches, as the last Subcon family.
                Write67_Subcon_Command_ValveD_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)) {
                Write74_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)) {
                Write68_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)) {
                // ValveC is the last Subcon family; its A and B writers, Write73_Item and
                // Write66_Item, close the Subcon part of the chain.
                Write65_Subcon_Command_ValveC_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)) {
                Write73_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)) {
                Write66_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command)) {
                // From FLD_Command to the end, every branch is an FLD command. FLD families have
                // shared, DetA and DetB forms like the UVD ones, but many more of their writers
                // are _Item writers, so the tested type is again the only reliable key.
                Write64_FLD_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)) {
                // RF_Plot lists DetB before DetA; the DetB writer Write62 is numbered far above
                // the shared Write44 and the DetA Write45.
                Write44_FLD_Command_RF_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
                Write62_FLD_DetB_Command_RF_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
                Write45_FLD_DetA_Command_RF_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                // AnalogOutput2Range comes before AnalogOutput1Range. In both, the shared writer
                // is named after its type while the DetB and DetA writers are _Item writers,
                // Write61 and Write43 here.
                Write42_FLD_Command_AnalogOutput2Range(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                Write61_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                Write43_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                // AnalogOutput1Range follows the same pattern, with Write40 for the shared form
                // and Write60_Item and Write41_Item for DetB and DetA.
                Write40_FLD_Command_AnalogOutput1Range(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                Write60_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                Write41_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)) {
                // Gain has a writer named after its type for every form, Write38, Write58 and
                // Write39, unlike the analog output range families just above.
                Write38_FLD_Command_Gain(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)) {
                Write58_FLD_DetB_Command_Gain(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)) {
                Write39_FLD_DetA_Command_Gain(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                // UseTemperatureControl uses _Item writers for all three forms: Write36 for the
                // shared one, Write57 for DetB and Write37 for DetA.
                Write36_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                Write57_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                Write37_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)) {
                // The FLD Response types are distinct from the UVD Response types matched much
                // higher up; an FLD Response object fails those earlier tests and reaches Write34,
                // Write56 or Write35 here.
                Write34_FLD_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)) {
                Write56_FLD_DetB_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)) {
                Write35_FLD_DetA_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)) {
                // FLD Lamp has its own three types and writers, Write32, Write55 and Write33,
                // separate from the UVD Lamp family.
                Write32_FLD_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)) {
                Write55_FLD_DetB_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)) {
                Write33_FLD_DetA_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                // Emission and excitation wavelengths are split into numbered types, and from
                // EmissionWavelength4 on every one of their branches uses an _Item writer. A
                // wavelength step reaches only the writer paired with its exact kind, number and
                // form, so Emission4 never falls into an Excitation4 or Emission3 branch.
                Write30_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                Write54_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                Write31_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                // ExcitationWavelength4 follows EmissionWavelength4, and the families keep
                // alternating, emission then excitation, for numbers 4, 3 and 2.
                Write28_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                Write53_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                Write29_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)) {
                Write26_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                Write52_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                Write27_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
                // ExcitationWavelength3 uses Write24_Item, Write51_Item and Write25_Item. In every
                // FLD wavelength family the shared and DetA writers are adjacent numbers and the
                // DetB writer is far above them.
                Write24_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                Write51_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                Write25_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)) {
                // Traced example: an FLD_DetB_Command_EmissionWavelength2 object fails every
                // earlier comparison, matches the DetB branch below this one and is written by
                // Write50_Item; the shared form here goes to Write22_Item.
                Write22_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                Write50_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                Write23_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
                Write20_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                Write49_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                Write21_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)) {
                // EmissionWavelength1 has its three branches here, but its excitation counterpart
                // is not next to it; ExcitationWavelength1 is the final family of the chain.
                Write18_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                Write48_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                Write19_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)) {
                // FLD Mark lists DetA before DetB, as UVD Mark does. Here the DetA writer,
                // Write46, carries the high number and the DetB writer is Write17, the reverse of
                // the other FLD families.
                Write16_FLD_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)) {
                Write46_FLD_DetA_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)) {
                Write17_FLD_DetB_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)) {
                // FLD Zero lists DetB before DetA, the opposite of UVD Zero near the top of the
                // chain.
                Write14_FLD_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)) {
                Write63_FLD_DetB_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)) {
                Write15_FLD_DetA_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)) {
                // Sensitivity has a writer named after its type for each form: Write12 for the
                // shared one, Write59 for DetB and Write13 for DetA.
                Write12_FLD_Command_Sensitivity(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                Write59_FLD_DetB_Command_Sensitivity(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                Write13_FLD_DetA_Command_Sensitivity(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
                // ExcitationWavelength1 is the last family, so its three types are compared only
                // after every test above has failed and take the most comparisons to dispatch;
                // types added after them would take more still.
                Write10_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                // Traced example: an FLD_DetB_Command_ExcitationWavelength1 object fails every
                // earlier comparison, including the shared ExcitationWavelength1 test just above,
                // and is written by Write47_Item.
                Write47_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                Write11_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                return;
            }
            else {
                // Any type without a branch ends here. No start element has been written for the
                // object yet, so the exception leaves no partial element for this command in the
                // output; CreateUnknownTypeException builds the exception from the object.
                throw CreateUnknownTypeException(o);
            }
        }
        // This point is reached only for an exact CommandBase, or when needType is true. The
        // element carries no attributes or child content here. The object is passed along so the
        // base writer can track it against the matching end call.
        WriteStartElement(n, ns, o, false, null);
        // The xsi:type is written only on request. It names CommandBase with an empty namespace,
        // so a reader expecting a derived command can see that the base type was stored.
        if (needType) WriteXsiType(@"CommandBase", @"");
        // The end call must pair with the start call above on the same object. Leaving it out
        // would leave the element open, and the following sibling commands would be nested inside
        // it.
        WriteEndElement(o);
    }
}
}

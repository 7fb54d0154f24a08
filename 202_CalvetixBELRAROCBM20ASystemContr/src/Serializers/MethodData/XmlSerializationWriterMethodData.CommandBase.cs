/*
 * Writes one time-program command object as an XML element through the XmlSerializationWriter
 * base, using the element name and namespace the caller passes in. It first handles a null object.
 * When the caller has not asked for a type marker, it looks up the object's exact runtime type in
 * a long chain and hands the object to that type's own writer, with the marker flag set to true. A
 * plain CommandBase instance, or any object when the marker is requested, falls through to the
 * base output: an empty element, with xsi:type set to CommandBase only when requested. A runtime
 * type that matches no branch makes the method throw instead of writing anything.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;

namespace Calvetix.BELRARO.CBM20A.SystemController.Serializers.MethodData
{
    /// <summary>XmlSerializationWriter クラスを実装します。</summary>
    public partial class XmlSerializationWriterMethodData : XmlSerializationWriter
    {
        #region 基底クラス の Write
        /// <summary>
        /// Entry point for any member or list item declared as CommandBase. The parameters are the
        /// element name, its namespace, the object, whether a null object still produces an
        /// element, and whether an xsi:type attribute is wanted. Output goes straight to the writer
        /// state inherited from XmlSerializationWriter, and nothing is returned. Example: a
        /// Syscon_Command_Start passed with needType false leaves through the
        /// Write114_Syscon_Command_Start call. The same object passed with needType true is written
        /// here as an empty element typed CommandBase.
        /// </summary>
        private void Write152_CommandBase(string n, string ns, CommandBase o, bool isNullable, bool needType)
        {
            // The cast to object forces a reference comparison, so any equality operator that
            // CommandBase might declare plays no part in the null check.
            if ((object)o == null)
            {
                // With isNullable true, the base class WriteNullTagLiteral emits an element marked
                // xsi:nil="true". A reader can then tell a null command apart from a member that
                // was simply left out.
                if (isNullable) WriteNullTagLiteral(n, ns);
                // With isNullable false, a null command leaves no trace in the output. In both
                // cases the method must return here, because every later step dereferences the
                // object.
                return;
            }
            // Type dispatch runs only when the caller has not asked for an xsi:type marker. When
            // needType is true, the whole chain is skipped and the object is written as the empty
            // base element below, whatever its runtime type. Derived members are therefore not
            // reached from that path.
            if (!needType)
            {
                // GetType yields the runtime type, not the declared CommandBase. That is what lets
                // a single CommandBase member hold any of the command classes tested below.
                System.Type t = o.GetType();
                // Each test compares Type objects with ==, which is an exact match. A class
                // derived from a listed type does not match its parent's branch; it ends at the
                // final throw unless it has its own branch. Because matches are exact, the order
                // of branches never changes which one is taken. The empty body for CommandBase
                // itself leaves the chain without returning, so a plain base instance reaches the
                // element writing after the chain.
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase))
                {
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command))
                {
                    // The cast cannot fail, since the exact type was just matched. Passing true
                    // for needType asks the derived writer to mark the type. Name, namespace and
                    // isNullable are forwarded as received, although the object is known to be
                    // non-null at this point.
                    Write151_UVD_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command)o, isNullable, true);
                    // This return is required. Without it, the base start and end element after
                    // the chain would also be written, leaving a second, empty element after the
                    // one the derived writer produced.
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero))
                {
                    // The Zero command exists in plain, DetA and DetB forms, each with its own
                    // writer. A DetA or DetB object never lands on this plain branch, because only
                    // its exact type counts.
                    Write142_UVD_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero))
                {
                    // Here DetA is tested before DetB; other groups use the reverse order. With
                    // exact matching, the order among siblings has no effect on the chosen writer.
                    Write144_UVD_DetA_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero))
                {
                    // Example: a UVD_DetB_Command_Zero passed with needType false fails every
                    // earlier test and matches here. Write143_UVD_DetB_Command_Zero then receives
                    // it with needType true, and this method returns without writing anything
                    // itself.
                    Write143_UVD_DetB_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature))
                {
                    // The writer numbers do not follow the branch order, for example 151, 142,
                    // 144, 143, then 139. Find the writer for a type by reading its branch, not by
                    // guessing from a neighbouring number.
                    Write139_UVD_Command_CellTemperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature))
                {
                    // The name Write148_Item carries no type name. This branch is the only place
                    // shown that ties it to UVD_DetB_Command_CellTemperature, so renaming that
                    // writer requires changing this call as well.
                    Write148_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature))
                {
                    // Likewise, Write140_Item serves the DetA cell temperature command. Its number
                    // sits far from the DetB counterpart's, which does not matter because only the
                    // type test decides.
                    Write140_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2))
                {
                    // In the Wavelength2 group, the plain type and its DetB and DetA forms each
                    // get a separate exact test. Serializing any of the three through a
                    // CommandBase member depends on its own branch being present.
                    Write137_UVD_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2))
                {
                    // The DetB Wavelength2 writer is numbered 141, between the plain writer at 137
                    // and the DetA writer at 138. This confirms the numbers carry no ordering
                    // meaning for maintenance.
                    Write141_UVD_DetB_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2))
                {
                    // The DetA Wavelength2 object is cast to its own type before the hand-off. The
                    // derived writer's parameter type therefore has to be exactly this class.
                    Write138_UVD_DetA_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste))
                {
                    // In the Waste group, the plain command is tested first, then DetB, then DetA.
                    // Each branch casts and hands off with needType true, then returns.
                    Write133_UVD_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste))
                {
                    // Example: a UVD_DetB_Command_Waste object goes to
                    // Write149_UVD_DetB_Command_Waste. It does not go to the plain Waste writer,
                    // even though both handle waste commands.
                    Write149_UVD_DetB_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste))
                {
                    // The DetA Waste object is forwarded with the caller's name and namespace
                    // unchanged. The element therefore keeps the name chosen by the member that
                    // holds the CommandBase reference.
                    Write134_UVD_DetA_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark))
                {
                    // In the Mark group, DetA comes before DetB, the reverse of the Waste group
                    // just above. This is harmless because each test matches only one exact type.
                    Write131_UVD_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark))
                {
                    // The DetA Mark writer is numbered 145 and its DetB sibling 132, another case
                    // where numbers and branch order are unrelated.
                    Write145_UVD_DetA_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark))
                {
                    // The DetB Mark object reaches Write132_UVD_DetB_Command_Mark only when
                    // needType was false. With needType true it would have been written as the
                    // bare CommandBase element instead.
                    Write132_UVD_DetB_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp))
                {
                    // In the Lamp group, the plain command goes to Write129_UVD_Command_Lamp. The
                    // cast mirrors the exact type test immediately above it.
                    Write129_UVD_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp))
                {
                    // The DetB Lamp command is handed off here. The trailing return keeps the base
                    // element from being added after it.
                    Write147_UVD_DetB_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp))
                {
                    // The DetA Lamp command follows the same pattern. Removing this branch would
                    // send such objects to the final throw rather than to a base element.
                    Write130_UVD_DetA_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response))
                {
                    // In the Response group, the plain, DetB and DetA forms are each routed to
                    // their own numbered writer.
                    Write127_UVD_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response))
                {
                    // The DetB Response goes to Write146_UVD_DetB_Command_Response, with needType
                    // forced to true whatever the caller passed.
                    Write146_UVD_DetB_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response))
                {
                    // The DetA Response goes to Write128_UVD_DetA_Command_Response. Name,
                    // namespace and isNullable pass through untouched.
                    Write128_UVD_DetA_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange))
                {
                    // The RecorderOutputRange writers all carry the _Item suffix instead of a type
                    // name. The plain form maps to Write124_Item.
                    Write124_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange))
                {
                    // The DetB RecorderOutputRange maps to Write150_Item. Only this type test
                    // links that writer to its class.
                    Write150_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange))
                {
                    // The DetA RecorderOutputRange maps to Write125_Item, a number adjacent to the
                    // plain form's 124 but not to the DetB form's 150.
                    Write125_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType))
                {
                    // In the PolarityType group, the plain form is tested first, then DetA, then
                    // DetB.
                    Write122_UVD_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType))
                {
                    // The DetA PolarityType is forwarded to Write126_UVD_DetA_Command_PolarityType
                    // with needType true.
                    Write126_UVD_DetA_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType))
                {
                    // The DetB PolarityType is forwarded to
                    // Write123_UVD_DetB_Command_PolarityType. The return that follows ends the
                    // method for this object.
                    Write123_UVD_DetB_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1))
                {
                    // In the Wavelength1 group, the plain form goes to
                    // Write120_UVD_Command_Wavelength1. This is kept distinct from the Wavelength2
                    // branches earlier in the chain.
                    Write120_UVD_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1))
                {
                    // The DetA Wavelength1 goes to writer 136, which is numbered away from its
                    // plain and DetB siblings at 120 and 121.
                    Write136_UVD_DetA_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1))
                {
                    // The DetB Wavelength1 goes to Write121_UVD_DetB_Command_Wavelength1 after the
                    // exact type match.
                    Write121_UVD_DetB_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot))
                {
                    // The SPD_Plot group closes the UVD types. The plain form is tested first,
                    // then DetB, then DetA.
                    Write118_UVD_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot))
                {
                    // The DetB SPD_Plot is cast and handed to Write135_UVD_DetB_Command_SPD_Plot
                    // with the marker flag set.
                    Write135_UVD_DetB_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot))
                {
                    // The DetA SPD_Plot goes to Write119_UVD_DetA_Command_SPD_Plot. This is the
                    // last UVD branch before the Syscon types.
                    Write119_UVD_DetA_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command))
                {
                    // Syscon_Command has a branch of its own. Without it, an object of exactly
                    // that class would reach the final throw, not the plain CommandBase element,
                    // because base classes get no fallback here.
                    Write117_Syscon_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop))
                {
                    // Syscon_Command_Stop is a separate exact type. A Stop object never matches
                    // the Syscon_Command branch above it.
                    Write116_Syscon_Command_Stop(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge))
                {
                    // The Purge command is routed to Write115_Syscon_Command_Purge. The derived
                    // writer, not this method, decides what goes inside the element.
                    Write115_Syscon_Command_Purge(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start))
                {
                    // Example: a Syscon_Command_Start with needType false skips all UVD tests and
                    // the earlier Syscon tests, then arrives here and returns after Write114 runs.
                    Write114_Syscon_Command_Start(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power))
                {
                    // The Power command follows the same cast, hand-off and return sequence as its
                    // neighbours.
                    Write113_Syscon_Command_Power(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event))
                {
                    // The Event command is the last Syscon branch. Its writer is numbered 112,
                    // continuing the descending run of numbers through this group.
                    Write112_Syscon_Command_Event(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command))
                {
                    // Autosampler_Command, like Syscon_Command, needs its own branch so that
                    // objects of exactly that class are accepted.
                    Write111_Autosampler_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject))
                {
                    // The Inject command goes to Write110_Autosampler_Command_Inject with needType
                    // true.
                    Write110_Autosampler_Command_Inject(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge))
                {
                    // The Spurge command keeps its name as it stands, and is sent to its matching
                    // writer.
                    Write109_Autosampler_Command_Spurge(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse))
                {
                    // The Rinse command is the last autosampler branch. After it come the oven
                    // types.
                    Write108_Autosampler_Command_Rinse(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command))
                {
                    // The oven family base class Oven_Command has an exact branch. Without it,
                    // such objects would reach the throw.
                    Write107_Oven_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp))
                {
                    // The LinearTemp oven commands come in plain and A to D forms, tested here in
                    // the order plain, A, B, D, C. The mixed order does not matter for exact
                    // matches.
                    Write92_Oven_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp))
                {
                    // OvenA LinearTemp goes to Write104. A LinearTemp object for one oven letter
                    // never reaches another letter's writer.
                    Write104_OvenA_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp))
                {
                    // OvenB LinearTemp goes to Write102_OvenB_Command_LinearTemp after its exact
                    // match.
                    Write102_OvenB_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp))
                {
                    // OvenD LinearTemp is tested before OvenC here. Both are separate classes, so
                    // the order is irrelevant.
                    Write98_OvenD_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp))
                {
                    // OvenC LinearTemp goes to Write93_OvenC_Command_LinearTemp. This ends the
                    // LinearTemp group.
                    Write93_OvenC_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position))
                {
                    // The ValveR_Position oven commands start with the plain form, routed to
                    // Write89.
                    Write89_Oven_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position))
                {
                    // OvenD ValveR_Position comes first among the lettered forms in this group,
                    // then C, A and B.
                    Write101_OvenD_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position))
                {
                    // OvenC ValveR_Position is forwarded with needType true. The following return
                    // stops the base element from also being written.
                    Write96_OvenC_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position))
                {
                    // OvenA ValveR_Position is sent to Write91_OvenA_Command_ValveR_Position.
                    Write91_OvenA_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position))
                {
                    // OvenB ValveR_Position is the last ValveR branch. A fifth oven letter would
                    // need its own branch here.
                    Write90_OvenB_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off))
                {
                    // The Off commands follow the same plain-plus-letters layout, with the plain
                    // form going to Write86_Oven_Command_Off.
                    Write86_Oven_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off))
                {
                    // OvenA Off goes to writer 106, numbered far from the plain Off writer at 86.
                    Write106_OvenA_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off))
                {
                    // OvenD Off is forwarded to Write99_OvenD_Command_Off with the caller's name
                    // and namespace.
                    Write99_OvenD_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off))
                {
                    // OvenC Off is forwarded to Write94_OvenC_Command_Off after its exact type
                    // check.
                    Write94_OvenC_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off))
                {
                    // OvenB Off is the final Off branch, routed to Write87_OvenB_Command_Off.
                    Write87_OvenB_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature))
                {
                    // In the Temperature oven commands, the plain form goes to
                    // Write84_Oven_Command_Temperature. The lettered forms follow in the order C,
                    // D, A, B.
                    Write84_Oven_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature))
                {
                    // OvenC Temperature is tested first among the letters here, and routed to
                    // Write105.
                    Write105_OvenC_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature))
                {
                    // OvenD Temperature is sent to Write97_OvenD_Command_Temperature with needType
                    // true.
                    Write97_OvenD_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature))
                {
                    // OvenA Temperature is sent to Write88_OvenA_Command_Temperature.
                    Write88_OvenA_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature))
                {
                    // OvenB Temperature closes the Temperature group, routed to Write85.
                    Write85_OvenB_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position))
                {
                    // The ValveL_Position group mirrors the ValveR group but uses different
                    // writers. The plain form goes to Write82.
                    Write82_Oven_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position))
                {
                    // OvenA ValveL_Position goes to Write103. Left and right valve commands never
                    // share a writer in this chain.
                    Write103_OvenA_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position))
                {
                    // OvenD ValveL_Position is forwarded to
                    // Write100_OvenD_Command_ValveL_Position.
                    Write100_OvenD_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position))
                {
                    // OvenC ValveL_Position is forwarded to Write95_OvenC_Command_ValveL_Position.
                    Write95_OvenC_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position))
                {
                    // OvenB ValveL_Position is the last oven branch. After it come the pump types.
                    Write83_OvenB_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command))
                {
                    // The pump base class Pump_Command gets its own exact branch, which routes it
                    // to Write81_Pump_Command.
                    Write81_Pump_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve))
                {
                    // The plain SolenoidValve pump command goes to Write76. Its lettered forms
                    // follow in the order A, C, B, D.
                    Write76_Pump_Command_SolenoidValve(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA))
                {
                    // SolenoidValveA is cast and handed to Write80_Pump_Command_SolenoidValveA.
                    Write80_Pump_Command_SolenoidValveA(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC))
                {
                    // SolenoidValveC is tested before B. Exact matching makes this order
                    // irrelevant.
                    Write79_Pump_Command_SolenoidValveC(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB))
                {
                    // SolenoidValveB is routed to Write78_Pump_Command_SolenoidValveB.
                    Write78_Pump_Command_SolenoidValveB(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD))
                {
                    // SolenoidValveD is the last pump branch, routed to Write77.
                    Write77_Pump_Command_SolenoidValveD(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command))
                {
                    // Subcon_Command has its own branch and goes to Write75_Subcon_Command.
                    Write75_Subcon_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode))
                {
                    // DegassingUnitMode has only a plain form and an A form in this chain. Both
                    // use writers named with the _Item suffix.
                    Write71_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode))
                {
                    // SubconA DegassingUnitMode goes to Write72_Item. This branch alone ties that
                    // writer to the class.
                    Write72_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position))
                {
                    // SolenoidValve_Position likewise has a plain form and an A form only, with
                    // the plain form going to Write69_Item.
                    Write69_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position))
                {
                    // SubconA SolenoidValve_Position goes to Write70_Item after its exact type
                    // match.
                    Write70_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position))
                {
                    // The ValveA_Position group lists the plain form, then SubconB, then SubconA.
                    // The plain form keeps a named writer, Write65.
                    Write65_Subcon_Command_ValveA_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position))
                {
                    // SubconB ValveA_Position goes to Write73_Item. Its number is unrelated to the
                    // SubconA form's writer at 66.
                    Write73_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position))
                {
                    // SubconA ValveA_Position goes to Write66_Item, with needType forced to true.
                    Write66_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position))
                {
                    // The ValveB_Position group starts with the plain form, routed to
                    // Write63_Subcon_Command_ValveB_Position.
                    Write63_Subcon_Command_ValveB_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position))
                {
                    // SubconA ValveB_Position comes before SubconB in this group, the reverse of
                    // the ValveA group above.
                    Write74_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position))
                {
                    // SubconB ValveB_Position goes to Write64_Item.
                    Write64_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position))
                {
                    // The ValveD_Position group is tested before the ValveC group. The plain
                    // ValveD form goes to Write61.
                    Write61_Subcon_Command_ValveD_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position))
                {
                    // SubconA ValveD_Position goes to Write68_Item after its exact match.
                    Write68_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position))
                {
                    // SubconB ValveD_Position goes to Write62_Item, and the following return ends
                    // the method.
                    Write62_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position))
                {
                    // The plain ValveC_Position goes to Write59_Subcon_Command_ValveC_Position.
                    Write59_Subcon_Command_ValveC_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position))
                {
                    // SubconA ValveC_Position goes to Write67_Item.
                    Write67_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position))
                {
                    // SubconB ValveC_Position is the last subcon branch. The FLD types follow.
                    Write60_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command))
                {
                    // The FLD family base class FLD_Command is routed to Write58_FLD_Command. Like
                    // the other family bases, it needs this branch to avoid the throw.
                    Write58_FLD_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot))
                {
                    // In the RF_Plot group, the plain form goes to Write38. DetB and DetA follow,
                    // each with its own writer.
                    Write38_FLD_Command_RF_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot))
                {
                    // DetB RF_Plot goes to Write56_FLD_DetB_Command_RF_Plot.
                    Write56_FLD_DetB_Command_RF_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot))
                {
                    // DetA RF_Plot goes to Write39_FLD_DetA_Command_RF_Plot after its exact type
                    // match.
                    Write39_FLD_DetA_Command_RF_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range))
                {
                    // AnalogOutput2Range is tested before AnalogOutput1Range. Both are distinct
                    // classes, so a range object for one output never reaches the other output's
                    // writer.
                    Write36_FLD_Command_AnalogOutput2Range(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range))
                {
                    // DetB AnalogOutput2Range goes to Write55_Item. Its writer name gives no hint
                    // of the type.
                    Write55_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range))
                {
                    // DetA AnalogOutput2Range goes to Write37_Item.
                    Write37_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range))
                {
                    // The plain AnalogOutput1Range goes to Write34_FLD_Command_AnalogOutput1Range.
                    Write34_FLD_Command_AnalogOutput1Range(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range))
                {
                    // DetB AnalogOutput1Range goes to Write54_Item.
                    Write54_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range))
                {
                    // DetA AnalogOutput1Range goes to Write35_Item, with the caller's name and
                    // namespace kept.
                    Write35_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain))
                {
                    // In the Gain group, the plain form goes to Write32_FLD_Command_Gain.
                    Write32_FLD_Command_Gain(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain))
                {
                    // DetB Gain goes to Write52_FLD_DetB_Command_Gain.
                    Write52_FLD_DetB_Command_Gain(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain))
                {
                    // DetA Gain goes to Write33_FLD_DetA_Command_Gain after its exact match.
                    Write33_FLD_DetA_Command_Gain(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl))
                {
                    // The UseTemperatureControl forms all use _Item writers. The plain form goes
                    // to Write30_Item.
                    Write30_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl))
                {
                    // DetB UseTemperatureControl goes to Write51_Item.
                    Write51_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl))
                {
                    // DetA UseTemperatureControl goes to Write31_Item.
                    Write31_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response))
                {
                    // The FLD Response is a separate class from UVD_Command_Response, so each
                    // detector family keeps its own writer.
                    Write28_FLD_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response))
                {
                    // DetB FLD Response goes to Write50_FLD_DetB_Command_Response.
                    Write50_FLD_DetB_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response))
                {
                    // DetA FLD Response goes to Write29_FLD_DetA_Command_Response.
                    Write29_FLD_DetA_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp))
                {
                    // The FLD Lamp is likewise distinct from the UVD Lamp classes earlier in the
                    // chain, and is routed to Write26.
                    Write26_FLD_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp))
                {
                    // DetB FLD Lamp goes to Write49_FLD_DetB_Command_Lamp.
                    Write49_FLD_DetB_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp))
                {
                    // DetA FLD Lamp goes to Write27_FLD_DetA_Command_Lamp.
                    Write27_FLD_DetA_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4))
                {
                    // The wavelength commands run from set 4 down to set 1. Each set has an
                    // emission and an excitation class in plain, DetB and DetA forms, and all of
                    // them use _Item writers.
                    Write24_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4))
                {
                    // DetB EmissionWavelength4 goes to Write48_Item.
                    Write48_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4))
                {
                    // DetA EmissionWavelength4 goes to Write25_Item.
                    Write25_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4))
                {
                    // Excitation and emission classes for the same set number are separate types
                    // with separate writers. Excitation set 4 plain goes to Write22_Item.
                    Write22_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4))
                {
                    // DetB ExcitationWavelength4 goes to Write47_Item.
                    Write47_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4))
                {
                    // DetA ExcitationWavelength4 goes to Write23_Item.
                    Write23_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3))
                {
                    // Plain EmissionWavelength3 goes to Write20_Item.
                    Write20_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3))
                {
                    // DetB EmissionWavelength3 goes to Write46_Item.
                    Write46_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3))
                {
                    // DetA EmissionWavelength3 goes to Write21_Item.
                    Write21_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3))
                {
                    // Plain ExcitationWavelength3 goes to Write18_Item.
                    Write18_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3))
                {
                    // DetB ExcitationWavelength3 goes to Write45_Item.
                    Write45_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3))
                {
                    // DetA ExcitationWavelength3 goes to Write19_Item.
                    Write19_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2))
                {
                    // Plain EmissionWavelength2 goes to Write16_Item.
                    Write16_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2))
                {
                    // DetB EmissionWavelength2 goes to Write44_Item.
                    Write44_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2))
                {
                    // DetA EmissionWavelength2 goes to Write17_Item.
                    Write17_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2))
                {
                    // Plain ExcitationWavelength2 goes to Write14_Item.
                    Write14_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2))
                {
                    // DetB ExcitationWavelength2 goes to Write43_Item.
                    Write43_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2))
                {
                    // DetA ExcitationWavelength2 goes to Write15_Item.
                    Write15_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1))
                {
                    // Plain EmissionWavelength1 goes to Write12_Item. The matching excitation set
                    // 1 is tested only near the end of the chain, after the Mark, Zero and
                    // Sensitivity groups.
                    Write12_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1))
                {
                    // DetB EmissionWavelength1 goes to Write42_Item.
                    Write42_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1))
                {
                    // DetA EmissionWavelength1 goes to Write13_Item.
                    Write13_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark))
                {
                    // In the FLD Mark group, DetA is tested before DetB, like the UVD Mark group.
                    Write10_FLD_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark))
                {
                    // DetA FLD Mark goes to Write40_FLD_DetA_Command_Mark.
                    Write40_FLD_DetA_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark))
                {
                    // DetB FLD Mark goes to Write11_FLD_DetB_Command_Mark.
                    Write11_FLD_DetB_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero))
                {
                    // The FLD Zero is distinct from UVD_Command_Zero near the start of the chain,
                    // and goes to Write8.
                    Write8_FLD_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero))
                {
                    // DetB FLD Zero goes to Write57_FLD_DetB_Command_Zero.
                    Write57_FLD_DetB_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero))
                {
                    // DetA FLD Zero goes to Write9_FLD_DetA_Command_Zero.
                    Write9_FLD_DetA_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity))
                {
                    // In the Sensitivity group, the plain form goes to
                    // Write6_FLD_Command_Sensitivity.
                    Write6_FLD_Command_Sensitivity(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity))
                {
                    // DetB Sensitivity goes to Write53_FLD_DetB_Command_Sensitivity.
                    Write53_FLD_DetB_Command_Sensitivity(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity))
                {
                    // DetA Sensitivity goes to Write7_FLD_DetA_Command_Sensitivity.
                    Write7_FLD_DetA_Command_Sensitivity(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1))
                {
                    // Plain ExcitationWavelength1 goes to Write4_Item, the lowest writer number
                    // reached from this chain.
                    Write4_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1))
                {
                    // DetB ExcitationWavelength1 goes to Write41_Item.
                    Write41_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1))
                {
                    // This is the last listed type. An object whose exact type matches no branch,
                    // such as a command class added without a branch here, falls to the final
                    // else. There CreateUnknownTypeException(o) builds an
                    // InvalidOperationException for the unexpected type, and the method throws it
                    // without writing anything.
                    Write5_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
            // This point is reached only when needType is true or the object is exactly
            // CommandBase; every other type has returned or thrown above. Passing false for
            // writePrefixed and null for the namespace set asks for no extra prefix or xmlns
            // declarations. The same object is given to WriteEndElement, so the two calls must
            // stay paired.
            WriteStartElement(n, ns, o, false, null);
            // The attribute has to be written while the start tag is still open, so it must stay
            // between the start and end calls. The empty namespace leaves the type name
            // unqualified. Example: needType true with a UVD_Command_Lamp object still yields
            // xsi:type CommandBase here, not the derived name.
            if (needType) WriteXsiType("CommandBase", "");
            // Nothing is written between the start and the end, so the element is always empty. No
            // CommandBase member values reach the output from this method.
            WriteEndElement(o);
        }
        #endregion
    }
}

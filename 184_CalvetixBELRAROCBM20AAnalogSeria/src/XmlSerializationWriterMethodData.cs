/*
 * Writes a CommandBase value, or one of the command types listed here, as a single XML element
 * through the XmlSerializationWriter base class. A null value becomes a nil element or no output
 * at all, depending on isNullable. When needType is false, the exact runtime type of the value
 * selects one per-type writer method of this partial class. That writer receives the same element
 * name, namespace and nullability, with needType set to true, and this method then returns without
 * writing anything itself. An exact CommandBase, or any value passed with needType already true,
 * is written here as an element with no child content, carrying an xsi:type attribute only in the
 * second case, and a runtime type that matches no test makes the method throw.
 */
namespace Calvetix.BELRARO.CBM20A.Analog.Serializers.MethodData
{
    using System.Xml.Serialization;

    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {

        /// <summary>
        /// n and ns name the element and its namespace, o is the value, isNullable decides what a
        /// null value produces, and needType is false when the caller has not asked for a type
        /// marker. The method returns nothing; its only effects are the XML written through the
        /// base writer or an exception. Because subtypes are recognised by their exact runtime
        /// type, a caller holding any listed command can pass it here typed as CommandBase and
        /// still reach the writer for its concrete type, as long as needType is false.
        /// </summary>
        void Write152_CommandBase(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase o, bool isNullable, bool needType)
        {
            // The cast to object makes this a plain reference test, so an == operator that
            // CommandBase or a subtype might declare is never used. Example: o null with
            // isNullable true writes an element named n carrying xsi:nil, which a reader can tell
            // apart from a missing element. o null with isNullable false writes nothing, so the
            // parent simply lacks this element. Either way the method ends here, before GetType
            // could be called on a null reference.
            if ((object)o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            // Type dispatch happens only inside this branch. With needType true the whole chain is
            // skipped, and the value is written below as a plain CommandBase element whatever its
            // runtime type. Every call this method makes into a per-type writer passes true, so a
            // per-type writer entered from here never dispatches back into this chain through its
            // needType argument.
            if (!needType)
            {
                // GetType reports the runtime class of o, not the declared CommandBase, and every
                // test below compares it with == against one exact Type. A class that only
                // inherits from a listed type therefore matches none of these tests, and it does
                // not fall back to its parent's writer.
                System.Type t = o.GetType();
                // This branch is empty on purpose. An exact CommandBase leaves the chain without
                // returning and continues to the element-writing steps at the end of the method,
                // the only path through the chain that writes XML in this method and not in a
                // callee. Without this test, plain CommandBase values would reach the final else
                // and throw instead of being written.
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase))
                {
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command))
                {
                    // Every branch has this shape. The cast cannot fail because t was just found
                    // equal to the target type. The element name, namespace and isNullable pass
                    // through unchanged, and needType is forced to true. o is known to be non-null
                    // here, so isNullable only matters to the callee. Example: a UVD_Command
                    // instance passed with needType false reaches this call, and this method
                    // writes nothing of its own for it.
                    this.Write151_UVD_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command)o, isNullable, true);
                    // The return keeps this method from also reaching the start and end element
                    // calls at the bottom. Without it, a UVD_Command would give two elements named
                    // n: the one its own writer emits, then a second one tagged as CommandBase
                    // with no content. Every matching branch below ends the same way.
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero))
                {
                    // The plain, DetA and DetB forms of a command are distinct types with distinct
                    // writers, so each needs its own test. A test compares one exact Type, and a
                    // cast to one form would fail for the other two, so no two of them can share a
                    // branch.
                    this.Write142_UVD_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero))
                {
                    // Within each group the DetA and DetB tests come in no fixed order. Here DetA
                    // is tested before DetB, while for CellTemperature below DetB comes first.
                    // Type equality can match only one branch, so the order changes how many
                    // comparisons run before a match but never which writer is chosen.
                    this.Write144_UVD_DetA_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero))
                {
                    this.Write143_UVD_DetB_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature))
                {
                    this.Write139_UVD_Command_CellTemperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature))
                {
                    // Some writers in this chain are named with an _Item suffix instead of the
                    // command name, as here and at the next branch. What ties this branch to
                    // UVD_DetB_Command_CellTemperature is the cast in the argument, which has to
                    // convert to the callee's parameter type for the call to compile. When editing
                    // a branch, check that argument, not the callee's name.
                    this.Write148_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature))
                {
                    this.Write140_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2))
                {
                    // The UVD wavelength commands are tested here as a second-wavelength group and
                    // again further down for the first wavelength. Related commands are not always
                    // kept together in the chain, so searching for the type name is the reliable
                    // way to find the branch for a given command.
                    this.Write137_UVD_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2))
                {
                    this.Write141_UVD_DetB_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2))
                {
                    this.Write138_UVD_DetA_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste))
                {
                    // Example: a UVD_DetA_Command_Waste value with needType false fails the
                    // CommandBase test and every earlier command test, passes this one and the
                    // next, and matches two tests below. Its writer receives the same n and ns, so
                    // the element keeps the name the parent chose, not a name taken from the
                    // command type.
                    this.Write133_UVD_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste))
                {
                    this.Write149_UVD_DetB_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste))
                {
                    this.Write134_UVD_DetA_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark))
                {
                    // The element name always comes from n and never from the type of o. The only
                    // type information this method passes on to a writer is the cast value and
                    // needType set to true. Two commands of different types written with the same
                    // n are distinguished only by what their own writers add.
                    this.Write131_UVD_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark))
                {
                    this.Write145_UVD_DetA_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark))
                {
                    this.Write132_UVD_DetB_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp))
                {
                    // To support a new command type, such as another lamp variant, add a test and
                    // a writer call before the final else. Until that is done, writing such a
                    // value with needType false throws. The test must name the exact new type,
                    // because an instance of an unlisted subclass never matches its parent's
                    // branch.
                    this.Write129_UVD_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp))
                {
                    this.Write147_UVD_DetB_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp))
                {
                    this.Write130_UVD_DetA_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response))
                {
                    // No property of o is read anywhere in this method; only its runtime type
                    // decides the path. Two Response commands with different settings take the
                    // same branch, and how their settings are written is left entirely to the
                    // writer called here.
                    this.Write127_UVD_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response))
                {
                    this.Write146_UVD_DetB_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response))
                {
                    this.Write128_UVD_DetA_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange))
                {
                    // Another writer with an _Item suffix. As with the others, only the cast to
                    // UVD_Command_RecorderOutputRange links it to this type, and this branch shows
                    // that the numbers in writer names follow no order within the chain.
                    this.Write124_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange))
                {
                    this.Write150_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange))
                {
                    this.Write125_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType))
                {
                    // isNullable is forwarded even though o is not null at this point. Every
                    // per-type writer therefore receives the caller's nullability choice in the
                    // same form, whichever branch matched.
                    this.Write122_UVD_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType))
                {
                    this.Write126_UVD_DetA_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType))
                {
                    this.Write123_UVD_DetB_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1))
                {
                    // Testing the first-wavelength group after the second-wavelength group has no
                    // effect on the output. The chain is a flat series of exact equality tests
                    // with no fall-through between branches, because every matching branch ends in
                    // return.
                    this.Write120_UVD_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1))
                {
                    this.Write136_UVD_DetA_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1))
                {
                    this.Write121_UVD_DetB_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot))
                {
                    // This is the last UVD group. The Syscon, Autosampler, Oven, Pump, Subcon and
                    // FLD families follow in that order, and each begins with a test for its own
                    // family type, for example Syscon_Command, ahead of its variants.
                    this.Write118_UVD_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot))
                {
                    this.Write135_UVD_DetB_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot))
                {
                    this.Write119_UVD_DetA_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command))
                {
                    // An object of exactly Syscon_Command goes to its own writer, while each
                    // variant below has a separate test. Whether the variants inherit from
                    // Syscon_Command makes no difference to this code, because no test here looks
                    // at base classes.
                    this.Write117_Syscon_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop))
                {
                    this.Write116_Syscon_Command_Stop(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge))
                {
                    this.Write115_Syscon_Command_Purge(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start))
                {
                    // Example: a Syscon_Command_Start passed with needType true never reaches this
                    // test. The chain is skipped, and the method writes an element named n with
                    // xsi:type CommandBase and no child content, so the Start writer is used only
                    // when the value arrives with needType false.
                    this.Write114_Syscon_Command_Start(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power))
                {
                    this.Write113_Syscon_Command_Power(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event))
                {
                    this.Write112_Syscon_Command_Event(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command))
                {
                    // Running time grows with how far down a type is tested. An
                    // Autosampler_Command value is compared with every earlier Type before it
                    // matches here, and an FLD type near the end is compared with nearly every
                    // Type in the chain. Each comparison is a single Type equality check.
                    this.Write111_Autosampler_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject))
                {
                    this.Write110_Autosampler_Command_Inject(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge))
                {
                    this.Write109_Autosampler_Command_Spurge(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse))
                {
                    this.Write108_Autosampler_Command_Rinse(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command))
                {
                    // The Oven tests cover five kinds of command: linear temperature, valve R
                    // position, off, temperature and valve L position. Each kind has an unlettered
                    // form and forms A, B, C and D, and every one of these has its own test and
                    // writer.
                    this.Write107_Oven_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp))
                {
                    // The lettered forms come in a different order within each Oven kind, for
                    // example A, B, D, C here. A new lettered form can go anywhere within its
                    // group without changing the result for existing types.
                    this.Write92_Oven_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp))
                {
                    this.Write104_OvenA_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp))
                {
                    this.Write102_OvenB_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp))
                {
                    this.Write98_OvenD_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp))
                {
                    this.Write93_OvenC_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position))
                {
                    // The ValveR and ValveL position groups are far apart in the chain, with the
                    // Off and Temperature groups between them. The writer for each lettered form
                    // is picked only by its exact type.
                    this.Write89_Oven_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position))
                {
                    this.Write101_OvenD_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position))
                {
                    this.Write96_OvenC_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position))
                {
                    this.Write91_OvenA_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position))
                {
                    this.Write90_OvenB_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off))
                {
                    this.Write86_Oven_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off))
                {
                    this.Write106_OvenA_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off))
                {
                    this.Write99_OvenD_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off))
                {
                    this.Write94_OvenC_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off))
                {
                    this.Write87_OvenB_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature))
                {
                    this.Write84_Oven_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature))
                {
                    // Example: an OvenC_Command_Temperature value with needType false fails every
                    // earlier test, including the unlettered Oven_Command_Temperature just above,
                    // then matches here and goes to its writer with needType true. The method
                    // returns right after that call, so its own end-element call is never reached
                    // for this value.
                    this.Write105_OvenC_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature))
                {
                    this.Write97_OvenD_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature))
                {
                    this.Write88_OvenA_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature))
                {
                    this.Write85_OvenB_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position))
                {
                    this.Write82_Oven_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position))
                {
                    this.Write103_OvenA_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position))
                {
                    this.Write100_OvenD_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position))
                {
                    this.Write95_OvenC_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position))
                {
                    this.Write83_OvenB_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command))
                {
                    // Pump_Command and its five SolenoidValve forms (plain, A, C, B, D in test
                    // order) make up the Pump family. As elsewhere, the letters are not tested in
                    // alphabetical order, and this has no effect on which writer runs.
                    this.Write81_Pump_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve))
                {
                    this.Write76_Pump_Command_SolenoidValve(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA))
                {
                    this.Write80_Pump_Command_SolenoidValveA(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC))
                {
                    this.Write79_Pump_Command_SolenoidValveC(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB))
                {
                    this.Write78_Pump_Command_SolenoidValveB(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD))
                {
                    this.Write77_Pump_Command_SolenoidValveD(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command))
                {
                    this.Write75_Subcon_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode))
                {
                    // DegassingUnitMode and SolenoidValve_Position each appear here in only a
                    // plain and a SubconA form, while the ValveA to ValveD position commands also
                    // have SubconB forms. Any other form of the first two, for example a SubconB
                    // one, matches no test and reaches the throw.
                    this.Write71_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode))
                {
                    this.Write72_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position))
                {
                    this.Write69_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position))
                {
                    this.Write70_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position))
                {
                    // The Subcon family mixes writers named after the command with writers named
                    // only by an _Item suffix. The plain ValveA form calls a writer named after
                    // itself, while its SubconB and SubconA forms in the next two branches call
                    // _Item writers.
                    this.Write65_Subcon_Command_ValveA_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position))
                {
                    this.Write73_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position))
                {
                    this.Write66_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position))
                {
                    this.Write63_Subcon_Command_ValveB_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position))
                {
                    this.Write74_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position))
                {
                    this.Write64_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position))
                {
                    this.Write61_Subcon_Command_ValveD_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position))
                {
                    this.Write68_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position))
                {
                    this.Write62_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position))
                {
                    this.Write59_Subcon_Command_ValveC_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position))
                {
                    this.Write67_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position))
                {
                    this.Write60_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command))
                {
                    // Apart from FLD_Command itself, each FLD command kind has a plain form and
                    // DetA and DetB forms, each tested on its own. As the largest and last family,
                    // its types go through the most comparisons before they match.
                    this.Write58_FLD_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot))
                {
                    this.Write38_FLD_Command_RF_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot))
                {
                    this.Write56_FLD_DetB_Command_RF_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot))
                {
                    this.Write39_FLD_DetA_Command_RF_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range))
                {
                    this.Write36_FLD_Command_AnalogOutput2Range(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range))
                {
                    this.Write55_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range))
                {
                    this.Write37_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range))
                {
                    this.Write34_FLD_Command_AnalogOutput1Range(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range))
                {
                    this.Write54_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range))
                {
                    this.Write35_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain))
                {
                    this.Write32_FLD_Command_Gain(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain))
                {
                    this.Write52_FLD_DetB_Command_Gain(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain))
                {
                    this.Write33_FLD_DetA_Command_Gain(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl))
                {
                    this.Write30_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl))
                {
                    this.Write51_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl))
                {
                    this.Write31_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response))
                {
                    this.Write28_FLD_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response))
                {
                    this.Write50_FLD_DetB_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response))
                {
                    this.Write29_FLD_DetA_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp))
                {
                    this.Write26_FLD_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp))
                {
                    this.Write49_FLD_DetB_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp))
                {
                    this.Write27_FLD_DetA_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4))
                {
                    // The emission and excitation wavelength pairs are tested from 4 down to 2,
                    // then emission wavelength 1. The first excitation wavelength is tested only
                    // at the very end of the chain, after Mark, Zero and Sensitivity.
                    this.Write24_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4))
                {
                    this.Write48_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4))
                {
                    this.Write25_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4))
                {
                    this.Write22_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4))
                {
                    this.Write47_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4))
                {
                    this.Write23_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3))
                {
                    this.Write20_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3))
                {
                    this.Write46_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3))
                {
                    this.Write21_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3))
                {
                    this.Write18_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3))
                {
                    this.Write45_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3))
                {
                    this.Write19_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2))
                {
                    this.Write16_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2))
                {
                    this.Write44_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2))
                {
                    this.Write17_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2))
                {
                    this.Write14_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2))
                {
                    this.Write43_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2))
                {
                    this.Write15_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1))
                {
                    this.Write12_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1))
                {
                    this.Write42_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1))
                {
                    this.Write13_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark))
                {
                    this.Write10_FLD_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark))
                {
                    this.Write40_FLD_DetA_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark))
                {
                    // Example: an FLD_DetB_Command_Mark instance fails against FLD_Command_Mark
                    // and FLD_DetA_Command_Mark, because equality is exact even where names share
                    // a stem, and it matches here.
                    this.Write11_FLD_DetB_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero))
                {
                    this.Write8_FLD_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero))
                {
                    this.Write57_FLD_DetB_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero))
                {
                    this.Write9_FLD_DetA_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity))
                {
                    this.Write6_FLD_Command_Sensitivity(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity))
                {
                    // The DetB sensitivity writer is listed between the plain and DetA forms, as
                    // for several FLD kinds. The three calls differ only in the cast and the
                    // callee; n, ns, isNullable and the forced true are the same in each.
                    this.Write53_FLD_DetB_Command_Sensitivity(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity))
                {
                    this.Write7_FLD_DetA_Command_Sensitivity(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1))
                {
                    this.Write4_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1))
                {
                    this.Write41_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1))
                {
                    // This is the last test in the chain. A value that fails it has been compared
                    // with every listed type and goes to the else branch.
                    this.Write5_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else
                {
                    // CreateUnknownTypeException only builds the exception, which the throw
                    // statement then raises; in the base writer it is an InvalidOperationException
                    // that names the unexpected type. Example: an instance of an unlisted class
                    // derived from FLD_Command_Mark arrives here even though its parent is listed.
                    // Nothing has been written for o by this point, so the output stops before any
                    // element for it is started.
                    throw CreateUnknownTypeException(o);
                }
            }
            // Reached in two cases: an exact CommandBase with needType false, or any non-null
            // value with needType true. Passing false and null asks the base writer not to force a
            // prefix or add namespace declarations for this element. Passing o lets the base
            // writer track the object while its element is open, which is how it detects an object
            // that contains itself.
            WriteStartElement(n, ns, o, false, null);
            // Only the needType case adds the xsi:type attribute. It always names CommandBase,
            // even when o is a listed subtype that came in with needType true, because this method
            // writes nothing specific to a subtype.
            if (needType) WriteXsiType("CommandBase", "");
            // Passing the same o closes the element started above and ends the base writer's
            // tracking of the object. The start and end calls must stay paired, and no members are
            // written between them, so a CommandBase element written here has no child content.
            WriteEndElement(o);
        }
    }
}

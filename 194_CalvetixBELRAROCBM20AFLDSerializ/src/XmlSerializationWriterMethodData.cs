#pragma warning disable 1591

#pragma warning disable 0219

#pragma warning disable 0162

namespace Calvetix.BELRARO.CBM20A.FLD.Serializers.MethodData {

    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Writes one CommandBase-typed value as element n in namespace ns. isNullable decides
        /// whether a null o still leaves an xsi:nil element behind. needType true asks for the type
        /// name as xsi:type, and it also skips the runtime-type dispatch entirely. Nothing is
        /// returned; all output goes to the writer held by the XmlSerializationWriter base class.
        /// The dispatch uses exact type equality, not is-checks. So a new CommandBase subclass
        /// needs its own branch here, or writing it with needType false throws.
        /// </summary>
        void Write152_CommandBase(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            // The cast to object makes this a plain reference comparison, so an == operator
            // overloaded on CommandBase or a subclass cannot change the result of the null test.
            if ((object)o == null) {
                // With isNullable true, a null command still takes up its slot as an element
                // marked xsi:nil="true", which a reader can tell apart from an absent element.
                // With isNullable false nothing is written, and the element simply does not
                // appear. Example: o null and isNullable false gives no output for n at all.
                if (isNullable) WriteNullTagLiteral(n, ns);
                // This return is required because every later step dereferences o, starting with
                // o.GetType(), which would throw NullReferenceException on a null command.
                return;
            }
            // needType false is the normal entry for a value whose declared type is CommandBase:
            // its exact runtime type picks the writer. With needType true the whole block is
            // skipped, and the tail below writes o as a bare CommandBase element whatever its
            // runtime type is. For example, a Syscon_Command_Start passed with needType true comes
            // out as an empty element with xsi:type CommandBase, and the method writes none of its
            // own members.
            if (!needType) {
                // GetType gives the most derived runtime type, and each test below compares it
                // with one exact Type object. So a class that derives from a listed command type
                // does not match that command's branch. It falls through to the final else and
                // throws, instead of being written by its parent's writer.
                System.Type t = o.GetType();
                // This empty branch ends the search without returning, which lets control fall
                // past the chain to the tail that writes the base element. If it were removed,
                // objects of exact type CommandBase would reach the final else and throw.
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase)) {
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command)) {
                    // Every branch has the same shape. It casts o to the matched type, which
                    // cannot fail because t was compared for exact equality. It passes n, ns and
                    // isNullable through unchanged. It passes true for needType, which in this
                    // method's own convention means writing the type name. An xsi:type attribute
                    // is what lets XmlSerializer choose the derived class when it reads back an
                    // element declared as the base type. The first group covers the UVD command
                    // types.
                    Write151_UVD_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command)o, isNullable, true);
                    // The return right after the callee matters. Without it, control would leave
                    // the if-else chain and reach the tail. The tail would then write a second,
                    // empty CommandBase element with the same name after the derived one.
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)) {
                    // Trace: o is a UVD_Command_Zero and needType is false. The null test fails,
                    // and t is UVD_Command_Zero. The UVD_Command test fails, because the two types
                    // are different Type objects even if one derives from the other. This branch
                    // matches, so Write142 gets the object with needType true. The method then
                    // returns without writing anything itself.
                    Write142_UVD_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)) {
                    // The DetA and DetB branches are independent equality tests. Their order among
                    // themselves and against the plain form changes only how many comparisons run
                    // before a match, not which writer is chosen, because at most one listed type
                    // can equal t.
                    Write144_UVD_DetA_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)) {
                    // The DetB form of the Zero command has its own writer, Write143, separate
                    // from the DetA one. So a change to how one of these is written does not carry
                    // over to the other unless both writers are changed.
                    Write143_UVD_DetB_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)) {
                    // The writer numbers, such as 139, 140 and 148, do not follow the order of the
                    // branches. When editing, pair each branch by the type in its cast, not by its
                    // position or number.
                    Write139_UVD_Command_CellTemperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                    // Write148_Item and the other writers ending in _Item carry no type name. The
                    // cast on this line is the only visible link to
                    // UVD_DetB_Command_CellTemperature. The compiler rejects a call whose cast
                    // does not fit the callee's parameter type, which guards these pairings.
                    Write148_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                    Write140_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)) {
                    // Wavelength2 comes before Wavelength1 in this chain. Because the tests are
                    // exact matches, that order has no effect on the output.
                    Write137_UVD_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                    Write141_UVD_DetB_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                    Write138_UVD_DetA_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)) {
                    // The Waste group has a plain form and DetB and DetA forms. Each goes to its
                    // own writer, so an object of any one of them is never written by a sibling's
                    // writer.
                    Write133_UVD_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)) {
                    Write149_UVD_DetB_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)) {
                    Write134_UVD_DetA_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)) {
                    // For the Mark commands, the DetA test comes before the DetB test here, while
                    // other UVD groups list DetB first. As with every branch, the order only
                    // affects how many comparisons run, never the result.
                    Write131_UVD_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)) {
                    Write145_UVD_DetA_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)) {
                    Write132_UVD_DetB_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)) {
                    // Lamp commands follow the same three-way split. A UVD_DetA_Command_Lamp ends
                    // in Write130 and a UVD_DetB_Command_Lamp ends in Write147, even though both
                    // might share a base class with UVD_Command_Lamp.
                    Write129_UVD_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)) {
                    Write147_UVD_DetB_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)) {
                    Write130_UVD_DetA_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)) {
                    // Trace: a UVD_DetB_Command_Response with needType false. It passes every
                    // earlier test without a match, fails the plain UVD_Command_Response test, and
                    // matches the next branch. It is then written by Write146 with needType true.
                    Write127_UVD_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)) {
                    Write146_UVD_DetB_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)) {
                    Write128_UVD_DetA_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)) {
                    // RecorderOutputRange goes to writers named Write124_Item, Write150_Item and
                    // Write125_Item. Only the casts tell these three branches apart.
                    Write124_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                    Write150_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                    Write125_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)) {
                    // PolarityType lists the plain form, then DetA, then DetB. Each one again
                    // needs its own writer, so adding a new detector form means adding both a
                    // branch here and a writer for it.
                    Write122_UVD_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                    Write126_UVD_DetA_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                    Write123_UVD_DetB_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)) {
                    // Wavelength1 is handled in its own group, apart from Wavelength2 above. An
                    // object of one type never reaches the other group's writers, because the
                    // tests compare whole types, not name prefixes.
                    Write120_UVD_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                    Write136_UVD_DetA_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                    Write121_UVD_DetB_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)) {
                    // The SPD_Plot forms close the UVD part of the chain. Any type in this family
                    // without a branch ends at the final else when needType is false.
                    Write118_UVD_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                    Write135_UVD_DetB_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                    Write119_UVD_DetA_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command)) {
                    // The Syscon command types start here. Syscon_Command itself is tested
                    // separately from Syscon_Command_Stop and the others. So a plain
                    // Syscon_Command object goes to Write117, while each subtype goes to its own
                    // writer.
                    Write117_Syscon_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)) {
                    // Trace: a Syscon_Command_Stop with needType false skips every UVD test and
                    // the Syscon_Command test, then matches here. It is written by Write116, and
                    // this method returns.
                    Write116_Syscon_Command_Stop(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)) {
                    Write115_Syscon_Command_Purge(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)) {
                    Write114_Syscon_Command_Start(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)) {
                    // Power and Event follow the same pattern, one exact type to one writer. Both
                    // of them must keep their return statements, or the tail would write an extra
                    // base element after them.
                    Write113_Syscon_Command_Power(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)) {
                    Write112_Syscon_Command_Event(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command)) {
                    // The Autosampler group starts with its plain command type and then lists
                    // Inject, Spurge and Rinse. A new autosampler command subtype needs its own
                    // branch here. Otherwise, writing it with needType false ends at the final
                    // throw instead of in Write111.
                    Write111_Autosampler_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)) {
                    Write110_Autosampler_Command_Inject(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)) {
                    Write109_Autosampler_Command_Spurge(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)) {
                    Write108_Autosampler_Command_Rinse(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command)) {
                    // The Oven group has a plain form and OvenA to OvenD forms for several
                    // commands, each a separate exact type. For example, an OvenC_Command_Off
                    // matches only its own branch and never the Oven_Command_Off one.
                    Write107_Oven_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)) {
                    // LinearTemp lists the plain form, then A, B, D and C. Because each test is an
                    // exact match, the letters may appear in any order without changing which
                    // writer handles an object.
                    Write92_Oven_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)) {
                    Write104_OvenA_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)) {
                    Write102_OvenB_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)) {
                    Write98_OvenD_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)) {
                    Write93_OvenC_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)) {
                    // ValveR_Position has five forms: plain and OvenA to OvenD. Each form goes to
                    // its own numbered writer, from Write89 to Write101.
                    Write89_Oven_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)) {
                    Write101_OvenD_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)) {
                    Write96_OvenC_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)) {
                    Write91_OvenA_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)) {
                    Write90_OvenB_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)) {
                    // Off commands follow the same five-way split. Trace: an OvenB_Command_Off
                    // with needType false matches the last test of this group, is written by
                    // Write87 with needType true, and returns.
                    Write86_Oven_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)) {
                    Write106_OvenA_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)) {
                    Write99_OvenD_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)) {
                    Write94_OvenC_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)) {
                    Write87_OvenB_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)) {
                    // Temperature commands are handled the same way. The writer numbers, 84, 105,
                    // 97, 88 and 85, again do not follow the order of the tests.
                    Write84_Oven_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)) {
                    Write105_OvenC_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)) {
                    Write97_OvenD_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)) {
                    Write88_OvenA_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)) {
                    Write85_OvenB_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)) {
                    // ValveL_Position is tested apart from ValveR_Position above. Any object of
                    // these types goes only to the writer for its own exact type.
                    Write82_Oven_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)) {
                    Write103_OvenA_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)) {
                    Write100_OvenD_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)) {
                    Write95_OvenC_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)) {
                    Write83_OvenB_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command)) {
                    // Pump_Command and its SolenoidValve forms follow. The letters A to D name
                    // separate types, as in the oven group, and their listed order of A, C, B, D
                    // has no effect on which writer runs.
                    Write81_Pump_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)) {
                    Write76_Pump_Command_SolenoidValve(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)) {
                    Write80_Pump_Command_SolenoidValveA(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)) {
                    Write79_Pump_Command_SolenoidValveC(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)) {
                    Write78_Pump_Command_SolenoidValveB(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)) {
                    Write77_Pump_Command_SolenoidValveD(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command)) {
                    // The Subcon group starts with the plain Subcon_Command. Its subtypes then
                    // come in plain, SubconA and, for the valve positions, SubconB forms, each
                    // with its own writer.
                    Write75_Subcon_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                    // The DegassingUnitMode and SolenoidValve_Position commands have only plain
                    // and SubconA forms in this chain. An object of any other form of them has no
                    // branch and would reach the final throw with needType false.
                    Write71_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                    Write72_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                    Write69_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                    Write70_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)) {
                    // For ValveA_Position the SubconB form is tested before the SubconA one, while
                    // for ValveB_Position the order is A then B. Either order gives the same
                    // result for every object.
                    Write65_Subcon_Command_ValveA_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)) {
                    Write73_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)) {
                    Write66_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)) {
                    Write63_Subcon_Command_ValveB_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)) {
                    Write74_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)) {
                    Write64_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)) {
                    // ValveD_Position and ValveC_Position complete the Subcon group. Their SubconA
                    // and SubconB writers are the _Item methods with numbers from 59 to 68, paired
                    // only through the casts.
                    Write61_Subcon_Command_ValveD_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)) {
                    Write68_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)) {
                    Write62_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)) {
                    Write59_Subcon_Command_ValveC_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)) {
                    Write67_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)) {
                    Write60_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command)) {
                    // The FLD group begins with the plain FLD_Command. Then, for each command, it
                    // lists a plain form and DetB and DetA forms, each matched by exact type and
                    // forwarded with needType true.
                    Write58_FLD_Command(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)) {
                    // Trace: an FLD_DetA_Command_RF_Plot with needType false. It matches no
                    // earlier branch and fails the plain and DetB RF_Plot tests. It matches here,
                    // is written by Write39, and this method returns.
                    Write38_FLD_Command_RF_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
                    Write56_FLD_DetB_Command_RF_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
                    Write39_FLD_DetA_Command_RF_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                    // AnalogOutput2Range is listed before AnalogOutput1Range. The two are
                    // unrelated exact tests, so an object of one never reaches the writer of the
                    // other.
                    Write36_FLD_Command_AnalogOutput2Range(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                    Write55_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                    Write37_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                    Write34_FLD_Command_AnalogOutput1Range(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                    Write54_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                    Write35_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)) {
                    // Gain forms follow the same pattern as the rest of the group. Keeping the
                    // return after each call stops the base tail from also running for these
                    // objects.
                    Write32_FLD_Command_Gain(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)) {
                    Write52_FLD_DetB_Command_Gain(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)) {
                    Write33_FLD_DetA_Command_Gain(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                    // The UseTemperatureControl writers are _Item methods, Write30, Write51 and
                    // Write31, so the cast is the only visible link between each of these types
                    // and its writer.
                    Write30_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                    Write51_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                    Write31_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)) {
                    Write28_FLD_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)) {
                    Write50_FLD_DetB_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)) {
                    Write29_FLD_DetA_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)) {
                    // Lamp commands in this group are separate from the UVD Lamp commands above,
                    // because each is a distinct exact type. An FLD_Command_Lamp is never written
                    // by Write129.
                    Write26_FLD_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)) {
                    Write49_FLD_DetB_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)) {
                    Write27_FLD_DetA_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                    // The Emission and Excitation wavelength commands run from 4 down to 1, each
                    // as a plain, DetB and DetA triple. Adding a fifth pair would need three new
                    // branches and three writers.
                    Write24_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                    Write48_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                    Write25_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                    Write22_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                    Write47_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                    Write23_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)) {
                    // Trace: an FLD_DetB_Command_EmissionWavelength3 with needType false skips
                    // every branch above. It fails the plain EmissionWavelength3 test and matches
                    // here, so Write46_Item writes it.
                    Write20_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                    Write46_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                    Write21_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
                    Write18_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                    Write45_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                    Write19_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)) {
                    Write16_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                    Write44_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                    Write17_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
                    Write14_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                    Write43_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                    Write15_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)) {
                    // EmissionWavelength1 sits apart from ExcitationWavelength1, which comes last
                    // in the chain. Because the tests are exact matches, their distance in the
                    // chain does not matter.
                    Write12_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                    Write42_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                    Write13_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)) {
                    // For Mark, the DetA test comes before DetB, as in the UVD Mark group. The
                    // order only changes how many comparisons run before a match.
                    Write10_FLD_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)) {
                    Write40_FLD_DetA_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)) {
                    Write11_FLD_DetB_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)) {
                    // The Zero and Sensitivity commands each have three forms. Every one of them
                    // goes to a different writer, so a change to one detector form's output does
                    // not reach the others.
                    Write8_FLD_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)) {
                    Write57_FLD_DetB_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)) {
                    Write9_FLD_DetA_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)) {
                    Write6_FLD_Command_Sensitivity(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                    Write53_FLD_DetB_Command_Sensitivity(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                    Write7_FLD_DetA_Command_Sensitivity(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
                    // ExcitationWavelength1 and its DetB and DetA forms are the last types tested.
                    // An object that reaches past them has matched nothing.
                    Write4_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                    Write41_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                    Write5_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else {
                    // This throw is reached only when needType is false and the runtime type
                    // matched no branch, for example a new CommandBase subclass, or a subclass of
                    // a listed command type. CreateUnknownTypeException builds an exception naming
                    // the object's type, and throwing it ends the write. This method writes
                    // nothing for this element before the throw.
                    throw CreateUnknownTypeException(o);
                }
            }
            // Only two cases arrive here: an object of exact type CommandBase with needType false,
            // or any non-null object with needType true. The start tag for n in ns is opened with
            // o passed along to the base writer. writePrefixed false and a null namespaces
            // argument request no forced prefix and no extra xmlns declarations.
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type attribute must be written while the start tag is still open, which is
            // why this call sits between the start and end calls. Example: with needType true, the
            // output becomes an element n carrying the type name CommandBase, in the namespace
            // given by the second argument.
            if (needType) WriteXsiType(@"CommandBase", @"");
            // This closes the element opened above, using the same o as the start call, so the two
            // calls must stay paired. CommandBase has no members written between them, so the base
            // form is always an empty element, such as <Command /> when n is Command and needType
            // is false.
            WriteEndElement(o);
        }
    }
}

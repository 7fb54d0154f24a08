/*
 * Serializes one time-program command by choosing a branch from the object's exact runtime class.
 * Write206_CommandBase first handles null through WriteNullTagLiteral and the isNullable flag.
 * Then, unless the caller has already settled the type, it compares GetType against a fixed chain
 * of 203 command classes. A match casts the object and calls WriteCommand with needType true.
 * WriteCommand forwards to the shared MethodData writer, whose XmlSerializer for CommandBase
 * writes the element under xsi:type. A plain CommandBase object falls out of the chain with
 * nothing written, and any other unlisted class throws.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.MethodDataB {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationWriterMethodDataB : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Writes one time-program command as XML under element name n in namespace ns. Dispatch
        /// uses the object's exact runtime type, so each concrete command class needs its own
        /// branch here. A subclass that is not listed is not matched by its base-class branch and
        /// ends in the unknown-type exception.
        /// </summary>
        private void Write206_CommandBase(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            // The cast to object forces a reference comparison, so an overloaded == on the command
            // types cannot affect the null test.
            if ((object)o == null) {
                // A null command becomes a nil-marked element only when the caller allows it.
                // Otherwise nothing is written and no element appears for it.
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                // Because of this return, the null case never reaches the dispatch, so GetType is
                // only ever called on a real object. Without it, o.GetType() would throw
                // NullReferenceException for a null command.
                return;
            }
            // When needType is true, the caller already knows the concrete writer, so the type
            // dispatch is skipped. Every branch below calls its writer with needType set to true,
            // so control never comes back through this dispatch for the same object.
            if (!needType) {
                // GetType returns the most derived type, which is why each branch compares for
                // equality instead of using "is". Because the comparisons are exact, the order of
                // the branches does not change which writer runs. A new class can go anywhere in
                // the chain, but it must be added explicitly.
                System.Type t = o.GetType();
                // The exact base type is matched here only so that it does not reach the
                // unknown-type exception below.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)) {
                    // The subcontroller family covers the plain command, the degassing-unit mode,
                    // the solenoid valve, and valves A to D. Most of these have a plain variant
                    // and lettered variants, and each variant is a separate class with its own
                    // writer.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)(o)), isNullable, true);
                    // The return ends the method right after the single write, so each matched
                    // command is written exactly once.
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                    // Subcon_Command_DegassingUnitMode and SubconA_Command_DegassingUnitMode are
                    // two separate entries. A SubconA object fails this test and is caught by the
                    // next one.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                    // Trace for a SubconA_Command_DegassingUnitMode: o is not null and needType is
                    // false. t is that class, so the first three comparisons fail and this fourth
                    // one succeeds. The cast cannot throw because t already equals the target
                    // type.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                    // In this chain the solenoid valve setting has only a plain class and an
                    // A-lettered class. Valves A to D each also have a B-lettered class.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                    // The cast changes only the static type passed to WriteCommand. The same
                    // object, with all its property values, is what gets serialized.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
                    // Valve D is tested first, then C, B and A. Every comparison is an exact type
                    // test, so this descending order has no effect on which branch runs.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                    // SubconB_Command_ValveD_Position is matched only by this exact test. Even if
                    // it derived from Subcon_Command_ValveD_Position, the earlier branch would not
                    // catch it, because GetType never returns a base class.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                    // isNullable is forwarded unchanged, but o is non-null on every branch, so the
                    // nil path of the shared writer is never taken from here.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
                    // The element name n and namespace ns come from the caller and pass through
                    // untouched. The class chosen here shows in the output only as the xsi:type
                    // value, never as the element name.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                    // A new command class needs two entries that agree: a branch in this chain and
                    // an XmlInclude entry on CommandBase. Without the branch, the unknown-type
                    // exception is thrown here. Without the include, the shared XmlSerializer
                    // rejects the derived type with InvalidOperationException.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                    // Each comparison costs one Type equality test. A
                    // SubconA_Command_ValveC_Position object is found on the twelfth comparison,
                    // after eleven failures.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
                    // The plain valve B class does not stand in for its lettered forms. A
                    // SubconB_Command_ValveB_Position object passes this test by and matches only
                    // the next one.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                    // Valve B's A-lettered class is comparison 15. Valve A's three classes follow
                    // at 16 to 18.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                    // SubconA_Command_ValveA_Position closes the subcontroller group at comparison
                    // 18. The comparisons that follow belong to the RID detector classes.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)) {
                    // The RID detector commands come in three forms: the plain one, DetA and DetB.
                    // All three forms must be listed, because a DetA or DetB object does not match
                    // the plain branch.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)(o)), isNullable, true);
                    // RID_Command itself is written through this branch only when the object is
                    // exactly that class. A RID_DetA_Command_Mark object never comes here.
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)) {
                    // For each RID setting the DetB class is tested before DetA. Swapping them
                    // would change nothing, because no object can satisfy two exact type tests.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) {
                    // The three Mark classes of the RID group take three different branches, yet
                    // all end in the same call with the same n, ns and isNullable.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)) {
                    // A RID_Command_Zero object fails the first 22 comparisons and matches on the
                    // 23rd. This call then writes it, and the return ends the method.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)) {
                    // PurgeEnd is tested before PurgeStart. For this dispatch the two are
                    // unrelated classes, so an end command can never be written as a start command
                    // or the reverse.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)) {
                    // The PurgeStart forms are comparisons 29 to 31 and share nothing with the
                    // PurgeEnd forms above except the call shape.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)) {
                    // Balance has the usual three RID forms. A DetA or DetB balance object reaches
                    // its own branch only after the plain Balance test has failed.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)) {
                    // RecorderOutputRange appears for the RID and UVD groups but not for FLD,
                    // which has AnalogOutput1Range and AnalogOutput2Range classes instead.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)) {
                    // CellTemperature exists for RID and UVD in all three forms. The integrated UV
                    // detector has no CellTemperature entry in this chain.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)) {
                    // ThresholdLevel occurs only in the RID group of this chain.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)) {
                    // PolarityType appears for RID, UVD and the integrated UV detector. Each
                    // family's class is a different type and needs its own match.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)) {
                    // Response is the one setting found in the RID, UVD, integrated UVD and FLD
                    // groups alike, which gives ten Response classes, each with its own branch.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) {
                    // This is the last RID branch, comparison 49. The RID group spans comparisons
                    // 19 to 49: the base class plus ten settings in three forms.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)) {
                    // The integrated UV detector commands have no DetA or DetB variants, so each
                    // command kind has a single branch.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)(o)), isNullable, true);
                    // The integrated UV detector group spans comparisons 50 to 57.
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)) {
                    // Integrated_UVD_Command_Zero and UVD_Command_Zero belong to separate groups.
                    // An integrated object never matches a UVD branch further down, or the
                    // reverse.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)) {
                    // Waste exists for the integrated UV detector and for UVD, but not for RID or
                    // FLD.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)) {
                    // Lamp classes occur in the integrated UVD, UVD and FLD groups, seven in all,
                    // and each needs its own entry.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)) {
                    // Wavelength2 is tested before Wavelength1 here, the same descending order the
                    // UVD group uses. The order has no effect on the result.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)) {
                    // The last integrated UVD entry is comparison 57. This group has no Mark,
                    // SPD_Plot, RecorderOutputRange or CellTemperature class.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)) {
                    // The UVD commands repeat the RID pattern of a plain, a DetA and a DetB class
                    // for each setting.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)(o)), isNullable, true);
                    // The UVD group spans comparisons 58 to 91: the base class plus eleven
                    // settings in three forms.
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)) {
                    // UVD_Command_Mark is a different class from RID_Command_Mark and
                    // FLD_Command_Mark, so a Mark command is matched by its detector family as
                    // well as its setting.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)) {
                    // SPD_Plot belongs only to the UVD group. The FLD group has RF_Plot instead,
                    // and the two plot classes are matched separately.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)) {
                    // The UVD RecorderOutputRange forms mirror the RID ones but are separate
                    // types, so neither group's branches catch the other's objects.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)) {
                    // The three UVD Waste forms are comparisons 73 to 75.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)) {
                    // UVD CellTemperature is the second family with this setting, after RID. A
                    // DetA object of it matches only comparison 78, two tests further on.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)) {
                    // The UVD Lamp forms are comparisons 85 to 87. Their FLD counterparts come
                    // much later, so a UVD lamp object is found long before the FLD Lamp tests.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)) {
                    // UVD Wavelength2 comes before Wavelength1, each in plain, DetB and DetA
                    // forms.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                    // UVD_DetA_Command_Wavelength1 is comparison 91, the last in the UVD group.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)) {
                    // The FLD commands follow the same three-way pattern. The excitation and
                    // emission wavelengths are numbered 1 to 4, and each number is its own class.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)(o)), isNullable, true);
                    // The FLD group spans comparisons 92 to 146: 55 entries made up of the base
                    // class and eighteen settings in three forms.
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)) {
                    // FLD_Command_Mark is the third Mark family after RID and UVD, and it is
                    // matched on its own exact type.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)) {
                    // RF_Plot occurs only in the FLD group, just as SPD_Plot occurs only in UVD.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                    // AnalogOutput2Range is tested before AnalogOutput1Range. Each range class,
                    // with its DetB and DetA forms, is a distinct match.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)) {
                    // Sensitivity and Gain appear only in the FLD group of this chain.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)) {
                    // The Gain forms are comparisons 110 to 112.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                    // UseTemperatureControl is an FLD-only setting. Its three forms are
                    // comparisons 113 to 115.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)) {
                    // FLD Response is the last of the four Response families.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)) {
                    // The FLD Lamp forms are comparisons 119 to 121. They close the non-wavelength
                    // FLD settings before the numbered wavelength classes begin.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                    // Wavelength classes run from 4 down to 1, with emission before excitation for
                    // each number. Four numbers give eight settings and 24 branches.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                    // ExcitationWavelength4 is its own class, separate from EmissionWavelength4,
                    // so each needs its own three entries.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)) {
                    // EmissionWavelength1, like every numbered wavelength setting, has plain, DetB
                    // and DetA classes.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                    // FLD_DetA_Command_ExcitationWavelength1 is comparison 146, the last in the
                    // FLD group.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)) {
                    // The integrated and separate autosampler command families are distinct
                    // classes, even where their command names match.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)(o)), isNullable, true);
                    // The integrated autosampler spans comparisons 147 to 150, and the separate
                    // autosampler spans 151 to 154. Each group has its base class plus Spurge,
                    // Inject and Rinse.
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)) {
                    // Integrated_Autosampler_Command_Spurge is comparison 148. The separate
                    // autosampler's Spurge is tested later, at 152.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)) {
                    // An Integrated_Autosampler_Command_Inject object is found on comparison 149.
                    // It never reaches Autosampler_Command_Inject at 153.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)) {
                    // This is the separate autosampler's base class. An object of a class derived
                    // from it but not listed reaches the final else and throws.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)) {
                    // Autosampler_Command_Rinse at 154 is the last autosampler entry.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)) {
                    // The integrated oven writes only temperature, off and valve position
                    // commands. It has no lettered variants.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)(o)), isNullable, true);
                    // The integrated oven spans comparisons 155 to 158.
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)) {
                    // The integrated oven has a single Valve_Position class. The separate oven
                    // splits valve position into ValveL and ValveR classes with five forms each.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)) {
                    // Integrated_Oven_Command_Off and the five separate-oven Off classes are
                    // unrelated types for this dispatch.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)) {
                    // The integrated oven has no LinearTemp class in this chain, unlike the
                    // separate oven.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)) {
                    // The oven commands have a plain form and lettered forms A to D for
                    // temperature, linear temperature, off, and valves L and R.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)(o)), isNullable, true);
                    // The oven group spans comparisons 159 to 184: the base class plus five
                    // settings, each in a plain form and D, C, B and A forms.
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
                    // ValveR comes before ValveL, and within each the plain class comes before D,
                    // C, B and A.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                    // OvenA_Command_ValveR_Position, comparison 164, closes the ValveR forms.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
                    // The five Off forms are comparisons 170 to 174.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                    // An OvenC_Command_LinearTemp object fails 176 comparisons and matches on the
                    // 177th, after the plain and D-lettered LinearTemp tests.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
                    // The temperature forms are comparisons 180 to 184.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
                    // OvenA_Command_Temperature, comparison 184, is the last oven entry.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)) {
                    // The integrated pump and the separate pump families are dispatched
                    // independently. Solenoid valves A to D are separate pump classes.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)(o)), isNullable, true);
                    // The integrated pump spans comparisons 185 to 188, and the separate pump
                    // spans 189 to 194.
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) {
                    // DegassingUnit and Port appear only for the integrated pump. The separate
                    // pump's classes in this chain are all solenoid valve commands.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) {
                    // Integrated_Pump_Command_SolenoidValve has no lettered forms. The separate
                    // pump has a plain class and D, C, B, A classes.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)) {
                    // Pump_Command_SolenoidValve is the plain class. The lettered valve classes
                    // below do not match this test.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) {
                    // Solenoid valves D to A follow in descending order, as the valve and oven
                    // entries do.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) {
                    // Pump_Command_SolenoidValveA, comparison 194, ends the pump entries.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)) {
                    // The system controller families come last. Only the separate family has a
                    // Power command.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)(o)), isNullable, true);
                    // The integrated system controller spans comparisons 195 to 198, and the
                    // separate one spans 199 to 203.
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) {
                    // Integrated_Syscon_Command_Purge and Syscon_Command_Purge are different
                    // types, matched at 196 and 200.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) {
                    // The integrated Event class at 198 is the last integrated system controller
                    // entry.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)) {
                    // Syscon_Command is the separate controller's base class. It is written here
                    // only for exact instances.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) {
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) {
                    // Syscon_Command_Power is comparison 203, the last one. An object that fails
                    // it has failed every test and goes to the exception below.
                    this.WriteCommand(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)(o)), isNullable, true);
                    // The return leaves the method at once, so the exception in the else branch is
                    // reached only when no comparison matched.
                    return;
                }
                else {
                    // Any command class without a branch above ends here. The exception is built
                    // by the base XmlSerializationWriter from the object and thrown, so
                    // serialization stops instead of silently skipping the command.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
    }
}

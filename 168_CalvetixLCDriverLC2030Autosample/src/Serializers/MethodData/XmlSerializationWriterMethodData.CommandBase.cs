/*
 * Writes one time-program command value to XML by looking up the value's exact runtime type and
 * handing it to the writer method for that type, all inside the partial
 * XmlSerializationWriterMethodData class. Control enters Write208_CommandBase with an element
 * name, a namespace and the object. A null object becomes either a nil element or no output. A
 * non-null object with needType false is compared, one type at a time, against the Subcon, RID,
 * Integrated_UVD, UVD, FLD, Integrated_Autosampler, Autosampler, Integrated_Oven, Oven,
 * Integrated_Pump, Pump, Integrated_Syscon and Syscon command types. The matching branch forwards
 * name, namespace and isNullable to its writer with needType true and then returns, and a type
 * with no branch ends in an exception from the XmlSerializationWriter base.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    using System.Xml;
    using System.Xml.Serialization;
    using System;
    using Calvetix.LCDriver.CommonData.TimeProgramData;
    using Calvetix.LCDriver.CommonData;
    
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Entry point for a value whose declared type is CommandBase. Every branch passes n and ns
        /// through unchanged, so the chosen subtype changes only what goes inside the element,
        /// never its name or namespace. needType comes from the caller, and the type dispatch below
        /// runs only when it is false.
        /// </summary>
        private void Write208_CommandBase(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            // Casting to object makes this a plain reference comparison with null, so no equality
            // operator that CommandBase or a subtype might define takes part in the check.
            if ((object)o == null) {
                // WriteNullTagLiteral, inherited from XmlSerializationWriter, writes an empty
                // element marked with xsi:nil. With isNullable false, a null command produces no
                // output at all, and in both cases the method returns before any type lookup.
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The whole dispatch chain sits inside this test. A call with needType true and a
            // non-null object therefore leaves the method here without calling any of the writers
            // below.
            if (!needType) {
                // GetType returns the most derived runtime type. Every comparison below uses ==,
                // not is or IsAssignableFrom, so a class derived from a listed type matches no
                // branch and reaches the exception at the end. For the same reason the order of
                // the branches never changes which one is taken, and each type needs exactly one
                // branch.
                System.Type t = o.GetType();
                // An object whose runtime type is exactly CommandBase stops at this empty branch.
                // It is neither passed to a subtype writer nor rejected, and the method ends once
                // the chain is left.
                if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase))) {
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command))) {
                    // Worked case: for a Subcon_Command, t equals typeof(Subcon_Command), so the
                    // cast cannot fail. Write207_Subcon_Command writes it with needType true, and
                    // the return ends the method at once. isNullable is forwarded unchanged even
                    // though o is known to be non-null at this point.
                    Write207_Subcon_Command(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode))) {
                    // The degassing-unit-mode command exists as two exact types, the plain Subcon
                    // one here and the SubconA one next. Each type has its own writer,
                    // Write201_Item here, because exact matching never lets one branch cover the
                    // other's type.
                    Write201_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode))) {
                    // Every branch passes needType as true, which tells Write202_Item that the
                    // value's type differs from the declared CommandBase. What that flag changes
                    // is decided inside each writer, not here.
                    Write202_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position))) {
                    // The solenoid-valve-position command also has a plain Subcon form and a
                    // SubconA form. This branch takes only the plain form and sends it to
                    // Write199_Item.
                    Write199_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position))) {
                    // A SubconA_Command_SolenoidValve_Position reaches Write200_Item here. The
                    // name n stays the caller's, so in the output this value sits under the same
                    // element name as any other command.
                    Write200_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position))) {
                    // The position commands for valves D, C, B and A each come as a triple: the
                    // plain Subcon type, then SubconB, then SubconA. Every member of a triple has
                    // a separate writer. This branch handles the plain valve D type.
                    Write197_Subcon_Command_ValveD_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position))) {
                    // Example: for a SubconB_Command_ValveD_Position, none of the earlier
                    // comparisons is true because they test other exact types. This branch matches
                    // and calls Write206_Item, and the method returns without checking the rest of
                    // the chain.
                    Write206_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position))) {
                    // SubconA valve D position, written by Write198_Item. If a SubconA type
                    // inherited from the plain Subcon type, it would still land here and not in
                    // the plain branch above, because the test is equality on the runtime type.
                    Write198_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position))) {
                    // Plain valve C position, written by Write195_Subcon_Command_ValveC_Position.
                    // The same triple pattern as valve D starts again here.
                    Write195_Subcon_Command_ValveC_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position))) {
                    // SubconB valve C position goes to Write205_Item. The cast in the call only
                    // restates the type already proven by the comparison on the branch line, so it
                    // cannot throw.
                    Write205_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position))) {
                    // SubconA valve C position goes to Write196_Item, which closes the valve C
                    // triple.
                    Write196_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position))) {
                    // Plain valve B position, written by Write193_Subcon_Command_ValveB_Position.
                    Write193_Subcon_Command_ValveB_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position))) {
                    // SubconB valve B position goes to Write204_Item with the caller's n, ns and
                    // isNullable.
                    Write204_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position))) {
                    // SubconA valve B position goes to Write194_Item. Like every branch, it
                    // returns right after the call, so at most one writer runs for a given object.
                    Write194_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position))) {
                    // Plain valve A position, written by Write191_Subcon_Command_ValveA_Position,
                    // which starts the last valve triple of the Subcon family.
                    Write191_Subcon_Command_ValveA_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position))) {
                    // SubconB valve A position goes to Write203_Item.
                    Write203_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position))) {
                    // SubconA valve A position goes to Write192_Item, which ends the Subcon group.
                    // The RID group follows.
                    Write192_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command))) {
                    // The RID group starts with the RID_Command type itself. An object of exactly
                    // that type goes to Write190_RID_Command. Each RID_Command_* type below has
                    // its own branch, and the RID_Command branch does not catch them.
                    Write190_RID_Command(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark))) {
                    // Each RID command kind is listed as a triple: plain, then DetB, then DetA.
                    // This branch handles the plain mark command.
                    Write178_RID_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark))) {
                    // RID_DetB_Command_Mark goes to Write189_RID_DetB_Command_Mark. The DetB and
                    // DetA types are matched separately from the plain type, so removing this
                    // branch would make DetB mark commands throw at the end of the chain.
                    Write189_RID_DetB_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark))) {
                    // RID_DetA_Command_Mark goes to Write179_RID_DetA_Command_Mark, which
                    // completes the mark triple.
                    Write179_RID_DetA_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero))) {
                    // Plain RID zero command, written by Write176_RID_Command_Zero.
                    Write176_RID_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero))) {
                    // RID_DetB_Command_Zero goes to Write188_RID_DetB_Command_Zero with needType
                    // true.
                    Write188_RID_DetB_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero))) {
                    // RID_DetA_Command_Zero goes to Write177_RID_DetA_Command_Zero.
                    Write177_RID_DetA_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd))) {
                    // Plain RID purge-end command, written by Write174_RID_Command_PurgeEnd. The
                    // end kind is listed here before the start kind, which has no effect because
                    // the branches never overlap.
                    Write174_RID_Command_PurgeEnd(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd))) {
                    // RID_DetB_Command_PurgeEnd goes to Write187_RID_DetB_Command_PurgeEnd.
                    Write187_RID_DetB_Command_PurgeEnd(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd))) {
                    // RID_DetA_Command_PurgeEnd goes to Write175_RID_DetA_Command_PurgeEnd.
                    Write175_RID_DetA_Command_PurgeEnd(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart))) {
                    // Plain RID purge-start command, written by Write172_RID_Command_PurgeStart.
                    Write172_RID_Command_PurgeStart(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart))) {
                    // RID_DetB_Command_PurgeStart goes to Write186_RID_DetB_Command_PurgeStart.
                    Write186_RID_DetB_Command_PurgeStart(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart))) {
                    // RID_DetA_Command_PurgeStart goes to Write173_RID_DetA_Command_PurgeStart.
                    Write173_RID_DetA_Command_PurgeStart(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance))) {
                    // Plain RID balance command, written by Write170_RID_Command_Balance.
                    Write170_RID_Command_Balance(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance))) {
                    // RID_DetB_Command_Balance goes to Write185_RID_DetB_Command_Balance.
                    Write185_RID_DetB_Command_Balance(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance))) {
                    // RID_DetA_Command_Balance goes to Write171_RID_DetA_Command_Balance.
                    Write171_RID_DetA_Command_Balance(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange))) {
                    // Plain RID recorder-output-range command goes to Write168_Item. Writer names
                    // ending in _Item are matched to their type only by this call, so this chain
                    // is the place to check which writer serves which type.
                    Write168_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange))) {
                    // RID_DetB_Command_RecorderOutputRange goes to Write184_Item.
                    Write184_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange))) {
                    // RID_DetA_Command_RecorderOutputRange goes to Write169_Item.
                    Write169_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature))) {
                    // Plain RID cell-temperature command, written by
                    // Write166_RID_Command_CellTemperature.
                    Write166_RID_Command_CellTemperature(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature))) {
                    // RID_DetB_Command_CellTemperature goes to Write183_Item.
                    Write183_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature))) {
                    // RID_DetA_Command_CellTemperature goes to Write167_Item.
                    Write167_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel))) {
                    // Plain RID threshold-level command, written by
                    // Write164_RID_Command_ThresholdLevel.
                    Write164_RID_Command_ThresholdLevel(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel))) {
                    // RID_DetB_Command_ThresholdLevel goes to Write182_Item.
                    Write182_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel))) {
                    // RID_DetA_Command_ThresholdLevel goes to Write165_Item.
                    Write165_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType))) {
                    // Plain RID polarity-type command, written by
                    // Write162_RID_Command_PolarityType.
                    Write162_RID_Command_PolarityType(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType))) {
                    // RID_DetB_Command_PolarityType goes to
                    // Write181_RID_DetB_Command_PolarityType.
                    Write181_RID_DetB_Command_PolarityType(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType))) {
                    // RID_DetA_Command_PolarityType goes to
                    // Write163_RID_DetA_Command_PolarityType.
                    Write163_RID_DetA_Command_PolarityType(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response))) {
                    // Plain RID response command, written by Write160_RID_Command_Response.
                    Write160_RID_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response))) {
                    // RID_DetB_Command_Response goes to Write180_RID_DetB_Command_Response.
                    Write180_RID_DetB_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response))) {
                    // RID_DetA_Command_Response goes to Write161_RID_DetA_Command_Response, which
                    // ends the RID group.
                    Write161_RID_DetA_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command))) {
                    // Integrated_UVD commands have no DetA or DetB forms here, so each kind needs
                    // only one branch. The first one handles the Integrated_UVD_Command type
                    // itself.
                    Write159_Integrated_UVD_Command(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero))) {
                    // Integrated_UVD_Command_Zero goes to Write158_Integrated_UVD_Command_Zero. It
                    // is kept apart from UVD_Command_Zero further down because the two are
                    // different exact types.
                    Write158_Integrated_UVD_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste))) {
                    // Integrated_UVD_Command_Waste goes to Write157_Integrated_UVD_Command_Waste.
                    Write157_Integrated_UVD_Command_Waste(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType))) {
                    // Integrated_UVD_Command_PolarityType goes to Write156_Item.
                    Write156_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response))) {
                    // Integrated_UVD_Command_Response goes to Write155_Item.
                    Write155_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp))) {
                    // Integrated_UVD_Command_Lamp goes to Write154_Integrated_UVD_Command_Lamp.
                    Write154_Integrated_UVD_Command_Lamp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2))) {
                    // Integrated_UVD_Command_Wavelength2 goes to Write153_Item. Wavelength2 is
                    // listed before Wavelength1, which is harmless under exact matching.
                    Write153_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1))) {
                    // Integrated_UVD_Command_Wavelength1 goes to Write152_Item, which closes the
                    // Integrated_UVD group.
                    Write152_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command))) {
                    // The UVD group starts with UVD_Command itself. Like RID, it then lists each
                    // kind as a plain, DetB and DetA triple.
                    Write151_UVD_Command(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark))) {
                    // Plain UVD mark command, written by Write138_UVD_Command_Mark.
                    Write138_UVD_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark))) {
                    // UVD_DetB_Command_Mark goes to Write150_UVD_DetB_Command_Mark.
                    Write150_UVD_DetB_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark))) {
                    // UVD_DetA_Command_Mark goes to Write139_UVD_DetA_Command_Mark.
                    Write139_UVD_DetA_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero))) {
                    // Plain UVD zero command, written by Write136_UVD_Command_Zero.
                    Write136_UVD_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero))) {
                    // UVD_DetB_Command_Zero goes to Write149_UVD_DetB_Command_Zero.
                    Write149_UVD_DetB_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero))) {
                    // UVD_DetA_Command_Zero goes to Write137_UVD_DetA_Command_Zero.
                    Write137_UVD_DetA_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot))) {
                    // Plain UVD SPD plot command, written by Write134_UVD_Command_SPD_Plot. This
                    // kind appears only in the UVD group.
                    Write134_UVD_Command_SPD_Plot(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot))) {
                    // UVD_DetB_Command_SPD_Plot goes to Write148_UVD_DetB_Command_SPD_Plot.
                    Write148_UVD_DetB_Command_SPD_Plot(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot))) {
                    // UVD_DetA_Command_SPD_Plot goes to Write135_UVD_DetA_Command_SPD_Plot.
                    Write135_UVD_DetA_Command_SPD_Plot(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange))) {
                    // Plain UVD recorder-output-range command goes to Write132_Item.
                    Write132_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange))) {
                    // UVD_DetB_Command_RecorderOutputRange goes to Write147_Item.
                    Write147_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange))) {
                    // UVD_DetA_Command_RecorderOutputRange goes to Write133_Item.
                    Write133_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste))) {
                    // Plain UVD waste command, written by Write130_UVD_Command_Waste.
                    Write130_UVD_Command_Waste(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste))) {
                    // UVD_DetB_Command_Waste goes to Write146_UVD_DetB_Command_Waste.
                    Write146_UVD_DetB_Command_Waste(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste))) {
                    // UVD_DetA_Command_Waste goes to Write131_UVD_DetA_Command_Waste.
                    Write131_UVD_DetA_Command_Waste(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature))) {
                    // Plain UVD cell-temperature command, written by
                    // Write128_UVD_Command_CellTemperature.
                    Write128_UVD_Command_CellTemperature(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature))) {
                    // UVD_DetB_Command_CellTemperature goes to Write145_Item.
                    Write145_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature))) {
                    // UVD_DetA_Command_CellTemperature goes to Write129_Item.
                    Write129_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType))) {
                    // Plain UVD polarity-type command, written by
                    // Write126_UVD_Command_PolarityType.
                    Write126_UVD_Command_PolarityType(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType))) {
                    // UVD_DetB_Command_PolarityType goes to
                    // Write144_UVD_DetB_Command_PolarityType.
                    Write144_UVD_DetB_Command_PolarityType(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType))) {
                    // UVD_DetA_Command_PolarityType goes to
                    // Write127_UVD_DetA_Command_PolarityType.
                    Write127_UVD_DetA_Command_PolarityType(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response))) {
                    // Plain UVD response command, written by Write124_UVD_Command_Response.
                    Write124_UVD_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response))) {
                    // UVD_DetB_Command_Response goes to Write143_UVD_DetB_Command_Response.
                    Write143_UVD_DetB_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response))) {
                    // UVD_DetA_Command_Response goes to Write125_UVD_DetA_Command_Response.
                    Write125_UVD_DetA_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp))) {
                    // Plain UVD lamp command, written by Write122_UVD_Command_Lamp.
                    Write122_UVD_Command_Lamp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp))) {
                    // UVD_DetB_Command_Lamp goes to Write142_UVD_DetB_Command_Lamp.
                    Write142_UVD_DetB_Command_Lamp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp))) {
                    // UVD_DetA_Command_Lamp goes to Write123_UVD_DetA_Command_Lamp.
                    Write123_UVD_DetA_Command_Lamp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2))) {
                    // Plain UVD wavelength-2 command, written by Write120_UVD_Command_Wavelength2.
                    Write120_UVD_Command_Wavelength2(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2))) {
                    // UVD_DetB_Command_Wavelength2 goes to Write141_UVD_DetB_Command_Wavelength2.
                    Write141_UVD_DetB_Command_Wavelength2(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2))) {
                    // UVD_DetA_Command_Wavelength2 goes to Write121_UVD_DetA_Command_Wavelength2.
                    Write121_UVD_DetA_Command_Wavelength2(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1))) {
                    // Plain UVD wavelength-1 command, written by Write118_UVD_Command_Wavelength1.
                    Write118_UVD_Command_Wavelength1(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1))) {
                    // UVD_DetB_Command_Wavelength1 goes to Write140_UVD_DetB_Command_Wavelength1.
                    Write140_UVD_DetB_Command_Wavelength1(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1))) {
                    // UVD_DetA_Command_Wavelength1 goes to Write119_UVD_DetA_Command_Wavelength1,
                    // which ends the UVD group.
                    Write119_UVD_DetA_Command_Wavelength1(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command))) {
                    // The FLD group starts with FLD_Command itself and then uses the same plain,
                    // DetB, DetA triples as the UVD and RID groups.
                    Write117_FLD_Command(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark))) {
                    // Plain FLD mark command, written by Write97_FLD_Command_Mark.
                    Write97_FLD_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark))) {
                    // FLD_DetB_Command_Mark goes to Write116_FLD_DetB_Command_Mark.
                    Write116_FLD_DetB_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark))) {
                    // FLD_DetA_Command_Mark goes to Write98_FLD_DetA_Command_Mark.
                    Write98_FLD_DetA_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero))) {
                    // Plain FLD zero command, written by Write95_FLD_Command_Zero.
                    Write95_FLD_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero))) {
                    // FLD_DetB_Command_Zero goes to Write115_FLD_DetB_Command_Zero.
                    Write115_FLD_DetB_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero))) {
                    // FLD_DetA_Command_Zero goes to Write96_FLD_DetA_Command_Zero.
                    Write96_FLD_DetA_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot))) {
                    // Plain FLD RF plot command, written by Write93_FLD_Command_RF_Plot.
                    Write93_FLD_Command_RF_Plot(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot))) {
                    // FLD_DetB_Command_RF_Plot goes to Write114_FLD_DetB_Command_RF_Plot.
                    Write114_FLD_DetB_Command_RF_Plot(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot))) {
                    // FLD_DetA_Command_RF_Plot goes to Write94_FLD_DetA_Command_RF_Plot.
                    Write94_FLD_DetA_Command_RF_Plot(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range))) {
                    // Plain FLD analog-output-2 range command, written by
                    // Write91_FLD_Command_AnalogOutput2Range. Output 2 is listed before output 1,
                    // as the wavelengths are elsewhere.
                    Write91_FLD_Command_AnalogOutput2Range(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range))) {
                    // FLD_DetB_Command_AnalogOutput2Range goes to Write113_Item.
                    Write113_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range))) {
                    // FLD_DetA_Command_AnalogOutput2Range goes to Write92_Item.
                    Write92_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range))) {
                    // Plain FLD analog-output-1 range command, written by
                    // Write89_FLD_Command_AnalogOutput1Range.
                    Write89_FLD_Command_AnalogOutput1Range(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range))) {
                    // FLD_DetB_Command_AnalogOutput1Range goes to Write112_Item.
                    Write112_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range))) {
                    // FLD_DetA_Command_AnalogOutput1Range goes to Write90_Item.
                    Write90_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity))) {
                    // Plain FLD sensitivity command, written by Write87_FLD_Command_Sensitivity.
                    Write87_FLD_Command_Sensitivity(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity))) {
                    // FLD_DetB_Command_Sensitivity goes to Write111_FLD_DetB_Command_Sensitivity.
                    Write111_FLD_DetB_Command_Sensitivity(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity))) {
                    // FLD_DetA_Command_Sensitivity goes to Write88_FLD_DetA_Command_Sensitivity.
                    Write88_FLD_DetA_Command_Sensitivity(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain))) {
                    // Plain FLD gain command, written by Write85_FLD_Command_Gain.
                    Write85_FLD_Command_Gain(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain))) {
                    // FLD_DetB_Command_Gain goes to Write110_FLD_DetB_Command_Gain.
                    Write110_FLD_DetB_Command_Gain(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain))) {
                    // FLD_DetA_Command_Gain goes to Write86_FLD_DetA_Command_Gain.
                    Write86_FLD_DetA_Command_Gain(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl))) {
                    // Plain FLD use-temperature-control command goes to Write83_Item.
                    Write83_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl))) {
                    // FLD_DetB_Command_UseTemperatureControl goes to Write109_Item.
                    Write109_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl))) {
                    // FLD_DetA_Command_UseTemperatureControl goes to Write84_Item.
                    Write84_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response))) {
                    // Plain FLD response command, written by Write81_FLD_Command_Response.
                    Write81_FLD_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response))) {
                    // FLD_DetB_Command_Response goes to Write108_FLD_DetB_Command_Response.
                    Write108_FLD_DetB_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response))) {
                    // FLD_DetA_Command_Response goes to Write82_FLD_DetA_Command_Response.
                    Write82_FLD_DetA_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp))) {
                    // Plain FLD lamp command, written by Write79_FLD_Command_Lamp.
                    Write79_FLD_Command_Lamp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp))) {
                    // FLD_DetB_Command_Lamp goes to Write107_FLD_DetB_Command_Lamp.
                    Write107_FLD_DetB_Command_Lamp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp))) {
                    // FLD_DetA_Command_Lamp goes to Write80_FLD_DetA_Command_Lamp.
                    Write80_FLD_DetA_Command_Lamp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4))) {
                    // The FLD wavelength commands run from 4 down to 1, each as an emission triple
                    // and then an excitation triple. The plain emission-wavelength-4 type goes to
                    // Write77_Item.
                    Write77_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4))) {
                    // FLD_DetB_Command_EmissionWavelength4 goes to Write106_Item.
                    Write106_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4))) {
                    // FLD_DetA_Command_EmissionWavelength4 goes to Write78_Item.
                    Write78_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4))) {
                    // Plain FLD excitation-wavelength-4 command goes to Write75_Item.
                    Write75_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4))) {
                    // FLD_DetB_Command_ExcitationWavelength4 goes to Write105_Item.
                    Write105_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4))) {
                    // FLD_DetA_Command_ExcitationWavelength4 goes to Write76_Item.
                    Write76_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3))) {
                    // Plain FLD emission-wavelength-3 command goes to Write73_Item.
                    Write73_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3))) {
                    // FLD_DetB_Command_EmissionWavelength3 goes to Write104_Item.
                    Write104_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3))) {
                    // FLD_DetA_Command_EmissionWavelength3 goes to Write74_Item.
                    Write74_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3))) {
                    // Plain FLD excitation-wavelength-3 command goes to Write71_Item.
                    Write71_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3))) {
                    // FLD_DetB_Command_ExcitationWavelength3 goes to Write103_Item.
                    Write103_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3))) {
                    // FLD_DetA_Command_ExcitationWavelength3 goes to Write72_Item.
                    Write72_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2))) {
                    // Plain FLD emission-wavelength-2 command goes to Write69_Item.
                    Write69_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2))) {
                    // FLD_DetB_Command_EmissionWavelength2 goes to Write102_Item.
                    Write102_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2))) {
                    // FLD_DetA_Command_EmissionWavelength2 goes to Write70_Item.
                    Write70_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2))) {
                    // Plain FLD excitation-wavelength-2 command goes to Write67_Item.
                    Write67_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2))) {
                    // FLD_DetB_Command_ExcitationWavelength2 goes to Write101_Item.
                    Write101_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2))) {
                    // FLD_DetA_Command_ExcitationWavelength2 goes to Write68_Item.
                    Write68_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1))) {
                    // Plain FLD emission-wavelength-1 command goes to Write65_Item.
                    Write65_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1))) {
                    // FLD_DetB_Command_EmissionWavelength1 goes to Write100_Item.
                    Write100_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1))) {
                    // FLD_DetA_Command_EmissionWavelength1 goes to Write66_Item.
                    Write66_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1))) {
                    // Plain FLD excitation-wavelength-1 command goes to Write63_Item.
                    Write63_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1))) {
                    // FLD_DetB_Command_ExcitationWavelength1 goes to Write99_Item.
                    Write99_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1))) {
                    // FLD_DetA_Command_ExcitationWavelength1 goes to Write64_Item, which ends the
                    // FLD group.
                    Write64_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command))) {
                    // Autosampler commands come in an Integrated_ set and a plain set with
                    // matching kinds (Spurge, Inject, Rinse), and each set has its own writers.
                    // This branch handles the Integrated_Autosampler_Command type itself.
                    Write62_Integrated_Autosampler_Command(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge))) {
                    // Integrated_Autosampler_Command_Spurge goes to Write61_Item.
                    Write61_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject))) {
                    // Integrated_Autosampler_Command_Inject goes to Write60_Item.
                    Write60_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse))) {
                    // Integrated_Autosampler_Command_Rinse goes to Write59_Item.
                    Write59_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command))) {
                    // Autosampler_Command itself goes to Write58_Autosampler_Command. It does not
                    // receive the Integrated_ types above, because those are matched only by their
                    // own exact types.
                    Write58_Autosampler_Command(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge))) {
                    // Autosampler_Command_Spurge goes to Write57_Autosampler_Command_Spurge.
                    Write57_Autosampler_Command_Spurge(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject))) {
                    // Autosampler_Command_Inject goes to Write56_Autosampler_Command_Inject.
                    Write56_Autosampler_Command_Inject(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse))) {
                    // Autosampler_Command_Rinse goes to Write55_Autosampler_Command_Rinse.
                    Write55_Autosampler_Command_Rinse(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command))) {
                    // The Integrated_Oven group has its base type and three kinds: valve position,
                    // off and temperature. The base type goes to Write54_Integrated_Oven_Command.
                    Write54_Integrated_Oven_Command(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position))) {
                    // Integrated_Oven_Command_Valve_Position goes to Write53_Item.
                    Write53_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off))) {
                    // Integrated_Oven_Command_Off goes to Write52_Integrated_Oven_Command_Off.
                    Write52_Integrated_Oven_Command_Off(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature))) {
                    // Integrated_Oven_Command_Temperature goes to Write51_Item.
                    Write51_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command))) {
                    // In the Oven group each kind is a group of five: plain Oven, then OvenD,
                    // OvenC, OvenB and OvenA, each with its own writer. This branch handles
                    // Oven_Command itself.
                    Write50_Oven_Command(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position))) {
                    // Plain Oven valve R position, written by
                    // Write33_Oven_Command_ValveR_Position.
                    Write33_Oven_Command_ValveR_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position))) {
                    // Example: an OvenD_Command_ValveR_Position fails every comparison above,
                    // matches here, and goes to Write49_OvenD_Command_ValveR_Position with
                    // needType true.
                    Write49_OvenD_Command_ValveR_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position))) {
                    // OvenC_Command_ValveR_Position goes to Write44_OvenC_Command_ValveR_Position.
                    Write44_OvenC_Command_ValveR_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position))) {
                    // OvenB_Command_ValveR_Position goes to Write39_OvenB_Command_ValveR_Position.
                    Write39_OvenB_Command_ValveR_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position))) {
                    // OvenA_Command_ValveR_Position goes to Write34_OvenA_Command_ValveR_Position.
                    Write34_OvenA_Command_ValveR_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position))) {
                    // Plain Oven valve L position, written by
                    // Write31_Oven_Command_ValveL_Position.
                    Write31_Oven_Command_ValveL_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position))) {
                    // OvenD_Command_ValveL_Position goes to Write48_OvenD_Command_ValveL_Position.
                    Write48_OvenD_Command_ValveL_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position))) {
                    // OvenC_Command_ValveL_Position goes to Write43_OvenC_Command_ValveL_Position.
                    Write43_OvenC_Command_ValveL_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position))) {
                    // OvenB_Command_ValveL_Position goes to Write38_OvenB_Command_ValveL_Position.
                    Write38_OvenB_Command_ValveL_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position))) {
                    // OvenA_Command_ValveL_Position goes to Write32_OvenA_Command_ValveL_Position.
                    Write32_OvenA_Command_ValveL_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off))) {
                    // Plain Oven off command, written by Write29_Oven_Command_Off.
                    Write29_Oven_Command_Off(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off))) {
                    // OvenD_Command_Off goes to Write47_OvenD_Command_Off.
                    Write47_OvenD_Command_Off(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off))) {
                    // OvenC_Command_Off goes to Write42_OvenC_Command_Off.
                    Write42_OvenC_Command_Off(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off))) {
                    // OvenB_Command_Off goes to Write37_OvenB_Command_Off.
                    Write37_OvenB_Command_Off(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off))) {
                    // OvenA_Command_Off goes to Write30_OvenA_Command_Off.
                    Write30_OvenA_Command_Off(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp))) {
                    // Plain Oven linear-temperature command, written by
                    // Write27_Oven_Command_LinearTemp.
                    Write27_Oven_Command_LinearTemp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp))) {
                    // OvenD_Command_LinearTemp goes to Write46_OvenD_Command_LinearTemp.
                    Write46_OvenD_Command_LinearTemp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp))) {
                    // OvenC_Command_LinearTemp goes to Write41_OvenC_Command_LinearTemp.
                    Write41_OvenC_Command_LinearTemp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp))) {
                    // OvenB_Command_LinearTemp goes to Write36_OvenB_Command_LinearTemp.
                    Write36_OvenB_Command_LinearTemp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp))) {
                    // OvenA_Command_LinearTemp goes to Write28_OvenA_Command_LinearTemp.
                    Write28_OvenA_Command_LinearTemp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature))) {
                    // Plain Oven temperature command, written by Write25_Oven_Command_Temperature.
                    Write25_Oven_Command_Temperature(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature))) {
                    // OvenD_Command_Temperature goes to Write45_OvenD_Command_Temperature.
                    Write45_OvenD_Command_Temperature(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature))) {
                    // OvenC_Command_Temperature goes to Write40_OvenC_Command_Temperature.
                    Write40_OvenC_Command_Temperature(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature))) {
                    // Example: an OvenB_Command_Temperature reaches this branch and is written by
                    // Write35_OvenB_Command_Temperature under the caller's element name n in
                    // namespace ns.
                    Write35_OvenB_Command_Temperature(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature))) {
                    // OvenA_Command_Temperature goes to Write26_OvenA_Command_Temperature, which
                    // ends the Oven group.
                    Write26_OvenA_Command_Temperature(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command))) {
                    // The Integrated_Pump group has its base type and the DegassingUnit, Port and
                    // SolenoidValve kinds. The base type goes to Write24_Integrated_Pump_Command.
                    Write24_Integrated_Pump_Command(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit))) {
                    // Integrated_Pump_Command_DegassingUnit goes to Write23_Item.
                    Write23_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port))) {
                    // Integrated_Pump_Command_Port goes to Write22_Integrated_Pump_Command_Port.
                    Write22_Integrated_Pump_Command_Port(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve))) {
                    // Integrated_Pump_Command_SolenoidValve goes to Write21_Item.
                    Write21_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command))) {
                    // Pump_Command itself goes to Write20_Pump_Command. The Pump solenoid-valve
                    // types that follow are separate exact types and are not caught here.
                    Write20_Pump_Command(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve))) {
                    // Plain Pump solenoid-valve command, written by
                    // Write15_Pump_Command_SolenoidValve. The lettered valves D through A follow,
                    // each with its own writer.
                    Write15_Pump_Command_SolenoidValve(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD))) {
                    // Pump_Command_SolenoidValveD goes to Write19_Pump_Command_SolenoidValveD.
                    Write19_Pump_Command_SolenoidValveD(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC))) {
                    // Pump_Command_SolenoidValveC goes to Write18_Pump_Command_SolenoidValveC.
                    Write18_Pump_Command_SolenoidValveC(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB))) {
                    // Pump_Command_SolenoidValveB goes to Write17_Pump_Command_SolenoidValveB.
                    Write17_Pump_Command_SolenoidValveB(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA))) {
                    // Pump_Command_SolenoidValveA goes to Write16_Pump_Command_SolenoidValveA.
                    Write16_Pump_Command_SolenoidValveA(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command))) {
                    // The Integrated_Syscon group has its base type and the Purge, Start and Event
                    // kinds. The base type goes to Write14_Integrated_Syscon_Command.
                    Write14_Integrated_Syscon_Command(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge))) {
                    // Integrated_Syscon_Command_Purge goes to Write13_Item.
                    Write13_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start))) {
                    // Integrated_Syscon_Command_Start goes to Write12_Item.
                    Write12_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event))) {
                    // Integrated_Syscon_Command_Event goes to Write11_Item.
                    Write11_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command))) {
                    // Syscon_Command itself goes to Write10_Syscon_Command.
                    Write10_Syscon_Command(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge))) {
                    // Syscon_Command_Purge goes to Write9_Syscon_Command_Purge.
                    Write9_Syscon_Command_Purge(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start))) {
                    // Syscon_Command_Start goes to Write8_Syscon_Command_Start.
                    Write8_Syscon_Command_Start(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event))) {
                    // Syscon_Command_Event goes to Write7_Syscon_Command_Event.
                    Write7_Syscon_Command_Event(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power))) {
                    // Syscon_Command_Power goes to Write6_Syscon_Command_Power. Power appears only
                    // in the plain Syscon set, not in the Integrated_Syscon set above.
                    Write6_Syscon_Command_Power(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)(o)), isNullable, true);
                    return;
                }
                else {
                    // Any runtime type not listed above lands here, including a class derived from
                    // a listed type. CreateUnknownTypeException, from the XmlSerializationWriter
                    // base, builds an InvalidOperationException that names the unexpected type,
                    // and the throw sends it to this method's caller before anything is written
                    // for o. A new command type can only be written after it gets its own branch
                    // in this chain.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
    }
}

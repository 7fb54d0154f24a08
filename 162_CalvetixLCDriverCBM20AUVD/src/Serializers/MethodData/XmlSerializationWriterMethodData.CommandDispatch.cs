/*
 * Writes one time-program command to XML by looking up the object's exact runtime type and handing
 * it to the writer method for that type. A null command becomes either an explicit nil element or
 * nothing at all, depending on isNullable. When the object is not null and needType is false, the
 * type is tested against a long chain of command classes. The first match casts the object and
 * calls its own writer with the same element name, namespace and nullability, passes true for
 * needType, and returns. A runtime type that matches none of the listed classes ends in an
 * exception from the XmlSerializationWriter base class. Every command class that must be written
 * through this method therefore needs its own branch here.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace Calvetix.LCDriver.CBM20A.UVD.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// The parameter n is the element name and ns is its namespace. This method never changes
        /// either value; both are passed unchanged into whichever writer is chosen. As a result, a
        /// subclass instance is written under the element name the caller asked for, not under a
        /// name of its own. The method returns nothing. All output goes through the writer state
        /// inherited from XmlSerializationWriter, so the caller must already be positioned where
        /// this element belongs. isNullable only matters for a null o, apart from being forwarded
        /// to the chosen writer.
        /// </summary>
        private void Write208_CommandBase(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            // The cast to object makes this a plain reference comparison. An == operator
            // overloaded on CommandBase or on one of its subclasses cannot change the outcome of
            // the null test.
            if ((object)o == null) {
                // WriteNullTagLiteral writes an empty element in namespace ns that carries the
                // xsi:nil marker. For example, n "Command" with isNullable true yields a Command
                // element flagged nil. With isNullable false nothing at all is written, so the
                // element is simply absent from the output.
                if (isNullable) WriteNullTagLiteral(n, ns);
                // Returning here keeps the GetType call below from running on a null reference,
                // which would throw a NullReferenceException instead of producing a nil element or
                // nothing.
                return;
            }
            // The whole dispatch chain sits inside this block, so the runtime-type lookup and
            // every branch below run only when the caller passes needType as false.
            if (!needType) {
                // GetType yields the concrete class of the object, not the CommandBase declared
                // for the parameter. Every test below is an equality test on Type objects, so
                // inheritance plays no part. Take a class derived from UVD_Command_Mark that is
                // not itself listed: it matches no branch and reaches the exception at the end,
                // even though it is a UVD_Command_Mark. The listed types are all distinct, so at
                // most one test can succeed. Reordering the branches therefore never changes which
                // writer runs; it only changes how many comparisons are made before the match.
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)) {
                    // This branch handles a Subcon_Command instance. The cast cannot fail because
                    // the runtime type was just found to be exactly Subcon_Command. The object
                    // goes to Write207_Subcon_Command with the caller's n, ns and isNullable, and
                    // with true for needType. The numbers in the writer names do not follow the
                    // order of the branches. When editing, pair each branch with its writer by the
                    // parameter type in the cast, not by the name or the position.
                    Write207_Subcon_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)o, isNullable, true);
                    // Each branch returns as soon as its writer call completes. For any non-null
                    // object that matches a branch, exactly one type-specific writer runs per
                    // call.
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                    // The degassing-unit mode command is listed in a plain form and a SubconA form
                    // only. Unlike the valve-position commands further down, it has no SubconB
                    // branch. The SubconA form is checked by its own equality test and goes to its
                    // own writer.
                    Write201_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                    // SubconA_Command_DegassingUnitMode is a separate class from
                    // Subcon_Command_DegassingUnitMode as far as this chain is concerned. The
                    // exact-type test above cannot catch it, despite the similar names, so it
                    // needs this branch of its own.
                    Write202_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                    // The solenoid-valve position command follows the same two-form layout as the
                    // degassing mode: a plain form handled here and a SubconA form in the next
                    // branch. Neither has a SubconB counterpart in the chain.
                    Write199_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                    // This is the SubconA form of the solenoid-valve position. Its writer is
                    // reached only for that exact class and receives the same n and ns as every
                    // other branch.
                    Write200_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
                    // From here the valve-position commands come in groups of three, for valves D,
                    // C, B and A in that order. Each group lists the plain Subcon form first, then
                    // SubconB, then SubconA. Each of the three classes in a group is matched
                    // separately and goes to a different writer.
                    Write197_Subcon_Command_ValveD_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                    // This is the SubconB variant of valve D. An object of this class has already
                    // failed every earlier Subcon test, including the plain
                    // Subcon_Command_ValveD_Position one, because the tests compare exact types.
                    Write206_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                    // The SubconA variant closes the valve D group. The next group repeats the
                    // same plain, SubconB, SubconA order for valve C.
                    Write198_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
                    // This is the valve C group. Its writers follow the same split as valve D: the
                    // plain form has a writer named after the class, while the SubconB and SubconA
                    // forms use the shorter writer names.
                    Write195_Subcon_Command_ValveC_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                    Write205_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                    Write196_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
                    // This is the valve B group, in the same three-variant order. When adding a
                    // new valve-position variant, place its branch anywhere in the chain and pair
                    // it with a writer whose parameter type matches the cast.
                    Write193_Subcon_Command_ValveB_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                    Write204_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                    Write194_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
                    // Valve A is the last of the Subcon valve groups. It is followed by the RID
                    // commands, which use detector A and B variants instead of Subcon prefixes.
                    Write191_Subcon_Command_ValveA_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                    Write203_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                    Write192_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)) {
                    // The RID commands start with the general RID_Command class. After it, each
                    // RID setting appears in three forms: the plain form, a DetB form and a DetA
                    // form, always in that order. The tests for the general command and for each
                    // variant are independent, so matching RID_Command does not depend on the
                    // position of any subclass test.
                    Write190_RID_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)) {
                    // This is the mark command for the RID detector. The plain form is handled
                    // here, and the next two branches take the DetB and DetA forms.
                    Write178_RID_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) {
                    Write189_RID_DetB_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) {
                    // Worked trace: a RID_DetA_Command_Mark object fails every Subcon test, then
                    // RID_Command, RID_Command_Mark and RID_DetB_Command_Mark. It matches here and
                    // goes to Write179_RID_DetA_Command_Mark with needType true. No later branch
                    // is evaluated.
                    Write179_RID_DetA_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)) {
                    // The zero command follows the mark command, again in plain, DetB, DetA order.
                    // Each form is routed to its own writer.
                    Write176_RID_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) {
                    Write188_RID_DetB_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) {
                    Write177_RID_DetA_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)) {
                    // In this chain the purge-end command comes before the purge-start command.
                    // Since the tests compare exact types, this order has no effect on which
                    // writer runs.
                    Write174_RID_Command_PurgeEnd(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) {
                    Write187_RID_DetB_Command_PurgeEnd(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) {
                    Write175_RID_DetA_Command_PurgeEnd(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)) {
                    Write172_RID_Command_PurgeStart(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) {
                    Write186_RID_DetB_Command_PurgeStart(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) {
                    Write173_RID_DetA_Command_PurgeStart(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)) {
                    // This is the balance command, in its three detector forms, each written by a
                    // separate method.
                    Write170_RID_Command_Balance(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) {
                    Write185_RID_DetB_Command_Balance(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) {
                    Write171_RID_DetA_Command_Balance(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)) {
                    // The writer for the RID recorder output range has a generic writer name
                    // rather than one built from the class name. The pairing is fixed only by the
                    // cast type: RID_Command_RecorderOutputRange goes to Write168_Item, the DetB
                    // form to Write184_Item, and the DetA form to Write169_Item.
                    Write168_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) {
                    Write184_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) {
                    Write169_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)) {
                    // This is the cell-temperature command. Its plain form has a writer named
                    // after the class, while its DetB and DetA forms go to writers with the
                    // generic name.
                    Write166_RID_Command_CellTemperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) {
                    Write183_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) {
                    Write167_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)) {
                    // This is the threshold-level command, in plain, DetB and DetA forms. Among
                    // the detector groups in this chain, only the RID group has a threshold-level
                    // command.
                    Write164_RID_Command_ThresholdLevel(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) {
                    Write182_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) {
                    Write165_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)) {
                    // This is the polarity-type command. All three of its forms have writers named
                    // after their classes.
                    Write162_RID_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) {
                    Write181_RID_DetB_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) {
                    Write163_RID_DetA_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)) {
                    // The response command is the last RID setting in the chain. Its DetA branch
                    // is the final RID test before the integrated UVD commands begin.
                    Write160_RID_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) {
                    Write180_RID_DetB_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) {
                    Write161_RID_DetA_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)) {
                    // The integrated UVD commands start with the general Integrated_UVD_Command
                    // class. Unlike the RID and UVD groups, this group has no DetA or DetB forms:
                    // each setting appears once. It also lists no mark, SPD plot, recorder output
                    // range or cell temperature command.
                    Write159_Integrated_UVD_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)) {
                    // This is the integrated UVD zero command. There is one branch for it and one
                    // writer.
                    Write158_Integrated_UVD_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)) {
                    Write157_Integrated_UVD_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)) {
                    // The integrated polarity-type and response commands use writers with generic
                    // names. They are matched purely by the class in the cast.
                    Write156_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)) {
                    Write155_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)) {
                    // This is the integrated lamp command. Its writer is named after the class.
                    Write154_Integrated_UVD_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)) {
                    Write153_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)) {
                    // Wavelength 1 comes after wavelength 2 in this group and closes it. The
                    // standalone UVD group follows, and it repeats the settings with detector
                    // variants.
                    Write152_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)) {
                    // The standalone UVD group starts with the general UVD_Command class. Each
                    // setting after it appears as a plain, DetB and DetA form, in the same pattern
                    // as the RID group. Its settings include an SPD plot command and a recorder
                    // output range command that the integrated group does not list.
                    Write151_UVD_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)) {
                    // This is the UVD mark command. Its DetB form goes to Write150 and its DetA
                    // form to Write139, so even within one setting the writer numbers are not
                    // consecutive.
                    Write138_UVD_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) {
                    Write150_UVD_DetB_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) {
                    Write139_UVD_DetA_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)) {
                    Write136_UVD_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) {
                    Write149_UVD_DetB_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) {
                    Write137_UVD_DetA_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)) {
                    // This is the SPD plot command, in three detector forms. The SPD plot command
                    // appears only in this UVD group.
                    Write134_UVD_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                    Write148_UVD_DetB_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                    Write135_UVD_DetA_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)) {
                    // The recorder output range forms go to writers with generic names: the plain
                    // form to Write132_Item, DetB to Write147_Item and DetA to Write133_Item.
                    Write132_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                    Write147_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                    Write133_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)) {
                    // The waste command exists here in three forms and, in a single form, in the
                    // integrated UVD group above. Each of those four classes is a separate type
                    // test with its own writer.
                    Write130_UVD_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) {
                    Write146_UVD_DetB_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) {
                    Write131_UVD_DetA_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)) {
                    Write128_UVD_Command_CellTemperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                    Write145_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                    Write129_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)) {
                    Write126_UVD_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                    Write144_UVD_DetB_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                    Write127_UVD_DetA_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)) {
                    Write124_UVD_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) {
                    Write143_UVD_DetB_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) {
                    Write125_UVD_DetA_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)) {
                    // This is the lamp command for the UVD detector, in plain, DetB and DetA
                    // forms.
                    Write122_UVD_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) {
                    Write142_UVD_DetB_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) {
                    Write123_UVD_DetA_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)) {
                    Write120_UVD_Command_Wavelength2(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                    Write141_UVD_DetB_Command_Wavelength2(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                    Write121_UVD_DetA_Command_Wavelength2(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)) {
                    // Wavelength 1 and its DetB and DetA forms close the UVD group. An object of
                    // any of these classes has passed through every Subcon, RID and integrated UVD
                    // test before it reaches its branch.
                    Write118_UVD_Command_Wavelength1(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                    Write140_UVD_DetB_Command_Wavelength1(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                    Write119_UVD_DetA_Command_Wavelength1(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)) {
                    // The FLD group starts with the general FLD_Command class. Each setting after
                    // it has plain, DetB and DetA forms. This group has more settings than any
                    // other group in the chain, including gain, sensitivity, two analog output
                    // ranges, temperature control and four pairs of emission and excitation
                    // wavelengths.
                    Write117_FLD_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)) {
                    Write97_FLD_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) {
                    Write116_FLD_DetB_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) {
                    Write98_FLD_DetA_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)) {
                    Write95_FLD_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) {
                    Write115_FLD_DetB_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) {
                    Write96_FLD_DetA_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)) {
                    // This is the RF plot command. It takes the place in this group that the SPD
                    // plot command has in the UVD group, and each of its forms has its own writer.
                    Write93_FLD_Command_RF_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
                    Write114_FLD_DetB_Command_RF_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
                    Write94_FLD_DetA_Command_RF_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                    // Analog output range 2 is tested before range 1. As with every other pair in
                    // the chain, the order has no effect on which writer is chosen.
                    Write91_FLD_Command_AnalogOutput2Range(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                    Write113_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                    Write92_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                    Write89_FLD_Command_AnalogOutput1Range(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                    Write112_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                    Write90_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)) {
                    // This is the sensitivity command in three detector forms. The gain command
                    // follows it.
                    Write87_FLD_Command_Sensitivity(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                    Write111_FLD_DetB_Command_Sensitivity(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                    Write88_FLD_DetA_Command_Sensitivity(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)) {
                    // This is the gain command. The plain form goes to Write85, DetB to Write110
                    // and DetA to Write86.
                    Write85_FLD_Command_Gain(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) {
                    Write110_FLD_DetB_Command_Gain(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) {
                    Write86_FLD_DetA_Command_Gain(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                    // The temperature-control command uses writers with generic names for all
                    // three forms. Only the cast type ties each form to its writer.
                    Write83_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                    Write109_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                    Write84_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)) {
                    Write81_FLD_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) {
                    Write108_FLD_DetB_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) {
                    Write82_FLD_DetA_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)) {
                    Write79_FLD_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) {
                    Write107_FLD_DetB_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) {
                    Write80_FLD_DetA_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                    // The wavelength settings are listed from 4 down to 1. For each number, the
                    // emission command comes before the excitation command, and each command has
                    // plain, DetB and DetA forms. All of these forms use writers with generic
                    // names, so the cast is the only reliable link between a class and its writer.
                    Write77_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                    Write106_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                    Write78_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                    Write75_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                    Write105_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                    Write76_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)) {
                    Write73_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                    Write104_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                    Write74_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
                    Write71_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                    Write103_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                    Write72_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)) {
                    Write69_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                    Write102_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                    Write70_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
                    Write67_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                    Write101_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                    Write68_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)) {
                    Write65_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                    Write100_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                    Write66_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
                    // Excitation wavelength 1, with its DetB and DetA forms, is the last FLD test.
                    // The autosampler commands come next.
                    Write63_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                    Write99_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                    Write64_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)) {
                    // The integrated autosampler group lists the general command and then the
                    // spurge, inject and rinse commands, one branch each. There are no detector or
                    // unit variants.
                    Write62_Integrated_Autosampler_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)) {
                    Write61_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)) {
                    Write60_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)) {
                    Write59_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)) {
                    // The standalone autosampler group has the same four classes as the integrated
                    // one: the general command, spurge, inject and rinse. The two groups are
                    // matched independently because their classes are different types.
                    Write58_Autosampler_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)) {
                    Write57_Autosampler_Command_Spurge(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)) {
                    Write56_Autosampler_Command_Inject(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)) {
                    Write55_Autosampler_Command_Rinse(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)) {
                    // The integrated oven group lists the general command, a valve position, off
                    // and temperature. It has no linear-temperature command and no per-unit
                    // variants.
                    Write54_Integrated_Oven_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)) {
                    Write53_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)) {
                    Write52_Integrated_Oven_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)) {
                    Write51_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)) {
                    // The oven group starts with the general Oven_Command class. Each of its
                    // settings appears in five forms: the plain form, then OvenD, OvenC, OvenB and
                    // OvenA, in that order.
                    Write50_Oven_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
                    // The right valve position command, in its five unit forms. Each unit letter
                    // is a separate class with its own writer, so adding another unit requires
                    // another branch.
                    Write33_Oven_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                    Write49_OvenD_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                    Write44_OvenC_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                    Write39_OvenB_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                    Write34_OvenA_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
                    // The left valve position command uses the same five-form layout as the right
                    // valve, directly below it.
                    Write31_Oven_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                    Write48_OvenD_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                    Write43_OvenC_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                    Write38_OvenB_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                    Write32_OvenA_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
                    // This is the off command for the plain oven and for each of the units D, C, B
                    // and A.
                    Write29_Oven_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                    Write47_OvenD_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                    Write42_OvenC_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                    Write37_OvenB_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                    Write30_OvenA_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
                    // The linear-temperature command appears in all five oven forms. The
                    // integrated oven group above has no branch for it.
                    Write27_Oven_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                    Write46_OvenD_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                    Write41_OvenC_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                    Write36_OvenB_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                    Write28_OvenA_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
                    // The temperature command closes the oven group. Its OvenA form is the last
                    // oven test before the pump commands.
                    Write25_Oven_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
                    Write45_OvenD_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
                    Write40_OvenC_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
                    Write35_OvenB_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
                    Write26_OvenA_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)) {
                    // The integrated pump group lists the general command and then the degassing
                    // unit, port and solenoid valve commands, one branch each.
                    Write24_Integrated_Pump_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) {
                    Write23_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) {
                    Write22_Integrated_Pump_Command_Port(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) {
                    Write21_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)) {
                    // The pump group starts with the general Pump_Command class. It is followed by
                    // a general solenoid-valve command and then separate solenoid-valve commands
                    // D, C, B and A.
                    Write20_Pump_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)) {
                    // The general Pump_Command_SolenoidValve is tested before the lettered valve
                    // classes. Because the tests compare exact types, it never captures them, and
                    // each lettered class still reaches its own branch.
                    Write15_Pump_Command_SolenoidValve(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) {
                    Write19_Pump_Command_SolenoidValveD(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) {
                    Write18_Pump_Command_SolenoidValveC(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) {
                    Write17_Pump_Command_SolenoidValveB(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) {
                    Write16_Pump_Command_SolenoidValveA(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)) {
                    // The integrated system-controller group lists the general command and then
                    // the purge, start and event commands. It has no power command.
                    Write14_Integrated_Syscon_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) {
                    Write13_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) {
                    Write12_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) {
                    Write11_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)) {
                    // The system-controller group lists the general command and then the purge,
                    // start, event and power commands. These are the last types in the chain.
                    Write10_Syscon_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) {
                    Write9_Syscon_Command_Purge(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) {
                    Write8_Syscon_Command_Start(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) {
                    Write7_Syscon_Command_Event(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) {
                    // Syscon_Command_Power is the final test. An object of this class is compared
                    // against every other listed type before it matches, and any type after it
                    // falls through to the exception.
                    Write6_Syscon_Command_Power(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                    return;
                }
                else {
                    // A non-null command whose exact runtime type is not listed above ends here,
                    // and this includes subclasses of listed types. CreateUnknownTypeException
                    // from the XmlSerializationWriter base class builds the exception from the
                    // object, and this method throws it before writing anything for the element.
                    // To support a new command class, add a branch with its own writer; otherwise
                    // the class always fails here.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
    }
}

/*
 * Writes a time-program command object to XML by using the object's exact runtime class to pick
 * which type-specific writer method of this XmlSerializationWriter subclass should emit it.
 * Write211_CommandBase first handles a null reference. Then, if the caller has not already settled
 * the type (needType false), it compares GetType() against a fixed chain of command classes. On a
 * match it hands the object to that class's writer, passing the same element name, namespace and
 * nullability and needType true. Every match returns at once, and a class found in no branch ends
 * in an exception built by the base class.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;

    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        ///   <para>Serializes the type to the class <see cref="T:Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase" />.</para>
        ///   <para xml:lang="ja">クラス<see cref="T:Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase" />のシリアル化を行います。</para>
        /// </summary>
        private void Write211_CommandBase(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            // The cast to object makes this a plain reference comparison, so an equality operator
            // that CommandBase or one of its subclasses might overload is never called while
            // testing for null.
            if ((object)o == null) {
                // WriteNullTagLiteral, inherited from XmlSerializationWriter, emits an element
                // named n in namespace ns marked xsi:nil="true". For example, a null command with
                // isNullable true yields one empty nil element. With isNullable false nothing is
                // written, so the element is simply absent from the output.
                if (isNullable) WriteNullTagLiteral(n, ns);
                // Returning in both null cases keeps the GetType call below from running on a null
                // reference, where it would throw NullReferenceException.
                return;
            }
            // The type lookup runs only when needType is false. When it is true the whole chain is
            // skipped, and because nothing follows this block the method returns right after the
            // null check. Every dispatch below passes true, so each target writer is told that the
            // concrete type has already been resolved here.
            if (!needType) {
                // GetType returns the concrete runtime class, not the declared parameter type, so
                // a command held in a CommandBase variable is still routed to the writer for its
                // actual class.
                System.Type t = o.GetType();
                // Every test in this chain uses == on Type objects, which matches one exact class
                // only, so a subclass of a listed class matches none of the branches. Each runtime
                // type equals at most one typeof here, so branch order never changes which writer
                // is chosen. It only changes how many comparisons run first. The empty branch for
                // CommandBase itself leads to neither a dispatch nor the exception, and control
                // leaves the chain with no further statement.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)) {
                    // Subcon_Command is the second comparison in the chain. The cast cannot fail
                    // because t was just found equal to that exact type. Arguments n, ns and
                    // isNullable are forwarded unchanged, so the derived writer uses the same
                    // element name and namespace this method was given, and needType true stops
                    // the callee from repeating a type lookup.
                    Write210_Subcon_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)o, isNullable, true);
                    // Returning right after delegation means exactly one writer produces output
                    // for a matched object. Nothing after the chain, including the exception at
                    // its end, runs for it.
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                    // The DegassingUnitMode command is listed in its plain and SubconA forms only.
                    // No SubconB form appears for it or for the SolenoidValve_Position pair that
                    // follows, unlike the four valve groups further down.
                    Write204_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                    // Writer names are used as they stand. Their numeric parts do not follow the
                    // order of this chain: Write210 is dispatched first, then Write204 and
                    // Write205. A maintainer looking for a writer should search by the class in
                    // the typeof, not by number.
                    Write205_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                    // SolenoidValve_Position, like DegassingUnitMode, has a plain and a SubconA
                    // branch. The plain class is tested before the lettered one.
                    Write202_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                    // SubconA_Command_SolenoidValve_Position goes to Write203_Item. Because the
                    // chain uses exact matching, listing it after the plain class does not let the
                    // plain branch catch it first.
                    Write203_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
                    // The four Subcon valve groups appear in the order D, C, B, A. Within each
                    // group the branches run plain, SubconB, SubconA, so each valve has three
                    // writers, for 12 valve branches in all.
                    Write200_Subcon_Command_ValveD_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                    // Worked trace: an object whose class is SubconB_Command_ValveD_Position fails
                    // the CommandBase test and six earlier Subcon comparisons, matches at the
                    // eighth comparison, and is written by Write209_Item with needType true.
                    Write209_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                    // SubconA_Command_ValveD_Position is the last of the valve D triple. It is
                    // written by Write201_Item, whose name carries no class name.
                    Write201_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
                    // Valve C group, plain form first. It repeats the plain, SubconB, SubconA
                    // order of the valve D group, each dispatching to its own writer.
                    Write198_Subcon_Command_ValveC_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                    // SubconB_Command_ValveC_Position uses Write208_Item. Its number is not
                    // adjacent to the other two valve C writers, Write198 and Write199.
                    Write208_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                    // SubconA form of valve C. A class derived from it would not match here and
                    // would need its own branch.
                    Write199_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
                    // Valve B group, plain form first. The branch structure is the same as for
                    // valves D and C: one exact-type test, a cast, a delegation and a return.
                    Write196_Subcon_Command_ValveB_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                    // SubconB_Command_ValveB_Position goes to Write207_Item, again with the
                    // caller's element name and namespace.
                    Write207_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                    // SubconA_Command_ValveB_Position goes to Write197_Item.
                    Write197_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
                    // Valve A group, plain form first. This is the last of the four three-way
                    // valve groups in the Subcon family.
                    Write194_Subcon_Command_ValveA_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                    // SubconB_Command_ValveA_Position dispatches to Write206_Item.
                    Write206_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                    // Last of the 17 Subcon branches: one for Subcon_Command, two each for
                    // DegassingUnitMode and SolenoidValve_Position, and twelve for the valves. The
                    // RID family follows.
                    Write195_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)) {
                    // The RID family has 31 branches: RID_Command itself, then a plain, DetB and
                    // DetA triple for each of ten settings. The settings are Mark, Zero, PurgeEnd,
                    // PurgeStart, Balance, RecorderOutputRange, CellTemperature, ThresholdLevel,
                    // PolarityType and Response. RID_Command is matched at the nineteenth
                    // comparison.
                    Write193_RID_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)) {
                    // Within each RID triple the plain class comes first, then DetB, then DetA.
                    // The same order is used in the UVD and FLD families below.
                    Write181_RID_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) {
                    // RID_DetB_Command_Mark is written by Write192_RID_DetB_Command_Mark. The DetB
                    // writers of this family use the 183 to 192 range of writer numbers, apart
                    // from those named Item.
                    Write192_RID_DetB_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) {
                    // RID_DetA_Command_Mark completes the Mark triple. Each lettered form is
                    // compared as a class of its own, never through its plain counterpart.
                    Write182_RID_DetA_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)) {
                    // Zero triple, plain form first. Like every branch here it forwards
                    // isNullable, so a nil element can still be produced further down by the
                    // derived writer if it handles null the same way.
                    Write179_RID_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) {
                    // DetB form of the Zero setting.
                    Write191_RID_DetB_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) {
                    // DetA form of the Zero setting, dispatched to Write180_RID_DetA_Command_Zero.
                    Write180_RID_DetA_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)) {
                    // PurgeEnd is listed before PurgeStart. The order is only about how soon each
                    // is reached, since exact matching makes the order of the two irrelevant to
                    // the result.
                    Write177_RID_Command_PurgeEnd(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) {
                    // DetB form of PurgeEnd.
                    Write190_RID_DetB_Command_PurgeEnd(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) {
                    // DetA form of PurgeEnd.
                    Write178_RID_DetA_Command_PurgeEnd(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)) {
                    // PurgeStart triple, plain form first, written by
                    // Write175_RID_Command_PurgeStart.
                    Write175_RID_Command_PurgeStart(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) {
                    // DetB form of PurgeStart.
                    Write189_RID_DetB_Command_PurgeStart(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) {
                    // DetA form of PurgeStart.
                    Write176_RID_DetA_Command_PurgeStart(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)) {
                    // Balance triple, plain form first. Balance appears only in the RID family of
                    // this chain.
                    Write173_RID_Command_Balance(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) {
                    // DetB form of Balance.
                    Write188_RID_DetB_Command_Balance(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) {
                    // DetA form of Balance.
                    Write174_RID_DetA_Command_Balance(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)) {
                    // RecorderOutputRange triple. Its plain and lettered writers are named
                    // Write171_Item, Write187_Item and Write172_Item, so the class in the typeof
                    // is the only readable link between branch and writer.
                    Write171_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) {
                    // DetB form of RecorderOutputRange, sent to Write187_Item.
                    Write187_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) {
                    // DetA form of RecorderOutputRange, sent to Write172_Item.
                    Write172_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)) {
                    // CellTemperature triple, plain form first. The DetB and DetA writers that
                    // follow are again named Item.
                    Write169_RID_Command_CellTemperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) {
                    // DetB form of CellTemperature.
                    Write186_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) {
                    // DetA form of CellTemperature.
                    Write170_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)) {
                    // ThresholdLevel triple. Within this chain ThresholdLevel appears only for RID
                    // classes.
                    Write167_RID_Command_ThresholdLevel(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) {
                    // DetB form of ThresholdLevel.
                    Write185_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) {
                    // DetA form of ThresholdLevel.
                    Write168_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)) {
                    // PolarityType triple, plain form first.
                    Write165_RID_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) {
                    // DetB form of PolarityType.
                    Write184_RID_DetB_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) {
                    // DetA form of PolarityType.
                    Write166_RID_DetA_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)) {
                    // Response triple, the last setting of the RID family.
                    Write163_RID_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) {
                    // DetB form of Response.
                    Write183_RID_DetB_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) {
                    // RID_DetA_Command_Response closes the RID family at the forty-ninth
                    // comparison.
                    Write164_RID_DetA_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)) {
                    // The Integrated_UVD family has eight branches: the command class and seven
                    // single forms, namely Zero, Waste, PolarityType, Response, Lamp, Wavelength2
                    // and Wavelength1. Unlike the UVD family it has no DetA or DetB variants.
                    // Integrated_UVD_Command is reached at the fiftieth comparison.
                    Write162_Integrated_UVD_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)) {
                    // Integrated_UVD_Command_Zero, dispatched to
                    // Write161_Integrated_UVD_Command_Zero.
                    Write161_Integrated_UVD_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)) {
                    // Waste form of the Integrated_UVD family.
                    Write160_Integrated_UVD_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)) {
                    // PolarityType form, written by Write159_Item.
                    Write159_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)) {
                    // Response form, written by Write158_Item.
                    Write158_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)) {
                    // Lamp form of the Integrated_UVD family.
                    Write157_Integrated_UVD_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)) {
                    // Wavelength2 is listed before Wavelength1, here and in the UVD family. Exact
                    // matching keeps the two from being confused regardless of order.
                    Write156_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)) {
                    // Wavelength1 is the last Integrated_UVD branch.
                    Write155_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)) {
                    // The UVD family has 34 branches: UVD_Command at the fifty-eighth comparison,
                    // then plain, DetB and DetA triples for eleven settings. The settings are
                    // Mark, Zero, SPD_Plot, RecorderOutputRange, Waste, CellTemperature,
                    // PolarityType, Response, Lamp, Wavelength2 and Wavelength1.
                    Write154_UVD_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)) {
                    // Mark triple of the UVD family, plain form first.
                    Write141_UVD_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) {
                    // DetB form of Mark.
                    Write153_UVD_DetB_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) {
                    // DetA form of Mark.
                    Write142_UVD_DetA_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)) {
                    // Zero triple of the UVD family.
                    Write139_UVD_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) {
                    // DetB form of Zero.
                    Write152_UVD_DetB_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) {
                    // DetA form of Zero.
                    Write140_UVD_DetA_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)) {
                    // SPD_Plot triple. In this chain SPD_Plot appears only in the UVD family.
                    Write137_UVD_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                    // DetB form of SPD_Plot.
                    Write151_UVD_DetB_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                    // DetA form of SPD_Plot.
                    Write138_UVD_DetA_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)) {
                    // RecorderOutputRange triple of the UVD family, written by Write135_Item,
                    // Write150_Item and Write136_Item in turn.
                    Write135_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                    // DetB form of RecorderOutputRange.
                    Write150_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                    // DetA form of RecorderOutputRange.
                    Write136_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)) {
                    // Waste triple of the UVD family.
                    Write133_UVD_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) {
                    // DetB form of Waste.
                    Write149_UVD_DetB_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) {
                    // DetA form of Waste.
                    Write134_UVD_DetA_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)) {
                    // CellTemperature triple of the UVD family.
                    Write131_UVD_Command_CellTemperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                    // DetB form of CellTemperature, written by Write148_Item.
                    Write148_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                    // DetA form of CellTemperature, written by Write132_Item.
                    Write132_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)) {
                    // PolarityType triple of the UVD family.
                    Write129_UVD_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                    // DetB form of PolarityType.
                    Write147_UVD_DetB_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                    // DetA form of PolarityType.
                    Write130_UVD_DetA_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)) {
                    // Response triple of the UVD family.
                    Write127_UVD_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) {
                    // DetB form of Response.
                    Write146_UVD_DetB_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) {
                    // DetA form of Response.
                    Write128_UVD_DetA_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)) {
                    // Lamp triple of the UVD family.
                    Write125_UVD_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) {
                    // DetB form of Lamp.
                    Write145_UVD_DetB_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) {
                    // Worked trace: a UVD_DetA_Command_Lamp object passes 84 failed comparisons
                    // and matches here at the eighty-fifth. It is then handed to
                    // Write126_UVD_DetA_Command_Lamp with needType true.
                    Write126_UVD_DetA_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)) {
                    // Wavelength2 triple of the UVD family.
                    Write123_UVD_Command_Wavelength2(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                    // DetB form of Wavelength2.
                    Write144_UVD_DetB_Command_Wavelength2(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                    // DetA form of Wavelength2.
                    Write124_UVD_DetA_Command_Wavelength2(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)) {
                    // Wavelength1 triple, the last UVD setting.
                    Write121_UVD_Command_Wavelength1(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                    // DetB form of Wavelength1.
                    Write143_UVD_DetB_Command_Wavelength1(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                    // UVD_DetA_Command_Wavelength1 closes the UVD family at the ninety-first
                    // comparison.
                    Write122_UVD_DetA_Command_Wavelength1(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)) {
                    // The FLD family is the largest, with 55 branches: FLD_Command at the
                    // ninety-second comparison, then 18 plain, DetB and DetA triples. Its settings
                    // include Mark, Zero, RF_Plot, two analog output ranges, Sensitivity, Gain,
                    // UseTemperatureControl, Response, Lamp and four numbered pairs of emission
                    // and excitation wavelengths.
                    Write120_FLD_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)) {
                    // Mark triple of the FLD family.
                    Write100_FLD_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) {
                    // DetB form of Mark.
                    Write119_FLD_DetB_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) {
                    // DetA form of Mark.
                    Write101_FLD_DetA_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)) {
                    // Zero triple of the FLD family. Its plain writer is Write98, the lowest
                    // writer number among the Zero settings in this chain.
                    Write98_FLD_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) {
                    // DetB form of Zero.
                    Write118_FLD_DetB_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) {
                    // DetA form of Zero.
                    Write99_FLD_DetA_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)) {
                    // RF_Plot triple. RF_Plot appears only in the FLD family.
                    Write96_FLD_Command_RF_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
                    // DetB form of RF_Plot.
                    Write117_FLD_DetB_Command_RF_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
                    // DetA form of RF_Plot.
                    Write97_FLD_DetA_Command_RF_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                    // AnalogOutput2Range is listed before AnalogOutput1Range, the same descending
                    // order used for the wavelength settings.
                    Write94_FLD_Command_AnalogOutput2Range(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                    // DetB form of AnalogOutput2Range, written by Write116_Item.
                    Write116_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                    // DetA form of AnalogOutput2Range, written by Write95_Item.
                    Write95_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                    // AnalogOutput1Range triple, plain form first.
                    Write92_FLD_Command_AnalogOutput1Range(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                    // DetB form of AnalogOutput1Range.
                    Write115_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                    // DetA form of AnalogOutput1Range.
                    Write93_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)) {
                    // Sensitivity triple of the FLD family.
                    Write90_FLD_Command_Sensitivity(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                    // DetB form of Sensitivity.
                    Write114_FLD_DetB_Command_Sensitivity(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                    // DetA form of Sensitivity.
                    Write91_FLD_DetA_Command_Sensitivity(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)) {
                    // Gain triple of the FLD family.
                    Write88_FLD_Command_Gain(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) {
                    // DetB form of Gain.
                    Write113_FLD_DetB_Command_Gain(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) {
                    // DetA form of Gain.
                    Write89_FLD_DetA_Command_Gain(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                    // UseTemperatureControl triple, whose three writers are all named Item.
                    Write86_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                    // DetB form of UseTemperatureControl.
                    Write112_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                    // DetA form of UseTemperatureControl.
                    Write87_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)) {
                    // Response triple of the FLD family.
                    Write84_FLD_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) {
                    // DetB form of Response.
                    Write111_FLD_DetB_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) {
                    // DetA form of Response.
                    Write85_FLD_DetA_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)) {
                    // Lamp triple of the FLD family.
                    Write82_FLD_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) {
                    // DetB form of Lamp.
                    Write110_FLD_DetB_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) {
                    // DetA form of Lamp.
                    Write83_FLD_DetA_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                    // The wavelength settings run from number 4 down to 1. For each number the
                    // emission triple comes before the excitation triple, giving eight triples in
                    // all.
                    Write80_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                    // DetB form of EmissionWavelength4.
                    Write109_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                    // DetA form of EmissionWavelength4.
                    Write81_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                    // ExcitationWavelength4 triple.
                    Write78_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                    // DetB form of ExcitationWavelength4.
                    Write108_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                    // DetA form of ExcitationWavelength4.
                    Write79_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)) {
                    // EmissionWavelength3 triple.
                    Write76_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                    // DetB form of EmissionWavelength3.
                    Write107_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                    // DetA form of EmissionWavelength3.
                    Write77_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
                    // ExcitationWavelength3 triple.
                    Write74_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                    // DetB form of ExcitationWavelength3.
                    Write106_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                    // DetA form of ExcitationWavelength3.
                    Write75_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)) {
                    // EmissionWavelength2 triple.
                    Write72_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                    // DetB form of EmissionWavelength2.
                    Write105_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                    // DetA form of EmissionWavelength2.
                    Write73_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
                    // ExcitationWavelength2 triple.
                    Write70_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                    // DetB form of ExcitationWavelength2.
                    Write104_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                    // DetA form of ExcitationWavelength2.
                    Write71_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)) {
                    // EmissionWavelength1 triple.
                    Write68_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                    // DetB form of EmissionWavelength1.
                    Write103_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                    // DetA form of EmissionWavelength1.
                    Write69_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
                    // ExcitationWavelength1 triple, the last FLD setting.
                    Write66_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                    // DetB form of ExcitationWavelength1.
                    Write102_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                    // FLD_DetA_Command_ExcitationWavelength1 closes the FLD family at the
                    // hundred-forty-sixth comparison.
                    Write67_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)) {
                    // The Integrated_Autosampler family has four branches: the command class and
                    // its Spurge, Inject and Rinse forms, with no lettered variants.
                    Write65_Integrated_Autosampler_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)) {
                    // Spurge form, written by Write64_Item.
                    Write64_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)) {
                    // Inject form, written by Write63_Item.
                    Write63_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)) {
                    // Rinse form, written by Write62_Item.
                    Write62_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)) {
                    // The Autosampler family mirrors the integrated one: the command class and its
                    // Spurge, Inject and Rinse forms. Here each writer name carries its class
                    // name.
                    Write61_Autosampler_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)) {
                    // Spurge form of the Autosampler family.
                    Write60_Autosampler_Command_Spurge(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)) {
                    // Inject form of the Autosampler family.
                    Write59_Autosampler_Command_Inject(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)) {
                    // Rinse form, the last Autosampler branch.
                    Write58_Autosampler_Command_Rinse(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)) {
                    // The Integrated_Oven family has four branches: the command class and its
                    // Valve_Position, Off and Temperature forms.
                    Write57_Integrated_Oven_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)) {
                    // Valve_Position form, written by Write56_Item.
                    Write56_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)) {
                    // Off form of the Integrated_Oven family.
                    Write55_Integrated_Oven_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)) {
                    // Temperature form, written by Write54_Item.
                    Write54_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)) {
                    // The Oven family has 26 branches: Oven_Command at the hundred-fifty-ninth
                    // comparison, then five-way groups for ValveR_Position, ValveL_Position, Off,
                    // LinearTemp and Temperature.
                    Write53_Oven_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
                    // Each Oven group runs plain, OvenD, OvenC, OvenB, OvenA, the reverse of the
                    // letters' order, unlike the plain, DetB, DetA order used for the detector
                    // families.
                    Write36_Oven_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                    // OvenD form of ValveR_Position.
                    Write52_OvenD_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                    // OvenC form of ValveR_Position.
                    Write47_OvenC_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                    // OvenB form of ValveR_Position.
                    Write42_OvenB_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                    // OvenA form of ValveR_Position, the last of that group.
                    Write37_OvenA_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
                    // ValveL_Position group, plain form first.
                    Write34_Oven_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                    // OvenD form of ValveL_Position.
                    Write51_OvenD_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                    // OvenC form of ValveL_Position.
                    Write46_OvenC_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                    // OvenB form of ValveL_Position.
                    Write41_OvenB_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                    // OvenA form of ValveL_Position.
                    Write35_OvenA_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
                    // Off group of the Oven family, plain form first.
                    Write32_Oven_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                    // OvenD form of Off.
                    Write50_OvenD_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                    // OvenC form of Off.
                    Write45_OvenC_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                    // OvenB form of Off.
                    Write40_OvenB_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                    // OvenA form of Off.
                    Write33_OvenA_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
                    // LinearTemp group. LinearTemp appears only in the Oven family and has no
                    // Integrated_Oven form in this chain.
                    Write30_Oven_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                    // OvenD form of LinearTemp.
                    Write49_OvenD_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                    // OvenC form of LinearTemp.
                    Write44_OvenC_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                    // OvenB form of LinearTemp.
                    Write39_OvenB_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                    // OvenA form of LinearTemp.
                    Write31_OvenA_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
                    // Temperature group, the last of the Oven family.
                    Write28_Oven_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
                    // OvenD form of Temperature.
                    Write48_OvenD_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
                    // OvenC form of Temperature.
                    Write43_OvenC_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
                    // Worked trace: an OvenB_Command_Temperature object fails 182 comparisons and
                    // matches at the hundred-eighty-third. It is written by
                    // Write38_OvenB_Command_Temperature under the caller's element name and
                    // namespace.
                    Write38_OvenB_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
                    // OvenA_Command_Temperature closes the Oven family at the
                    // hundred-eighty-fourth comparison.
                    Write29_OvenA_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)) {
                    // The Integrated_Pump family has four branches: the command class and its
                    // DegassingUnit, Port and SolenoidValve forms.
                    Write27_Integrated_Pump_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) {
                    // DegassingUnit form, written by Write26_Item.
                    Write26_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) {
                    // Port form. Port appears only in the Integrated_Pump family.
                    Write25_Integrated_Pump_Command_Port(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) {
                    // SolenoidValve form, written by Write24_Item.
                    Write24_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)) {
                    // The Pump family has six branches: Pump_Command at the hundred-eighty-ninth
                    // comparison, then a plain SolenoidValve form and SolenoidValveD, C, B and A
                    // forms.
                    Write23_Pump_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)) {
                    // Pump_Command_SolenoidValve is its own class and is matched separately from
                    // the lettered forms that follow.
                    Write18_Pump_Command_SolenoidValve(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) {
                    // SolenoidValveD form.
                    Write22_Pump_Command_SolenoidValveD(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) {
                    // SolenoidValveC form.
                    Write21_Pump_Command_SolenoidValveC(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) {
                    // SolenoidValveB form.
                    Write20_Pump_Command_SolenoidValveB(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) {
                    // SolenoidValveA form, the last Pump branch.
                    Write19_Pump_Command_SolenoidValveA(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)) {
                    // The Integrated_Syscon family has four branches: the command class and its
                    // Purge, Start and Event forms.
                    Write17_Integrated_Syscon_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) {
                    // Purge form, written by Write16_Item.
                    Write16_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) {
                    // Start form, written by Write15_Item.
                    Write15_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) {
                    // Event form, written by Write14_Item.
                    Write14_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)) {
                    // The Syscon family has five branches: Syscon_Command at the
                    // hundred-ninety-ninth comparison, then Purge, Start, Event and Power.
                    Write13_Syscon_Command(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) {
                    // Purge form of the Syscon family.
                    Write12_Syscon_Command_Purge(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) {
                    // Start form of the Syscon family.
                    Write11_Syscon_Command_Start(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) {
                    // Event form of the Syscon family.
                    Write10_Syscon_Command_Event(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) {
                    // Syscon_Command_Power is the last of 203 comparisons, one for CommandBase
                    // plus 202 dispatches. Any other runtime type falls to the final else, which
                    // throws the exception built by the base class's CreateUnknownTypeException
                    // for o. A command class not listed in this chain therefore cannot be written
                    // with needType false until it has a branch here.
                    Write9_Syscon_Command_Power(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                    // Even this last match returns explicitly, so the throwing else is reached
                    // only by a class that no comparison matched.
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
    }
}

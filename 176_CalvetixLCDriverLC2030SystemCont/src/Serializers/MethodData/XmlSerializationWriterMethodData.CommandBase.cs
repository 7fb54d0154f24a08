/*
 * Writes a CommandBase-typed value of a time program as XML by checking the object's exact runtime
 * type and handing it to the writer method for that type. A null value becomes a nil element only
 * when the caller allows nulls; otherwise nothing is emitted for it. When the caller has not asked
 * for type information, the runtime type is compared against a fixed list of concrete command
 * types. The first exact match casts the object, calls its writer with needType set to true, and
 * returns. A runtime type that matches nothing in the list raises the base class's unknown-type
 * exception, so every command class written through this path needs its own branch.
 */
namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.MethodData {
    using System.Xml.Serialization;
    using System;
    using System.Xml;
    using System.Xml.Schema;

    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes o under element name n in namespace ns. Both are passed unchanged to whichever
        /// writer the runtime type selects, so the element keeps the name the caller chose for a
        /// CommandBase-typed slot. isNullable decides only what happens here when o is null, and is
        /// otherwise forwarded as given. needType decides whether the runtime-type dispatch below
        /// runs at all: with false it runs, and with true the method does nothing beyond the null
        /// check.
        /// </summary>
        private void Write206_CommandBase(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            // The cast to object makes this a plain reference test. Any == operator declared on
            // CommandBase or its subclasses is not called, so it cannot change how null is
            // detected.
            if ((object)o == null) {
                // For a nullable slot, a null value becomes an element named n in ns that carries
                // xsi:nil="true", which a reader can tell apart from a missing element. For a
                // non-nullable slot nothing is written, so the element does not appear in the
                // output at all.
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                // Leaving before GetType matters: calling GetType on a null reference would throw
                // NullReferenceException instead of producing the nil element or the empty output
                // chosen just above.
                return;
            }
            // The type switch runs only when the caller has not already asked for type
            // information. Every delegate call below passes needType as true. This tells the
            // chosen writer that the concrete type has to be recorded, because the element name n
            // belongs to the base slot rather than to the concrete class.
            if (!needType) {
                // GetType yields the most derived runtime type, not the static CommandBase. Each
                // test below uses == against a typeof, so matching is exact rather than an
                // is-check. Example: an object of exactly OvenB_Command_Temperature fails every
                // test until its own branch and is written there. An object of a class derived
                // from it but not listed fails that test too, and ends at the unknown-type throw.
                System.Type t = o.GetType();
                // An object whose runtime type is exactly CommandBase stops here. The branch body
                // is empty, so the object is neither handed to another writer nor rejected by the
                // throw in the final else.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)) {
                    // Subcon_Command is tested before its Subcon-named relatives. Because the
                    // tests are exact, the order never decides which branch an object takes. It
                    // only sets how many comparisons run first; this branch matches on the second
                    // comparison.
                    this.Write205_Subcon_Command(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)(o)), isNullable, true);
                    // Returning right after the delegate keeps each call to a single write.
                    // Nothing follows the chain inside this block, but any statement added after
                    // it would otherwise also run once the concrete writer had finished.
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                    // The cast cannot fail, because the test just above proved the runtime type is
                    // exactly Subcon_Command_DegassingUnitMode. Pairing a test with a cast to a
                    // different sibling, such as the SubconA variant tested next, would compile
                    // but throw InvalidCastException at run time.
                    this.Write199_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                    // Writer numbers do not follow the order of the chain: Write199 is called just
                    // above and Write200 here, but Write197 and Write198 come after. Matching
                    // depends only on the typeof test paired with each call, so the number in a
                    // writer's name plays no part in dispatch.
                    this.Write200_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                    // A Subcon_Command_SolenoidValve_Position object lands here. isNullable is
                    // passed along even though o is known to be non-null at this point, so it
                    // cannot produce a nil element for o itself. It is forwarded so the callee
                    // sees the same setting the caller gave.
                    this.Write197_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                    // The SubconA variant of the solenoid valve position has its own writer,
                    // separate from the plain Subcon type above. Each exact runtime type gets
                    // exactly one branch, so the two never share a call.
                    this.Write198_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
                    // From here the Subcon valve positions run D, C, B, A. Within each valve the
                    // plain Subcon type comes first, then SubconB, then SubconA. Keeping each
                    // triple together makes it easy to check that no variant is missing a branch.
                    this.Write195_Subcon_Command_ValveD_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                    // Only the exact SubconB type matches here. An object of the plain Subcon type
                    // for the same valve has already left at the branch above, and a SubconA
                    // object goes on to the next test.
                    this.Write204_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                    // Trace for a SubconA_Command_ValveD_Position object: the tests against
                    // CommandBase and every earlier Subcon type fail, and this one succeeds.
                    // Write196_Item then writes the element under n and ns with type information
                    // requested, and the method returns.
                    this.Write196_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
                    // Valve C follows the same plain, B, A triple as valve D. Keeping sibling
                    // types adjacent lets a reader confirm at a glance that each variant of a
                    // valve has one branch and one writer.
                    this.Write193_Subcon_Command_ValveC_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                    // Because GetType is compared by equality, a SubconB_Command_ValveC_Position
                    // instance matches here regardless of which base classes or interfaces it
                    // shares with the other valve C types.
                    this.Write203_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                    // Like every branch, this call passes on the same n and ns the caller gave.
                    // The element name stays that of the CommandBase slot rather than one chosen
                    // for SubconA_Command_ValveC_Position.
                    this.Write194_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
                    // The valve B triple begins. Removing any single branch here would still
                    // compile, since the other tests stand alone, but objects of the removed type
                    // would then fall through to the unknown-type exception at the end of the
                    // chain.
                    this.Write191_Subcon_Command_ValveB_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                    // Only SubconB valve B objects match here. The needType argument of true is
                    // fixed for every delegate in this method and does not depend on the caller's
                    // value, which had to be false to reach this point.
                    this.Write202_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                    // SubconA valve B objects leave here. By this point the runtime type has
                    // already been compared against CommandBase and against every earlier Subcon
                    // entry.
                    this.Write192_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
                    // The valve A triple is the last of the Subcon block. After it the chain moves
                    // on to the RID types, and no Subcon-named type is tested again.
                    this.Write189_Subcon_Command_ValveA_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                    // SubconB valve A objects are written by Write201_Item. As with every branch,
                    // a matched object is handled by exactly one writer, and control returns
                    // immediately after.
                    this.Write201_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                    // This closes the Subcon block. A Subcon-named class not listed here, for
                    // instance one derived from SubconA_Command_ValveA_Position, would compare
                    // unequal to each entry and continue down to the final throw.
                    this.Write190_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)) {
                    // The RID block begins with RID_Command itself. Each RID setting after it
                    // appears as a plain RID type followed by its DetB variant and then its DetA
                    // variant, and each of the three has its own writer.
                    this.Write188_RID_Command(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)) {
                    // RID_Command_Mark matches only for that exact type. The DetB and DetA mark
                    // types tested next are separate branches even if they derive from it, because
                    // GetType reports the most derived type.
                    this.Write176_RID_Command_Mark(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) {
                    // DetB types are tested before DetA types throughout the RID block. At most
                    // one exact test can succeed for a given object, so swapping the pair would
                    // not change any output.
                    this.Write187_RID_DetB_Command_Mark(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) {
                    // DetA mark objects reach their writer after the plain and DetB tests fail.
                    // The writer receives o already cast to RID_DetA_Command_Mark, so it can read
                    // that type's members directly.
                    this.Write177_RID_DetA_Command_Mark(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)) {
                    // Zero settings follow the same plain, DetB, DetA order. An object of exactly
                    // RID_Command_Zero matches here and returns without evaluating the two variant
                    // tests below.
                    this.Write174_RID_Command_Zero(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) {
                    // Each test and its cast must name the same type. If the cast here named
                    // RID_DetA_Command_Zero instead, the compiler would accept it, but every DetB
                    // zero object would throw InvalidCastException at run time.
                    this.Write186_RID_DetB_Command_Zero(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) {
                    // DetA zero objects end here. An RID_Command_Zero object never reaches this
                    // test, because the plain zero branch above has already returned.
                    this.Write175_RID_DetA_Command_Zero(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)) {
                    // Purge end and purge start come next, end before start, each as a plain,
                    // DetB, DetA triple. The order of the triples does not affect the output, only
                    // how many comparisons each type costs.
                    this.Write172_RID_Command_PurgeEnd(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) {
                    // This is an exact match on RID_DetB_Command_PurgeEnd. n and ns pass through
                    // unchanged, so the XML element name is still the one the caller picked for
                    // the base slot.
                    this.Write185_RID_DetB_Command_PurgeEnd(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) {
                    // RID_DetA_Command_PurgeEnd objects are written by Write173, and the method
                    // returns without evaluating the remaining RID tests.
                    this.Write173_RID_DetA_Command_PurgeEnd(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)) {
                    // This is the purge start triple. For an RID_Command_PurgeStart object, the
                    // chain has by now rejected CommandBase, every Subcon type and the RID types
                    // above before this comparison succeeds.
                    this.Write170_RID_Command_PurgeStart(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) {
                    // This is the DetB purge start branch. needType is true, which tells Write184
                    // that the concrete type must be recorded because the element name alone does
                    // not identify it.
                    this.Write184_RID_DetB_Command_PurgeStart(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) {
                    // This is the DetA purge start branch. Like its siblings, it forwards
                    // isNullable unchanged even though o is non-null here.
                    this.Write171_RID_DetA_Command_PurgeStart(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)) {
                    // The balance triple begins with the plain RID type. A
                    // RID_DetB_Command_Balance object skips this branch and matches on the next
                    // test.
                    this.Write168_RID_Command_Balance(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) {
                    // Only DetB balance objects match here. Every branch body is the same three
                    // steps: cast, delegate and return. A new command type therefore needs its
                    // typeof test, its cast and its writer call changed together.
                    this.Write183_RID_DetB_Command_Balance(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) {
                    // DetA balance objects leave here through Write169, ending the balance triple.
                    this.Write169_RID_DetA_Command_Balance(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)) {
                    // This is the recorder output range triple. The plain type's writer carries
                    // the generic Item suffix, as several others do, so the paired typeof test is
                    // the only guide in this method to which type a writer handles.
                    this.Write166_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) {
                    // DetB recorder output range objects are handled by Write182_Item. The name
                    // gives no hint of the type, but the test above pins it down.
                    this.Write182_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) {
                    // DetA recorder output range objects go to Write167_Item, which closes this
                    // triple.
                    this.Write167_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)) {
                    // This is the cell temperature triple. RID_Command_CellTemperature objects
                    // match on this exact test; DetB or DetA cell temperature objects do not,
                    // whatever their inheritance.
                    this.Write164_RID_Command_CellTemperature(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) {
                    // DetB cell temperature objects are written here, and the method returns
                    // before any later comparison runs.
                    this.Write181_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) {
                    // DetA cell temperature objects are written here. The cast narrows o so the
                    // writer receives the concrete type rather than CommandBase.
                    this.Write165_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)) {
                    // This is the threshold level triple, in the same plain, DetB, DetA order as
                    // the other RID settings.
                    this.Write162_RID_Command_ThresholdLevel(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) {
                    // DetB threshold level objects match only here; the plain threshold type has
                    // already returned above.
                    this.Write180_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) {
                    // DetA threshold level objects end here with Write163_Item.
                    this.Write163_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)) {
                    // The polarity type triple begins with the plain RID type, which is written by
                    // Write160.
                    this.Write160_RID_Command_PolarityType(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) {
                    // DetB polarity type objects go to Write179. As everywhere in the chain, the
                    // isNullable value is the caller's own.
                    this.Write179_RID_DetB_Command_PolarityType(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) {
                    // DetA polarity type objects go to Write161, which ends the polarity triple.
                    this.Write161_RID_DetA_Command_PolarityType(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)) {
                    // The response triple holds the last RID entries. After it the chain turns to
                    // the Integrated_UVD types.
                    this.Write158_RID_Command_Response(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) {
                    // DetB response objects match here. An object of a RID response subtype that
                    // is not listed would pass this test unmatched and continue to the final
                    // throw.
                    this.Write178_RID_DetB_Command_Response(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) {
                    // This is the last RID branch. Any RID-named class absent from the block above
                    // is not written as RID; it goes on through the later blocks and reaches the
                    // unknown-type exception.
                    this.Write159_RID_DetA_Command_Response(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)) {
                    // The Integrated_UVD block starts with Integrated_UVD_Command. After it comes
                    // one type each for zero, waste, polarity type, response, lamp and the two
                    // wavelengths. There are no DetA or DetB variants, so each setting has a
                    // single branch.
                    this.Write157_Integrated_UVD_Command(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)) {
                    // Integrated_UVD_Command_Zero is a distinct type from the UVD zero types
                    // tested later. Exact matching keeps an object of one from ever being written
                    // by the other's writer.
                    this.Write156_Integrated_UVD_Command_Zero(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)) {
                    // Integrated_UVD waste objects are written by Write155, and the method
                    // returns.
                    this.Write155_Integrated_UVD_Command_Waste(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)) {
                    // Integrated_UVD polarity type objects go to Write154_Item. The generic name
                    // does not matter for dispatch; only the paired test does.
                    this.Write154_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)) {
                    // Integrated_UVD response objects go to Write153_Item.
                    this.Write153_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)) {
                    // Integrated_UVD lamp objects are written here with needType true.
                    this.Write152_Integrated_UVD_Command_Lamp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)) {
                    // Wavelength2 is tested before Wavelength1 here, as it is in the UVD block
                    // below. The two are distinct types, and each has its own writer.
                    this.Write151_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)) {
                    // This is the last Integrated_UVD branch. The chain then moves to the UVD
                    // types, which do have DetA and DetB variants.
                    this.Write150_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)) {
                    // The UVD block begins with UVD_Command. Unlike the Integrated_UVD types, each
                    // UVD setting here has a plain, a DetB and a DetA type, tested in that order.
                    this.Write149_UVD_Command(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)) {
                    // This is the UVD mark triple. An object of exactly UVD_Command_Mark is
                    // written by Write136 and returns.
                    this.Write136_UVD_Command_Mark(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) {
                    // DetB mark objects match only here; the plain mark branch above has already
                    // claimed its own type.
                    this.Write148_UVD_DetB_Command_Mark(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) {
                    // DetA mark objects end here, which completes the UVD mark triple.
                    this.Write137_UVD_DetA_Command_Mark(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)) {
                    // This is the UVD zero triple. Trace for a UVD_Command_Zero object: every
                    // earlier test, including Integrated_UVD_Command_Zero, fails because that is a
                    // different type, and this one succeeds.
                    this.Write134_UVD_Command_Zero(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) {
                    // DetB zero objects are written by Write147 and return immediately.
                    this.Write147_UVD_DetB_Command_Zero(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) {
                    // DetA zero objects are written by Write135, ending the zero triple.
                    this.Write135_UVD_DetA_Command_Zero(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)) {
                    // This is the SPD_Plot triple, in the same plain, DetB, DetA order as the
                    // other UVD settings.
                    this.Write132_UVD_Command_SPD_Plot(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                    // DetB SPD_Plot objects go to Write146, with the caller's n and ns unchanged.
                    this.Write146_UVD_DetB_Command_SPD_Plot(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                    // DetA SPD_Plot objects go to Write133.
                    this.Write133_UVD_DetA_Command_SPD_Plot(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)) {
                    // This is the UVD recorder output range triple. Its plain type's writer uses
                    // the generic Item name.
                    this.Write130_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                    // DetB recorder output range objects are handled by Write145_Item.
                    this.Write145_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                    // DetA recorder output range objects are handled by Write131_Item, which
                    // closes this triple.
                    this.Write131_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)) {
                    // This is the UVD waste triple. Unlike Integrated_UVD, waste here has DetA and
                    // DetB forms, each needing its own exact branch.
                    this.Write128_UVD_Command_Waste(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) {
                    // DetB waste objects are written by Write144.
                    this.Write144_UVD_DetB_Command_Waste(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) {
                    // DetA waste objects are written by Write129 and return.
                    this.Write129_UVD_DetA_Command_Waste(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)) {
                    // This is the UVD cell temperature triple, starting with the plain type.
                    this.Write126_UVD_Command_CellTemperature(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                    // DetB cell temperature objects go to Write143_Item.
                    this.Write143_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                    // DetA cell temperature objects go to Write127_Item.
                    this.Write127_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)) {
                    // This is the UVD polarity type triple. Its plain form is written by Write124.
                    this.Write124_UVD_Command_PolarityType(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                    // DetB polarity type objects are written by Write142.
                    this.Write142_UVD_DetB_Command_PolarityType(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                    // DetA polarity type objects are written by Write125.
                    this.Write125_UVD_DetA_Command_PolarityType(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)) {
                    // This is the UVD response triple, starting with UVD_Command_Response.
                    this.Write122_UVD_Command_Response(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) {
                    // DetB response objects match only here.
                    this.Write141_UVD_DetB_Command_Response(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) {
                    // DetA response objects end here with Write123.
                    this.Write123_UVD_DetA_Command_Response(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)) {
                    // This is the UVD lamp triple. UVD_Command_Lamp and
                    // Integrated_UVD_Command_Lamp are separate types with separate writers.
                    this.Write120_UVD_Command_Lamp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) {
                    // DetB lamp objects are written by Write140.
                    this.Write140_UVD_DetB_Command_Lamp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) {
                    // DetA lamp objects are written by Write121.
                    this.Write121_UVD_DetA_Command_Lamp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)) {
                    // This is the UVD Wavelength2 triple, tested before Wavelength1 as in the
                    // Integrated_UVD block.
                    this.Write118_UVD_Command_Wavelength2(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                    // DetB Wavelength2 objects go to Write139.
                    this.Write139_UVD_DetB_Command_Wavelength2(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                    // DetA Wavelength2 objects go to Write119.
                    this.Write119_UVD_DetA_Command_Wavelength2(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)) {
                    // The Wavelength1 triple holds the last UVD entries.
                    this.Write116_UVD_Command_Wavelength1(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                    // DetB Wavelength1 objects are written by Write138.
                    this.Write138_UVD_DetB_Command_Wavelength1(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                    // This is the last UVD branch. After it the chain moves on to the FLD types.
                    this.Write117_UVD_DetA_Command_Wavelength1(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)) {
                    // The FLD block begins with FLD_Command. It has triples for mark, zero,
                    // RF_Plot, the two analog output ranges, sensitivity, gain, temperature
                    // control use, response and lamp. These are followed by emission and
                    // excitation wavelength triples from 4 down to 1.
                    this.Write115_FLD_Command(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)) {
                    // This is the FLD mark triple. An exact FLD_Command_Mark object is written by
                    // Write95.
                    this.Write95_FLD_Command_Mark(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) {
                    // DetB mark objects are written by Write114.
                    this.Write114_FLD_DetB_Command_Mark(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) {
                    // DetA mark objects are written by Write96.
                    this.Write96_FLD_DetA_Command_Mark(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)) {
                    // This is the FLD zero triple. As in the other blocks, the plain type is
                    // tested first, then DetB, then DetA.
                    this.Write93_FLD_Command_Zero(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) {
                    // DetB zero objects go to Write113.
                    this.Write113_FLD_DetB_Command_Zero(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) {
                    // DetA zero objects go to Write94.
                    this.Write94_FLD_DetA_Command_Zero(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)) {
                    // This is the RF_Plot triple, which is specific to the FLD block.
                    this.Write91_FLD_Command_RF_Plot(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
                    // DetB RF_Plot objects are written by Write112.
                    this.Write112_FLD_DetB_Command_RF_Plot(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
                    // DetA RF_Plot objects are written by Write92.
                    this.Write92_FLD_DetA_Command_RF_Plot(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                    // This is the analog output 2 range triple, tested before output 1. The two
                    // are unrelated for matching purposes.
                    this.Write89_FLD_Command_AnalogOutput2Range(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                    // DetB analog output 2 range objects go to Write111_Item.
                    this.Write111_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                    // DetA analog output 2 range objects go to Write90_Item.
                    this.Write90_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                    // This is the analog output 1 range triple.
                    this.Write87_FLD_Command_AnalogOutput1Range(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                    // DetB analog output 1 range objects go to Write110_Item.
                    this.Write110_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                    // DetA analog output 1 range objects go to Write88_Item.
                    this.Write88_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)) {
                    // This is the sensitivity triple, starting with the plain FLD type.
                    this.Write85_FLD_Command_Sensitivity(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                    // DetB sensitivity objects are written by Write109.
                    this.Write109_FLD_DetB_Command_Sensitivity(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                    // DetA sensitivity objects are written by Write86.
                    this.Write86_FLD_DetA_Command_Sensitivity(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)) {
                    // This is the gain triple.
                    this.Write83_FLD_Command_Gain(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) {
                    // DetB gain objects are written by Write108.
                    this.Write108_FLD_DetB_Command_Gain(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) {
                    // DetA gain objects are written by Write84.
                    this.Write84_FLD_DetA_Command_Gain(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                    // This is the temperature control use triple. Its writers carry the generic
                    // Item name.
                    this.Write81_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                    // DetB temperature control use objects go to Write107_Item.
                    this.Write107_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                    // DetA temperature control use objects go to Write82_Item.
                    this.Write82_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)) {
                    // This is the FLD response triple.
                    this.Write79_FLD_Command_Response(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) {
                    // DetB response objects are written by Write106.
                    this.Write106_FLD_DetB_Command_Response(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) {
                    // DetA response objects are written by Write80.
                    this.Write80_FLD_DetA_Command_Response(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)) {
                    // This is the FLD lamp triple, distinct from the UVD and Integrated_UVD lamp
                    // types.
                    this.Write77_FLD_Command_Lamp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) {
                    // DetB lamp objects are written by Write105.
                    this.Write105_FLD_DetB_Command_Lamp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) {
                    // DetA lamp objects are written by Write78.
                    this.Write78_FLD_DetA_Command_Lamp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                    // Wavelengths 4 down to 1 follow. For each number the emission triple precedes
                    // the excitation triple, and every entry uses a generic Item writer.
                    this.Write75_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                    // DetB emission wavelength 4 objects go to Write104_Item.
                    this.Write104_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                    // DetA emission wavelength 4 objects go to Write76_Item.
                    this.Write76_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                    // This is the excitation wavelength 4 triple.
                    this.Write73_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                    // DetB excitation wavelength 4 objects go to Write103_Item.
                    this.Write103_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                    // DetA excitation wavelength 4 objects go to Write74_Item.
                    this.Write74_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)) {
                    // This is the emission wavelength 3 triple.
                    this.Write71_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                    // DetB emission wavelength 3 objects go to Write102_Item.
                    this.Write102_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                    // DetA emission wavelength 3 objects go to Write72_Item.
                    this.Write72_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
                    // This is the excitation wavelength 3 triple.
                    this.Write69_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                    // DetB excitation wavelength 3 objects go to Write101_Item.
                    this.Write101_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                    // DetA excitation wavelength 3 objects go to Write70_Item.
                    this.Write70_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)) {
                    // This is the emission wavelength 2 triple.
                    this.Write67_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                    // DetB emission wavelength 2 objects go to Write100_Item.
                    this.Write100_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                    // DetA emission wavelength 2 objects go to Write68_Item.
                    this.Write68_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
                    // This is the excitation wavelength 2 triple.
                    this.Write65_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                    // DetB excitation wavelength 2 objects go to Write99_Item.
                    this.Write99_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                    // DetA excitation wavelength 2 objects go to Write66_Item.
                    this.Write66_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)) {
                    // This is the emission wavelength 1 triple.
                    this.Write63_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                    // DetB emission wavelength 1 objects go to Write98_Item.
                    this.Write98_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                    // DetA emission wavelength 1 objects go to Write64_Item.
                    this.Write64_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
                    // The excitation wavelength 1 triple closes the FLD block.
                    this.Write61_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                    // DetB excitation wavelength 1 objects go to Write97_Item.
                    this.Write97_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                    // This is the last FLD branch. An FLD-named class not listed above falls
                    // through every remaining test to the throw.
                    this.Write62_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)) {
                    // The Integrated_Autosampler block has its base type followed by spurge,
                    // inject and rinse, one type each with no lettered variants.
                    this.Write60_Integrated_Autosampler_Command(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)) {
                    // Integrated_Autosampler spurge objects are written by Write59_Item.
                    this.Write59_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)) {
                    // Integrated_Autosampler inject objects are written by Write58_Item.
                    this.Write58_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)) {
                    // Integrated_Autosampler rinse objects are written by Write57_Item, which ends
                    // the block.
                    this.Write57_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)) {
                    // The Autosampler block mirrors the Integrated_Autosampler one, with its base
                    // type and then spurge, inject and rinse. These are distinct types, so an
                    // Integrated_Autosampler object never matches here.
                    this.Write56_Autosampler_Command(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)) {
                    // Autosampler spurge objects are written by Write55.
                    this.Write55_Autosampler_Command_Spurge(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)) {
                    // Autosampler inject objects are written by Write54.
                    this.Write54_Autosampler_Command_Inject(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)) {
                    // Autosampler rinse objects are written by Write53.
                    this.Write53_Autosampler_Command_Rinse(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)) {
                    // The Integrated_Oven block has its base type and then valve position, off and
                    // temperature, with no lettered variants.
                    this.Write52_Integrated_Oven_Command(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)) {
                    // Integrated_Oven valve position objects go to Write51_Item.
                    this.Write51_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)) {
                    // Integrated_Oven off objects go to Write50.
                    this.Write50_Integrated_Oven_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)) {
                    // Integrated_Oven temperature objects go to Write49_Item, which ends the
                    // block.
                    this.Write49_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)) {
                    // The Oven block starts with Oven_Command. Each setting after it has five
                    // types: the plain Oven type, then OvenD, OvenC, OvenB and OvenA, in that
                    // order.
                    this.Write48_Oven_Command(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
                    // This is the ValveR position group. An exact Oven_Command_ValveR_Position
                    // object is written by Write31; lettered ovens have their own branches below.
                    this.Write31_Oven_Command_ValveR_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                    // OvenD ValveR position objects go to Write47.
                    this.Write47_OvenD_Command_ValveR_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                    // OvenC ValveR position objects go to Write42.
                    this.Write42_OvenC_Command_ValveR_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                    // OvenB ValveR position objects go to Write37.
                    this.Write37_OvenB_Command_ValveR_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                    // OvenA ValveR position objects go to Write32, which ends the ValveR group.
                    this.Write32_OvenA_Command_ValveR_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
                    // This is the ValveL position group, in the same plain, D, C, B, A order.
                    this.Write29_Oven_Command_ValveL_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                    // OvenD ValveL position objects go to Write46.
                    this.Write46_OvenD_Command_ValveL_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                    // OvenC ValveL position objects go to Write41.
                    this.Write41_OvenC_Command_ValveL_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                    // OvenB ValveL position objects go to Write36.
                    this.Write36_OvenB_Command_ValveL_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                    // OvenA ValveL position objects go to Write30.
                    this.Write30_OvenA_Command_ValveL_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
                    // This is the Oven off group. Oven_Command_Off and Integrated_Oven_Command_Off
                    // are different types with separate writers.
                    this.Write27_Oven_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                    // OvenD off objects go to Write45.
                    this.Write45_OvenD_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                    // OvenC off objects go to Write40.
                    this.Write40_OvenC_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                    // OvenB off objects go to Write35.
                    this.Write35_OvenB_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                    // OvenA off objects go to Write28.
                    this.Write28_OvenA_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
                    // This is the linear temperature group, which has no counterpart in the
                    // Integrated_Oven block.
                    this.Write25_Oven_Command_LinearTemp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                    // OvenD linear temperature objects go to Write44.
                    this.Write44_OvenD_Command_LinearTemp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                    // OvenC linear temperature objects go to Write39.
                    this.Write39_OvenC_Command_LinearTemp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                    // OvenB linear temperature objects go to Write34.
                    this.Write34_OvenB_Command_LinearTemp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                    // OvenA linear temperature objects go to Write26.
                    this.Write26_OvenA_Command_LinearTemp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
                    // The temperature group is the last in the Oven block.
                    this.Write23_Oven_Command_Temperature(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
                    // OvenD temperature objects go to Write43.
                    this.Write43_OvenD_Command_Temperature(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
                    // OvenC temperature objects go to Write38.
                    this.Write38_OvenC_Command_Temperature(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
                    // OvenB temperature objects go to Write33. This is the branch reached in the
                    // OvenB_Command_Temperature trace described at the GetType call.
                    this.Write33_OvenB_Command_Temperature(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
                    // OvenA temperature objects go to Write24, which ends the Oven block.
                    this.Write24_OvenA_Command_Temperature(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)) {
                    // The Integrated_Pump block has its base type and then degassing unit, port
                    // and solenoid valve, one type each.
                    this.Write22_Integrated_Pump_Command(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) {
                    // Integrated_Pump degassing unit objects go to Write21_Item.
                    this.Write21_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) {
                    // Integrated_Pump port objects go to Write20.
                    this.Write20_Integrated_Pump_Command_Port(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) {
                    // Integrated_Pump solenoid valve objects go to Write19_Item.
                    this.Write19_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)) {
                    // The Pump block starts with Pump_Command. Then come
                    // Pump_Command_SolenoidValve and the lettered SolenoidValveD, C, B and A
                    // types. The letter is part of the type name, and each is matched separately.
                    this.Write18_Pump_Command(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)) {
                    // Plain solenoid valve objects go to Write13. Lettered solenoid valve objects
                    // do not match this test even if they derive from this type.
                    this.Write13_Pump_Command_SolenoidValve(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) {
                    // SolenoidValveD objects go to Write17.
                    this.Write17_Pump_Command_SolenoidValveD(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) {
                    // SolenoidValveC objects go to Write16.
                    this.Write16_Pump_Command_SolenoidValveC(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) {
                    // SolenoidValveB objects go to Write15.
                    this.Write15_Pump_Command_SolenoidValveB(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) {
                    // SolenoidValveA objects go to Write14, which ends the Pump block.
                    this.Write14_Pump_Command_SolenoidValveA(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)) {
                    // The Integrated_Syscon block has its base type and then purge, start and
                    // event.
                    this.Write12_Integrated_Syscon_Command(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) {
                    // Integrated_Syscon purge objects go to Write11_Item.
                    this.Write11_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) {
                    // Integrated_Syscon start objects go to Write10_Item.
                    this.Write10_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) {
                    // Integrated_Syscon event objects go to Write9_Item.
                    this.Write9_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)) {
                    // The Syscon block holds the base type, then purge, start and event as in
                    // Integrated_Syscon, plus power, which only this block has.
                    this.Write8_Syscon_Command(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) {
                    // Syscon purge objects go to Write7.
                    this.Write7_Syscon_Command_Purge(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) {
                    // Syscon start objects go to Write6.
                    this.Write6_Syscon_Command_Start(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) {
                    // Syscon event objects go to Write5.
                    this.Write5_Syscon_Command_Event(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) {
                    // Syscon_Command_Power objects are tested last, so they pass through every
                    // comparison in the chain before matching. Moving a frequently written type
                    // earlier would shorten its path without changing any output.
                    this.Write4_Syscon_Command_Power(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)(o)), isNullable, true);
                    return;
                }
                else {
                    // Any runtime type not matched above, including subclasses of listed types,
                    // ends here. CreateUnknownTypeException builds an InvalidOperationException
                    // describing the object's type, and throwing it stops this element from being
                    // written.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
    }
}

/*
 * Writes a time-program command to XML by sending it to the writer method for its exact runtime
 * type, and this partial class XmlSerializationWriterMethodData gets that routing from
 * Write206_CommandBase. A null object is handled first: a nil element is written only when the
 * caller allows null. When needType is false, o.GetType() is compared with each known command type
 * in turn. A match casts o and calls the matching Write method in the same class with the same
 * element name, namespace and isNullable, plus needType true. Any other non-null type ends in the
 * exception built by CreateUnknownTypeException. The method holds no state, and apart from the nil
 * tag it writes nothing itself.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : XmlSerializationWriter {
        /// <summary>
        /// Writes o as the element named n in namespace ns. isNullable matters here only when o is
        /// null, and it is passed on unchanged to whichever writer takes over. needType decides
        /// whether the exact-type dispatch below runs at all; a call with needType true skips it.
        /// Because the dispatch compares exact types, the declared parameter type CommandBase does
        /// not decide which writer runs. Only o.GetType() does.
        /// </summary>
        void Write206_CommandBase(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            // The cast to object makes this a plain reference comparison, so any == operator
            // declared on CommandBase or its subtypes plays no part. For a null o with isNullable
            // true, WriteNullTagLiteral emits an n/ns element marked nil. With isNullable false,
            // nothing is written for this member. Either way the method returns before GetType,
            // which would throw on a null reference.
            if ((object)o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            // The type dispatch runs only when the caller passes needType false. Every redirect
            // below passes true for needType to its target, the same value that makes this method
            // skip this block.
            if (!needType) {
                // GetType gives the exact runtime class, and each test below uses == on Type
                // rather than is, so a match needs identity, not assignability. A class that
                // derives from a listed type but is not listed itself matches nothing and reaches
                // the final else, which throws. A new CommandBase subtype therefore needs its own
                // branch here before it can be written.
                System.Type t = o.GetType();
                // The base type itself is tested first and its branch is empty. An object whose
                // exact type is CommandBase is therefore not redirected to any other writer and
                // takes none of the returns below.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)) {
                    // Each branch has the same shape: test one exact type, cast o to it, pass n,
                    // ns and isNullable on unchanged, pass true for needType, then return. The
                    // cast cannot fail, since the runtime type has just been shown to equal the
                    // target type. The derived command is written under the caller's element name
                    // and namespace, not under a name of its own. Subcon_Command is matched by
                    // exact type like the rest, so objects of more specific classes do not stop
                    // here.
                    Write205_Subcon_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                    // The Subcon entries form families keyed by the end of the type name.
                    // DegassingUnitMode has only a plain Subcon and a SubconA variant. The
                    // valve-position families further down add a SubconB variant between those
                    // two.
                    Write199_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                    // Write200_Item and its neighbours have generic _Item names. The pairing
                    // between a command type and its writer is fixed only by the branch that calls
                    // it. When a writer is renamed, its branch must follow, and the cast type must
                    // stay identical to the tested type, or the cast would throw.
                    Write200_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                    // The order of the tests does not change which writer runs. Each object has
                    // one exact type, and each listed type appears in only one test. Order only
                    // decides how many comparisons happen before the match, so moving a branch
                    // within the chain does not change the output.
                    Write197_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                    Write198_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
                    // The four valve-position families, D then C then B then A, each list three
                    // variants in the order plain Subcon, SubconB, SubconA. Writer numbers are not
                    // sequential within a family. For ValveD, the plain type goes to Write195,
                    // SubconB to Write204 and SubconA to Write196, so a writer's number does not
                    // tell you where its branch is.
                    Write195_Subcon_Command_ValveD_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                    Write204_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                    Write196_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
                    // Trace for a SubconA_Command_ValveC_Position object with needType false.
                    // Every earlier test fails, including the plain and SubconB ValveC tests, and
                    // the third ValveC test matches. Write194_Item then receives n, ns, the cast
                    // object, isNullable and true, and the method returns.
                    Write193_Subcon_Command_ValveC_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                    Write203_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                    Write194_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
                    // ValveB has the same layout as ValveC. The plain and SubconA types go to
                    // Write191 and Write192, and the SubconB type goes to a writer from the 200
                    // block, Write202_Item.
                    Write191_Subcon_Command_ValveB_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                    Write202_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                    Write192_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
                    // ValveA closes the Subcon valve families, using Write189, Write201 and
                    // Write190. A new valve letter would need three new branches, one per variant,
                    // each with its own test, matching cast and writer. Without them, objects of
                    // the new types reach the unknown-type exception.
                    Write189_Subcon_Command_ValveA_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                    Write201_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                    Write190_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)) {
                    // RID_Command starts the RID entries. Like Subcon_Command, its exact-type test
                    // does not accept objects of more specific RID classes; those have their own
                    // branches below.
                    Write188_RID_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)) {
                    // Each RID setting from Mark through Response appears three times, in a fixed
                    // order: the plain RID type, then RID_DetB, then RID_DetA. For Mark the
                    // writers are Write176, Write187 and Write177. The plain and DetA writers are
                    // adjacent in numbering, while the DetB writer sits in a higher block.
                    Write176_RID_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) {
                    Write187_RID_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) {
                    Write177_RID_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)) {
                    Write174_RID_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) {
                    Write186_RID_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) {
                    Write175_RID_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)) {
                    // PurgeEnd and PurgeStart, together with Balance and ThresholdLevel further
                    // down, are tested only among the RID entries. No other detector family in
                    // this chain has a branch for these settings.
                    Write172_RID_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) {
                    Write185_RID_DetB_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) {
                    Write173_RID_DetA_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)) {
                    Write170_RID_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) {
                    Write184_RID_DetB_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) {
                    Write171_RID_DetA_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)) {
                    Write168_RID_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) {
                    Write183_RID_DetB_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) {
                    Write169_RID_DetA_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)) {
                    // From RecorderOutputRange on, several RID writers have _Item names:
                    // Write166_Item, Write182_Item and Write167_Item here. The type named in the
                    // test and the cast is the only readable link between such a branch and the
                    // command it writes.
                    Write166_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) {
                    Write182_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) {
                    Write167_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)) {
                    // Writer naming can differ within one triple. The plain CellTemperature type
                    // goes to Write164_RID_Command_CellTemperature, a writer named after it, while
                    // its DetB and DetA variants go to Write181_Item and Write165_Item.
                    Write164_RID_Command_CellTemperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) {
                    Write181_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) {
                    Write165_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)) {
                    Write162_RID_Command_ThresholdLevel(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) {
                    Write180_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) {
                    Write163_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)) {
                    // PolarityType types exist for RID, Integrated_UVD and UVD, and each family
                    // has its own branches and writers. RID's triple goes to Write160, Write179
                    // and Write161. An object of one family's PolarityType is never passed to
                    // another family's writer.
                    Write160_RID_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) {
                    Write179_RID_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) {
                    Write161_RID_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)) {
                    Write158_RID_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) {
                    Write178_RID_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) {
                    Write159_RID_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)) {
                    // The Integrated_UVD entries have no DetA or DetB variants. The command type
                    // and each of its seven settings appear once: Zero, Waste, PolarityType,
                    // Response, Lamp, Wavelength2 and Wavelength1. Their writers run downward from
                    // Write157 to Write150.
                    Write157_Integrated_UVD_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)) {
                    Write156_Integrated_UVD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)) {
                    Write155_Integrated_UVD_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)) {
                    Write154_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)) {
                    Write153_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)) {
                    Write152_Integrated_UVD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)) {
                    // Wavelength2 is tested before Wavelength1 here and in the UVD family. Both
                    // give the same result in either order, because a single object cannot pass
                    // two exact-type tests.
                    Write151_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)) {
                    Write150_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)) {
                    // The UVD family follows the RID layout with more settings. After UVD_Command
                    // itself, each setting from Mark down to Wavelength1 appears as a triple of
                    // plain, DetB and DetA types, in that order.
                    Write149_UVD_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)) {
                    Write136_UVD_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) {
                    Write148_UVD_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) {
                    Write137_UVD_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)) {
                    Write134_UVD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) {
                    Write147_UVD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) {
                    Write135_UVD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)) {
                    // SPD_Plot is a UVD setting with no counterpart among the RID or
                    // Integrated_UVD entries above. Its three types are routed only from here, to
                    // Write132, Write146 and Write133.
                    Write132_UVD_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                    Write146_UVD_DetB_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                    Write133_UVD_DetA_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)) {
                    Write130_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                    Write145_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                    Write131_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)) {
                    // UVD_Command_Waste and Integrated_UVD_Command_Waste are separate types with
                    // separate branches, going to Write128 and Write155. Neither is accepted in
                    // place of the other, because the tests compare exact types.
                    Write128_UVD_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) {
                    Write144_UVD_DetB_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) {
                    Write129_UVD_DetA_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)) {
                    Write126_UVD_Command_CellTemperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                    Write143_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                    Write127_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)) {
                    Write124_UVD_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                    Write142_UVD_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                    Write125_UVD_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)) {
                    Write122_UVD_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) {
                    Write141_UVD_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) {
                    Write123_UVD_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)) {
                    Write120_UVD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) {
                    Write140_UVD_DetB_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) {
                    Write121_UVD_DetA_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)) {
                    Write118_UVD_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                    Write139_UVD_DetB_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                    Write119_UVD_DetA_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)) {
                    Write116_UVD_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                    // Reached for a UVD_DetB_Command_Wavelength1 object only after the plain
                    // UVD_Command_Wavelength1 test fails. It goes to Write138, while the plain
                    // type went to Write116 and the DetA type goes to Write117.
                    Write138_UVD_DetB_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                    Write117_UVD_DetA_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)) {
                    // FLD has the longest run of settings. After FLD_Command itself come Mark,
                    // Zero, RF_Plot, the two analog output ranges, Sensitivity, Gain,
                    // UseTemperatureControl, Response and Lamp. Then come emission and excitation
                    // wavelengths 4 down to 1. Every one of these settings is a triple of plain,
                    // DetB and DetA types.
                    Write115_FLD_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)) {
                    Write95_FLD_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) {
                    Write114_FLD_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) {
                    Write96_FLD_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)) {
                    Write93_FLD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) {
                    Write113_FLD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) {
                    Write94_FLD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)) {
                    Write91_FLD_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
                    Write112_FLD_DetB_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
                    Write92_FLD_DetA_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                    // AnalogOutput2Range is tested before AnalogOutput1Range. This matches the
                    // descending order used for numbered settings elsewhere in the chain, such as
                    // the wavelengths.
                    Write89_FLD_Command_AnalogOutput2Range(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                    Write111_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                    Write90_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                    Write87_FLD_Command_AnalogOutput1Range(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                    Write110_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                    Write88_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)) {
                    // Sensitivity and Gain are tested only in the FLD family, as are
                    // UseTemperatureControl and the numbered emission and excitation wavelengths.
                    // Other detector families have no branch for them.
                    Write85_FLD_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                    Write109_FLD_DetB_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                    Write86_FLD_DetA_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)) {
                    Write83_FLD_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) {
                    Write108_FLD_DetB_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) {
                    Write84_FLD_DetA_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                    // All three UseTemperatureControl writers are _Item methods. The plain and
                    // DetA ones, Write81_Item and Write82_Item, are adjacent in numbering; the
                    // DetB one, Write107_Item, is not.
                    Write81_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                    Write107_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                    Write82_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)) {
                    Write79_FLD_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) {
                    Write106_FLD_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) {
                    Write80_FLD_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)) {
                    Write77_FLD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) {
                    Write105_FLD_DetB_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) {
                    Write78_FLD_DetA_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                    // The wavelength settings run from index 4 down to 1, with emission before
                    // excitation at each index. EmissionWavelength4 is tested first and
                    // ExcitationWavelength1 last. Their writers are all _Item methods; for
                    // example, the three EmissionWavelength4 types go to Write75_Item,
                    // Write104_Item and Write76_Item.
                    Write75_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                    Write104_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                    Write76_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                    Write73_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                    Write103_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                    Write74_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)) {
                    Write71_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                    Write102_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                    Write72_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
                    Write69_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                    Write101_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                    Write70_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)) {
                    Write67_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                    Write100_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                    Write68_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
                    Write65_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                    Write99_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                    Write66_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)) {
                    Write63_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                    Write98_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                    Write64_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
                    Write61_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                    Write97_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                    // This is the last FLD branch. An FLD_DetA_Command_ExcitationWavelength1
                    // object reaches Write62_Item here after the plain and DetB
                    // ExcitationWavelength1 tests have failed.
                    Write62_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)) {
                    // Autosampler entries have no lettered variants. The integrated family lists
                    // its command type and then Spurge, Inject and Rinse, going to Write60 down to
                    // Write57. The plain Autosampler family below has the same three settings,
                    // going to Write56 down to Write53.
                    Write60_Integrated_Autosampler_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)) {
                    Write59_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)) {
                    Write58_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)) {
                    Write57_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)) {
                    // Integrated_Autosampler_Command_Inject and Autosampler_Command_Inject go to
                    // different writers, Write58_Item and Write54_Autosampler_Command_Inject. Each
                    // cast must name the type its own test matched. If the cast types were swapped
                    // between these branches, the casts would throw at run time.
                    Write56_Autosampler_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)) {
                    Write55_Autosampler_Command_Spurge(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)) {
                    Write54_Autosampler_Command_Inject(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)) {
                    Write53_Autosampler_Command_Rinse(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)) {
                    // Integrated_Oven has three settings after the command type: Valve_Position,
                    // Off and Temperature, going to Write51_Item,
                    // Write50_Integrated_Oven_Command_Off and Write49_Item. Unlike the Oven family
                    // below, it has no LinearTemp entry, and it has a single valve entry instead
                    // of separate ValveR and ValveL ones.
                    Write52_Integrated_Oven_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)) {
                    Write51_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)) {
                    Write50_Integrated_Oven_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)) {
                    Write49_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)) {
                    // The Oven settings ValveR_Position, ValveL_Position, Off, LinearTemp and
                    // Temperature each come in five variants, in the order plain Oven, OvenD,
                    // OvenC, OvenB, OvenA. The lettered variants run D to A, the same descending
                    // letter order as the Subcon valve families.
                    Write48_Oven_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
                    // Down each lettered column, the writer numbers fall by one from ValveR to
                    // Temperature. OvenD uses Write47 to Write43, OvenC Write42 to Write38 and
                    // OvenB Write37 to Write33. The plain and OvenA types alternate, running
                    // Write31 down to Write23 and Write32 down to Write24.
                    Write31_Oven_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                    Write47_OvenD_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                    Write42_OvenC_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                    Write37_OvenB_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                    Write32_OvenA_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
                    Write29_Oven_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                    Write46_OvenD_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                    Write41_OvenC_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                    Write36_OvenB_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                    Write30_OvenA_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
                    Write27_Oven_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                    Write45_OvenD_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                    Write40_OvenC_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                    Write35_OvenB_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                    Write28_OvenA_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
                    // LinearTemp appears only in the Oven family and is tested before Temperature.
                    // A plain Oven_Command_LinearTemp object goes to
                    // Write25_Oven_Command_LinearTemp and never to the Temperature writer, because
                    // the Temperature tests compare a different exact type.
                    Write25_Oven_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                    Write44_OvenD_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                    Write39_OvenC_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                    Write34_OvenB_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                    Write26_OvenA_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
                    Write23_Oven_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
                    Write43_OvenD_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
                    Write38_OvenC_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
                    Write33_OvenB_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
                    // Trace for an OvenA_Command_Temperature object with needType false. The
                    // object is non-null, and GetType returns OvenA_Command_Temperature. Every
                    // earlier comparison fails, including the plain, OvenD, OvenC and OvenB
                    // Temperature tests, and this test matches. The cast succeeds because the
                    // types are identical, and Write24_OvenA_Command_Temperature writes the object
                    // under n and ns before the return.
                    Write24_OvenA_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)) {
                    // The integrated pump family lists DegassingUnit, Port and SolenoidValve after
                    // its command type, going to Write21_Item,
                    // Write20_Integrated_Pump_Command_Port and Write19_Item. The plain Pump family
                    // below has no Port or DegassingUnit entry. Instead it has one general
                    // SolenoidValve type plus lettered ones.
                    Write22_Integrated_Pump_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) {
                    Write21_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) {
                    Write20_Integrated_Pump_Command_Port(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) {
                    Write19_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)) {
                    Write18_Pump_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)) {
                    // The letters D, C, B and A are part of the setting name here (SolenoidValveD
                    // and so on), not a prefix on Pump as with the Oven and Subcon variants. The
                    // general Pump_Command_SolenoidValve goes to Write13, and the lettered types D
                    // to A go to Write17 down to Write14.
                    Write13_Pump_Command_SolenoidValve(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) {
                    Write17_Pump_Command_SolenoidValveD(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) {
                    Write16_Pump_Command_SolenoidValveC(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) {
                    Write15_Pump_Command_SolenoidValveB(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) {
                    Write14_Pump_Command_SolenoidValveA(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)) {
                    // Integrated_Syscon covers Purge, Start and Event, going to Write11_Item,
                    // Write10_Item and Write9_Item. The plain Syscon family below has the same
                    // three settings plus Power.
                    Write12_Integrated_Syscon_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) {
                    Write11_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) {
                    Write10_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) {
                    Write9_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)) {
                    Write8_Syscon_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) {
                    Write7_Syscon_Command_Purge(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) {
                    Write6_Syscon_Command_Start(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) {
                    Write5_Syscon_Command_Event(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) {
                    // Syscon_Command_Power is the last type tested, going to
                    // Write4_Syscon_Command_Power. Any other non-null object not matched by this
                    // point, other than an exact CommandBase, falls into the final else. The
                    // method then throws before any element for that object has been written.
                    Write4_Syscon_Command_Power(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
    }
}

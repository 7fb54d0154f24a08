/*
 * Writes a time-program command to XML by sending it to the writer method for its exact runtime
 * type, as one part of a partial class derived from XmlSerializationWriter. A null command becomes
 * a nil element when the caller allows nulls and produces no output otherwise. When needType is
 * false, the runtime type is compared for exact equality against a long chain of command classes
 * grouped by name prefix: Subcon, RID, Integrated_UVD, UVD, FLD, autosampler, oven, pump and
 * Syscon. Each match forwards the caller's element name, namespace and nullability to that type's
 * writer, with needType set to true. A runtime type that is neither listed nor CommandBase itself
 * ends in the exception from CreateUnknownTypeException, so every new command class needs its own
 * branch in this chain.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
                #pragma warning disable 1591

    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {

                /// <summary>
                /// Writes a value declared as CommandBase. n and ns are the element name and
                /// namespace: the null literal uses them, and they are passed unchanged to
                /// whichever subtype writer is chosen. isNullable decides what a null o produces
                /// here and is also forwarded. needType false asks this method to choose a writer
                /// from the runtime type. Because the method is private, only members of this
                /// partial class can call it.
                /// </summary>
                private void Write209_CommandBase(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
                    // The cast to object makes this a plain reference comparison. Any == operator
                    // that CommandBase or a subclass defines is bypassed and cannot change the
                    // null decision.
                    if ((object)o == null) {
                        // WriteNullTagLiteral writes an empty element named n in namespace ns with
                        // xsi:nil="true", so a reader can tell an explicit null from a missing
                        // element. When isNullable is false, a null o writes nothing at all.
                        if (isNullable) WriteNullTagLiteral(n, ns);
                        // Leaving here prevents the GetType call below from running on a null
                        // reference, which would throw NullReferenceException before any branch
                        // could be tested.
                        return;
                    }
                    // The type dispatch runs only when needType is false. Every forwarding call
                    // below passes true, the value that makes this method skip this block.
                    if (!needType) {
                        // GetType returns the runtime class, not the declared CommandBase. A
                        // Pump_Command_SolenoidValveA stored in a CommandBase variable therefore
                        // gives typeof(Pump_Command_SolenoidValveA) here, and only that type's
                        // branch can match.
                        System.Type t = o.GetType();
                        // Each test below is exact Type equality, not an is-check. A class matches
                        // only its own branch, never the branch of a type it derives from, so
                        // branch order does not decide which writer is used. An object whose
                        // runtime type is exactly CommandBase stops at this empty branch and
                        // reaches neither a subtype writer nor the exception at the end.
                        if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase)) {
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)) {
                            // Subcon_Command comes before the Subcon setting classes, but exact
                            // matching is what keeps them apart. A Subcon_Command_ValveA_Position
                            // fails this test and is caught further down. The cast cannot throw,
                            // because t has just been shown to equal the target type.
                            Write208_Subcon_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                            // DegassingUnitMode has only two variants in the chain, the unprefixed
                            // Subcon one and SubconA. Any runtime type outside the chain, apart
                            // from CommandBase itself, falls through to the exception at the end.
                            Write202_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                            // SubconA has its own writer method, separate from the unprefixed one.
                            // A change to how one variant is serialized therefore does not reach
                            // the other through this dispatch.
                            Write203_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                            // SolenoidValve_Position, like DegassingUnitMode, is listed only in
                            // its Subcon and SubconA forms. The same name, namespace and
                            // nullability arguments are passed on unchanged.
                            Write200_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                            // Only this exact SubconA type reaches this writer. A class derived
                            // from it would not match here and would reach the exception instead.
                            Write201_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
                            // From ValveD down to ValveA, each valve position has three classes,
                            // tested unprefixed, then SubconB, then SubconA. For example, a
                            // SubconB_Command_ValveD_Position fails this test and matches the next
                            // one, because exact equality ignores any inheritance between the
                            // three.
                            Write198_Subcon_Command_ValveD_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                            // In this chain, SubconB appears only for the ValveD to ValveA
                            // position commands. No SubconB form of DegassingUnitMode or
                            // SolenoidValve_Position is listed.
                            Write207_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                            // This is the last of the ValveD triple. The return only ends the
                            // call; within the if chain no later branch could run for this object
                            // anyway.
                            Write199_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
                            // The ValveC triple keeps the ValveD order: unprefixed first, then
                            // SubconB, then SubconA, each with its own writer.
                            Write196_Subcon_Command_ValveC_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                            // The object reference is only cast and passed on. This method does
                            // not copy or modify the command before its writer receives it.
                            Write206_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                            // The SubconA ValveC class, matched only by its exact runtime type.
                            Write197_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
                            // The ValveB triple, in the same unprefixed, SubconB, SubconA order as
                            // the valves before it.
                            Write194_Subcon_Command_ValveB_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                            // For SubconB_Command_ValveB_Position, t has already failed every
                            // earlier comparison in the chain before this one succeeds.
                            Write205_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                            // The SubconA form of ValveB. Its writer is called with needType true,
                            // like every other writer in this chain.
                            Write195_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
                            // The ValveA triple closes the Subcon group. The branch after its
                            // SubconA entry starts the RID classes.
                            Write192_Subcon_Command_ValveA_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                            // The SubconB ValveA class, matched only when the runtime type is
                            // exactly this class.
                            Write204_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                            // The last Subcon-prefixed branch. Any Subcon-named class not listed
                            // by this point is not listed anywhere later in the chain.
                            Write193_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)) {
                            // RID_Command starts the RID group. Each RID setting after it has an
                            // unprefixed, a DetB and a DetA class, tested in that order: Mark,
                            // Zero, PurgeEnd, PurgeStart, Balance, RecorderOutputRange,
                            // CellTemperature, ThresholdLevel, PolarityType and Response.
                            Write191_RID_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)) {
                            // The three Mark classes are separate runtime types. A
                            // RID_DetA_Command_Mark is rejected here and by the DetB test, then
                            // matches the branch after that.
                            Write179_RID_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) {
                            // The DetB form of Mark. Like all DetB branches in the RID group, it
                            // comes between the unprefixed and DetA forms.
                            Write190_RID_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) {
                            // The DetA form of Mark. Its writer gets the caller's element name n,
                            // not a name tied to the subtype, so renaming the element is done by
                            // the caller.
                            Write180_RID_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)) {
                            // The Zero triple. Its tests work the same way as the Mark triple's:
                            // the runtime type must equal each class exactly.
                            Write177_RID_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) {
                            // The DetB form of Zero.
                            Write189_RID_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) {
                            // The DetA form of Zero. After this, only unlisted types and
                            // CommandBase itself fail to match somewhere in the chain.
                            Write178_RID_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)) {
                            // PurgeEnd is tested before PurgeStart. The order has no effect on the
                            // result, because a single runtime type can equal only one of the
                            // typeof values.
                            Write175_RID_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) {
                            // The DetB form of PurgeEnd.
                            Write188_RID_DetB_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) {
                            // The DetA form of PurgeEnd.
                            Write176_RID_DetA_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)) {
                            // The PurgeStart triple. Like PurgeEnd, it exists only under the RID
                            // prefix in this chain.
                            Write173_RID_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) {
                            // The DetB form of PurgeStart.
                            Write187_RID_DetB_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) {
                            // The DetA form of PurgeStart.
                            Write174_RID_DetA_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)) {
                            // The Balance triple. Balance appears in the RID group but in none of
                            // the UVD or FLD groups below.
                            Write171_RID_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) {
                            // The DetB form of Balance.
                            Write186_RID_DetB_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) {
                            // The DetA form of Balance.
                            Write172_RID_DetA_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)) {
                            // The RecorderOutputRange triple. The UVD group below lists its own
                            // RecorderOutputRange classes, which are distinct types with their own
                            // writers.
                            Write169_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) {
                            // The DetB form of RecorderOutputRange, dispatched only on its exact
                            // type.
                            Write185_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) {
                            // The DetA form of RecorderOutputRange.
                            Write170_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)) {
                            // The CellTemperature triple for RID. The UVD group has a separate
                            // CellTemperature triple.
                            Write167_RID_Command_CellTemperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) {
                            // The DetB form of CellTemperature.
                            Write184_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) {
                            // The DetA form of CellTemperature.
                            Write168_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)) {
                            // ThresholdLevel is listed only in the RID group. This triple is the
                            // only route in the chain for classes with that setting name.
                            Write165_RID_Command_ThresholdLevel(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) {
                            // The DetB form of ThresholdLevel.
                            Write183_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) {
                            // The DetA form of ThresholdLevel.
                            Write166_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)) {
                            // The PolarityType triple. Integrated_UVD, UVD and RID each list their
                            // own PolarityType classes.
                            Write163_RID_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) {
                            // The DetB form of PolarityType.
                            Write182_RID_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) {
                            // The DetA form of PolarityType.
                            Write164_RID_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)) {
                            // The Response triple is the last in the RID group.
                            Write161_RID_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) {
                            // The DetB form of Response.
                            Write181_RID_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) {
                            // The DetA form of Response, and the last RID branch. The next test
                            // starts the Integrated_UVD classes.
                            Write162_RID_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)) {
                            // The Integrated_UVD group has one class per setting and no DetA or
                            // DetB forms: Zero, Waste, PolarityType, Response, Lamp, Wavelength2
                            // and Wavelength1, after the command class itself.
                            Write160_Integrated_UVD_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)) {
                            // The Integrated_UVD Zero setting, a single class with no lettered
                            // variant.
                            Write159_Integrated_UVD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)) {
                            // Integrated_UVD Waste. The UVD group below lists Waste in three
                            // forms.
                            Write158_Integrated_UVD_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)) {
                            // Integrated_UVD PolarityType, passed on with needType true like every
                            // other branch.
                            Write157_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)) {
                            // Integrated_UVD Response.
                            Write156_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)) {
                            // Integrated_UVD Lamp.
                            Write155_Integrated_UVD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)) {
                            // Wavelength2 is tested before Wavelength1, the same descending order
                            // the UVD group uses below.
                            Write154_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)) {
                            // This is the last Integrated_UVD branch. Exact matching keeps it
                            // apart from UVD_Command_Wavelength1, even though the names share a
                            // suffix.
                            Write153_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)) {
                            // The UVD group: the settings from Mark to Wavelength1 each have
                            // unprefixed, DetB and DetA classes. Compared with RID, it adds
                            // SPD_Plot, Waste, Lamp and two wavelength settings, and it has no
                            // Purge, Balance or ThresholdLevel classes.
                            Write152_UVD_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)) {
                            // The UVD Mark triple, in the unprefixed, DetB, DetA order used in the
                            // RID group.
                            Write139_UVD_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) {
                            // The DetB form of Mark for UVD.
                            Write151_UVD_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) {
                            // The DetA form of Mark for UVD.
                            Write140_UVD_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)) {
                            // The UVD Zero triple.
                            Write137_UVD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) {
                            // The DetB form of UVD Zero.
                            Write150_UVD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) {
                            // The DetA form of UVD Zero.
                            Write138_UVD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)) {
                            // SPD_Plot is listed only in the UVD group. The FLD group has RF_Plot
                            // classes instead.
                            Write135_UVD_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                            // The DetB form of SPD_Plot.
                            Write149_UVD_DetB_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                            // The DetA form of SPD_Plot.
                            Write136_UVD_DetA_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)) {
                            // The UVD RecorderOutputRange triple, separate from the RID triple
                            // with the same setting name.
                            Write133_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                            // The DetB form of UVD RecorderOutputRange.
                            Write148_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                            // The DetA form of UVD RecorderOutputRange.
                            Write134_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)) {
                            // The UVD Waste triple. Integrated_UVD has a single Waste class of its
                            // own.
                            Write131_UVD_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) {
                            // The DetB form of UVD Waste.
                            Write147_UVD_DetB_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) {
                            // The DetA form of UVD Waste.
                            Write132_UVD_DetA_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)) {
                            // The UVD CellTemperature triple.
                            Write129_UVD_Command_CellTemperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                            // The DetB form of UVD CellTemperature.
                            Write146_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                            // The DetA form of UVD CellTemperature.
                            Write130_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)) {
                            // The UVD PolarityType triple.
                            Write127_UVD_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                            // The DetB form of UVD PolarityType.
                            Write145_UVD_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                            // The DetA form of UVD PolarityType.
                            Write128_UVD_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)) {
                            // The UVD Response triple.
                            Write125_UVD_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) {
                            // The DetB form of UVD Response.
                            Write144_UVD_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) {
                            // The DetA form of UVD Response.
                            Write126_UVD_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)) {
                            // The UVD Lamp triple. FLD below has its own Lamp triple.
                            Write123_UVD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) {
                            // The DetB form of UVD Lamp.
                            Write143_UVD_DetB_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) {
                            // The DetA form of UVD Lamp.
                            Write124_UVD_DetA_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)) {
                            // The Wavelength2 triple, tested before Wavelength1.
                            Write121_UVD_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                            // The DetB form of Wavelength2.
                            Write142_UVD_DetB_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                            // The DetA form of Wavelength2.
                            Write122_UVD_DetA_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)) {
                            // The Wavelength1 triple is the last in the UVD group.
                            Write119_UVD_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                            // The DetB form of Wavelength1.
                            Write141_UVD_DetB_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                            // The DetA form of Wavelength1, and the last UVD branch before the FLD
                            // group.
                            Write120_UVD_DetA_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)) {
                            // The FLD group is the largest family in the chain. Its settings are
                            // Mark, Zero, RF_Plot, AnalogOutput2Range, AnalogOutput1Range,
                            // Sensitivity, Gain, UseTemperatureControl, Response, Lamp, and
                            // emission and excitation wavelengths from 4 down to 1. Each setting
                            // has unprefixed, DetB and DetA classes.
                            Write118_FLD_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)) {
                            // The FLD Mark triple, in the same unprefixed, DetB, DetA order.
                            Write98_FLD_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) {
                            // The DetB form of FLD Mark.
                            Write117_FLD_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) {
                            // The DetA form of FLD Mark.
                            Write99_FLD_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)) {
                            // The FLD Zero triple.
                            Write96_FLD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) {
                            // The DetB form of FLD Zero.
                            Write116_FLD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) {
                            // The DetA form of FLD Zero.
                            Write97_FLD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)) {
                            // RF_Plot is listed only under FLD, in the three usual forms.
                            Write94_FLD_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
                            // The DetB form of RF_Plot.
                            Write115_FLD_DetB_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
                            // The DetA form of RF_Plot.
                            Write95_FLD_DetA_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                            // AnalogOutput2Range is tested before AnalogOutput1Range. Each is its
                            // own triple, and the order does not affect which branch matches.
                            Write92_FLD_Command_AnalogOutput2Range(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                            // The DetB form of AnalogOutput2Range.
                            Write114_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                            // The DetA form of AnalogOutput2Range.
                            Write93_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                            // The AnalogOutput1Range triple.
                            Write90_FLD_Command_AnalogOutput1Range(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                            // The DetB form of AnalogOutput1Range.
                            Write113_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                            // The DetA form of AnalogOutput1Range.
                            Write91_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)) {
                            // The Sensitivity triple, listed only in the FLD group.
                            Write88_FLD_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                            // The DetB form of Sensitivity.
                            Write112_FLD_DetB_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                            // The DetA form of Sensitivity.
                            Write89_FLD_DetA_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)) {
                            // The Gain triple, also listed only under FLD.
                            Write86_FLD_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) {
                            // The DetB form of Gain.
                            Write111_FLD_DetB_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) {
                            // The DetA form of Gain.
                            Write87_FLD_DetA_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                            // The UseTemperatureControl triple.
                            Write84_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                            // The DetB form of UseTemperatureControl.
                            Write110_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                            // The DetA form of UseTemperatureControl.
                            Write85_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)) {
                            // The FLD Response triple.
                            Write82_FLD_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) {
                            // The DetB form of FLD Response.
                            Write109_FLD_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) {
                            // The DetA form of FLD Response.
                            Write83_FLD_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)) {
                            // The FLD Lamp triple.
                            Write80_FLD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) {
                            // The DetB form of FLD Lamp.
                            Write108_FLD_DetB_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) {
                            // The DetA form of FLD Lamp.
                            Write81_FLD_DetA_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                            // The wavelength classes run from index 4 down to 1, emission before
                            // excitation at each index. Each of these eight settings has its own
                            // three branches.
                            Write78_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                            // The DetB form of EmissionWavelength4.
                            Write107_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                            // The DetA form of EmissionWavelength4.
                            Write79_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                            // The ExcitationWavelength4 triple.
                            Write76_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                            // The DetB form of ExcitationWavelength4.
                            Write106_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                            // The DetA form of ExcitationWavelength4.
                            Write77_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)) {
                            // The EmissionWavelength3 triple.
                            Write74_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                            // The DetB form of EmissionWavelength3.
                            Write105_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                            // The DetA form of EmissionWavelength3.
                            Write75_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
                            // The ExcitationWavelength3 triple.
                            Write72_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                            // The DetB form of ExcitationWavelength3.
                            Write104_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                            // The DetA form of ExcitationWavelength3.
                            Write73_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)) {
                            // The EmissionWavelength2 triple.
                            Write70_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                            // The DetB form of EmissionWavelength2.
                            Write103_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                            // The DetA form of EmissionWavelength2.
                            Write71_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
                            // The ExcitationWavelength2 triple.
                            Write68_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                            // The DetB form of ExcitationWavelength2.
                            Write102_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                            // The DetA form of ExcitationWavelength2.
                            Write69_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)) {
                            // The EmissionWavelength1 triple.
                            Write66_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                            // The DetB form of EmissionWavelength1.
                            Write101_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                            // The DetA form of EmissionWavelength1.
                            Write67_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
                            // ExcitationWavelength1 is the last FLD setting.
                            Write64_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                            // The DetB form of ExcitationWavelength1.
                            Write100_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                            // The DetA form of ExcitationWavelength1, and the last FLD branch.
                            Write65_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)) {
                            // The Integrated_Autosampler group and the Autosampler group each list
                            // their command class, then Spurge, Inject and Rinse, with no lettered
                            // variants.
                            Write63_Integrated_Autosampler_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)) {
                            // Integrated_Autosampler Spurge.
                            Write62_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)) {
                            // Integrated_Autosampler Inject.
                            Write61_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)) {
                            // Integrated_Autosampler Rinse.
                            Write60_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)) {
                            // Autosampler_Command and its three settings are types distinct from
                            // the Integrated_Autosampler ones, and each has its own writer.
                            Write59_Autosampler_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)) {
                            // Autosampler Spurge.
                            Write58_Autosampler_Command_Spurge(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)) {
                            // Autosampler Inject.
                            Write57_Autosampler_Command_Inject(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)) {
                            // Autosampler Rinse, the last autosampler branch.
                            Write56_Autosampler_Command_Rinse(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)) {
                            // The Integrated_Oven group lists Valve_Position, Off and Temperature
                            // after the command class, one class each.
                            Write55_Integrated_Oven_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)) {
                            // Integrated_Oven Valve_Position.
                            Write54_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)) {
                            // Integrated_Oven Off.
                            Write53_Integrated_Oven_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)) {
                            // Integrated_Oven Temperature.
                            Write52_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)) {
                            // The Oven group has ValveR_Position, ValveL_Position, Off, LinearTemp
                            // and Temperature, each in five classes tested as unprefixed, OvenD,
                            // OvenC, OvenB, OvenA. For example, an OvenC_Command_Off fails the
                            // Oven and OvenD tests for Off and then matches the OvenC one.
                            Write51_Oven_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
                            // The unprefixed ValveR_Position class.
                            Write34_Oven_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                            // The OvenD form of ValveR_Position. In this group, lettered forms run
                            // from D down to A.
                            Write50_OvenD_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                            // The OvenC form of ValveR_Position.
                            Write45_OvenC_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                            // The OvenB form of ValveR_Position.
                            Write40_OvenB_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                            // The OvenA form of ValveR_Position, the last of its five.
                            Write35_OvenA_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
                            // The ValveL_Position set of five, in the same order as ValveR.
                            Write32_Oven_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                            // The OvenD form of ValveL_Position.
                            Write49_OvenD_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                            // The OvenC form of ValveL_Position.
                            Write44_OvenC_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                            // The OvenB form of ValveL_Position.
                            Write39_OvenB_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                            // The OvenA form of ValveL_Position.
                            Write33_OvenA_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
                            // The Off set of five.
                            Write30_Oven_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                            // The OvenD form of Off.
                            Write48_OvenD_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                            // The OvenC form of Off.
                            Write43_OvenC_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                            // The OvenB form of Off.
                            Write38_OvenB_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                            // The OvenA form of Off.
                            Write31_OvenA_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
                            // The LinearTemp set of five, listed only in the Oven group.
                            Write28_Oven_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                            // The OvenD form of LinearTemp.
                            Write47_OvenD_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                            // The OvenC form of LinearTemp.
                            Write42_OvenC_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                            // The OvenB form of LinearTemp.
                            Write37_OvenB_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                            // The OvenA form of LinearTemp.
                            Write29_OvenA_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
                            // The Temperature set of five is the last in the Oven group.
                            Write26_Oven_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
                            // The OvenD form of Temperature.
                            Write46_OvenD_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
                            // The OvenC form of Temperature.
                            Write41_OvenC_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
                            // The OvenB form of Temperature.
                            Write36_OvenB_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
                            // The OvenA form of Temperature, and the last Oven branch.
                            Write27_OvenA_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)) {
                            // The Integrated_Pump group lists DegassingUnit, Port and
                            // SolenoidValve after the command class, one class each.
                            Write25_Integrated_Pump_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) {
                            // Integrated_Pump DegassingUnit.
                            Write24_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) {
                            // Integrated_Pump Port, a setting listed only for Integrated_Pump.
                            Write23_Integrated_Pump_Command_Port(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) {
                            // Integrated_Pump SolenoidValve.
                            Write22_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)) {
                            // The Pump group: Pump_Command_SolenoidValve, then the lettered
                            // SolenoidValveD down to SolenoidValveA, each a distinct class with
                            // its own writer.
                            Write21_Pump_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)) {
                            // The unlettered SolenoidValve class. The lettered classes after it do
                            // not match here, even if one derives from it.
                            Write16_Pump_Command_SolenoidValve(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) {
                            // SolenoidValveD.
                            Write20_Pump_Command_SolenoidValveD(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) {
                            // SolenoidValveC.
                            Write19_Pump_Command_SolenoidValveC(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) {
                            // SolenoidValveB.
                            Write18_Pump_Command_SolenoidValveB(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) {
                            // SolenoidValveA, the last Pump branch.
                            Write17_Pump_Command_SolenoidValveA(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)) {
                            // The Integrated_Syscon group lists Purge, Start and Event after the
                            // command class.
                            Write15_Integrated_Syscon_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) {
                            // Integrated_Syscon Purge.
                            Write14_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) {
                            // Integrated_Syscon Start.
                            Write13_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) {
                            // Integrated_Syscon Event.
                            Write12_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)) {
                            // The Syscon group has the same Purge, Start and Event settings as
                            // Integrated_Syscon, plus Power.
                            Write11_Syscon_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) {
                            // Syscon Purge.
                            Write10_Syscon_Command_Purge(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) {
                            // Syscon Start.
                            Write9_Syscon_Command_Start(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) {
                            // Syscon Event.
                            Write8_Syscon_Command_Event(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                            return;
                        }
                        else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) {
                            // Syscon_Command_Power is the last listed type. An object of this type
                            // is compared with every earlier typeof before it matches here, so the
                            // length of the chain sets the cost of dispatching it; each comparison
                            // is a single Type equality check.
                            Write7_Syscon_Command_Power(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                            return;
                        }
                        else {
                            // Reached by any runtime type other than CommandBase itself that no
                            // branch above matched, including a class derived from a listed one.
                            // CreateUnknownTypeException builds an exception that names the
                            // unexpected object's type, and throwing it stops this write.
                            throw CreateUnknownTypeException(o);
                        }
                    }
                }
            
    }

                #pragma warning restore 1591
}

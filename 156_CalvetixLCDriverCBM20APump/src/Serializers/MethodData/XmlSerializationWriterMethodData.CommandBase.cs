/*
 * Writes a time-program command to XML by dispatching on the object's runtime type.
 * Write207_CommandBase serves any value typed as CommandBase. A null reference becomes a nil
 * element or nothing, depending on isNullable. When needType is false, o.GetType() is compared
 * against a long if/else chain of exact concrete types. The matching branch calls that type's
 * writer with the same element name, namespace and isNullable, and with needType set to true. A
 * runtime type that no branch lists ends in an exception built by the XmlSerializationWriter base
 * class.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.Serializers.MethodData {
    using System.Xml.Serialization;

    /// <remarks/>
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
    
        /// <summary>
        /// n and ns are the element name and namespace the caller picked for this value, isNullable
        /// decides what a null reference produces, and needType false asks this method to find the
        /// concrete writer. The method can finish in four ways: the null return, a branch's return
        /// after its writer call, falling out of the empty CommandBase branch, or the throw at the
        /// end. With needType true and a non-null o, the body below the null check is skipped and
        /// this method itself writes nothing.
        /// </summary>
        private void Write207_CommandBase(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            // The cast to object forces a reference comparison, so no == operator overload on
            // CommandBase or its subtypes can change the outcome of the null test.
            if ((object)o == null) {
                // For a nullable slot, the XmlSerializationWriter helper emits an element named n
                // in namespace ns carrying xsi:nil="true", so a reader can tell an explicit null
                // from an absent element. With isNullable false, a null writes nothing and the
                // element is simply left out.
                if (isNullable) WriteNullTagLiteral(n, ns);
                // This return must come before the type switch, because o.GetType() below would
                // throw NullReferenceException on a null reference.
                return;
            }
            // Dispatch runs only when the caller does not already name the concrete type. For
            // example, a call with needType false and an Oven_Command_Off instance reaches
            // Write28_Oven_Command_Off through this block. With needType true, neither the chain
            // nor the final throw is reached.
            if (!needType) {
                // GetType returns the most derived runtime type, and every test below compares it
                // with == against one typeof, so matching is exact rather than an is-check. A
                // class that derives from a listed type but is not itself listed matches no branch
                // and reaches the throw, even though its base type has a writer.
                System.Type t = o.GetType();
                // An instance whose runtime type is exactly CommandBase takes this empty branch.
                // Nothing follows the if/else chain, so the method then returns without writing
                // any content for it. Because this test comes first, such an object never reaches
                // the unknown-type throw.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)) {
                    // With exact equality, the order of the tests never changes which branch
                    // matches; it only changes how many comparisons run first. The test for the
                    // type called at line L is comparison number (L - 41) / 4 + 2. Subcon_Command
                    // is therefore comparison 2: one miss against CommandBase, then the hit.
                    Write206_Subcon_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                    // This cast cannot throw InvalidCastException. t equals
                    // Subcon_Command_DegassingUnitMode exactly, so o is an instance of it, and the
                    // cast only gives the writer its declared parameter type.
                    Write200_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                    // SubconA_Command_DegassingUnitMode needs its own test beside the Subcon_ one.
                    // Exact equality never lets one listed type stand in for another, however
                    // closely they relate, so each concrete class must be named.
                    Write201_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                    // The numbers inside writer names do not follow test order. The Subcon group
                    // calls Write206, Write200, Write201, Write198 and Write199 in that order, so
                    // a name's number cannot locate a branch or predict the next one.
                    Write198_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                    // n, ns and isNullable pass through unchanged, so the subtype's content goes
                    // under the same element name and namespace the caller chose for the
                    // CommandBase slot.
                    Write199_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
                    // Trace for a Subcon_Command_ValveD_Position with needType false. The null
                    // check passes, t misses CommandBase and the five Subcon types above, and then
                    // matches here as comparison 7 ((61 - 41) / 4 + 2).
                    // Write196_Subcon_Command_ValveD_Position runs with needType true, and the
                    // return ends the method.
                    Write196_Subcon_Command_ValveD_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                    // Each valve-position group lists the plain Subcon_ type, then SubconB_, then
                    // SubconA_. The same plain, B, A order repeats for ValveC, ValveB and ValveA
                    // below, which makes a missing variant easy to spot when a type is added.
                    Write205_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                    // Every branch passes true for needType, the value that skips the whole type
                    // switch in Write207_CommandBase itself. No branch hands the object back to
                    // this method in a state that would dispatch again here.
                    Write197_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
                    // The typeof test and the cast in each branch name the same type. If one is
                    // edited without the other, objects that pass the test would make the cast
                    // throw InvalidCastException instead of being written.
                    Write194_Subcon_Command_ValveC_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                    // The name Write204_Item carries no type, so this cast is the only place in
                    // this method that ties it to SubconB_Command_ValveC_Position. The same holds
                    // for every other _Item writer in the chain.
                    Write204_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                    Write195_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
                    // Subcon_Command_ValveB_Position is comparison 13 ((85 - 41) / 4 + 2). An
                    // object of this type first misses CommandBase and eleven Subcon tests, each a
                    // single reference comparison of Type objects.
                    Write192_Subcon_Command_ValveB_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                    Write203_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                    Write193_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
                    Write190_Subcon_Command_ValveA_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                    Write202_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                    // SubconA_Command_ValveA_Position is the last Subcon-family type. A match here
                    // is comparison 18, and anything later in the chain has already missed all 17
                    // Subcon tests.
                    Write191_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)) {
                    // The RID group starts with RID_Command itself. Then, for each setting (Mark,
                    // Zero, PurgeEnd, PurgeStart, Balance, RecorderOutputRange, CellTemperature,
                    // ThresholdLevel, PolarityType, Response), it lists the plain type, then DetB,
                    // then DetA.
                    Write189_RID_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)) {
                    // Worked count for an RID_Command_Mark: it misses CommandBase (1), the 17
                    // Subcon tests and RID_Command (1). That is 19 misses, so it matches on
                    // comparison 20, which agrees with (113 - 41) / 4 + 2.
                    Write177_RID_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) {
                    Write188_RID_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) {
                    // RID_DetA_Command_Mark and RID_DetB_Command_Mark get separate writers,
                    // Write178 and Write188. Whichever of the two o is, exactly one of these
                    // branches fires, and the other never sees it.
                    Write178_RID_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)) {
                    Write175_RID_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) {
                    Write187_RID_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) {
                    // The writers for the three Zero types, Write175, Write187 and Write176, sit
                    // out of numeric order in the same way as the Subcon writers. The group's
                    // order follows the plain, DetB, DetA pattern, not the writer numbers.
                    Write176_RID_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)) {
                    Write173_RID_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) {
                    Write186_RID_DetB_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) {
                    Write174_RID_DetA_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)) {
                    // PurgeStart is listed after PurgeEnd. The tests are exact and mutually
                    // exclusive, so swapping the two blocks would change only the comparison
                    // counts, not the output.
                    Write171_RID_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) {
                    Write185_RID_DetB_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) {
                    Write172_RID_DetA_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)) {
                    Write169_RID_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) {
                    Write184_RID_DetB_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) {
                    Write170_RID_DetA_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)) {
                    // Writers reached through RID_Command_RecorderOutputRange and its DetB and
                    // DetA forms are the _Item writers Write167, Write183 and Write168. Only the
                    // casts in these three branches link those names to their types in this
                    // method.
                    Write167_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) {
                    Write183_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) {
                    Write168_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)) {
                    Write165_RID_Command_CellTemperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) {
                    Write182_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) {
                    Write166_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)) {
                    // Each RID branch passes o through a cast to its own type. The parameter o
                    // stays typed as CommandBase, so the cast is what lets the specific writer
                    // receive it.
                    Write163_RID_Command_ThresholdLevel(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) {
                    Write181_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) {
                    Write164_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)) {
                    Write161_RID_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) {
                    Write180_RID_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) {
                    Write162_RID_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)) {
                    // The Response triple is the last RID setting. RID_Command_Response is
                    // comparison 47 ((221 - 41) / 4 + 2), and its DetB and DetA forms follow as 48
                    // and 49.
                    Write159_RID_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) {
                    Write179_RID_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) {
                    // After RID_DetA_Command_Response, every RID-family type has been tried. An
                    // RID-named type not listed in this group falls through the remaining groups
                    // to the throw.
                    Write160_RID_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)) {
                    // The Integrated_UVD group lists Integrated_UVD_Command and then Zero, Waste,
                    // PolarityType, Response, Lamp, Wavelength2 and Wavelength1. It has no DetA or
                    // DetB variants, so it is one test per setting rather than three.
                    Write158_Integrated_UVD_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)) {
                    // Integrated_UVD_Command_Zero is a separate type from UVD_Command_Zero, and
                    // each has its own writer. An object of one never matches the other's test.
                    Write157_Integrated_UVD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)) {
                    Write156_Integrated_UVD_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)) {
                    Write155_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)) {
                    // Integrated_UVD_Command_Response goes to Write154_Item and
                    // Integrated_UVD_Command_PolarityType to Write155_Item. With _Item names, only
                    // these casts show which type each writer receives.
                    Write154_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)) {
                    Write153_Integrated_UVD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)) {
                    Write152_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)) {
                    // Integrated_UVD_Command_Wavelength1 closes the Integrated_UVD group as
                    // comparison 59 ((261 - 41) / 4 + 2).
                    Write151_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)) {
                    // The UVD group starts with UVD_Command. For each setting (Mark, Zero,
                    // SPD_Plot, RecorderOutputRange, Waste, CellTemperature, PolarityType,
                    // Response, Lamp, Wavelength2, Wavelength1), it follows the same plain, DetB,
                    // DetA pattern as the RID group.
                    Write150_UVD_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)) {
                    // UVD_Command_Mark matches on comparison 61. It reaches this point only after
                    // missing CommandBase and the whole Subcon, RID and Integrated_UVD groups,
                    // which is 59 reference comparisons.
                    Write137_UVD_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) {
                    Write149_UVD_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) {
                    Write138_UVD_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)) {
                    // The three Zero writers, Write135, Write148 and Write136, differ for the
                    // plain, DetB and DetA types. Routing a DetB object to the plain writer would
                    // need both the typeof and the cast in its branch to change.
                    Write135_UVD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) {
                    Write148_UVD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) {
                    Write136_UVD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)) {
                    // UVD_Command_SPD_Plot and its DetB and DetA forms each have a named writer.
                    // The plain-DetB-DetA order used across the group also holds here.
                    Write133_UVD_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                    Write147_UVD_DetB_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                    Write134_UVD_DetA_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)) {
                    // UVD_Command_RecorderOutputRange goes to Write131_Item and its DetA form to
                    // Write132_Item. These are the only places in this method that link those
                    // writers to their types.
                    Write131_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                    Write146_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                    Write132_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)) {
                    Write129_UVD_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) {
                    Write145_UVD_DetB_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) {
                    Write130_UVD_DetA_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)) {
                    // The CellTemperature writers for DetB and DetA are _Item writers
                    // (Write144_Item, Write128_Item), while the plain type's writer is named after
                    // its type. Any such naming mismatch is settled only by the cast.
                    Write127_UVD_Command_CellTemperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                    Write144_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                    Write128_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)) {
                    Write125_UVD_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                    Write143_UVD_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                    Write126_UVD_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)) {
                    // UVD_Command_Response is comparison 82 ((353 - 41) / 4 + 2). The DetB and
                    // DetA forms follow as 83 and 84.
                    Write123_UVD_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) {
                    Write142_UVD_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) {
                    Write124_UVD_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)) {
                    Write121_UVD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) {
                    Write141_UVD_DetB_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) {
                    Write122_UVD_DetA_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)) {
                    // For the UVD group, Wavelength2 is listed before Wavelength1, the same order
                    // the Integrated_UVD group uses. The order has no effect on matching because
                    // each test is exact.
                    Write119_UVD_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                    Write140_UVD_DetB_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                    Write120_UVD_DetA_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)) {
                    Write117_UVD_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                    Write139_UVD_DetB_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                    // UVD_DetA_Command_Wavelength1 is the last UVD type, comparison 92. Its writer
                    // Write118 is numbered lower than most writers in the group, which again shows
                    // that the numbers give no order.
                    Write118_UVD_DetA_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)) {
                    // The FLD group starts with FLD_Command. It then covers Mark, Zero, RF_Plot,
                    // AnalogOutput2Range, AnalogOutput1Range, Sensitivity, Gain,
                    // UseTemperatureControl, Response and Lamp, followed by emission and
                    // excitation wavelengths 4 down to 1, each as plain, DetB, DetA.
                    Write116_FLD_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)) {
                    // FLD_Command_Mark is comparison 95 ((405 - 41) / 4 + 2). Its writer is
                    // Write96_FLD_Command_Mark, so its writer number is not its comparison number
                    // either.
                    Write96_FLD_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) {
                    Write115_FLD_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) {
                    Write97_FLD_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)) {
                    Write94_FLD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) {
                    Write114_FLD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) {
                    Write95_FLD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)) {
                    // The RF_Plot triple maps to Write92, Write113 and Write93. In the FLD group
                    // the DetB writers fall in a separate, higher number range from the plain and
                    // DetA writers.
                    Write92_FLD_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
                    Write113_FLD_DetB_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
                    Write93_FLD_DetA_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                    // AnalogOutput2Range is tested before AnalogOutput1Range, and Write90 and
                    // Write91_Item versus Write112_Item keep the same plain, DetB, DetA split.
                    Write90_FLD_Command_AnalogOutput2Range(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                    Write112_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                    Write91_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                    // FLD_Command_AnalogOutput1Range is comparison 105. An object of this type
                    // passes through 104 failed comparisons before its writer runs.
                    Write88_FLD_Command_AnalogOutput1Range(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                    Write111_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                    Write89_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)) {
                    Write86_FLD_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                    Write110_FLD_DetB_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                    Write87_FLD_DetA_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)) {
                    Write84_FLD_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) {
                    Write109_FLD_DetB_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) {
                    Write85_FLD_DetA_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                    // The UseTemperatureControl triple uses _Item writers for all three types
                    // (Write82_Item, Write108_Item, Write83_Item), so nothing in their names ties
                    // them to their types except these casts.
                    Write82_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                    Write108_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                    Write83_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)) {
                    Write80_FLD_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) {
                    Write107_FLD_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) {
                    Write81_FLD_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)) {
                    Write78_FLD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) {
                    Write106_FLD_DetB_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) {
                    Write79_FLD_DetA_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                    Write76_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                    Write105_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                    Write77_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                    Write74_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                    Write104_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                    Write75_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)) {
                    Write72_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                    Write103_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                    Write73_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
                    Write70_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                    Write102_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                    Write71_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)) {
                    Write68_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                    Write101_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                    Write69_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
                    Write66_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                    Write100_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                    Write67_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)) {
                    Write64_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                    Write99_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                    Write65_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
                    // FLD_Command_ExcitationWavelength1 goes to Write62_Item, the lowest-numbered
                    // writer in the FLD group, even though it is one of the last FLD tests.
                    Write62_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                    Write98_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                    // FLD_DetA_Command_ExcitationWavelength1 ends the FLD group as comparison 146
                    // ((617 - 41) / 4 + 2).
                    Write63_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)) {
                    // The Integrated_Autosampler group lists Integrated_Autosampler_Command, then
                    // Spurge, Inject and Rinse, one test each. The Autosampler group right after
                    // it repeats the same four names without the Integrated_ prefix.
                    Write61_Integrated_Autosampler_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)) {
                    Write60_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)) {
                    Write59_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)) {
                    Write58_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)) {
                    // Autosampler_Command is comparison 151. Its Spurge, Inject and Rinse forms
                    // follow as 152 to 154, each with a writer named after its type.
                    Write57_Autosampler_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)) {
                    Write56_Autosampler_Command_Spurge(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)) {
                    Write55_Autosampler_Command_Inject(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)) {
                    Write54_Autosampler_Command_Rinse(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)) {
                    // The Integrated_Oven group lists Integrated_Oven_Command, then
                    // Valve_Position, Off and Temperature. Unlike the Oven group below, it has no
                    // A to D or L/R variants.
                    Write53_Integrated_Oven_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)) {
                    // Integrated_Oven_Command_Valve_Position goes to Write52_Item. The writer name
                    // gives no type, so this branch alone pairs them.
                    Write52_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)) {
                    Write51_Integrated_Oven_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)) {
                    Write50_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)) {
                    // The Oven group starts with Oven_Command. For each of ValveR_Position,
                    // ValveL_Position, Off, LinearTemp and Temperature, it lists the plain Oven_
                    // type and then the OvenD_, OvenC_, OvenB_ and OvenA_ forms, five tests per
                    // setting.
                    Write49_Oven_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
                    // Oven_Command_ValveR_Position is comparison 161 ((673 - 41) / 4 + 2). The
                    // four lettered forms follow as comparisons 162 to 165.
                    Write32_Oven_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                    Write48_OvenD_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                    Write43_OvenC_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                    Write38_OvenB_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                    // OvenA_Command_ValveR_Position closes the ValveR block. Each Oven setting
                    // runs plain, D, C, B, A, while the writer numbers (Write32, Write48, Write43,
                    // Write38, Write33) follow no such order.
                    Write33_OvenA_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
                    Write30_Oven_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                    Write47_OvenD_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                    Write42_OvenC_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                    Write37_OvenB_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                    Write31_OvenA_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
                    // The Off block follows the same five-way split, with Oven_Command_Off going
                    // to Write28. An OvenB_Command_Off object matches only its own test, three
                    // comparisons further on.
                    Write28_Oven_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                    Write46_OvenD_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                    Write41_OvenC_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                    Write36_OvenB_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                    Write29_OvenA_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
                    // The LinearTemp block maps the plain, D, C, B and A types to Write26,
                    // Write45, Write40, Write35 and Write27.
                    Write26_Oven_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                    Write45_OvenD_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                    Write40_OvenC_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                    Write35_OvenB_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                    Write27_OvenA_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
                    // Oven_Command_Temperature is comparison 180. The Temperature block, ending
                    // with OvenA_Command_Temperature at comparison 184, closes the Oven group.
                    Write24_Oven_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
                    Write44_OvenD_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
                    Write39_OvenC_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
                    Write34_OvenB_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
                    Write25_OvenA_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)) {
                    // The Integrated_Pump group lists Integrated_Pump_Command, then DegassingUnit,
                    // Port and SolenoidValve. Its DegassingUnit and SolenoidValve types go to
                    // _Item writers, while Port has a writer named after its type.
                    Write23_Integrated_Pump_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) {
                    Write22_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) {
                    Write21_Integrated_Pump_Command_Port(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) {
                    Write20_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)) {
                    // The Pump group lists Pump_Command, then Pump_Command_SolenoidValve, then
                    // SolenoidValveD, C, B and A. This is a descending letter order, like the Oven
                    // group but unlike the Subcon valve groups.
                    Write19_Pump_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)) {
                    // Pump_Command_SolenoidValve and Pump_Command_SolenoidValveA are distinct
                    // types with distinct writers (Write14 and Write15). An exact match keeps one
                    // from ever being written by the other's writer.
                    Write14_Pump_Command_SolenoidValve(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) {
                    Write18_Pump_Command_SolenoidValveD(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) {
                    Write17_Pump_Command_SolenoidValveC(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) {
                    Write16_Pump_Command_SolenoidValveB(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) {
                    // Pump_Command_SolenoidValveA is comparison 194 ((809 - 41) / 4 + 2) and the
                    // last Pump-family test.
                    Write15_Pump_Command_SolenoidValveA(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)) {
                    // The Integrated_Syscon group lists Integrated_Syscon_Command, then Purge,
                    // Start and Event, all but the first through _Item writers.
                    Write13_Integrated_Syscon_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) {
                    Write12_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) {
                    Write11_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) {
                    Write10_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)) {
                    // The Syscon group lists Syscon_Command, then Purge, Start, Event and Power.
                    // It has one more member than its Integrated_ counterpart.
                    Write9_Syscon_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) {
                    Write8_Syscon_Command_Purge(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) {
                    Write7_Syscon_Command_Start(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) {
                    Write6_Syscon_Command_Event(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) {
                    // Syscon_Command_Power is the last type in the chain and is reached only on
                    // comparison 203 ((845 - 41) / 4 + 2). Every lookup costs time in proportion
                    // to how far down its type sits.
                    Write5_Syscon_Command_Power(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                    return;
                }
                else {
                    // The throw runs only when needType was false and o's runtime type missed all
                    // 203 tests, for example a type derived from Pump_Command that has no test of
                    // its own. CreateUnknownTypeException, from XmlSerializationWriter, returns an
                    // InvalidOperationException describing the unexpected object, so the throw
                    // keyword is what raises it.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
    }
}

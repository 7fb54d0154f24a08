/*
 * Reads one XML element whose declared type is the abstract CommandBase and builds the concrete
 * command object named by its xsi:type attribute. Read208_CommandBase reads xsi:type only when
 * checkType is set, and the xsi:nil flag only when isNullable is set. It then compares the type's
 * name and namespace by reference against a long run of id fields and hands the element to the
 * matching Read method with checkType false. An element that names the base type itself, or has no
 * xsi:type, can yield only null when nil; any other outcome throws.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData.TimeProgramData;

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// isNullable lets an xsi:nil element come back as null, and checkType decides whether
        /// xsi:type is read at all. Every path ends in a returned subtype reader result, a null, or
        /// a thrown exception. Traced cases: (true, true) on a nil element without xsi:type returns
        /// null. (false, true) on the same element throws the abstract-type exception, because
        /// isNull never becomes true. (true, false) ignores any xsi:type the element carries and
        /// returns null only for a nil element.
        /// </summary>
        private CommandBase Read208_CommandBase(bool isNullable, bool checkType) {
            // GetXsiType is called only when checkType is true; otherwise xsiType stays null, the
            // dispatch block is skipped, and the result rests on the nil flag alone. The subtype
            // readers below are passed checkType false because the type decision has already been
            // made here.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            // Starts false so that, when isNullable is false, an xsi:nil marker is not consulted
            // and a non-typed element falls through to the abstract-type exception instead of
            // producing null.
            bool isNull = false;
            if (isNullable) {
                // ReadNull reports whether the current element is marked xsi:nil true. It runs
                // before the type dispatch, but its result is only checked after it. A nil element
                // that also names a known subtype therefore goes to that subtype's reader rather
                // than returning null here.
                isNull = ReadNull();
            }
            // Both conditions are needed. With checkType false, xsiType is null. With checkType
            // true, an element without an xsi:type attribute also gives null. Either way the
            // element is handled as if it declared CommandBase.
            if (checkType && xsiType != null) {
                // Name and namespace are held as object so the comparisons below use reference
                // equality, not string content comparison. A match needs the very same string
                // instance as the id field. That holds when both come from the same atomized name
                // table; an equal string held in a separate instance would not match and would end
                // in the unknown-type exception.
                object typeName = xsiType.Name;
                object typeNamespace = xsiType.Namespace;
                // True only when both the name and the namespace match the CommandBase
                // identifiers. Dispatch is then skipped and control goes to the nil check, since
                // no concrete reader exists for the abstract base.
                bool isBaseType = typeName == (object)id82_CommandBase && typeNamespace == (object)id2_Item;
                if (!isBaseType) {
                    // The namespace is tested once, before any name, so every name below is
                    // matched only within the namespace held in id2_Item. An xsi:type in any other
                    // namespace is rejected at once, even if its local name equals one of the
                    // subtype ids.
                    if (typeNamespace != (object)id2_Item) {
                        throw CreateUnknownTypeException(xsiType);
                    }
                    // Checks run top to bottom and the first matching id returns. The Read method
                    // numbers do not follow the order of the checks (Read207, Read201, Read202,
                    // Read199...), so a reader's number says nothing about where it is tested.
                    // Example: a typeName that is the same instance as id83_Subcon_Command returns
                    // Read207_Subcon_Command(isNullable, false), with isNullable passed on
                    // unchanged. This first group starts with Subcon_Command and its
                    // valve-position names.
                    if (typeName == (object)id83_Subcon_Command) return Read207_Subcon_Command(isNullable, false);
                    if (typeName == (object)id84_Item) return Read201_Item(isNullable, false);
                    if (typeName == (object)id85_Item) return Read202_Item(isNullable, false);
                    if (typeName == (object)id86_Item) return Read199_Item(isNullable, false);
                    if (typeName == (object)id87_Item) return Read200_Item(isNullable, false);
                    // Valve positions appear in D, C, B, A order, each followed by two id_Item
                    // checks. A new valve type needs its own check added here as well as its
                    // reader; otherwise its xsi:type ends in the unknown-type exception.
                    if (typeName == (object)id88_Subcon_Command_ValveD_Position) return Read197_Subcon_Command_ValveD_Position(isNullable, false);
                    if (typeName == (object)id89_Item) return Read206_Item(isNullable, false);
                    if (typeName == (object)id90_Item) return Read198_Item(isNullable, false);
                    if (typeName == (object)id91_Subcon_Command_ValveC_Position) return Read195_Subcon_Command_ValveC_Position(isNullable, false);
                    if (typeName == (object)id92_Item) return Read205_Item(isNullable, false);
                    if (typeName == (object)id93_Item) return Read196_Item(isNullable, false);
                    if (typeName == (object)id94_Subcon_Command_ValveB_Position) return Read193_Subcon_Command_ValveB_Position(isNullable, false);
                    if (typeName == (object)id95_Item) return Read204_Item(isNullable, false);
                    if (typeName == (object)id96_Item) return Read194_Item(isNullable, false);
                    if (typeName == (object)id97_Subcon_Command_ValveA_Position) return Read191_Subcon_Command_ValveA_Position(isNullable, false);
                    if (typeName == (object)id98_Item) return Read203_Item(isNullable, false);
                    if (typeName == (object)id99_Item) return Read192_Item(isNullable, false);

                    // The RID group checks each command kind first as a base name, then in its
                    // DetB form, then in its DetA form, for example RID_Command_Mark,
                    // RID_DetB_Command_Mark, RID_DetA_Command_Mark. Each line compares against a
                    // single id, so reordering lines changes nothing as long as the ids stay
                    // distinct.
                    if (typeName == (object)id100_RID_Command) return Read190_RID_Command(isNullable, false);
                    if (typeName == (object)id101_RID_Command_Mark) return Read178_RID_Command_Mark(isNullable, false);
                    if (typeName == (object)id102_RID_DetB_Command_Mark) return Read189_RID_DetB_Command_Mark(isNullable, false);
                    if (typeName == (object)id103_RID_DetA_Command_Mark) return Read179_RID_DetA_Command_Mark(isNullable, false);
                    if (typeName == (object)id104_RID_Command_Zero) return Read176_RID_Command_Zero(isNullable, false);
                    if (typeName == (object)id105_RID_DetB_Command_Zero) return Read188_RID_DetB_Command_Zero(isNullable, false);
                    if (typeName == (object)id106_RID_DetA_Command_Zero) return Read177_RID_DetA_Command_Zero(isNullable, false);
                    if (typeName == (object)id107_RID_Command_PurgeEnd) return Read174_RID_Command_PurgeEnd(isNullable, false);
                    if (typeName == (object)id108_RID_DetB_Command_PurgeEnd) return Read187_RID_DetB_Command_PurgeEnd(isNullable, false);
                    if (typeName == (object)id109_RID_DetA_Command_PurgeEnd) return Read175_RID_DetA_Command_PurgeEnd(isNullable, false);
                    if (typeName == (object)id110_RID_Command_PurgeStart) return Read172_RID_Command_PurgeStart(isNullable, false);
                    if (typeName == (object)id111_RID_DetB_Command_PurgeStart) return Read186_RID_DetB_Command_PurgeStart(isNullable, false);
                    if (typeName == (object)id112_RID_DetA_Command_PurgeStart) return Read173_RID_DetA_Command_PurgeStart(isNullable, false);
                    if (typeName == (object)id113_RID_Command_Balance) return Read170_RID_Command_Balance(isNullable, false);
                    if (typeName == (object)id114_RID_DetB_Command_Balance) return Read185_RID_DetB_Command_Balance(isNullable, false);
                    if (typeName == (object)id115_RID_DetA_Command_Balance) return Read171_RID_DetA_Command_Balance(isNullable, false);
                    // Ids ending in _Item are matched exactly like the named ones. Each field is
                    // checked once and routed to one reader, so the field-to-reader pairing, not
                    // the field's name, decides which class is built.
                    if (typeName == (object)id116_Item) return Read168_Item(isNullable, false);
                    if (typeName == (object)id117_Item) return Read184_Item(isNullable, false);
                    if (typeName == (object)id118_Item) return Read169_Item(isNullable, false);
                    if (typeName == (object)id119_RID_Command_CellTemperature) return Read166_RID_Command_CellTemperature(isNullable, false);
                    if (typeName == (object)id120_Item) return Read183_Item(isNullable, false);
                    if (typeName == (object)id121_Item) return Read167_Item(isNullable, false);
                    if (typeName == (object)id122_RID_Command_ThresholdLevel) return Read164_RID_Command_ThresholdLevel(isNullable, false);
                    if (typeName == (object)id123_Item) return Read182_Item(isNullable, false);
                    if (typeName == (object)id124_Item) return Read165_Item(isNullable, false);
                    if (typeName == (object)id125_RID_Command_PolarityType) return Read162_RID_Command_PolarityType(isNullable, false);
                    if (typeName == (object)id126_RID_DetB_Command_PolarityType) return Read181_RID_DetB_Command_PolarityType(isNullable, false);
                    if (typeName == (object)id127_RID_DetA_Command_PolarityType) return Read163_RID_DetA_Command_PolarityType(isNullable, false);
                    if (typeName == (object)id128_RID_Command_Response) return Read160_RID_Command_Response(isNullable, false);
                    if (typeName == (object)id129_RID_DetB_Command_Response) return Read180_RID_DetB_Command_Response(isNullable, false);
                    if (typeName == (object)id130_RID_DetA_Command_Response) return Read161_RID_DetA_Command_Response(isNullable, false);

                    // The Integrated UVD names come before the plain UVD ones.
                    // Integrated_UVD_Command_Zero and Integrated_UVD_Command_Waste have no DetA or
                    // DetB forms in this chain.
                    if (typeName == (object)id131_Integrated_UVD_Command) return Read159_Integrated_UVD_Command(isNullable, false);
                    if (typeName == (object)id132_Integrated_UVD_Command_Zero) return Read158_Integrated_UVD_Command_Zero(isNullable, false);
                    if (typeName == (object)id133_Integrated_UVD_Command_Waste) return Read157_Integrated_UVD_Command_Waste(isNullable, false);
                    if (typeName == (object)id134_Item) return Read156_Item(isNullable, false);
                    if (typeName == (object)id135_Item) return Read155_Item(isNullable, false);
                    if (typeName == (object)id136_Integrated_UVD_Command_Lamp) return Read154_Integrated_UVD_Command_Lamp(isNullable, false);
                    if (typeName == (object)id137_Item) return Read153_Item(isNullable, false);
                    if (typeName == (object)id138_Item) return Read152_Item(isNullable, false);
                    // The UVD group repeats the base, DetB, DetA triple used for RID. Mark, Zero,
                    // SPD_Plot, Waste, CellTemperature, PolarityType, Response, Lamp, Wavelength2
                    // and Wavelength1 are each checked this way.
                    if (typeName == (object)id139_UVD_Command) return Read151_UVD_Command(isNullable, false);
                    if (typeName == (object)id140_UVD_Command_Mark) return Read138_UVD_Command_Mark(isNullable, false);
                    if (typeName == (object)id141_UVD_DetB_Command_Mark) return Read150_UVD_DetB_Command_Mark(isNullable, false);
                    if (typeName == (object)id142_UVD_DetA_Command_Mark) return Read139_UVD_DetA_Command_Mark(isNullable, false);
                    if (typeName == (object)id143_UVD_Command_Zero) return Read136_UVD_Command_Zero(isNullable, false);
                    if (typeName == (object)id144_UVD_DetB_Command_Zero) return Read149_UVD_DetB_Command_Zero(isNullable, false);
                    if (typeName == (object)id145_UVD_DetA_Command_Zero) return Read137_UVD_DetA_Command_Zero(isNullable, false);
                    if (typeName == (object)id146_UVD_Command_SPD_Plot) return Read134_UVD_Command_SPD_Plot(isNullable, false);
                    if (typeName == (object)id147_UVD_DetB_Command_SPD_Plot) return Read148_UVD_DetB_Command_SPD_Plot(isNullable, false);
                    if (typeName == (object)id148_UVD_DetA_Command_SPD_Plot) return Read135_UVD_DetA_Command_SPD_Plot(isNullable, false);
                    if (typeName == (object)id149_Item) return Read132_Item(isNullable, false);
                    if (typeName == (object)id150_Item) return Read147_Item(isNullable, false);
                    if (typeName == (object)id151_Item) return Read133_Item(isNullable, false);
                    if (typeName == (object)id152_UVD_Command_Waste) return Read130_UVD_Command_Waste(isNullable, false);
                    if (typeName == (object)id153_UVD_DetB_Command_Waste) return Read146_UVD_DetB_Command_Waste(isNullable, false);
                    if (typeName == (object)id154_UVD_DetA_Command_Waste) return Read131_UVD_DetA_Command_Waste(isNullable, false);
                    if (typeName == (object)id155_UVD_Command_CellTemperature) return Read128_UVD_Command_CellTemperature(isNullable, false);
                    if (typeName == (object)id156_Item) return Read145_Item(isNullable, false);
                    if (typeName == (object)id157_Item) return Read129_Item(isNullable, false);
                    if (typeName == (object)id158_UVD_Command_PolarityType) return Read126_UVD_Command_PolarityType(isNullable, false);
                    if (typeName == (object)id159_UVD_DetB_Command_PolarityType) return Read144_UVD_DetB_Command_PolarityType(isNullable, false);
                    if (typeName == (object)id160_UVD_DetA_Command_PolarityType) return Read127_UVD_DetA_Command_PolarityType(isNullable, false);
                    if (typeName == (object)id161_UVD_Command_Response) return Read124_UVD_Command_Response(isNullable, false);
                    if (typeName == (object)id162_UVD_DetB_Command_Response) return Read143_UVD_DetB_Command_Response(isNullable, false);
                    if (typeName == (object)id163_UVD_DetA_Command_Response) return Read125_UVD_DetA_Command_Response(isNullable, false);
                    if (typeName == (object)id164_UVD_Command_Lamp) return Read122_UVD_Command_Lamp(isNullable, false);
                    if (typeName == (object)id165_UVD_DetB_Command_Lamp) return Read142_UVD_DetB_Command_Lamp(isNullable, false);
                    if (typeName == (object)id166_UVD_DetA_Command_Lamp) return Read123_UVD_DetA_Command_Lamp(isNullable, false);
                    if (typeName == (object)id167_UVD_Command_Wavelength2) return Read120_UVD_Command_Wavelength2(isNullable, false);
                    if (typeName == (object)id168_UVD_DetB_Command_Wavelength2) return Read141_UVD_DetB_Command_Wavelength2(isNullable, false);
                    if (typeName == (object)id169_UVD_DetA_Command_Wavelength2) return Read121_UVD_DetA_Command_Wavelength2(isNullable, false);
                    if (typeName == (object)id170_UVD_Command_Wavelength1) return Read118_UVD_Command_Wavelength1(isNullable, false);
                    if (typeName == (object)id171_UVD_DetB_Command_Wavelength1) return Read140_UVD_DetB_Command_Wavelength1(isNullable, false);
                    if (typeName == (object)id172_UVD_DetA_Command_Wavelength1) return Read119_UVD_DetA_Command_Wavelength1(isNullable, false);

                    // The FLD names follow the same triple pattern. Example: a typeName matching
                    // id181_FLD_DetB_Command_RF_Plot returns
                    // Read114_FLD_DetB_Command_RF_Plot(isNullable, false).
                    if (typeName == (object)id173_FLD_Command) return Read117_FLD_Command(isNullable, false);
                    if (typeName == (object)id174_FLD_Command_Mark) return Read97_FLD_Command_Mark(isNullable, false);
                    if (typeName == (object)id175_FLD_DetB_Command_Mark) return Read116_FLD_DetB_Command_Mark(isNullable, false);
                    if (typeName == (object)id176_FLD_DetA_Command_Mark) return Read98_FLD_DetA_Command_Mark(isNullable, false);
                    if (typeName == (object)id177_FLD_Command_Zero) return Read95_FLD_Command_Zero(isNullable, false);
                    if (typeName == (object)id178_FLD_DetB_Command_Zero) return Read115_FLD_DetB_Command_Zero(isNullable, false);
                    if (typeName == (object)id179_FLD_DetA_Command_Zero) return Read96_FLD_DetA_Command_Zero(isNullable, false);
                    if (typeName == (object)id180_FLD_Command_RF_Plot) return Read93_FLD_Command_RF_Plot(isNullable, false);
                    if (typeName == (object)id181_FLD_DetB_Command_RF_Plot) return Read114_FLD_DetB_Command_RF_Plot(isNullable, false);
                    if (typeName == (object)id182_FLD_DetA_Command_RF_Plot) return Read94_FLD_DetA_Command_RF_Plot(isNullable, false);
                    if (typeName == (object)id183_FLD_Command_AnalogOutput2Range) return Read91_FLD_Command_AnalogOutput2Range(isNullable, false);
                    if (typeName == (object)id184_Item) return Read113_Item(isNullable, false);
                    if (typeName == (object)id185_Item) return Read92_Item(isNullable, false);
                    if (typeName == (object)id186_FLD_Command_AnalogOutput1Range) return Read89_FLD_Command_AnalogOutput1Range(isNullable, false);
                    if (typeName == (object)id187_Item) return Read112_Item(isNullable, false);
                    if (typeName == (object)id188_Item) return Read90_Item(isNullable, false);
                    if (typeName == (object)id189_FLD_Command_Sensitivity) return Read87_FLD_Command_Sensitivity(isNullable, false);
                    if (typeName == (object)id190_FLD_DetB_Command_Sensitivity) return Read111_FLD_DetB_Command_Sensitivity(isNullable, false);
                    if (typeName == (object)id191_FLD_DetA_Command_Sensitivity) return Read88_FLD_DetA_Command_Sensitivity(isNullable, false);
                    if (typeName == (object)id192_FLD_Command_Gain) return Read85_FLD_Command_Gain(isNullable, false);
                    if (typeName == (object)id193_FLD_DetB_Command_Gain) return Read110_FLD_DetB_Command_Gain(isNullable, false);
                    if (typeName == (object)id194_FLD_DetA_Command_Gain) return Read86_FLD_DetA_Command_Gain(isNullable, false);
                    if (typeName == (object)id195_Item) return Read83_Item(isNullable, false);
                    if (typeName == (object)id196_Item) return Read109_Item(isNullable, false);
                    if (typeName == (object)id197_Item) return Read84_Item(isNullable, false);
                    if (typeName == (object)id198_FLD_Command_Response) return Read81_FLD_Command_Response(isNullable, false);
                    if (typeName == (object)id199_FLD_DetB_Command_Response) return Read108_FLD_DetB_Command_Response(isNullable, false);
                    if (typeName == (object)id200_FLD_DetA_Command_Response) return Read82_FLD_DetA_Command_Response(isNullable, false);
                    if (typeName == (object)id201_FLD_Command_Lamp) return Read79_FLD_Command_Lamp(isNullable, false);
                    if (typeName == (object)id202_FLD_DetB_Command_Lamp) return Read107_FLD_DetB_Command_Lamp(isNullable, false);
                    if (typeName == (object)id203_FLD_DetA_Command_Lamp) return Read80_FLD_DetA_Command_Lamp(isNullable, false);
                    // The run of id_Item checks from id204 to id227 is matched by reference like
                    // every other line. When one of these readers is renamed or replaced, its id
                    // field and its Read call must be changed together.
                    if (typeName == (object)id204_Item) return Read77_Item(isNullable, false);
                    if (typeName == (object)id205_Item) return Read106_Item(isNullable, false);
                    if (typeName == (object)id206_Item) return Read78_Item(isNullable, false);
                    if (typeName == (object)id207_Item) return Read75_Item(isNullable, false);
                    if (typeName == (object)id208_Item) return Read105_Item(isNullable, false);
                    if (typeName == (object)id209_Item) return Read76_Item(isNullable, false);
                    if (typeName == (object)id210_Item) return Read73_Item(isNullable, false);
                    if (typeName == (object)id211_Item) return Read104_Item(isNullable, false);
                    if (typeName == (object)id212_Item) return Read74_Item(isNullable, false);
                    if (typeName == (object)id213_Item) return Read71_Item(isNullable, false);
                    if (typeName == (object)id214_Item) return Read103_Item(isNullable, false);
                    if (typeName == (object)id215_Item) return Read72_Item(isNullable, false);
                    if (typeName == (object)id216_Item) return Read69_Item(isNullable, false);
                    if (typeName == (object)id217_Item) return Read102_Item(isNullable, false);
                    if (typeName == (object)id218_Item) return Read70_Item(isNullable, false);
                    if (typeName == (object)id219_Item) return Read67_Item(isNullable, false);
                    if (typeName == (object)id220_Item) return Read101_Item(isNullable, false);
                    if (typeName == (object)id221_Item) return Read68_Item(isNullable, false);
                    if (typeName == (object)id222_Item) return Read65_Item(isNullable, false);
                    if (typeName == (object)id223_Item) return Read100_Item(isNullable, false);
                    if (typeName == (object)id224_Item) return Read66_Item(isNullable, false);
                    if (typeName == (object)id225_Item) return Read63_Item(isNullable, false);
                    if (typeName == (object)id226_Item) return Read99_Item(isNullable, false);
                    if (typeName == (object)id227_Item) return Read64_Item(isNullable, false);

                    // The integrated autosampler name and its three id_Item checks come first,
                    // then Autosampler_Command with its Spurge, Inject and Rinse forms.
                    if (typeName == (object)id228_Integrated_Autosampler_Command) return Read62_Integrated_Autosampler_Command(isNullable, false);
                    if (typeName == (object)id229_Item) return Read61_Item(isNullable, false);
                    if (typeName == (object)id230_Item) return Read60_Item(isNullable, false);
                    if (typeName == (object)id231_Item) return Read59_Item(isNullable, false);
                    if (typeName == (object)id232_Autosampler_Command) return Read58_Autosampler_Command(isNullable, false);
                    if (typeName == (object)id233_Autosampler_Command_Spurge) return Read57_Autosampler_Command_Spurge(isNullable, false);
                    if (typeName == (object)id234_Autosampler_Command_Inject) return Read56_Autosampler_Command_Inject(isNullable, false);
                    if (typeName == (object)id235_Autosampler_Command_Rinse) return Read55_Autosampler_Command_Rinse(isNullable, false);

                    // The integrated oven name and its helpers come first. Each Oven kind is then
                    // listed as base, OvenD, OvenC, OvenB, OvenA. Example: a typeName matching
                    // id243_OvenC_Command_ValveR_Position returns
                    // Read44_OvenC_Command_ValveR_Position(isNullable, false).
                    if (typeName == (object)id236_Integrated_Oven_Command) return Read54_Integrated_Oven_Command(isNullable, false);
                    if (typeName == (object)id237_Item) return Read53_Item(isNullable, false);
                    if (typeName == (object)id238_Integrated_Oven_Command_Off) return Read52_Integrated_Oven_Command_Off(isNullable, false);
                    if (typeName == (object)id239_Item) return Read51_Item(isNullable, false);
                    if (typeName == (object)id240_Oven_Command) return Read50_Oven_Command(isNullable, false);
                    if (typeName == (object)id241_Oven_Command_ValveR_Position) return Read33_Oven_Command_ValveR_Position(isNullable, false);
                    if (typeName == (object)id242_OvenD_Command_ValveR_Position) return Read49_OvenD_Command_ValveR_Position(isNullable, false);
                    if (typeName == (object)id243_OvenC_Command_ValveR_Position) return Read44_OvenC_Command_ValveR_Position(isNullable, false);
                    if (typeName == (object)id244_OvenB_Command_ValveR_Position) return Read39_OvenB_Command_ValveR_Position(isNullable, false);
                    if (typeName == (object)id245_OvenA_Command_ValveR_Position) return Read34_OvenA_Command_ValveR_Position(isNullable, false);
                    if (typeName == (object)id246_Oven_Command_ValveL_Position) return Read31_Oven_Command_ValveL_Position(isNullable, false);
                    if (typeName == (object)id247_OvenD_Command_ValveL_Position) return Read48_OvenD_Command_ValveL_Position(isNullable, false);
                    if (typeName == (object)id248_OvenC_Command_ValveL_Position) return Read43_OvenC_Command_ValveL_Position(isNullable, false);
                    if (typeName == (object)id249_OvenB_Command_ValveL_Position) return Read38_OvenB_Command_ValveL_Position(isNullable, false);
                    if (typeName == (object)id250_OvenA_Command_ValveL_Position) return Read32_OvenA_Command_ValveL_Position(isNullable, false);
                    if (typeName == (object)id251_Oven_Command_Off) return Read29_Oven_Command_Off(isNullable, false);
                    if (typeName == (object)id252_OvenD_Command_Off) return Read47_OvenD_Command_Off(isNullable, false);
                    if (typeName == (object)id253_OvenC_Command_Off) return Read42_OvenC_Command_Off(isNullable, false);
                    if (typeName == (object)id254_OvenB_Command_Off) return Read37_OvenB_Command_Off(isNullable, false);
                    if (typeName == (object)id255_OvenA_Command_Off) return Read30_OvenA_Command_Off(isNullable, false);
                    if (typeName == (object)id256_Oven_Command_LinearTemp) return Read27_Oven_Command_LinearTemp(isNullable, false);
                    if (typeName == (object)id257_OvenD_Command_LinearTemp) return Read46_OvenD_Command_LinearTemp(isNullable, false);
                    if (typeName == (object)id258_OvenC_Command_LinearTemp) return Read41_OvenC_Command_LinearTemp(isNullable, false);
                    if (typeName == (object)id259_OvenB_Command_LinearTemp) return Read36_OvenB_Command_LinearTemp(isNullable, false);
                    if (typeName == (object)id260_OvenA_Command_LinearTemp) return Read28_OvenA_Command_LinearTemp(isNullable, false);
                    if (typeName == (object)id261_Oven_Command_Temperature) return Read25_Oven_Command_Temperature(isNullable, false);
                    if (typeName == (object)id262_OvenD_Command_Temperature) return Read45_OvenD_Command_Temperature(isNullable, false);
                    if (typeName == (object)id263_OvenC_Command_Temperature) return Read40_OvenC_Command_Temperature(isNullable, false);
                    if (typeName == (object)id264_OvenB_Command_Temperature) return Read35_OvenB_Command_Temperature(isNullable, false);
                    if (typeName == (object)id265_OvenA_Command_Temperature) return Read26_OvenA_Command_Temperature(isNullable, false);

                    // The integrated pump command and its Port form come first, then Pump_Command
                    // and its solenoid valve forms. The unlettered SolenoidValve is checked before
                    // D, C, B and A.
                    if (typeName == (object)id266_Integrated_Pump_Command) return Read24_Integrated_Pump_Command(isNullable, false);
                    if (typeName == (object)id267_Item) return Read23_Item(isNullable, false);
                    if (typeName == (object)id268_Integrated_Pump_Command_Port) return Read22_Integrated_Pump_Command_Port(isNullable, false);
                    if (typeName == (object)id269_Item) return Read21_Item(isNullable, false);
                    if (typeName == (object)id270_Pump_Command) return Read20_Pump_Command(isNullable, false);
                    if (typeName == (object)id271_Pump_Command_SolenoidValve) return Read15_Pump_Command_SolenoidValve(isNullable, false);
                    if (typeName == (object)id272_Pump_Command_SolenoidValveD) return Read19_Pump_Command_SolenoidValveD(isNullable, false);
                    if (typeName == (object)id273_Pump_Command_SolenoidValveC) return Read18_Pump_Command_SolenoidValveC(isNullable, false);
                    if (typeName == (object)id274_Pump_Command_SolenoidValveB) return Read17_Pump_Command_SolenoidValveB(isNullable, false);
                    if (typeName == (object)id275_Pump_Command_SolenoidValveA) return Read16_Pump_Command_SolenoidValveA(isNullable, false);

                    // The Syscon names close the chain: the integrated form with three id_Item
                    // checks, then Syscon_Command with its Purge, Start, Event and Power forms.
                    if (typeName == (object)id276_Integrated_Syscon_Command) return Read14_Integrated_Syscon_Command(isNullable, false);
                    if (typeName == (object)id277_Item) return Read13_Item(isNullable, false);
                    if (typeName == (object)id278_Item) return Read12_Item(isNullable, false);
                    if (typeName == (object)id279_Item) return Read11_Item(isNullable, false);
                    if (typeName == (object)id280_Syscon_Command) return Read10_Syscon_Command(isNullable, false);
                    if (typeName == (object)id281_Syscon_Command_Purge) return Read9_Syscon_Command_Purge(isNullable, false);
                    if (typeName == (object)id282_Syscon_Command_Start) return Read8_Syscon_Command_Start(isNullable, false);
                    if (typeName == (object)id283_Syscon_Command_Event) return Read7_Syscon_Command_Event(isNullable, false);
                    if (typeName == (object)id284_Syscon_Command_Power) return Read6_Syscon_Command_Power(isNullable, false);

                    // Reached when the namespace matched but no name in the chain did. The
                    // exception reports the xsiType read from the element, so a command class left
                    // out of this list fails here instead of being read as CommandBase.
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // Reached when there was no xsi:type, when xsi:type named CommandBase itself, or when
            // checkType was false. Null comes back only if isNullable was true and ReadNull found
            // the nil marker.
            if (isNull) {
                return null;
            }
            // Any non-nil element that did not name a listed subtype ends here, because an
            // abstract CommandBase cannot be created. Such an element can only be read if it
            // carries an xsi:type that one of the checks above matches.
            throw CreateAbstractTypeException("CommandBase", "");
        }
    }
}

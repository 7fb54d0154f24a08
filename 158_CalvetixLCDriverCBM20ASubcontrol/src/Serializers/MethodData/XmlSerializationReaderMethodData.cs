/*
 * Reads an XML element that stands for an abstract command and returns the concrete command object
 * named by the element's xsi:type attribute. The one method shown reads the xsi:type and xsi:nil
 * information first. It then walks a long chain of name-and-namespace tests and hands the element
 * to the matching type-specific Read method, which continues from the same reader position.
 * Elements without a recognised derived type end in one of three ways: a null result for a nil
 * element, an unknown-type exception, or an abstract-type exception. Because this is a partial
 * class, the id fields and the Read methods it dispatches to live elsewhere in the same class.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml.Schema;

    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Returns a concrete CommandBase subclass instance, or null, for the element at the
        /// current reader position. isNullable controls whether an xsi:nil element is accepted as
        /// null. checkType controls whether xsi:type is looked at at all. When checkType is false,
        /// the dispatch block is skipped. The method can then only return null for a nil element,
        /// and otherwise throws the abstract-type exception. Callers that need a real command
        /// object must therefore pass checkType as true.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase Read206_CommandBase(bool isNullable, bool checkType) {
            // The xsi:type name is read only when type checking is requested. If checkType is
            // false, or the element carries no xsi:type attribute, xsiType stays null. A null
            // xsiType later falls into the empty branch instead of into the dispatch chain, so a
            // missing attribute is treated the same as naming CommandBase itself.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            // isNull stays false unless ReadNull is called and reports a nil element. So with
            // isNullable false, an element marked xsi:nil is not recognised as null here. Such an
            // element goes on through type dispatch like any other, and without a derived xsi:type
            // it ends in the abstract-type exception.
            bool isNull = false;
            // ReadNull runs before the dispatch chain, so the nil check happens once, on the
            // original element, before any derived reader is chosen. Its result is only acted on
            // after the chain. It matters only when no derived type matched, because every
            // matching branch returns from inside the chain.
            if (isNullable) isNull = ReadNull();
            // The type-dispatch block is entered only when checkType is true. Each derived reader
            // is called with checkType set to false, so it builds its own type without re-reading
            // xsi:type or dispatching again. This keeps a single element from being routed twice.
            if (checkType) {
            // Every test in this chain casts both sides to object, so it compares references, not
            // string contents. A match needs the exact same string instances for the name and for
            // the namespace, held in the id fields. All branches require the namespace held in
            // id2_Item. The first branch is left empty on purpose: a null xsiType, or one naming
            // CommandBase in that namespace, skips dispatch and drops to the null check below.
            // Each other branch returns at once, so the first matching name wins and branch order
            // decides among them. A name matching none of them reaches the final else and throws
            // the unknown-type exception. For example, an xsi:type whose name is the instance held
            // in id207_Pump_Command, in the id2_Item namespace, returns
            // Read18_Pump_Command(isNullable, false).
            if (xsiType == null || (((object)xsiType.Name == (object)id19_CommandBase) && ((object)xsiType.Namespace == (object)id2_Item))) {
            }
            else
                if (((object)xsiType.Name == (object)id20_Subcon_Command) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read205_Subcon_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)id21_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read199_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id22_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read200_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id23_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read197_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id24_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read198_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id25_Subcon_Command_ValveD_Position) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read195_Subcon_Command_ValveD_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)id26_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read204_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id27_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read196_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id28_Subcon_Command_ValveC_Position) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read193_Subcon_Command_ValveC_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)id29_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read203_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id30_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read194_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id31_Subcon_Command_ValveB_Position) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read191_Subcon_Command_ValveB_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)id32_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read202_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id33_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read192_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id34_Subcon_Command_ValveA_Position) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read189_Subcon_Command_ValveA_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)id35_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read201_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id36_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read190_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id37_RID_Command) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read188_RID_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)id38_RID_Command_Mark) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read176_RID_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)id39_RID_DetB_Command_Mark) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read187_RID_DetB_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)id40_RID_DetA_Command_Mark) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read177_RID_DetA_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)id41_RID_Command_Zero) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read174_RID_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)id42_RID_DetB_Command_Zero) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read186_RID_DetB_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)id43_RID_DetA_Command_Zero) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read175_RID_DetA_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)id44_RID_Command_PurgeEnd) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read172_RID_Command_PurgeEnd(isNullable, false);
                else if (((object)xsiType.Name == (object)id45_RID_DetB_Command_PurgeEnd) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read185_RID_DetB_Command_PurgeEnd(isNullable, false);
                else if (((object)xsiType.Name == (object)id46_RID_DetA_Command_PurgeEnd) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read173_RID_DetA_Command_PurgeEnd(isNullable, false);
                else if (((object)xsiType.Name == (object)id47_RID_Command_PurgeStart) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read170_RID_Command_PurgeStart(isNullable, false);
                else if (((object)xsiType.Name == (object)id48_RID_DetB_Command_PurgeStart) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read184_RID_DetB_Command_PurgeStart(isNullable, false);
                else if (((object)xsiType.Name == (object)id49_RID_DetA_Command_PurgeStart) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read171_RID_DetA_Command_PurgeStart(isNullable, false);
                else if (((object)xsiType.Name == (object)id50_RID_Command_Balance) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read168_RID_Command_Balance(isNullable, false);
                else if (((object)xsiType.Name == (object)id51_RID_DetB_Command_Balance) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read183_RID_DetB_Command_Balance(isNullable, false);
                else if (((object)xsiType.Name == (object)id52_RID_DetA_Command_Balance) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read169_RID_DetA_Command_Balance(isNullable, false);
                else if (((object)xsiType.Name == (object)id53_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read166_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id54_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read182_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id55_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read167_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id56_RID_Command_CellTemperature) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read164_RID_Command_CellTemperature(isNullable, false);
                else if (((object)xsiType.Name == (object)id57_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read181_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id58_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read165_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id59_RID_Command_ThresholdLevel) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read162_RID_Command_ThresholdLevel(isNullable, false);
                else if (((object)xsiType.Name == (object)id60_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read180_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id61_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read163_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id62_RID_Command_PolarityType) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read160_RID_Command_PolarityType(isNullable, false);
                else if (((object)xsiType.Name == (object)id63_RID_DetB_Command_PolarityType) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read179_RID_DetB_Command_PolarityType(isNullable, false);
                else if (((object)xsiType.Name == (object)id64_RID_DetA_Command_PolarityType) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read161_RID_DetA_Command_PolarityType(isNullable, false);
                else if (((object)xsiType.Name == (object)id65_RID_Command_Response) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read158_RID_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)id66_RID_DetB_Command_Response) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read178_RID_DetB_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)id67_RID_DetA_Command_Response) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read159_RID_DetA_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)id68_Integrated_UVD_Command) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read157_Integrated_UVD_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)id69_Integrated_UVD_Command_Zero) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read156_Integrated_UVD_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)id70_Integrated_UVD_Command_Waste) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read155_Integrated_UVD_Command_Waste(isNullable, false);
                else if (((object)xsiType.Name == (object)id71_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read154_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id72_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read153_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id73_Integrated_UVD_Command_Lamp) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read152_Integrated_UVD_Command_Lamp(isNullable, false);
                else if (((object)xsiType.Name == (object)id74_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read151_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id75_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read150_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id76_UVD_Command) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read149_UVD_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)id77_UVD_Command_Mark) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read136_UVD_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)id78_UVD_DetB_Command_Mark) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read148_UVD_DetB_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)id79_UVD_DetA_Command_Mark) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read137_UVD_DetA_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)id80_UVD_Command_Zero) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read134_UVD_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)id81_UVD_DetB_Command_Zero) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read147_UVD_DetB_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)id82_UVD_DetA_Command_Zero) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read135_UVD_DetA_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)id83_UVD_Command_SPD_Plot) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read132_UVD_Command_SPD_Plot(isNullable, false);
                else if (((object)xsiType.Name == (object)id84_UVD_DetB_Command_SPD_Plot) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read146_UVD_DetB_Command_SPD_Plot(isNullable, false);
                else if (((object)xsiType.Name == (object)id85_UVD_DetA_Command_SPD_Plot) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read133_UVD_DetA_Command_SPD_Plot(isNullable, false);
                else if (((object)xsiType.Name == (object)id86_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read130_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id87_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read145_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id88_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read131_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id89_UVD_Command_Waste) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read128_UVD_Command_Waste(isNullable, false);
                else if (((object)xsiType.Name == (object)id90_UVD_DetB_Command_Waste) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read144_UVD_DetB_Command_Waste(isNullable, false);
                else if (((object)xsiType.Name == (object)id91_UVD_DetA_Command_Waste) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read129_UVD_DetA_Command_Waste(isNullable, false);
                else if (((object)xsiType.Name == (object)id92_UVD_Command_CellTemperature) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read126_UVD_Command_CellTemperature(isNullable, false);
                else if (((object)xsiType.Name == (object)id93_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read143_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id94_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read127_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id95_UVD_Command_PolarityType) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read124_UVD_Command_PolarityType(isNullable, false);
                else if (((object)xsiType.Name == (object)id96_UVD_DetB_Command_PolarityType) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read142_UVD_DetB_Command_PolarityType(isNullable, false);
                else if (((object)xsiType.Name == (object)id97_UVD_DetA_Command_PolarityType) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read125_UVD_DetA_Command_PolarityType(isNullable, false);
                else if (((object)xsiType.Name == (object)id98_UVD_Command_Response) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read122_UVD_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)id99_UVD_DetB_Command_Response) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read141_UVD_DetB_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)id100_UVD_DetA_Command_Response) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read123_UVD_DetA_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)id101_UVD_Command_Lamp) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read120_UVD_Command_Lamp(isNullable, false);
                else if (((object)xsiType.Name == (object)id102_UVD_DetB_Command_Lamp) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read140_UVD_DetB_Command_Lamp(isNullable, false);
                else if (((object)xsiType.Name == (object)id103_UVD_DetA_Command_Lamp) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read121_UVD_DetA_Command_Lamp(isNullable, false);
                else if (((object)xsiType.Name == (object)id104_UVD_Command_Wavelength2) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read118_UVD_Command_Wavelength2(isNullable, false);
                else if (((object)xsiType.Name == (object)id105_UVD_DetB_Command_Wavelength2) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read139_UVD_DetB_Command_Wavelength2(isNullable, false);
                else if (((object)xsiType.Name == (object)id106_UVD_DetA_Command_Wavelength2) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read119_UVD_DetA_Command_Wavelength2(isNullable, false);
                else if (((object)xsiType.Name == (object)id107_UVD_Command_Wavelength1) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read116_UVD_Command_Wavelength1(isNullable, false);
                else if (((object)xsiType.Name == (object)id108_UVD_DetB_Command_Wavelength1) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read138_UVD_DetB_Command_Wavelength1(isNullable, false);
                else if (((object)xsiType.Name == (object)id109_UVD_DetA_Command_Wavelength1) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read117_UVD_DetA_Command_Wavelength1(isNullable, false);
                else if (((object)xsiType.Name == (object)id110_FLD_Command) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read115_FLD_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)id111_FLD_Command_Mark) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read95_FLD_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)id112_FLD_DetB_Command_Mark) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read114_FLD_DetB_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)id113_FLD_DetA_Command_Mark) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read96_FLD_DetA_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)id114_FLD_Command_Zero) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read93_FLD_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)id115_FLD_DetB_Command_Zero) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read113_FLD_DetB_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)id116_FLD_DetA_Command_Zero) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read94_FLD_DetA_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)id117_FLD_Command_RF_Plot) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read91_FLD_Command_RF_Plot(isNullable, false);
                else if (((object)xsiType.Name == (object)id118_FLD_DetB_Command_RF_Plot) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read112_FLD_DetB_Command_RF_Plot(isNullable, false);
                else if (((object)xsiType.Name == (object)id119_FLD_DetA_Command_RF_Plot) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read92_FLD_DetA_Command_RF_Plot(isNullable, false);
                else if (((object)xsiType.Name == (object)id120_FLD_Command_AnalogOutput2Range) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read89_FLD_Command_AnalogOutput2Range(isNullable, false);
                else if (((object)xsiType.Name == (object)id121_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read111_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id122_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read90_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id123_FLD_Command_AnalogOutput1Range) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read87_FLD_Command_AnalogOutput1Range(isNullable, false);
                else if (((object)xsiType.Name == (object)id124_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read110_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id125_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read88_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id126_FLD_Command_Sensitivity) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read85_FLD_Command_Sensitivity(isNullable, false);
                else if (((object)xsiType.Name == (object)id127_FLD_DetB_Command_Sensitivity) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read109_FLD_DetB_Command_Sensitivity(isNullable, false);
                else if (((object)xsiType.Name == (object)id128_FLD_DetA_Command_Sensitivity) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read86_FLD_DetA_Command_Sensitivity(isNullable, false);
                else if (((object)xsiType.Name == (object)id129_FLD_Command_Gain) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read83_FLD_Command_Gain(isNullable, false);
                else if (((object)xsiType.Name == (object)id130_FLD_DetB_Command_Gain) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read108_FLD_DetB_Command_Gain(isNullable, false);
                else if (((object)xsiType.Name == (object)id131_FLD_DetA_Command_Gain) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read84_FLD_DetA_Command_Gain(isNullable, false);
                else if (((object)xsiType.Name == (object)id132_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read81_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id133_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read107_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id134_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read82_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id135_FLD_Command_Response) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read79_FLD_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)id136_FLD_DetB_Command_Response) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read106_FLD_DetB_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)id137_FLD_DetA_Command_Response) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read80_FLD_DetA_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)id138_FLD_Command_Lamp) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read77_FLD_Command_Lamp(isNullable, false);
                else if (((object)xsiType.Name == (object)id139_FLD_DetB_Command_Lamp) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read105_FLD_DetB_Command_Lamp(isNullable, false);
                else if (((object)xsiType.Name == (object)id140_FLD_DetA_Command_Lamp) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read78_FLD_DetA_Command_Lamp(isNullable, false);
                else if (((object)xsiType.Name == (object)id141_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read75_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id142_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read104_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id143_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read76_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id144_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read73_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id145_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read103_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id146_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read74_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id147_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read71_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id148_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read102_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id149_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read72_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id150_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read69_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id151_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read101_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id152_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read70_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id153_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read67_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id154_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read100_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id155_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read68_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id156_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read65_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id157_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read99_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id158_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read66_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id159_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read63_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id160_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read98_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id161_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read64_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id162_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read61_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id163_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read97_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id164_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read62_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id165_Integrated_Autosampler_Command) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read60_Integrated_Autosampler_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)id166_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read59_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id167_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read58_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id168_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read57_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id169_Autosampler_Command) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read56_Autosampler_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)id170_Autosampler_Command_Spurge) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read55_Autosampler_Command_Spurge(isNullable, false);
                else if (((object)xsiType.Name == (object)id171_Autosampler_Command_Inject) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read54_Autosampler_Command_Inject(isNullable, false);
                else if (((object)xsiType.Name == (object)id172_Autosampler_Command_Rinse) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read53_Autosampler_Command_Rinse(isNullable, false);
                else if (((object)xsiType.Name == (object)id173_Integrated_Oven_Command) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read52_Integrated_Oven_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)id174_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read51_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id175_Integrated_Oven_Command_Off) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read50_Integrated_Oven_Command_Off(isNullable, false);
                else if (((object)xsiType.Name == (object)id176_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read49_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id177_Oven_Command) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read48_Oven_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)id178_Oven_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read31_Oven_Command_ValveR_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)id179_OvenD_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read47_OvenD_Command_ValveR_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)id180_OvenC_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read42_OvenC_Command_ValveR_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)id181_OvenB_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read37_OvenB_Command_ValveR_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)id182_OvenA_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read32_OvenA_Command_ValveR_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)id183_Oven_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read29_Oven_Command_ValveL_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)id184_OvenD_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read46_OvenD_Command_ValveL_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)id185_OvenC_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read41_OvenC_Command_ValveL_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)id186_OvenB_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read36_OvenB_Command_ValveL_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)id187_OvenA_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read30_OvenA_Command_ValveL_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)id188_Oven_Command_Off) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read27_Oven_Command_Off(isNullable, false);
                else if (((object)xsiType.Name == (object)id189_OvenD_Command_Off) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read45_OvenD_Command_Off(isNullable, false);
                else if (((object)xsiType.Name == (object)id190_OvenC_Command_Off) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read40_OvenC_Command_Off(isNullable, false);
                else if (((object)xsiType.Name == (object)id191_OvenB_Command_Off) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read35_OvenB_Command_Off(isNullable, false);
                else if (((object)xsiType.Name == (object)id192_OvenA_Command_Off) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read28_OvenA_Command_Off(isNullable, false);
                else if (((object)xsiType.Name == (object)id193_Oven_Command_LinearTemp) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read25_Oven_Command_LinearTemp(isNullable, false);
                else if (((object)xsiType.Name == (object)id194_OvenD_Command_LinearTemp) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read44_OvenD_Command_LinearTemp(isNullable, false);
                else if (((object)xsiType.Name == (object)id195_OvenC_Command_LinearTemp) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read39_OvenC_Command_LinearTemp(isNullable, false);
                else if (((object)xsiType.Name == (object)id196_OvenB_Command_LinearTemp) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read34_OvenB_Command_LinearTemp(isNullable, false);
                else if (((object)xsiType.Name == (object)id197_OvenA_Command_LinearTemp) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read26_OvenA_Command_LinearTemp(isNullable, false);
                else if (((object)xsiType.Name == (object)id198_Oven_Command_Temperature) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read23_Oven_Command_Temperature(isNullable, false);
                else if (((object)xsiType.Name == (object)id199_OvenD_Command_Temperature) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read43_OvenD_Command_Temperature(isNullable, false);
                else if (((object)xsiType.Name == (object)id200_OvenC_Command_Temperature) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read38_OvenC_Command_Temperature(isNullable, false);
                else if (((object)xsiType.Name == (object)id201_OvenB_Command_Temperature) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read33_OvenB_Command_Temperature(isNullable, false);
                else if (((object)xsiType.Name == (object)id202_OvenA_Command_Temperature) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read24_OvenA_Command_Temperature(isNullable, false);
                else if (((object)xsiType.Name == (object)id203_Integrated_Pump_Command) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read22_Integrated_Pump_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)id204_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read21_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id205_Integrated_Pump_Command_Port) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read20_Integrated_Pump_Command_Port(isNullable, false);
                else if (((object)xsiType.Name == (object)id206_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read19_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id207_Pump_Command) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read18_Pump_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)id208_Pump_Command_SolenoidValve) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read13_Pump_Command_SolenoidValve(isNullable, false);
                else if (((object)xsiType.Name == (object)id209_Pump_Command_SolenoidValveD) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read17_Pump_Command_SolenoidValveD(isNullable, false);
                else if (((object)xsiType.Name == (object)id210_Pump_Command_SolenoidValveC) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read16_Pump_Command_SolenoidValveC(isNullable, false);
                else if (((object)xsiType.Name == (object)id211_Pump_Command_SolenoidValveB) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read15_Pump_Command_SolenoidValveB(isNullable, false);
                else if (((object)xsiType.Name == (object)id212_Pump_Command_SolenoidValveA) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read14_Pump_Command_SolenoidValveA(isNullable, false);
                else if (((object)xsiType.Name == (object)id213_Integrated_Syscon_Command) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read12_Integrated_Syscon_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)id214_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read11_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id215_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read10_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id216_Item) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read9_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)id217_Syscon_Command) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read8_Syscon_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)id218_Syscon_Command_Purge) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read7_Syscon_Command_Purge(isNullable, false);
                else if (((object)xsiType.Name == (object)id219_Syscon_Command_Start) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read6_Syscon_Command_Start(isNullable, false);
                else if (((object)xsiType.Name == (object)id220_Syscon_Command_Event) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read5_Syscon_Command_Event(isNullable, false);
                else if (((object)xsiType.Name == (object)id221_Syscon_Command_Power) && ((object)xsiType.Namespace == (object)id2_Item))
                    return Read4_Syscon_Command_Power(isNullable, false);
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            // This line is reached only when no derived type was dispatched. That means checkType
            // was false, or xsiType was null, or xsiType named CommandBase. For example, with
            // isNullable true and checkType true, an element with xsi:nil="true" and no xsi:type
            // leaves xsiType null and isNull true, so the method returns null here. The same
            // element with isNullable false leaves isNull false and goes on to the throw below.
            if (isNull) return null;
            // CommandBase is reported as abstract, so no instance of it is built here. A non-nil
            // element with no derived xsi:type, or with the CommandBase type named directly,
            // always ends in this exception. For example, an element without any xsi:type read
            // with checkType true and isNullable false passes the empty branch and skips the null
            // return. It throws here, and the exception names CommandBase as the type that could
            // not be created.
            throw CreateAbstractTypeException("CommandBase", "");
        }
    }
}

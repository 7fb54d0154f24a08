/*
 * Reads an XML element that stands for an abstract CommandBase and turns it into an object of the
 * command type that the element names. It uses the System.Xml.Serialization.XmlSerializationReader
 * base class to read the element's xsi:type and xsi:nil markers. The xsi:type name and namespace
 * are checked against a long chain of string fields, one derived command type after another. The
 * first match hands the element to the Read method for that type, with type checking switched off
 * so the element is not checked a second time. If no derived type is named, the method can only
 * return null for a nil element or throw, because CommandBase itself is never built.
 */
namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Returns an object for the derived command that the element's xsi:type names, null for a
        /// nil element, or throws. isNullable lets the element be nil and is passed on unchanged to
        /// the chosen reader. checkType turns the xsi:type dispatch on; when it is false, no Read
        /// method is called and no object is built. With checkType false, the method returns null
        /// if the element is nil and isNullable is true, and otherwise throws the abstract-type
        /// exception. The result of each derived reader is returned directly, so it must be
        /// assignable to CommandBase.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase Read206_CommandBase(bool isNullable, bool checkType) {
            // The xsi:type is read only when the caller asks for type checking. Otherwise xsiType
            // stays null, and the dispatch block below is skipped anyway because it is guarded by
            // the same flag. A null xsiType also stands for an element that has no xsi:type
            // attribute, and the first test of the chain handles that case.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            // isNull defaults to false, so an element read with isNullable false is never treated
            // as nil, even if it carries an xsi:nil marker. In that case the method can only
            // dispatch to a derived reader or throw.
            bool isNull = false;
            // ReadNull from the base reader reports whether the element is marked xsi:nil. Its
            // result is used only at the end of the method, after the dispatch chain has found no
            // derived type. If a derived type does match, that type's reader is called with the
            // same isNullable value, and the isNull computed here is not used.
            if (isNullable) isNull = this.ReadNull();
            // Dispatch on xsi:type happens only inside this block, and the branches are tested in
            // order, so the first branch whose name and namespace both match wins. Each derived
            // branch compares the namespace with the same id2_Item field. A type name that matches
            // but comes with a different namespace therefore matches nothing and ends in the
            // unknown-type exception. The final else throws only from inside this block, so a call
            // with checkType false can never reach it.
            if (checkType) {
            // The cast to object makes the null test a plain reference check rather than
            // XmlQualifiedName's overloaded equality. This branch has an empty body. A missing
            // xsi:type, or one that names CommandBase itself in the id2_Item namespace, falls out
            // of the whole block to the nil check below. For example, an element with no xsi:type
            // and xsi:nil="true", read with isNullable true, returns null. The same element
            // without the nil marker reaches the abstract-type exception instead. Each else-if
            // after this calls its reader with checkType false, so that reader takes the type as
            // already settled. For example, the name in id179_Oven_Command with the namespace in
            // id2_Item calls Read48_Oven_Command(isNullable, false).
            if (((object)(xsiType) == null) || ((xsiType.Name == this.id21_CommandBase) && (xsiType.Namespace == this.id2_Item))) {
            }
            else if ((xsiType.Name == this.id22_Subcon_Command) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read205_Subcon_Command(isNullable, false);
            else if ((xsiType.Name == this.id23_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read199_Item(isNullable, false);
            else if ((xsiType.Name == this.id24_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read200_Item(isNullable, false);
            else if ((xsiType.Name == this.id25_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read197_Item(isNullable, false);
            else if ((xsiType.Name == this.id26_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read198_Item(isNullable, false);
            else if ((xsiType.Name == this.id27_Subcon_Command_ValveD_Position) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read195_Subcon_Command_ValveD_Position(isNullable, false);
            else if ((xsiType.Name == this.id28_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read204_Item(isNullable, false);
            else if ((xsiType.Name == this.id29_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read196_Item(isNullable, false);
            else if ((xsiType.Name == this.id30_Subcon_Command_ValveC_Position) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read193_Subcon_Command_ValveC_Position(isNullable, false);
            else if ((xsiType.Name == this.id31_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read203_Item(isNullable, false);
            else if ((xsiType.Name == this.id32_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read194_Item(isNullable, false);
            else if ((xsiType.Name == this.id33_Subcon_Command_ValveB_Position) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read191_Subcon_Command_ValveB_Position(isNullable, false);
            else if ((xsiType.Name == this.id34_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read202_Item(isNullable, false);
            else if ((xsiType.Name == this.id35_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read192_Item(isNullable, false);
            else if ((xsiType.Name == this.id36_Subcon_Command_ValveA_Position) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read189_Subcon_Command_ValveA_Position(isNullable, false);
            else if ((xsiType.Name == this.id37_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read201_Item(isNullable, false);
            else if ((xsiType.Name == this.id38_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read190_Item(isNullable, false);
            else if ((xsiType.Name == this.id39_RID_Command) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read188_RID_Command(isNullable, false);
            else if ((xsiType.Name == this.id40_RID_Command_Mark) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read176_RID_Command_Mark(isNullable, false);
            else if ((xsiType.Name == this.id41_RID_DetB_Command_Mark) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read187_RID_DetB_Command_Mark(isNullable, false);
            else if ((xsiType.Name == this.id42_RID_DetA_Command_Mark) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read177_RID_DetA_Command_Mark(isNullable, false);
            else if ((xsiType.Name == this.id43_RID_Command_Zero) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read174_RID_Command_Zero(isNullable, false);
            else if ((xsiType.Name == this.id44_RID_DetB_Command_Zero) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read186_RID_DetB_Command_Zero(isNullable, false);
            else if ((xsiType.Name == this.id45_RID_DetA_Command_Zero) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read175_RID_DetA_Command_Zero(isNullable, false);
            else if ((xsiType.Name == this.id46_RID_Command_PurgeEnd) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read172_RID_Command_PurgeEnd(isNullable, false);
            else if ((xsiType.Name == this.id47_RID_DetB_Command_PurgeEnd) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read185_RID_DetB_Command_PurgeEnd(isNullable, false);
            else if ((xsiType.Name == this.id48_RID_DetA_Command_PurgeEnd) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read173_RID_DetA_Command_PurgeEnd(isNullable, false);
            else if ((xsiType.Name == this.id49_RID_Command_PurgeStart) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read170_RID_Command_PurgeStart(isNullable, false);
            else if ((xsiType.Name == this.id50_RID_DetB_Command_PurgeStart) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read184_RID_DetB_Command_PurgeStart(isNullable, false);
            else if ((xsiType.Name == this.id51_RID_DetA_Command_PurgeStart) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read171_RID_DetA_Command_PurgeStart(isNullable, false);
            else if ((xsiType.Name == this.id52_RID_Command_Balance) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read168_RID_Command_Balance(isNullable, false);
            else if ((xsiType.Name == this.id53_RID_DetB_Command_Balance) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read183_RID_DetB_Command_Balance(isNullable, false);
            else if ((xsiType.Name == this.id54_RID_DetA_Command_Balance) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read169_RID_DetA_Command_Balance(isNullable, false);
            else if ((xsiType.Name == this.id55_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read166_Item(isNullable, false);
            else if ((xsiType.Name == this.id56_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read182_Item(isNullable, false);
            else if ((xsiType.Name == this.id57_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read167_Item(isNullable, false);
            else if ((xsiType.Name == this.id58_RID_Command_CellTemperature) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read164_RID_Command_CellTemperature(isNullable, false);
            else if ((xsiType.Name == this.id59_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read181_Item(isNullable, false);
            else if ((xsiType.Name == this.id60_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read165_Item(isNullable, false);
            else if ((xsiType.Name == this.id61_RID_Command_ThresholdLevel) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read162_RID_Command_ThresholdLevel(isNullable, false);
            else if ((xsiType.Name == this.id62_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read180_Item(isNullable, false);
            else if ((xsiType.Name == this.id63_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read163_Item(isNullable, false);
            else if ((xsiType.Name == this.id64_RID_Command_PolarityType) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read160_RID_Command_PolarityType(isNullable, false);
            else if ((xsiType.Name == this.id65_RID_DetB_Command_PolarityType) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read179_RID_DetB_Command_PolarityType(isNullable, false);
            else if ((xsiType.Name == this.id66_RID_DetA_Command_PolarityType) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read161_RID_DetA_Command_PolarityType(isNullable, false);
            else if ((xsiType.Name == this.id67_RID_Command_Response) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read158_RID_Command_Response(isNullable, false);
            else if ((xsiType.Name == this.id68_RID_DetB_Command_Response) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read178_RID_DetB_Command_Response(isNullable, false);
            else if ((xsiType.Name == this.id69_RID_DetA_Command_Response) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read159_RID_DetA_Command_Response(isNullable, false);
            else if ((xsiType.Name == this.id70_Integrated_UVD_Command) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read157_Integrated_UVD_Command(isNullable, false);
            else if ((xsiType.Name == this.id71_Integrated_UVD_Command_Zero) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read156_Integrated_UVD_Command_Zero(isNullable, false);
            else if ((xsiType.Name == this.id72_Integrated_UVD_Command_Waste) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read155_Integrated_UVD_Command_Waste(isNullable, false);
            else if ((xsiType.Name == this.id73_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read154_Item(isNullable, false);
            else if ((xsiType.Name == this.id74_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read153_Item(isNullable, false);
            else if ((xsiType.Name == this.id75_Integrated_UVD_Command_Lamp) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read152_Integrated_UVD_Command_Lamp(isNullable, false);
            else if ((xsiType.Name == this.id76_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read151_Item(isNullable, false);
            else if ((xsiType.Name == this.id77_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read150_Item(isNullable, false);
            else if ((xsiType.Name == this.id78_UVD_Command) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read149_UVD_Command(isNullable, false);
            else if ((xsiType.Name == this.id79_UVD_Command_Mark) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read136_UVD_Command_Mark(isNullable, false);
            else if ((xsiType.Name == this.id80_UVD_DetB_Command_Mark) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read148_UVD_DetB_Command_Mark(isNullable, false);
            else if ((xsiType.Name == this.id81_UVD_DetA_Command_Mark) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read137_UVD_DetA_Command_Mark(isNullable, false);
            else if ((xsiType.Name == this.id82_UVD_Command_Zero) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read134_UVD_Command_Zero(isNullable, false);
            else if ((xsiType.Name == this.id83_UVD_DetB_Command_Zero) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read147_UVD_DetB_Command_Zero(isNullable, false);
            else if ((xsiType.Name == this.id84_UVD_DetA_Command_Zero) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read135_UVD_DetA_Command_Zero(isNullable, false);
            else if ((xsiType.Name == this.id85_UVD_Command_SPD_Plot) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read132_UVD_Command_SPD_Plot(isNullable, false);
            else if ((xsiType.Name == this.id86_UVD_DetB_Command_SPD_Plot) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read146_UVD_DetB_Command_SPD_Plot(isNullable, false);
            else if ((xsiType.Name == this.id87_UVD_DetA_Command_SPD_Plot) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read133_UVD_DetA_Command_SPD_Plot(isNullable, false);
            else if ((xsiType.Name == this.id88_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read130_Item(isNullable, false);
            else if ((xsiType.Name == this.id89_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read145_Item(isNullable, false);
            else if ((xsiType.Name == this.id90_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read131_Item(isNullable, false);
            else if ((xsiType.Name == this.id91_UVD_Command_Waste) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read128_UVD_Command_Waste(isNullable, false);
            else if ((xsiType.Name == this.id92_UVD_DetB_Command_Waste) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read144_UVD_DetB_Command_Waste(isNullable, false);
            else if ((xsiType.Name == this.id93_UVD_DetA_Command_Waste) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read129_UVD_DetA_Command_Waste(isNullable, false);
            else if ((xsiType.Name == this.id94_UVD_Command_CellTemperature) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read126_UVD_Command_CellTemperature(isNullable, false);
            else if ((xsiType.Name == this.id95_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read143_Item(isNullable, false);
            else if ((xsiType.Name == this.id96_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read127_Item(isNullable, false);
            else if ((xsiType.Name == this.id97_UVD_Command_PolarityType) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read124_UVD_Command_PolarityType(isNullable, false);
            else if ((xsiType.Name == this.id98_UVD_DetB_Command_PolarityType) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read142_UVD_DetB_Command_PolarityType(isNullable, false);
            else if ((xsiType.Name == this.id99_UVD_DetA_Command_PolarityType) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read125_UVD_DetA_Command_PolarityType(isNullable, false);
            else if ((xsiType.Name == this.id100_UVD_Command_Response) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read122_UVD_Command_Response(isNullable, false);
            else if ((xsiType.Name == this.id101_UVD_DetB_Command_Response) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read141_UVD_DetB_Command_Response(isNullable, false);
            else if ((xsiType.Name == this.id102_UVD_DetA_Command_Response) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read123_UVD_DetA_Command_Response(isNullable, false);
            else if ((xsiType.Name == this.id103_UVD_Command_Lamp) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read120_UVD_Command_Lamp(isNullable, false);
            else if ((xsiType.Name == this.id104_UVD_DetB_Command_Lamp) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read140_UVD_DetB_Command_Lamp(isNullable, false);
            else if ((xsiType.Name == this.id105_UVD_DetA_Command_Lamp) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read121_UVD_DetA_Command_Lamp(isNullable, false);
            else if ((xsiType.Name == this.id106_UVD_Command_Wavelength2) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read118_UVD_Command_Wavelength2(isNullable, false);
            else if ((xsiType.Name == this.id107_UVD_DetB_Command_Wavelength2) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read139_UVD_DetB_Command_Wavelength2(isNullable, false);
            else if ((xsiType.Name == this.id108_UVD_DetA_Command_Wavelength2) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read119_UVD_DetA_Command_Wavelength2(isNullable, false);
            else if ((xsiType.Name == this.id109_UVD_Command_Wavelength1) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read116_UVD_Command_Wavelength1(isNullable, false);
            else if ((xsiType.Name == this.id110_UVD_DetB_Command_Wavelength1) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read138_UVD_DetB_Command_Wavelength1(isNullable, false);
            else if ((xsiType.Name == this.id111_UVD_DetA_Command_Wavelength1) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read117_UVD_DetA_Command_Wavelength1(isNullable, false);
            else if ((xsiType.Name == this.id112_FLD_Command) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read115_FLD_Command(isNullable, false);
            else if ((xsiType.Name == this.id113_FLD_Command_Mark) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read95_FLD_Command_Mark(isNullable, false);
            else if ((xsiType.Name == this.id114_FLD_DetB_Command_Mark) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read114_FLD_DetB_Command_Mark(isNullable, false);
            else if ((xsiType.Name == this.id115_FLD_DetA_Command_Mark) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read96_FLD_DetA_Command_Mark(isNullable, false);
            else if ((xsiType.Name == this.id116_FLD_Command_Zero) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read93_FLD_Command_Zero(isNullable, false);
            else if ((xsiType.Name == this.id117_FLD_DetB_Command_Zero) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read113_FLD_DetB_Command_Zero(isNullable, false);
            else if ((xsiType.Name == this.id118_FLD_DetA_Command_Zero) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read94_FLD_DetA_Command_Zero(isNullable, false);
            else if ((xsiType.Name == this.id119_FLD_Command_RF_Plot) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read91_FLD_Command_RF_Plot(isNullable, false);
            else if ((xsiType.Name == this.id120_FLD_DetB_Command_RF_Plot) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read112_FLD_DetB_Command_RF_Plot(isNullable, false);
            else if ((xsiType.Name == this.id121_FLD_DetA_Command_RF_Plot) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read92_FLD_DetA_Command_RF_Plot(isNullable, false);
            else if ((xsiType.Name == this.id122_FLD_Command_AnalogOutput2Range) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read89_FLD_Command_AnalogOutput2Range(isNullable, false);
            else if ((xsiType.Name == this.id123_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read111_Item(isNullable, false);
            else if ((xsiType.Name == this.id124_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read90_Item(isNullable, false);
            else if ((xsiType.Name == this.id125_FLD_Command_AnalogOutput1Range) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read87_FLD_Command_AnalogOutput1Range(isNullable, false);
            else if ((xsiType.Name == this.id126_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read110_Item(isNullable, false);
            else if ((xsiType.Name == this.id127_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read88_Item(isNullable, false);
            else if ((xsiType.Name == this.id128_FLD_Command_Sensitivity) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read85_FLD_Command_Sensitivity(isNullable, false);
            else if ((xsiType.Name == this.id129_FLD_DetB_Command_Sensitivity) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read109_FLD_DetB_Command_Sensitivity(isNullable, false);
            else if ((xsiType.Name == this.id130_FLD_DetA_Command_Sensitivity) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read86_FLD_DetA_Command_Sensitivity(isNullable, false);
            else if ((xsiType.Name == this.id131_FLD_Command_Gain) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read83_FLD_Command_Gain(isNullable, false);
            else if ((xsiType.Name == this.id132_FLD_DetB_Command_Gain) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read108_FLD_DetB_Command_Gain(isNullable, false);
            else if ((xsiType.Name == this.id133_FLD_DetA_Command_Gain) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read84_FLD_DetA_Command_Gain(isNullable, false);
            else if ((xsiType.Name == this.id134_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read81_Item(isNullable, false);
            else if ((xsiType.Name == this.id135_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read107_Item(isNullable, false);
            else if ((xsiType.Name == this.id136_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read82_Item(isNullable, false);
            else if ((xsiType.Name == this.id137_FLD_Command_Response) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read79_FLD_Command_Response(isNullable, false);
            else if ((xsiType.Name == this.id138_FLD_DetB_Command_Response) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read106_FLD_DetB_Command_Response(isNullable, false);
            else if ((xsiType.Name == this.id139_FLD_DetA_Command_Response) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read80_FLD_DetA_Command_Response(isNullable, false);
            else if ((xsiType.Name == this.id140_FLD_Command_Lamp) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read77_FLD_Command_Lamp(isNullable, false);
            else if ((xsiType.Name == this.id141_FLD_DetB_Command_Lamp) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read105_FLD_DetB_Command_Lamp(isNullable, false);
            else if ((xsiType.Name == this.id142_FLD_DetA_Command_Lamp) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read78_FLD_DetA_Command_Lamp(isNullable, false);
            else if ((xsiType.Name == this.id143_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read75_Item(isNullable, false);
            else if ((xsiType.Name == this.id144_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read104_Item(isNullable, false);
            else if ((xsiType.Name == this.id145_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read76_Item(isNullable, false);
            else if ((xsiType.Name == this.id146_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read73_Item(isNullable, false);
            else if ((xsiType.Name == this.id147_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read103_Item(isNullable, false);
            else if ((xsiType.Name == this.id148_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read74_Item(isNullable, false);
            else if ((xsiType.Name == this.id149_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read71_Item(isNullable, false);
            else if ((xsiType.Name == this.id150_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read102_Item(isNullable, false);
            else if ((xsiType.Name == this.id151_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read72_Item(isNullable, false);
            else if ((xsiType.Name == this.id152_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read69_Item(isNullable, false);
            else if ((xsiType.Name == this.id153_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read101_Item(isNullable, false);
            else if ((xsiType.Name == this.id154_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read70_Item(isNullable, false);
            else if ((xsiType.Name == this.id155_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read67_Item(isNullable, false);
            else if ((xsiType.Name == this.id156_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read100_Item(isNullable, false);
            else if ((xsiType.Name == this.id157_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read68_Item(isNullable, false);
            else if ((xsiType.Name == this.id158_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read65_Item(isNullable, false);
            else if ((xsiType.Name == this.id159_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read99_Item(isNullable, false);
            else if ((xsiType.Name == this.id160_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read66_Item(isNullable, false);
            else if ((xsiType.Name == this.id161_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read63_Item(isNullable, false);
            else if ((xsiType.Name == this.id162_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read98_Item(isNullable, false);
            else if ((xsiType.Name == this.id163_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read64_Item(isNullable, false);
            else if ((xsiType.Name == this.id164_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read61_Item(isNullable, false);
            else if ((xsiType.Name == this.id165_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read97_Item(isNullable, false);
            else if ((xsiType.Name == this.id166_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read62_Item(isNullable, false);
            else if ((xsiType.Name == this.id167_Integrated_Autosampler_Command) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read60_Integrated_Autosampler_Command(isNullable, false);
            else if ((xsiType.Name == this.id168_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read59_Item(isNullable, false);
            else if ((xsiType.Name == this.id169_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read58_Item(isNullable, false);
            else if ((xsiType.Name == this.id170_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read57_Item(isNullable, false);
            else if ((xsiType.Name == this.id171_Autosampler_Command) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read56_Autosampler_Command(isNullable, false);
            else if ((xsiType.Name == this.id172_Autosampler_Command_Spurge) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read55_Autosampler_Command_Spurge(isNullable, false);
            else if ((xsiType.Name == this.id173_Autosampler_Command_Inject) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read54_Autosampler_Command_Inject(isNullable, false);
            else if ((xsiType.Name == this.id174_Autosampler_Command_Rinse) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read53_Autosampler_Command_Rinse(isNullable, false);
            else if ((xsiType.Name == this.id175_Integrated_Oven_Command) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read52_Integrated_Oven_Command(isNullable, false);
            else if ((xsiType.Name == this.id176_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read51_Item(isNullable, false);
            else if ((xsiType.Name == this.id177_Integrated_Oven_Command_Off) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read50_Integrated_Oven_Command_Off(isNullable, false);
            else if ((xsiType.Name == this.id178_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read49_Item(isNullable, false);
            else if ((xsiType.Name == this.id179_Oven_Command) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read48_Oven_Command(isNullable, false);
            else if ((xsiType.Name == this.id180_Oven_Command_ValveR_Position) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read31_Oven_Command_ValveR_Position(isNullable, false);
            else if ((xsiType.Name == this.id181_OvenD_Command_ValveR_Position) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read47_OvenD_Command_ValveR_Position(isNullable, false);
            else if ((xsiType.Name == this.id182_OvenC_Command_ValveR_Position) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read42_OvenC_Command_ValveR_Position(isNullable, false);
            else if ((xsiType.Name == this.id183_OvenB_Command_ValveR_Position) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read37_OvenB_Command_ValveR_Position(isNullable, false);
            else if ((xsiType.Name == this.id184_OvenA_Command_ValveR_Position) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read32_OvenA_Command_ValveR_Position(isNullable, false);
            else if ((xsiType.Name == this.id185_Oven_Command_ValveL_Position) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read29_Oven_Command_ValveL_Position(isNullable, false);
            else if ((xsiType.Name == this.id186_OvenD_Command_ValveL_Position) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read46_OvenD_Command_ValveL_Position(isNullable, false);
            else if ((xsiType.Name == this.id187_OvenC_Command_ValveL_Position) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read41_OvenC_Command_ValveL_Position(isNullable, false);
            else if ((xsiType.Name == this.id188_OvenB_Command_ValveL_Position) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read36_OvenB_Command_ValveL_Position(isNullable, false);
            else if ((xsiType.Name == this.id189_OvenA_Command_ValveL_Position) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read30_OvenA_Command_ValveL_Position(isNullable, false);
            else if ((xsiType.Name == this.id190_Oven_Command_Off) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read27_Oven_Command_Off(isNullable, false);
            else if ((xsiType.Name == this.id191_OvenD_Command_Off) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read45_OvenD_Command_Off(isNullable, false);
            else if ((xsiType.Name == this.id192_OvenC_Command_Off) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read40_OvenC_Command_Off(isNullable, false);
            else if ((xsiType.Name == this.id193_OvenB_Command_Off) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read35_OvenB_Command_Off(isNullable, false);
            else if ((xsiType.Name == this.id194_OvenA_Command_Off) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read28_OvenA_Command_Off(isNullable, false);
            else if ((xsiType.Name == this.id195_Oven_Command_LinearTemp) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read25_Oven_Command_LinearTemp(isNullable, false);
            else if ((xsiType.Name == this.id196_OvenD_Command_LinearTemp) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read44_OvenD_Command_LinearTemp(isNullable, false);
            else if ((xsiType.Name == this.id197_OvenC_Command_LinearTemp) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read39_OvenC_Command_LinearTemp(isNullable, false);
            else if ((xsiType.Name == this.id198_OvenB_Command_LinearTemp) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read34_OvenB_Command_LinearTemp(isNullable, false);
            else if ((xsiType.Name == this.id199_OvenA_Command_LinearTemp) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read26_OvenA_Command_LinearTemp(isNullable, false);
            else if ((xsiType.Name == this.id200_Oven_Command_Temperature) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read23_Oven_Command_Temperature(isNullable, false);
            else if ((xsiType.Name == this.id201_OvenD_Command_Temperature) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read43_OvenD_Command_Temperature(isNullable, false);
            else if ((xsiType.Name == this.id202_OvenC_Command_Temperature) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read38_OvenC_Command_Temperature(isNullable, false);
            else if ((xsiType.Name == this.id203_OvenB_Command_Temperature) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read33_OvenB_Command_Temperature(isNullable, false);
            else if ((xsiType.Name == this.id204_OvenA_Command_Temperature) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read24_OvenA_Command_Temperature(isNullable, false);
            else if ((xsiType.Name == this.id205_Integrated_Pump_Command) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read22_Integrated_Pump_Command(isNullable, false);
            else if ((xsiType.Name == this.id206_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read21_Item(isNullable, false);
            else if ((xsiType.Name == this.id207_Integrated_Pump_Command_Port) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read20_Integrated_Pump_Command_Port(isNullable, false);
            else if ((xsiType.Name == this.id208_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read19_Item(isNullable, false);
            else if ((xsiType.Name == this.id209_Pump_Command) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read18_Pump_Command(isNullable, false);
            else if ((xsiType.Name == this.id210_Pump_Command_SolenoidValve) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read13_Pump_Command_SolenoidValve(isNullable, false);
            else if ((xsiType.Name == this.id211_Pump_Command_SolenoidValveD) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read17_Pump_Command_SolenoidValveD(isNullable, false);
            else if ((xsiType.Name == this.id212_Pump_Command_SolenoidValveC) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read16_Pump_Command_SolenoidValveC(isNullable, false);
            else if ((xsiType.Name == this.id213_Pump_Command_SolenoidValveB) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read15_Pump_Command_SolenoidValveB(isNullable, false);
            else if ((xsiType.Name == this.id214_Pump_Command_SolenoidValveA) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read14_Pump_Command_SolenoidValveA(isNullable, false);
            else if ((xsiType.Name == this.id215_Integrated_Syscon_Command) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read12_Integrated_Syscon_Command(isNullable, false);
            else if ((xsiType.Name == this.id216_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read11_Item(isNullable, false);
            else if ((xsiType.Name == this.id217_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read10_Item(isNullable, false);
            else if ((xsiType.Name == this.id218_Item) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read9_Item(isNullable, false);
            else if ((xsiType.Name == this.id219_Syscon_Command) && (xsiType.Namespace == this.id2_Item))
                return this.Read8_Syscon_Command(isNullable, false);
            else if ((xsiType.Name == this.id220_Syscon_Command_Purge) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read7_Syscon_Command_Purge(isNullable, false);
            else if ((xsiType.Name == this.id221_Syscon_Command_Start) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read6_Syscon_Command_Start(isNullable, false);
            else if ((xsiType.Name == this.id222_Syscon_Command_Event) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read5_Syscon_Command_Event(isNullable, false);
            else if ((xsiType.Name == this.id223_Syscon_Command_Power) && (xsiType.Namespace == this.id2_Item)) 
                return this.Read4_Syscon_Command_Power(isNullable, false);
            else 
                throw this.CreateUnknownTypeException(xsiType);
            }
            // This line is reached when type checking is off, when xsi:type is missing, or when
            // xsi:type names CommandBase itself. A nil element then yields null, which is the only
            // way this method returns without building an object.
            if (isNull) return null;
            // A non-nil element that names no derived type cannot be read, because no object of
            // CommandBase itself is created. The base reader builds the exception that is thrown
            // here. The caller then gets an error rather than an empty command, both for a missing
            // xsi:type and for calls made with checkType false.
            throw this.CreateAbstractTypeException("CommandBase", "");
        }
    }
}

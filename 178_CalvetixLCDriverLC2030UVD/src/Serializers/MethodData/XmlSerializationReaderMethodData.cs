/*
 * Reads the XML element at the reader's current position as a CommandBase object. It does this by
 * looking at the element's xsi:type attribute and passing the read on to the matching
 * type-specific reader method of this same partial class. The one method shown is a dispatcher. It
 * reads the type name and, if allowed, the nil marker, then compares the type's name and namespace
 * by reference against name fields held on the reader. When one matches, it calls the reader for
 * that type. Callers decide, through isNullable, whether xsi:nil is honoured and, through
 * checkType, whether xsi:type is looked at at all. If the type is not recognised, or no usable
 * type is given, the method throws instead of returning a value.
 */
namespace Calvetix.LCDriver.LC2030.UVD.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    /// <summary>
    /// This类是自定义生成的读取器XML。所以不要修改这个类。如果你这样做,如果类被重新生成,你的修改将会丢失。
    /// </summary>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Returns one of three things. When xsi:type names a recognised type, it returns whatever
        /// that type's reader method returns. When the element is nil and no recognised type
        /// redirected the read, it returns null. In every other case it throws. Worked case:
        /// checkType is true, isNullable is true, and the element has xsi:nil="true" but no
        /// xsi:type. Then xsiType is null and isNull becomes true, so the dispatch block is skipped
        /// and the method returns null at the end.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase Read209_CommandBase(bool isNullable, bool checkType) {
            // The xsi:type lookup runs only when checkType is true. When checkType is false,
            // xsiType stays null, so the dispatch block below can never run and control goes
            // straight to the null check at the end. Every call in the dispatch below passes false
            // for checkType, because the concrete type has already been chosen here.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            // isNull starts as false, so when the caller does not allow null, an xsi:nil marker on
            // the element can never make the method return null at the end.
            bool isNull = false;
            // ReadNull, from the XmlSerializationReader base class, tests the current element for
            // xsi:nil. It is called only when the caller allows null. Its result is used only on
            // the fall-through path at the end of the method. A nil element that also carries a
            // recognised xsi:type is still handed to that type's reader, together with the same
            // isNullable flag.
            if (isNullable) isNull = this.ReadNull();
            // Dispatch happens only when type checking was requested and the element actually has
            // an xsi:type attribute. If the attribute is missing, control skips to the end, where
            // only a nil element avoids the exception. So an untyped, non-nil element can never be
            // read through this method.
            if (checkType && !(xsiType == null)) {
                // The outer test is true for any xsi:type other than CommandBase itself in the
                // expected namespace id2_Item. If the type is exactly CommandBase there, the whole
                // chain is skipped and control reaches the end. The casts to object make every
                // comparison a reference comparison, not a text comparison. A name matches only
                // when it is the very same string instance as the field it is compared with. The
                // tests run top to bottom and the first match wins. Each test also requires the
                // namespace to match id2_Item, so a known name in another namespace reaches the
                // final else, which throws CreateUnknownTypeException with the qualified name.
                if ((object)(xsiType.Name) != (object)(this.id32_CommandBase) || (object)(xsiType.Namespace) != (object)(this.id2_Item))
                if ((object)(xsiType.Name) == (object)(this.id33_Subcon_Command) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read208_Subcon_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id34_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read202_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id35_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read203_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id36_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read200_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id37_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read201_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id38_Subcon_Command_ValveD_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read198_Subcon_Command_ValveD_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id39_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read207_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id40_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read199_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id41_Subcon_Command_ValveC_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read196_Subcon_Command_ValveC_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id42_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read206_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id43_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read197_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id44_Subcon_Command_ValveB_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read194_Subcon_Command_ValveB_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id45_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read205_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id46_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read195_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id47_Subcon_Command_ValveA_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read192_Subcon_Command_ValveA_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id48_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read204_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id49_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read193_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id50_RID_Command) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read191_RID_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id51_RID_Command_Mark) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read179_RID_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id52_RID_DetB_Command_Mark) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read190_RID_DetB_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id53_RID_DetA_Command_Mark) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read180_RID_DetA_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id54_RID_Command_Zero) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read177_RID_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id55_RID_DetB_Command_Zero) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read189_RID_DetB_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id56_RID_DetA_Command_Zero) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read178_RID_DetA_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id57_RID_Command_PurgeEnd) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read175_RID_Command_PurgeEnd(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id58_RID_DetB_Command_PurgeEnd) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read188_RID_DetB_Command_PurgeEnd(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id59_RID_DetA_Command_PurgeEnd) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read176_RID_DetA_Command_PurgeEnd(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id60_RID_Command_PurgeStart) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read173_RID_Command_PurgeStart(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id61_RID_DetB_Command_PurgeStart) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read187_RID_DetB_Command_PurgeStart(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id62_RID_DetA_Command_PurgeStart) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read174_RID_DetA_Command_PurgeStart(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id63_RID_Command_Balance) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read171_RID_Command_Balance(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id64_RID_DetB_Command_Balance) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read186_RID_DetB_Command_Balance(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id65_RID_DetA_Command_Balance) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read172_RID_DetA_Command_Balance(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id66_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read169_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id67_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read185_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id68_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read170_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id69_RID_Command_CellTemperature) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read167_RID_Command_CellTemperature(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id70_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read184_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id71_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read168_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id72_RID_Command_ThresholdLevel) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read165_RID_Command_ThresholdLevel(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id73_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read183_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id74_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read166_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id75_RID_Command_PolarityType) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read163_RID_Command_PolarityType(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id76_RID_DetB_Command_PolarityType) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read182_RID_DetB_Command_PolarityType(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id77_RID_DetA_Command_PolarityType) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read164_RID_DetA_Command_PolarityType(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id78_RID_Command_Response) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read161_RID_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id79_RID_DetB_Command_Response) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read181_RID_DetB_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id80_RID_DetA_Command_Response) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read162_RID_DetA_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id81_Integrated_UVD_Command) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read160_Integrated_UVD_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id82_Integrated_UVD_Command_Zero) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read159_Integrated_UVD_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id83_Integrated_UVD_Command_Waste) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read158_Integrated_UVD_Command_Waste(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id84_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read157_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id85_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read156_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id86_Integrated_UVD_Command_Lamp) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read155_Integrated_UVD_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id87_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read154_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id88_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read153_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id89_UVD_Command) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read152_UVD_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id90_UVD_Command_Mark) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read139_UVD_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id91_UVD_DetB_Command_Mark) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read151_UVD_DetB_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id92_UVD_DetA_Command_Mark) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read140_UVD_DetA_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id93_UVD_Command_Zero) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read137_UVD_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id94_UVD_DetB_Command_Zero) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read150_UVD_DetB_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id95_UVD_DetA_Command_Zero) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read138_UVD_DetA_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id96_UVD_Command_SPD_Plot) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read135_UVD_Command_SPD_Plot(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id97_UVD_DetB_Command_SPD_Plot) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read149_UVD_DetB_Command_SPD_Plot(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id98_UVD_DetA_Command_SPD_Plot) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read136_UVD_DetA_Command_SPD_Plot(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id99_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read133_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id100_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read148_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id101_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read134_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id102_UVD_Command_Waste) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read131_UVD_Command_Waste(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id103_UVD_DetB_Command_Waste) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read147_UVD_DetB_Command_Waste(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id104_UVD_DetA_Command_Waste) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read132_UVD_DetA_Command_Waste(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id105_UVD_Command_CellTemperature) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read129_UVD_Command_CellTemperature(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id106_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read146_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id107_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read130_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id108_UVD_Command_PolarityType) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read127_UVD_Command_PolarityType(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id109_UVD_DetB_Command_PolarityType) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read145_UVD_DetB_Command_PolarityType(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id110_UVD_DetA_Command_PolarityType) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read128_UVD_DetA_Command_PolarityType(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id111_UVD_Command_Response) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read125_UVD_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id112_UVD_DetB_Command_Response) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read144_UVD_DetB_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id113_UVD_DetA_Command_Response) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read126_UVD_DetA_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id114_UVD_Command_Lamp) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read123_UVD_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id115_UVD_DetB_Command_Lamp) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read143_UVD_DetB_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id116_UVD_DetA_Command_Lamp) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read124_UVD_DetA_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id117_UVD_Command_Wavelength2) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read121_UVD_Command_Wavelength2(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id118_UVD_DetB_Command_Wavelength2) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read142_UVD_DetB_Command_Wavelength2(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id119_UVD_DetA_Command_Wavelength2) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read122_UVD_DetA_Command_Wavelength2(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id120_UVD_Command_Wavelength1) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read119_UVD_Command_Wavelength1(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id121_UVD_DetB_Command_Wavelength1) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read141_UVD_DetB_Command_Wavelength1(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id122_UVD_DetA_Command_Wavelength1) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read120_UVD_DetA_Command_Wavelength1(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id123_FLD_Command) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read118_FLD_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id124_FLD_Command_Mark) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read98_FLD_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id125_FLD_DetB_Command_Mark) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read117_FLD_DetB_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id126_FLD_DetA_Command_Mark) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read99_FLD_DetA_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id127_FLD_Command_Zero) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read96_FLD_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id128_FLD_DetB_Command_Zero) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read116_FLD_DetB_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id129_FLD_DetA_Command_Zero) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read97_FLD_DetA_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id130_FLD_Command_RF_Plot) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read94_FLD_Command_RF_Plot(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id131_FLD_DetB_Command_RF_Plot) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read115_FLD_DetB_Command_RF_Plot(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id132_FLD_DetA_Command_RF_Plot) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read95_FLD_DetA_Command_RF_Plot(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id133_FLD_Command_AnalogOutput2Range) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read92_FLD_Command_AnalogOutput2Range(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id134_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read114_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id135_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read93_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id136_FLD_Command_AnalogOutput1Range) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read90_FLD_Command_AnalogOutput1Range(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id137_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read113_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id138_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read91_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id139_FLD_Command_Sensitivity) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read88_FLD_Command_Sensitivity(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id140_FLD_DetB_Command_Sensitivity) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read112_FLD_DetB_Command_Sensitivity(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id141_FLD_DetA_Command_Sensitivity) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read89_FLD_DetA_Command_Sensitivity(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id142_FLD_Command_Gain) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read86_FLD_Command_Gain(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id143_FLD_DetB_Command_Gain) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read111_FLD_DetB_Command_Gain(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id144_FLD_DetA_Command_Gain) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read87_FLD_DetA_Command_Gain(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id145_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read84_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id146_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read110_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id147_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read85_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id148_FLD_Command_Response) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read82_FLD_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id149_FLD_DetB_Command_Response) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read109_FLD_DetB_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id150_FLD_DetA_Command_Response) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read83_FLD_DetA_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id151_FLD_Command_Lamp) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read80_FLD_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id152_FLD_DetB_Command_Lamp) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read108_FLD_DetB_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id153_FLD_DetA_Command_Lamp) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read81_FLD_DetA_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id154_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read78_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id155_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read107_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id156_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read79_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id157_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read76_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id158_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read106_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id159_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read77_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id160_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read74_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id161_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read105_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id162_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read75_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id163_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read72_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id164_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read104_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id165_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read73_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id166_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read70_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id167_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read103_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id168_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read71_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id169_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read68_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id170_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read102_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id171_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read69_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id172_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read66_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id173_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read101_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id174_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read67_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id175_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read64_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id176_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read100_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id177_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read65_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id178_Integrated_Autosampler_Command) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read63_Integrated_Autosampler_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id179_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read62_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id180_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read61_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id181_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read60_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id182_Autosampler_Command) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read59_Autosampler_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id183_Autosampler_Command_Spurge) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read58_Autosampler_Command_Spurge(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id184_Autosampler_Command_Inject) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read57_Autosampler_Command_Inject(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id185_Autosampler_Command_Rinse) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read56_Autosampler_Command_Rinse(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id186_Integrated_Oven_Command) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read55_Integrated_Oven_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id187_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read54_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id188_Integrated_Oven_Command_Off) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read53_Integrated_Oven_Command_Off(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id189_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read52_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id190_Oven_Command) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read51_Oven_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id191_Oven_Command_ValveR_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read34_Oven_Command_ValveR_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id192_OvenD_Command_ValveR_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read50_OvenD_Command_ValveR_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id193_OvenC_Command_ValveR_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read45_OvenC_Command_ValveR_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id194_OvenB_Command_ValveR_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read40_OvenB_Command_ValveR_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id195_OvenA_Command_ValveR_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read35_OvenA_Command_ValveR_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id196_Oven_Command_ValveL_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read32_Oven_Command_ValveL_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id197_OvenD_Command_ValveL_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read49_OvenD_Command_ValveL_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id198_OvenC_Command_ValveL_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read44_OvenC_Command_ValveL_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id199_OvenB_Command_ValveL_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read39_OvenB_Command_ValveL_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id200_OvenA_Command_ValveL_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read33_OvenA_Command_ValveL_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id201_Oven_Command_Off) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read30_Oven_Command_Off(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id202_OvenD_Command_Off) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read48_OvenD_Command_Off(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id203_OvenC_Command_Off) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read43_OvenC_Command_Off(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id204_OvenB_Command_Off) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read38_OvenB_Command_Off(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id205_OvenA_Command_Off) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read31_OvenA_Command_Off(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id206_Oven_Command_LinearTemp) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read28_Oven_Command_LinearTemp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id207_OvenD_Command_LinearTemp) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read47_OvenD_Command_LinearTemp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id208_OvenC_Command_LinearTemp) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read42_OvenC_Command_LinearTemp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id209_OvenB_Command_LinearTemp) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read37_OvenB_Command_LinearTemp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id210_OvenA_Command_LinearTemp) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read29_OvenA_Command_LinearTemp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id211_Oven_Command_Temperature) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read26_Oven_Command_Temperature(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id212_OvenD_Command_Temperature) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read46_OvenD_Command_Temperature(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id213_OvenC_Command_Temperature) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read41_OvenC_Command_Temperature(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id214_OvenB_Command_Temperature) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read36_OvenB_Command_Temperature(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id215_OvenA_Command_Temperature) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read27_OvenA_Command_Temperature(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id216_Integrated_Pump_Command) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read25_Integrated_Pump_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id217_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read24_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id218_Integrated_Pump_Command_Port) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read23_Integrated_Pump_Command_Port(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id219_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read22_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id220_Pump_Command) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read21_Pump_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id221_Pump_Command_SolenoidValve) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read16_Pump_Command_SolenoidValve(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id222_Pump_Command_SolenoidValveD) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read20_Pump_Command_SolenoidValveD(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id223_Pump_Command_SolenoidValveC) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read19_Pump_Command_SolenoidValveC(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id224_Pump_Command_SolenoidValveB) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read18_Pump_Command_SolenoidValveB(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id225_Pump_Command_SolenoidValveA) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read17_Pump_Command_SolenoidValveA(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id226_Integrated_Syscon_Command) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read15_Integrated_Syscon_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id227_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read14_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id228_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read13_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id229_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read12_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id230_Syscon_Command) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read11_Syscon_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id231_Syscon_Command_Purge) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read10_Syscon_Command_Purge(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id232_Syscon_Command_Start) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read9_Syscon_Command_Start(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id233_Syscon_Command_Event) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read8_Syscon_Command_Event(isNullable, false);
                else if ((object)(xsiType.Name) == (object)(this.id234_Syscon_Command_Power) && (object)(xsiType.Namespace) == (object)(this.id2_Item))
                return this.Read7_Syscon_Command_Power(isNullable, false);
                else 
                    throw this.CreateUnknownTypeException(xsiType);
            }
            // Control reaches this line in three cases: checkType is false, the element has no
            // xsi:type, or xsi:type names CommandBase in the expected namespace. In each case null
            // is returned only when isNullable was true and ReadNull found the nil marker. Worked
            // case: checkType is true, isNullable is false, and xsi:type is CommandBase. Then
            // isNull stays false, this test fails, and the next line throws.
            if (isNull) return null;
            // Any non-nil element that reaches this point makes the method throw, because it never
            // builds a CommandBase of its own. Only the type-specific readers in the dispatch
            // chain produce an object. The exception is given the type name "CommandBase". A
            // document must therefore give every non-nil command element an xsi:type naming one of
            // the types the chain recognises.
            throw this.CreateAbstractTypeException("CommandBase", "");
        }
    }
}

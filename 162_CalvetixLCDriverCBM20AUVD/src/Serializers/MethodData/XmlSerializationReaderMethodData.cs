/*
 * Reads one polymorphic CommandBase element from an XML method document by checking its xsi:type
 * attribute and passing the read on to the matching per-subtype Read method of this partial reader
 * class. Read208_CommandBase first asks the XmlSerializationReader base for the element's xsi:type
 * name, and for its xsi:nil flag when nulls are allowed. It then compares that name and namespace
 * against the name fields id37 through id239, which are declared in other parts of the class. A
 * match returns that subtype reader's result, and an unmatched type name raises an unknown-type
 * error. An element with no usable subtype name yields null if it is nil, and otherwise fails,
 * because CommandBase itself is never built here.
 */
using System.Xml.Serialization;
using System.Xml;
using Calvetix.LCDriver.CommonData.TimeProgramData;

namespace Calvetix.LCDriver.CBM20A.UVD.Serializers.MethodData {
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Returns a CommandBase subtype instance, null, or throws. isNullable controls whether
        /// xsi:nil is honoured. checkType controls whether xsi:type is read at all. The outcomes
        /// are: an xsi:type naming a listed subtype returns that subtype's reader result; an
        /// xsi:type with an unlisted name, or any listed name in a different namespace, throws
        /// CreateUnknownTypeException; everything else returns null when the element was nil and
        /// otherwise throws CreateAbstractTypeException.
        /// </summary>
        private CommandBase Read208_CommandBase(bool isNullable, bool checkType) {
            // GetXsiType reads the xsi:type attribute of the current element and gives null when
            // the attribute is absent. When checkType is false the attribute is not read, xsiType
            // stays null and the whole dispatch block below is skipped. The result then depends
            // only on isNull. Callers that already know the concrete type pass false here for that
            // reason.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            // Stays false when isNullable is false, so a nil marker is not honoured on that path.
            // The method can then only dispatch to a subtype or throw; it never returns null.
            bool isNull = false;
            // This runs after GetXsiType because ReadNull, on finding xsi:nil true, consumes the
            // current element. The xsi:type attribute must therefore be captured before the reader
            // moves past the element. Example: with isNullable true and an element carrying
            // xsi:nil="true" and no xsi:type, isNull becomes true here, the dispatch is skipped
            // and the method returns null further down.
            if (isNullable) isNull = ReadNull();
            // Dispatch happens only when type checking was requested and the element actually
            // carried an xsi:type. Example: checkType true on an element without xsi:type leaves
            // xsiType null, so control jumps straight to the null-or-abstract ending.
            if (checkType && xsiType != null) {
                // The test uses reference equality (the object casts) instead of string value
                // comparison. It is only correct if the id fields hold the same string instances
                // that the reader's name table returns for these names. The block is entered
                // unless both the name and the namespace are exactly CommandBase's own. An
                // explicit xsi:type of CommandBase therefore skips every branch and ends at the
                // null-or-abstract ending, the same as having no xsi:type.
                if (((object)(xsiType.Name) != (object)id37_CommandBase || (object)(xsiType.Namespace) != (object)id2_Item)) {
                    // Every branch requires the namespace to be id2_Item, so a matching local name
                    // in any other namespace ends in the unknown-type exception. The branches are
                    // tested in sequence and the first match returns. Each subtype reader receives
                    // checkType false, because the type is already resolved and must not be
                    // dispatched again, and receives isNullable unchanged. Example: an element
                    // whose xsi:type name and namespace equal id239_Syscon_Command_Power and
                    // id2_Item falls through every earlier test and returns
                    // Read6_Syscon_Command_Power(isNullable, false).
                    if (((object)(xsiType.Name) == (object)id38_Subcon_Command && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read207_Subcon_Command(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id39_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read201_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id40_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read202_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id41_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read199_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id42_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read200_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id43_Subcon_Command_ValveD_Position && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read197_Subcon_Command_ValveD_Position(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id44_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read206_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id45_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read198_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id46_Subcon_Command_ValveC_Position && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read195_Subcon_Command_ValveC_Position(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id47_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read205_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id48_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read196_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id49_Subcon_Command_ValveB_Position && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read193_Subcon_Command_ValveB_Position(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id50_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read204_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id51_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read194_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id52_Subcon_Command_ValveA_Position && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read191_Subcon_Command_ValveA_Position(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id53_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read203_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id54_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read192_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id55_RID_Command && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read190_RID_Command(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id56_RID_Command_Mark && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read178_RID_Command_Mark(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id57_RID_DetB_Command_Mark && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read189_RID_DetB_Command_Mark(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id58_RID_DetA_Command_Mark && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read179_RID_DetA_Command_Mark(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id59_RID_Command_Zero && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read176_RID_Command_Zero(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id60_RID_DetB_Command_Zero && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read188_RID_DetB_Command_Zero(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id61_RID_DetA_Command_Zero && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read177_RID_DetA_Command_Zero(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id62_RID_Command_PurgeEnd && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read174_RID_Command_PurgeEnd(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id63_RID_DetB_Command_PurgeEnd && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read187_RID_DetB_Command_PurgeEnd(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id64_RID_DetA_Command_PurgeEnd && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read175_RID_DetA_Command_PurgeEnd(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id65_RID_Command_PurgeStart && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read172_RID_Command_PurgeStart(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id66_RID_DetB_Command_PurgeStart && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read186_RID_DetB_Command_PurgeStart(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id67_RID_DetA_Command_PurgeStart && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read173_RID_DetA_Command_PurgeStart(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id68_RID_Command_Balance && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read170_RID_Command_Balance(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id69_RID_DetB_Command_Balance && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read185_RID_DetB_Command_Balance(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id70_RID_DetA_Command_Balance && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read171_RID_DetA_Command_Balance(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id71_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read168_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id72_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read184_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id73_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read169_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id74_RID_Command_CellTemperature && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read166_RID_Command_CellTemperature(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id75_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read183_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id76_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read167_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id77_RID_Command_ThresholdLevel && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read164_RID_Command_ThresholdLevel(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id78_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read182_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id79_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read165_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id80_RID_Command_PolarityType && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read162_RID_Command_PolarityType(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id81_RID_DetB_Command_PolarityType && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read181_RID_DetB_Command_PolarityType(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id82_RID_DetA_Command_PolarityType && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read163_RID_DetA_Command_PolarityType(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id83_RID_Command_Response && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read160_RID_Command_Response(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id84_RID_DetB_Command_Response && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read180_RID_DetB_Command_Response(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id85_RID_DetA_Command_Response && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read161_RID_DetA_Command_Response(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id86_Integrated_UVD_Command && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read159_Integrated_UVD_Command(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id87_Integrated_UVD_Command_Zero && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read158_Integrated_UVD_Command_Zero(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id88_Integrated_UVD_Command_Waste && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read157_Integrated_UVD_Command_Waste(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id89_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read156_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id90_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read155_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id91_Integrated_UVD_Command_Lamp && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read154_Integrated_UVD_Command_Lamp(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id92_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read153_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id93_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read152_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id94_UVD_Command && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read151_UVD_Command(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id95_UVD_Command_Mark && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read138_UVD_Command_Mark(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id96_UVD_DetB_Command_Mark && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read150_UVD_DetB_Command_Mark(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id97_UVD_DetA_Command_Mark && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read139_UVD_DetA_Command_Mark(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id98_UVD_Command_Zero && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read136_UVD_Command_Zero(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id99_UVD_DetB_Command_Zero && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read149_UVD_DetB_Command_Zero(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id100_UVD_DetA_Command_Zero && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read137_UVD_DetA_Command_Zero(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id101_UVD_Command_SPD_Plot && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read134_UVD_Command_SPD_Plot(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id102_UVD_DetB_Command_SPD_Plot && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read148_UVD_DetB_Command_SPD_Plot(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id103_UVD_DetA_Command_SPD_Plot && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read135_UVD_DetA_Command_SPD_Plot(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id104_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read132_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id105_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read147_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id106_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read133_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id107_UVD_Command_Waste && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read130_UVD_Command_Waste(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id108_UVD_DetB_Command_Waste && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read146_UVD_DetB_Command_Waste(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id109_UVD_DetA_Command_Waste && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read131_UVD_DetA_Command_Waste(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id110_UVD_Command_CellTemperature && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read128_UVD_Command_CellTemperature(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id111_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read145_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id112_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read129_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id113_UVD_Command_PolarityType && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read126_UVD_Command_PolarityType(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id114_UVD_DetB_Command_PolarityType && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read144_UVD_DetB_Command_PolarityType(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id115_UVD_DetA_Command_PolarityType && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read127_UVD_DetA_Command_PolarityType(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id116_UVD_Command_Response && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read124_UVD_Command_Response(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id117_UVD_DetB_Command_Response && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read143_UVD_DetB_Command_Response(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id118_UVD_DetA_Command_Response && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read125_UVD_DetA_Command_Response(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id119_UVD_Command_Lamp && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read122_UVD_Command_Lamp(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id120_UVD_DetB_Command_Lamp && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read142_UVD_DetB_Command_Lamp(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id121_UVD_DetA_Command_Lamp && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read123_UVD_DetA_Command_Lamp(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id122_UVD_Command_Wavelength2 && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read120_UVD_Command_Wavelength2(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id123_UVD_DetB_Command_Wavelength2 && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read141_UVD_DetB_Command_Wavelength2(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id124_UVD_DetA_Command_Wavelength2 && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read121_UVD_DetA_Command_Wavelength2(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id125_UVD_Command_Wavelength1 && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read118_UVD_Command_Wavelength1(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id126_UVD_DetB_Command_Wavelength1 && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read140_UVD_DetB_Command_Wavelength1(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id127_UVD_DetA_Command_Wavelength1 && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read119_UVD_DetA_Command_Wavelength1(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id128_FLD_Command && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read117_FLD_Command(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id129_FLD_Command_Mark && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read97_FLD_Command_Mark(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id130_FLD_DetB_Command_Mark && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read116_FLD_DetB_Command_Mark(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id131_FLD_DetA_Command_Mark && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read98_FLD_DetA_Command_Mark(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id132_FLD_Command_Zero && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read95_FLD_Command_Zero(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id133_FLD_DetB_Command_Zero && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read115_FLD_DetB_Command_Zero(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id134_FLD_DetA_Command_Zero && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read96_FLD_DetA_Command_Zero(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id135_FLD_Command_RF_Plot && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read93_FLD_Command_RF_Plot(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id136_FLD_DetB_Command_RF_Plot && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read114_FLD_DetB_Command_RF_Plot(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id137_FLD_DetA_Command_RF_Plot && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read94_FLD_DetA_Command_RF_Plot(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id138_FLD_Command_AnalogOutput2Range && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read91_FLD_Command_AnalogOutput2Range(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id139_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read113_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id140_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read92_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id141_FLD_Command_AnalogOutput1Range && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read89_FLD_Command_AnalogOutput1Range(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id142_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read112_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id143_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read90_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id144_FLD_Command_Sensitivity && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read87_FLD_Command_Sensitivity(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id145_FLD_DetB_Command_Sensitivity && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read111_FLD_DetB_Command_Sensitivity(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id146_FLD_DetA_Command_Sensitivity && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read88_FLD_DetA_Command_Sensitivity(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id147_FLD_Command_Gain && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read85_FLD_Command_Gain(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id148_FLD_DetB_Command_Gain && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read110_FLD_DetB_Command_Gain(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id149_FLD_DetA_Command_Gain && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read86_FLD_DetA_Command_Gain(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id150_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read83_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id151_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read109_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id152_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read84_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id153_FLD_Command_Response && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read81_FLD_Command_Response(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id154_FLD_DetB_Command_Response && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read108_FLD_DetB_Command_Response(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id155_FLD_DetA_Command_Response && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read82_FLD_DetA_Command_Response(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id156_FLD_Command_Lamp && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read79_FLD_Command_Lamp(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id157_FLD_DetB_Command_Lamp && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read107_FLD_DetB_Command_Lamp(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id158_FLD_DetA_Command_Lamp && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read80_FLD_DetA_Command_Lamp(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id159_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read77_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id160_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read106_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id161_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read78_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id162_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read75_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id163_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read105_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id164_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read76_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id165_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read73_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id166_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read104_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id167_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read74_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id168_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read71_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id169_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read103_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id170_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read72_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id171_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read69_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id172_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read102_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id173_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read70_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id174_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read67_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id175_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read101_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id176_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read68_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id177_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read65_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id178_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read100_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id179_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read66_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id180_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read63_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id181_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read99_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id182_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read64_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id183_Integrated_Autosampler_Command && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read62_Integrated_Autosampler_Command(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id184_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read61_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id185_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read60_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id186_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read59_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id187_Autosampler_Command && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read58_Autosampler_Command(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id188_Autosampler_Command_Spurge && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read57_Autosampler_Command_Spurge(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id189_Autosampler_Command_Inject && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read56_Autosampler_Command_Inject(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id190_Autosampler_Command_Rinse && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read55_Autosampler_Command_Rinse(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id191_Integrated_Oven_Command && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read54_Integrated_Oven_Command(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id192_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read53_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id193_Integrated_Oven_Command_Off && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read52_Integrated_Oven_Command_Off(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id194_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read51_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id195_Oven_Command && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read50_Oven_Command(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id196_Oven_Command_ValveR_Position && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read33_Oven_Command_ValveR_Position(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id197_OvenD_Command_ValveR_Position && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read49_OvenD_Command_ValveR_Position(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id198_OvenC_Command_ValveR_Position && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read44_OvenC_Command_ValveR_Position(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id199_OvenB_Command_ValveR_Position && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read39_OvenB_Command_ValveR_Position(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id200_OvenA_Command_ValveR_Position && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read34_OvenA_Command_ValveR_Position(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id201_Oven_Command_ValveL_Position && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read31_Oven_Command_ValveL_Position(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id202_OvenD_Command_ValveL_Position && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read48_OvenD_Command_ValveL_Position(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id203_OvenC_Command_ValveL_Position && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read43_OvenC_Command_ValveL_Position(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id204_OvenB_Command_ValveL_Position && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read38_OvenB_Command_ValveL_Position(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id205_OvenA_Command_ValveL_Position && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read32_OvenA_Command_ValveL_Position(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id206_Oven_Command_Off && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read29_Oven_Command_Off(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id207_OvenD_Command_Off && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read47_OvenD_Command_Off(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id208_OvenC_Command_Off && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read42_OvenC_Command_Off(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id209_OvenB_Command_Off && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read37_OvenB_Command_Off(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id210_OvenA_Command_Off && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read30_OvenA_Command_Off(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id211_Oven_Command_LinearTemp && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read27_Oven_Command_LinearTemp(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id212_OvenD_Command_LinearTemp && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read46_OvenD_Command_LinearTemp(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id213_OvenC_Command_LinearTemp && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read41_OvenC_Command_LinearTemp(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id214_OvenB_Command_LinearTemp && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read36_OvenB_Command_LinearTemp(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id215_OvenA_Command_LinearTemp && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read28_OvenA_Command_LinearTemp(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id216_Oven_Command_Temperature && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read25_Oven_Command_Temperature(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id217_OvenD_Command_Temperature && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read45_OvenD_Command_Temperature(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id218_OvenC_Command_Temperature && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read40_OvenC_Command_Temperature(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id219_OvenB_Command_Temperature && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read35_OvenB_Command_Temperature(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id220_OvenA_Command_Temperature && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read26_OvenA_Command_Temperature(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id221_Integrated_Pump_Command && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read24_Integrated_Pump_Command(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id222_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read23_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id223_Integrated_Pump_Command_Port && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read22_Integrated_Pump_Command_Port(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id224_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read21_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id225_Pump_Command && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read20_Pump_Command(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id226_Pump_Command_SolenoidValve && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read15_Pump_Command_SolenoidValve(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id227_Pump_Command_SolenoidValveD && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read19_Pump_Command_SolenoidValveD(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id228_Pump_Command_SolenoidValveC && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read18_Pump_Command_SolenoidValveC(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id229_Pump_Command_SolenoidValveB && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read17_Pump_Command_SolenoidValveB(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id230_Pump_Command_SolenoidValveA && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read16_Pump_Command_SolenoidValveA(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id231_Integrated_Syscon_Command && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read14_Integrated_Syscon_Command(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id232_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read13_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id233_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read12_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id234_Item && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read11_Item(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id235_Syscon_Command && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read10_Syscon_Command(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id236_Syscon_Command_Purge && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read9_Syscon_Command_Purge(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id237_Syscon_Command_Start && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read8_Syscon_Command_Start(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id238_Syscon_Command_Event && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read7_Syscon_Command_Event(isNullable, false);
                    else
                    if (((object)(xsiType.Name) == (object)id239_Syscon_Command_Power && (object)(xsiType.Namespace) == (object)id2_Item))
                        return Read6_Syscon_Command_Power(isNullable, false);
                    else
                        throw CreateUnknownTypeException(xsiType);
                }
            }
            // This point is reached in three cases: checkType was false, the element had no
            // xsi:type, or the xsi:type named CommandBase itself. A nil element, seen only when
            // isNullable was true, is mapped to null here instead of to an object.
            if (isNull) 
                return null;
            // A non-nil element with no subtype named cannot be read as a CommandBase. CommandBase
            // is treated as abstract, so an instance of it is never created. The base-class helper
            // builds the exception naming the type, and this line throws it, so the method never
            // returns normally on this path.
            throw CreateAbstractTypeException(@"CommandBase", @"");
        } // End of Read208_CommandBase
    } // End of class
} // End of namespace

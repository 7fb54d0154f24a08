#pragma warning disable 1591

namespace Calvetix.LCDriver.CBM20A.Analog.Serializers.MethodData {
    
    
    /// <summary>
    ///Class <see cref="XmlSerializationReaderMethodData"/> for serialization.
    ///</summary>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        private Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase Read206_CommandBase(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType
                        && (!(xsiType == null))) {
                if (((object)(xsiType.Name) != (object)(this.id18_CommandBase))
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    if (((object)(xsiType.Name) == (object)(this.id19_Subcon_Command))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read205_Subcon_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id20_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read199_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id21_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read200_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id22_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read197_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id23_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read198_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id24_Subcon_Command_ValveD_Position))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read195_Subcon_Command_ValveD_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id25_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read204_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id26_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read196_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id27_Subcon_Command_ValveC_Position))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read193_Subcon_Command_ValveC_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id28_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read203_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id29_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read194_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id30_Subcon_Command_ValveB_Position))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read191_Subcon_Command_ValveB_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id31_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read202_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id32_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read192_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id33_Subcon_Command_ValveA_Position))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read189_Subcon_Command_ValveA_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id34_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read201_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id35_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read190_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id36_RID_Command))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read188_RID_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id37_RID_Command_Mark))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read176_RID_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id38_RID_DetB_Command_Mark))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read187_RID_DetB_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id39_RID_DetA_Command_Mark))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read177_RID_DetA_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id40_RID_Command_Zero))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read174_RID_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id41_RID_DetB_Command_Zero))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read186_RID_DetB_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id42_RID_DetA_Command_Zero))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read175_RID_DetA_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id43_RID_Command_PurgeEnd))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read172_RID_Command_PurgeEnd(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id44_RID_DetB_Command_PurgeEnd))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read185_RID_DetB_Command_PurgeEnd(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id45_RID_DetA_Command_PurgeEnd))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read173_RID_DetA_Command_PurgeEnd(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id46_RID_Command_PurgeStart))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read170_RID_Command_PurgeStart(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id47_RID_DetB_Command_PurgeStart))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read184_RID_DetB_Command_PurgeStart(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id48_RID_DetA_Command_PurgeStart))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read171_RID_DetA_Command_PurgeStart(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id49_RID_Command_Balance))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read168_RID_Command_Balance(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id50_RID_DetB_Command_Balance))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read183_RID_DetB_Command_Balance(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id51_RID_DetA_Command_Balance))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read169_RID_DetA_Command_Balance(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id52_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read166_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id53_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read182_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id54_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read167_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id55_RID_Command_CellTemperature))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read164_RID_Command_CellTemperature(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id56_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read181_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id57_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read165_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id58_RID_Command_ThresholdLevel))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read162_RID_Command_ThresholdLevel(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id59_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read180_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id60_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read163_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id61_RID_Command_PolarityType))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read160_RID_Command_PolarityType(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id62_RID_DetB_Command_PolarityType))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read179_RID_DetB_Command_PolarityType(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id63_RID_DetA_Command_PolarityType))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read161_RID_DetA_Command_PolarityType(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id64_RID_Command_Response))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read158_RID_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id65_RID_DetB_Command_Response))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read178_RID_DetB_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id66_RID_DetA_Command_Response))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read159_RID_DetA_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id67_Integrated_UVD_Command))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read157_Integrated_UVD_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id68_Integrated_UVD_Command_Zero))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read156_Integrated_UVD_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id69_Integrated_UVD_Command_Waste))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read155_Integrated_UVD_Command_Waste(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id70_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read154_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id71_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read153_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id72_Integrated_UVD_Command_Lamp))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read152_Integrated_UVD_Command_Lamp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id73_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read151_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id74_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read150_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id75_UVD_Command))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read149_UVD_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id76_UVD_Command_Mark))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read136_UVD_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id77_UVD_DetB_Command_Mark))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read148_UVD_DetB_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id78_UVD_DetA_Command_Mark))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read137_UVD_DetA_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id79_UVD_Command_Zero))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read134_UVD_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id80_UVD_DetB_Command_Zero))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read147_UVD_DetB_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id81_UVD_DetA_Command_Zero))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read135_UVD_DetA_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id82_UVD_Command_SPD_Plot))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read132_UVD_Command_SPD_Plot(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id83_UVD_DetB_Command_SPD_Plot))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read146_UVD_DetB_Command_SPD_Plot(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id84_UVD_DetA_Command_SPD_Plot))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read133_UVD_DetA_Command_SPD_Plot(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id85_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read130_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id86_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read145_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id87_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read131_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id88_UVD_Command_Waste))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read128_UVD_Command_Waste(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id89_UVD_DetB_Command_Waste))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read144_UVD_DetB_Command_Waste(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id90_UVD_DetA_Command_Waste))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read129_UVD_DetA_Command_Waste(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id91_UVD_Command_CellTemperature))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read126_UVD_Command_CellTemperature(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id92_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read143_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id93_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read127_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id94_UVD_Command_PolarityType))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read124_UVD_Command_PolarityType(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id95_UVD_DetB_Command_PolarityType))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read142_UVD_DetB_Command_PolarityType(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id96_UVD_DetA_Command_PolarityType))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read125_UVD_DetA_Command_PolarityType(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id97_UVD_Command_Response))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read122_UVD_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id98_UVD_DetB_Command_Response))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read141_UVD_DetB_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id99_UVD_DetA_Command_Response))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read123_UVD_DetA_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id100_UVD_Command_Lamp))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read120_UVD_Command_Lamp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id101_UVD_DetB_Command_Lamp))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read140_UVD_DetB_Command_Lamp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id102_UVD_DetA_Command_Lamp))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read121_UVD_DetA_Command_Lamp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id103_UVD_Command_Wavelength2))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read118_UVD_Command_Wavelength2(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id104_UVD_DetB_Command_Wavelength2))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read139_UVD_DetB_Command_Wavelength2(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id105_UVD_DetA_Command_Wavelength2))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read119_UVD_DetA_Command_Wavelength2(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id106_UVD_Command_Wavelength1))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read116_UVD_Command_Wavelength1(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id107_UVD_DetB_Command_Wavelength1))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read138_UVD_DetB_Command_Wavelength1(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id108_UVD_DetA_Command_Wavelength1))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read117_UVD_DetA_Command_Wavelength1(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id109_FLD_Command))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read115_FLD_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id110_FLD_Command_Mark))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read95_FLD_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id111_FLD_DetB_Command_Mark))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read114_FLD_DetB_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id112_FLD_DetA_Command_Mark))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read96_FLD_DetA_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id113_FLD_Command_Zero))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read93_FLD_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id114_FLD_DetB_Command_Zero))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read113_FLD_DetB_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id115_FLD_DetA_Command_Zero))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read94_FLD_DetA_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id116_FLD_Command_RF_Plot))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read91_FLD_Command_RF_Plot(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id117_FLD_DetB_Command_RF_Plot))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read112_FLD_DetB_Command_RF_Plot(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id118_FLD_DetA_Command_RF_Plot))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read92_FLD_DetA_Command_RF_Plot(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id119_FLD_Command_AnalogOutput2Range))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read89_FLD_Command_AnalogOutput2Range(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id120_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read111_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id121_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read90_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id122_FLD_Command_AnalogOutput1Range))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read87_FLD_Command_AnalogOutput1Range(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id123_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read110_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id124_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read88_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id125_FLD_Command_Sensitivity))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read85_FLD_Command_Sensitivity(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id126_FLD_DetB_Command_Sensitivity))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read109_FLD_DetB_Command_Sensitivity(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id127_FLD_DetA_Command_Sensitivity))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read86_FLD_DetA_Command_Sensitivity(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id128_FLD_Command_Gain))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read83_FLD_Command_Gain(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id129_FLD_DetB_Command_Gain))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read108_FLD_DetB_Command_Gain(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id130_FLD_DetA_Command_Gain))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read84_FLD_DetA_Command_Gain(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id131_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read81_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id132_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read107_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id133_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read82_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id134_FLD_Command_Response))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read79_FLD_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id135_FLD_DetB_Command_Response))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read106_FLD_DetB_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id136_FLD_DetA_Command_Response))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read80_FLD_DetA_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id137_FLD_Command_Lamp))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read77_FLD_Command_Lamp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id138_FLD_DetB_Command_Lamp))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read105_FLD_DetB_Command_Lamp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id139_FLD_DetA_Command_Lamp))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read78_FLD_DetA_Command_Lamp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id140_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read75_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id141_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read104_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id142_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read76_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id143_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read73_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id144_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read103_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id145_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read74_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id146_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read71_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id147_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read102_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id148_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read72_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id149_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read69_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id150_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read101_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id151_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read70_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id152_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read67_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id153_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read100_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id154_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read68_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id155_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read65_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id156_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read99_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id157_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read66_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id158_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read63_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id159_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read98_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id160_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read64_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id161_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read61_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id162_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read97_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id163_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read62_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id164_Integrated_Autosampler_Command))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read60_Integrated_Autosampler_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id165_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read59_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id166_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read58_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id167_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read57_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id168_Autosampler_Command))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read56_Autosampler_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id169_Autosampler_Command_Spurge))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read55_Autosampler_Command_Spurge(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id170_Autosampler_Command_Inject))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read54_Autosampler_Command_Inject(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id171_Autosampler_Command_Rinse))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read53_Autosampler_Command_Rinse(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id172_Integrated_Oven_Command))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read52_Integrated_Oven_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id173_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read51_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id174_Integrated_Oven_Command_Off))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read50_Integrated_Oven_Command_Off(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id175_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read49_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id176_Oven_Command))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read48_Oven_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id177_Oven_Command_ValveR_Position))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read31_Oven_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id178_OvenD_Command_ValveR_Position))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read47_OvenD_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id179_OvenC_Command_ValveR_Position))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read42_OvenC_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id180_OvenB_Command_ValveR_Position))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read37_OvenB_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id181_OvenA_Command_ValveR_Position))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read32_OvenA_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id182_Oven_Command_ValveL_Position))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read29_Oven_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id183_OvenD_Command_ValveL_Position))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read46_OvenD_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id184_OvenC_Command_ValveL_Position))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read41_OvenC_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id185_OvenB_Command_ValveL_Position))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read36_OvenB_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id186_OvenA_Command_ValveL_Position))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read30_OvenA_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id187_Oven_Command_Off))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read27_Oven_Command_Off(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id188_OvenD_Command_Off))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read45_OvenD_Command_Off(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id189_OvenC_Command_Off))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read40_OvenC_Command_Off(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id190_OvenB_Command_Off))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read35_OvenB_Command_Off(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id191_OvenA_Command_Off))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read28_OvenA_Command_Off(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id192_Oven_Command_LinearTemp))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read25_Oven_Command_LinearTemp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id193_OvenD_Command_LinearTemp))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read44_OvenD_Command_LinearTemp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id194_OvenC_Command_LinearTemp))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read39_OvenC_Command_LinearTemp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id195_OvenB_Command_LinearTemp))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read34_OvenB_Command_LinearTemp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id196_OvenA_Command_LinearTemp))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read26_OvenA_Command_LinearTemp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id197_Oven_Command_Temperature))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read23_Oven_Command_Temperature(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id198_OvenD_Command_Temperature))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read43_OvenD_Command_Temperature(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id199_OvenC_Command_Temperature))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read38_OvenC_Command_Temperature(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id200_OvenB_Command_Temperature))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read33_OvenB_Command_Temperature(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id201_OvenA_Command_Temperature))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read24_OvenA_Command_Temperature(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id202_Integrated_Pump_Command))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read22_Integrated_Pump_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id203_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read21_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id204_Integrated_Pump_Command_Port))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read20_Integrated_Pump_Command_Port(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id205_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read19_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id206_Pump_Command))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read18_Pump_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id207_Pump_Command_SolenoidValve))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read13_Pump_Command_SolenoidValve(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id208_Pump_Command_SolenoidValveD))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read17_Pump_Command_SolenoidValveD(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id209_Pump_Command_SolenoidValveC))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read16_Pump_Command_SolenoidValveC(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id210_Pump_Command_SolenoidValveB))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read15_Pump_Command_SolenoidValveB(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id211_Pump_Command_SolenoidValveA))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read14_Pump_Command_SolenoidValveA(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id212_Integrated_Syscon_Command))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read12_Integrated_Syscon_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id213_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read11_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id214_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read10_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id215_Item))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read9_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id216_Syscon_Command))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read8_Syscon_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id217_Syscon_Command_Purge))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read7_Syscon_Command_Purge(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id218_Syscon_Command_Start))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read6_Syscon_Command_Start(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id219_Syscon_Command_Event))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read5_Syscon_Command_Event(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id220_Syscon_Command_Power))
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read4_Syscon_Command_Power(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            throw this.CreateAbstractTypeException("CommandBase", "");
        }
    }
}

#pragma warning restore 1591

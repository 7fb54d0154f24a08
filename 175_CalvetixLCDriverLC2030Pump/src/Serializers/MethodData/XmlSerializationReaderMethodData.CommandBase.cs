/*
 * Reads one XML element that stands for an abstract time-program command and returns the concrete
 * command object named by the element's xsi:type attribute. The type name and namespace are
 * matched against cached name strings, and the element is then handed to the reader method for
 * that one command type, which does the actual parsing. Elements with no usable type information
 * end in one of two outcomes: null for an allowed nil element, otherwise an exception. Nothing is
 * kept between calls except the reader's position and its cached name strings.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Gets its result in three stages: it reads the element's declared type, then optionally
        /// its nil marker, then dispatches on the type or falls through to the tail. The caller
        /// decides through isNullable whether an xsi:nil element may yield null. Through checkType
        /// it decides whether xsi:type is consulted at all. With checkType false no type is read,
        /// so the method can only return null for a nil element or throw the abstract-type
        /// exception. It never builds a CommandBase itself, because every successful non-null
        /// result comes from one of the concrete ReadN methods.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase Read211_CommandBase(bool isNullable, bool checkType) {
            // The type is read before ReadNull runs, while the reader is still on the element's
            // start tag. ReadNull consumes a nil element, so reading the attribute afterwards
            // would look at the wrong node. The value is null both when checkType is false and
            // when the element carries no xsi:type attribute. Both cases lead to the same
            // fall-through path. For example, <x xsi:type="Oven_Command_Off"> gives a name whose
            // text matches id249_Oven_Command_Off, while a bare <x> gives null.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            // Stays false unless the caller allows nil. A non-nullable call on an element marked
            // xsi:nil therefore cannot return null here. It is either dispatched on its xsi:type
            // or ends in the abstract-type exception.
            bool isNull = false;
            // ReadNull returns true only for an element whose xsi:nil is true. It consumes that
            // element, so any later read starts after it. The flag is checked only at the tail,
            // after the type dispatch. A nil element that still names a concrete type is passed to
            // that type's reader rather than returning null here, and isNullable is forwarded with
            // it.
            if (isNullable) isNull = this.ReadNull();
            // Every branch inside this block either returns a concrete command, throws, or does
            // nothing and lets control reach the tail. The block is skipped entirely when
            // checkType is false. Each dispatched reader gets checkType false so that it does not
            // inspect xsi:type again and loop back into this method. Each also gets the caller's
            // isNullable unchanged.
            if (checkType)
            {
                // Names are compared as object references, not by string content. A branch matches
                // only when xsiType.Name and xsiType.Namespace are the very same string instances
                // held in the idN fields, as when both come from the reader's name table. Every
                // branch requires the namespace to be id2_Item. A missing xsi:type, or one naming
                // CommandBase itself, hits this empty block and falls to the tail, because the
                // abstract type cannot be instantiated. Any other name that matches no branch, or
                // a known name in another namespace, reaches the final else and raises the
                // unknown-type exception. For example, Pump_Command_SolenoidValveA in id2_Item
                // returns Read19_Pump_Command_SolenoidValveA(isNullable, false).
                if (xsiType == null || ((object)(xsiType.Name) == (object)this.id80_CommandBase && (object)(xsiType.Namespace) == (object)this.id2_Item)) { }
                else if ((object)(xsiType.Name) == (object)this.id81_Subcon_Command && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read210_Subcon_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id82_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read204_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id83_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read205_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id84_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read202_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id85_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read203_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id86_Subcon_Command_ValveD_Position && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read200_Subcon_Command_ValveD_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id87_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read209_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id88_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read201_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id89_Subcon_Command_ValveC_Position && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read198_Subcon_Command_ValveC_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id90_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read208_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id91_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read199_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id92_Subcon_Command_ValveB_Position && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read196_Subcon_Command_ValveB_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id93_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read207_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id94_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read197_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id95_Subcon_Command_ValveA_Position && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read194_Subcon_Command_ValveA_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id96_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read206_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id97_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read195_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id98_RID_Command && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read193_RID_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id99_RID_Command_Mark && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read181_RID_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id100_RID_DetB_Command_Mark && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read192_RID_DetB_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id101_RID_DetA_Command_Mark && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read182_RID_DetA_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id102_RID_Command_Zero && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read179_RID_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id103_RID_DetB_Command_Zero && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read191_RID_DetB_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id104_RID_DetA_Command_Zero && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read180_RID_DetA_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id105_RID_Command_PurgeEnd && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read177_RID_Command_PurgeEnd(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id106_RID_DetB_Command_PurgeEnd && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read190_RID_DetB_Command_PurgeEnd(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id107_RID_DetA_Command_PurgeEnd && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read178_RID_DetA_Command_PurgeEnd(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id108_RID_Command_PurgeStart && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read175_RID_Command_PurgeStart(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id109_RID_DetB_Command_PurgeStart && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read189_RID_DetB_Command_PurgeStart(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id110_RID_DetA_Command_PurgeStart && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read176_RID_DetA_Command_PurgeStart(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id111_RID_Command_Balance && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read173_RID_Command_Balance(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id112_RID_DetB_Command_Balance && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read188_RID_DetB_Command_Balance(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id113_RID_DetA_Command_Balance && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read174_RID_DetA_Command_Balance(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id114_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read171_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id115_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read187_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id116_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read172_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id117_RID_Command_CellTemperature && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read169_RID_Command_CellTemperature(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id118_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read186_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id119_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read170_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id120_RID_Command_ThresholdLevel && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read167_RID_Command_ThresholdLevel(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id121_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read185_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id122_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read168_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id123_RID_Command_PolarityType && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read165_RID_Command_PolarityType(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id124_RID_DetB_Command_PolarityType && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read184_RID_DetB_Command_PolarityType(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id125_RID_DetA_Command_PolarityType && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read166_RID_DetA_Command_PolarityType(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id126_RID_Command_Response && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read163_RID_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id127_RID_DetB_Command_Response && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read183_RID_DetB_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id128_RID_DetA_Command_Response && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read164_RID_DetA_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id129_Integrated_UVD_Command && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read162_Integrated_UVD_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id130_Integrated_UVD_Command_Zero && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read161_Integrated_UVD_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id131_Integrated_UVD_Command_Waste && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read160_Integrated_UVD_Command_Waste(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id132_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read159_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id133_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read158_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id134_Integrated_UVD_Command_Lamp && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read157_Integrated_UVD_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id135_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read156_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id136_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read155_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id137_UVD_Command && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read154_UVD_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id138_UVD_Command_Mark && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read141_UVD_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id139_UVD_DetB_Command_Mark && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read153_UVD_DetB_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id140_UVD_DetA_Command_Mark && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read142_UVD_DetA_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id141_UVD_Command_Zero && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read139_UVD_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id142_UVD_DetB_Command_Zero && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read152_UVD_DetB_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id143_UVD_DetA_Command_Zero && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read140_UVD_DetA_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id144_UVD_Command_SPD_Plot && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read137_UVD_Command_SPD_Plot(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id145_UVD_DetB_Command_SPD_Plot && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read151_UVD_DetB_Command_SPD_Plot(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id146_UVD_DetA_Command_SPD_Plot && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read138_UVD_DetA_Command_SPD_Plot(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id147_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read135_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id148_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read150_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id149_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read136_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id150_UVD_Command_Waste && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read133_UVD_Command_Waste(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id151_UVD_DetB_Command_Waste && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read149_UVD_DetB_Command_Waste(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id152_UVD_DetA_Command_Waste && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read134_UVD_DetA_Command_Waste(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id153_UVD_Command_CellTemperature && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read131_UVD_Command_CellTemperature(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id154_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read148_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id155_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read132_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id156_UVD_Command_PolarityType && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read129_UVD_Command_PolarityType(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id157_UVD_DetB_Command_PolarityType && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read147_UVD_DetB_Command_PolarityType(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id158_UVD_DetA_Command_PolarityType && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read130_UVD_DetA_Command_PolarityType(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id159_UVD_Command_Response && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read127_UVD_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id160_UVD_DetB_Command_Response && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read146_UVD_DetB_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id161_UVD_DetA_Command_Response && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read128_UVD_DetA_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id162_UVD_Command_Lamp && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read125_UVD_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id163_UVD_DetB_Command_Lamp && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read145_UVD_DetB_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id164_UVD_DetA_Command_Lamp && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read126_UVD_DetA_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id165_UVD_Command_Wavelength2 && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read123_UVD_Command_Wavelength2(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id166_UVD_DetB_Command_Wavelength2 && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read144_UVD_DetB_Command_Wavelength2(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id167_UVD_DetA_Command_Wavelength2 && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read124_UVD_DetA_Command_Wavelength2(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id168_UVD_Command_Wavelength1 && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read121_UVD_Command_Wavelength1(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id169_UVD_DetB_Command_Wavelength1 && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read143_UVD_DetB_Command_Wavelength1(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id170_UVD_DetA_Command_Wavelength1 && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read122_UVD_DetA_Command_Wavelength1(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id171_FLD_Command && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read120_FLD_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id172_FLD_Command_Mark && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read100_FLD_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id173_FLD_DetB_Command_Mark && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read119_FLD_DetB_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id174_FLD_DetA_Command_Mark && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read101_FLD_DetA_Command_Mark(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id175_FLD_Command_Zero && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read98_FLD_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id176_FLD_DetB_Command_Zero && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read118_FLD_DetB_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id177_FLD_DetA_Command_Zero && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read99_FLD_DetA_Command_Zero(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id178_FLD_Command_RF_Plot && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read96_FLD_Command_RF_Plot(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id179_FLD_DetB_Command_RF_Plot && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read117_FLD_DetB_Command_RF_Plot(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id180_FLD_DetA_Command_RF_Plot && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read97_FLD_DetA_Command_RF_Plot(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id181_FLD_Command_AnalogOutput2Range && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read94_FLD_Command_AnalogOutput2Range(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id182_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read116_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id183_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read95_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id184_FLD_Command_AnalogOutput1Range && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read92_FLD_Command_AnalogOutput1Range(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id185_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read115_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id186_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read93_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id187_FLD_Command_Sensitivity && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read90_FLD_Command_Sensitivity(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id188_FLD_DetB_Command_Sensitivity && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read114_FLD_DetB_Command_Sensitivity(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id189_FLD_DetA_Command_Sensitivity && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read91_FLD_DetA_Command_Sensitivity(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id190_FLD_Command_Gain && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read88_FLD_Command_Gain(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id191_FLD_DetB_Command_Gain && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read113_FLD_DetB_Command_Gain(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id192_FLD_DetA_Command_Gain && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read89_FLD_DetA_Command_Gain(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id193_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read86_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id194_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read112_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id195_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read87_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id196_FLD_Command_Response && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read84_FLD_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id197_FLD_DetB_Command_Response && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read111_FLD_DetB_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id198_FLD_DetA_Command_Response && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read85_FLD_DetA_Command_Response(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id199_FLD_Command_Lamp && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read82_FLD_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id200_FLD_DetB_Command_Lamp && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read110_FLD_DetB_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id201_FLD_DetA_Command_Lamp && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read83_FLD_DetA_Command_Lamp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id202_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read80_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id203_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read109_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id204_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read81_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id205_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read78_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id206_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read108_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id207_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read79_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id208_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read76_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id209_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read107_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id210_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read77_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id211_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read74_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id212_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read106_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id213_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read75_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id214_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read72_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id215_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read105_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id216_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read73_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id217_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read70_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id218_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read104_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id219_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read71_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id220_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read68_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id221_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read103_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id222_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read69_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id223_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read66_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id224_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read102_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id225_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read67_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id226_Integrated_Autosampler_Command && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read65_Integrated_Autosampler_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id227_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read64_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id228_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read63_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id229_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read62_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id230_Autosampler_Command && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read61_Autosampler_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id231_Autosampler_Command_Spurge && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read60_Autosampler_Command_Spurge(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id232_Autosampler_Command_Inject && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read59_Autosampler_Command_Inject(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id233_Autosampler_Command_Rinse && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read58_Autosampler_Command_Rinse(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id234_Integrated_Oven_Command && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read57_Integrated_Oven_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id235_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read56_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id236_Integrated_Oven_Command_Off && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read55_Integrated_Oven_Command_Off(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id237_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read54_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id238_Oven_Command && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read53_Oven_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id239_Oven_Command_ValveR_Position && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read36_Oven_Command_ValveR_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id240_OvenD_Command_ValveR_Position && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read52_OvenD_Command_ValveR_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id241_OvenC_Command_ValveR_Position && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read47_OvenC_Command_ValveR_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id242_OvenB_Command_ValveR_Position && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read42_OvenB_Command_ValveR_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id243_OvenA_Command_ValveR_Position && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read37_OvenA_Command_ValveR_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id244_Oven_Command_ValveL_Position && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read34_Oven_Command_ValveL_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id245_OvenD_Command_ValveL_Position && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read51_OvenD_Command_ValveL_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id246_OvenC_Command_ValveL_Position && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read46_OvenC_Command_ValveL_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id247_OvenB_Command_ValveL_Position && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read41_OvenB_Command_ValveL_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id248_OvenA_Command_ValveL_Position && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read35_OvenA_Command_ValveL_Position(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id249_Oven_Command_Off && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read32_Oven_Command_Off(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id250_OvenD_Command_Off && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read50_OvenD_Command_Off(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id251_OvenC_Command_Off && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read45_OvenC_Command_Off(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id252_OvenB_Command_Off && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read40_OvenB_Command_Off(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id253_OvenA_Command_Off && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read33_OvenA_Command_Off(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id254_Oven_Command_LinearTemp && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read30_Oven_Command_LinearTemp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id255_OvenD_Command_LinearTemp && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read49_OvenD_Command_LinearTemp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id256_OvenC_Command_LinearTemp && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read44_OvenC_Command_LinearTemp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id257_OvenB_Command_LinearTemp && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read39_OvenB_Command_LinearTemp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id258_OvenA_Command_LinearTemp && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read31_OvenA_Command_LinearTemp(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id259_Oven_Command_Temperature && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read28_Oven_Command_Temperature(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id260_OvenD_Command_Temperature && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read48_OvenD_Command_Temperature(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id261_OvenC_Command_Temperature && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read43_OvenC_Command_Temperature(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id262_OvenB_Command_Temperature && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read38_OvenB_Command_Temperature(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id263_OvenA_Command_Temperature && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read29_OvenA_Command_Temperature(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id264_Integrated_Pump_Command && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read27_Integrated_Pump_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id265_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read26_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id266_Integrated_Pump_Command_Port && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read25_Integrated_Pump_Command_Port(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id267_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read24_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id268_Pump_Command && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read23_Pump_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id269_Pump_Command_SolenoidValve && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read18_Pump_Command_SolenoidValve(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id270_Pump_Command_SolenoidValveD && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read22_Pump_Command_SolenoidValveD(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id271_Pump_Command_SolenoidValveC && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read21_Pump_Command_SolenoidValveC(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id272_Pump_Command_SolenoidValveB && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read20_Pump_Command_SolenoidValveB(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id273_Pump_Command_SolenoidValveA && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read19_Pump_Command_SolenoidValveA(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id274_Integrated_Syscon_Command && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read17_Integrated_Syscon_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id275_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read16_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id276_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read15_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id277_Item && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read14_Item(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id278_Syscon_Command && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read13_Syscon_Command(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id279_Syscon_Command_Purge && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read12_Syscon_Command_Purge(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id280_Syscon_Command_Start && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read11_Syscon_Command_Start(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id281_Syscon_Command_Event && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read10_Syscon_Command_Event(isNullable, false);
                else if ((object)(xsiType.Name) == (object)this.id282_Syscon_Command_Power && (object)(xsiType.Namespace) == (object)this.id2_Item)
                    return this.Read9_Syscon_Command_Power(isNullable, false);
                else
                    throw this.CreateUnknownTypeException(xsiType);
            }
            // Reached only when no concrete type was selected: checkType was false, xsi:type was
            // absent, or xsi:type named CommandBase. Null is returned only if isNullable was true
            // and ReadNull found xsi:nil. For example, <x xsi:nil="true"/> read with isNullable
            // true and no type attribute yields null here.
            if (isNull) return null;
            // Any remaining element could only be built as the abstract CommandBase, so reading
            // fails instead of returning a partial object. The exception names CommandBase with an
            // empty namespace argument. This is also the result of every non-nil call made with
            // checkType false, and of a nil element read with isNullable false and no concrete
            // xsi:type.
            throw this.CreateAbstractTypeException("CommandBase", "");
        }
    }
}

/*
 * Reads one XML element that stands for a time-program command and builds the matching command
 * object, choosing the concrete class from the element's xsi:type attribute. The single method
 * first optionally reads xsi:type and xsi:nil, then walks a long chain of name and namespace
 * tests, handing the rest of the element to the reader for the matched subtype. Each handoff
 * passes checkType as false, so the callee reads the element as its own type without dispatching
 * again. When no subtype matches, the method either returns null for a nil element or throws,
 * because CommandBase itself is never built here.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;

    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Returns a CommandBase-typed result that is really an instance of whichever subtype
        /// reader was chosen, or null. isNullable says whether xsi:nil may appear on this element,
        /// and checkType says whether xsi:type should be read and used for dispatch. Callers that
        /// already know the concrete type pass false, and then none of the subtype branches below
        /// can be taken. The outcome then depends only on nil: a nil element yields null, and
        /// anything else reaches the abstract-type exception at the end.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase Read207_CommandBase(bool isNullable, bool checkType) {
            // xsiType stays null when checkType is false, and also when checkType is true but the
            // element carries no xsi:type. Both cases land in the empty first branch below, so a
            // missing xsi:type never reaches the unknown-type exception.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            // isNull must start false so that a non-nullable call (isNullable false) never returns
            // null at the end and always reaches the abstract-type exception when no subtype
            // matched.
            bool isNull = false;
            // ReadNull is only consulted when the caller allows nil; it reports true when the
            // element has xsi:nil set to true. The result is kept for the final check rather than
            // acted on at once, because a matching xsi:type still takes priority and is dispatched
            // before isNull is looked at.
            if (isNullable) isNull = ReadNull();
            // The whole dispatch is skipped when checkType is false. Control then goes straight to
            // the nil check and the abstract-type exception.
            if (checkType) {
                
                // Each test compares name and namespace by reference through the object casts, not
                // by string content. A branch matches only when the reader hands back the very
                // string instance stored in the id field, as happens when both come from the same
                // atomized name table. Every branch requires the same namespace field, id2_Item.
                // The first branch matches no xsi:type or the base name itself and does nothing,
                // so it falls through to the nil check. Example: xsi:type naming the pump solenoid
                // valve A command in that namespace skips every earlier test and returns
                // Read15_Pump_Command_SolenoidValveA(isNullable, false). A name that matches no
                // branch ends in CreateUnknownTypeException.
                if (xsiType == null || (((object)xsiType.Name == (object)this.id73_CommandBase) && ((object)xsiType.Namespace == (object)this.id2_Item))) { }
                else if (((object)xsiType.Name == (object)this.id74_Subcon_Command) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read206_Subcon_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id75_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read200_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id76_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read201_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id77_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read198_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id78_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read199_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id79_Subcon_Command_ValveD_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read196_Subcon_Command_ValveD_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id80_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read205_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id81_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read197_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id82_Subcon_Command_ValveC_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read194_Subcon_Command_ValveC_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id83_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read204_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id84_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read195_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id85_Subcon_Command_ValveB_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read192_Subcon_Command_ValveB_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id86_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read203_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id87_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read193_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id88_Subcon_Command_ValveA_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read190_Subcon_Command_ValveA_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id89_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read202_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id90_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read191_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id91_RID_Command) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read189_RID_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id92_RID_Command_Mark) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read177_RID_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id93_RID_DetB_Command_Mark) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read188_RID_DetB_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id94_RID_DetA_Command_Mark) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read178_RID_DetA_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id95_RID_Command_Zero) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read175_RID_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id96_RID_DetB_Command_Zero) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read187_RID_DetB_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id97_RID_DetA_Command_Zero) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read176_RID_DetA_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id98_RID_Command_PurgeEnd) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read173_RID_Command_PurgeEnd(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id99_RID_DetB_Command_PurgeEnd) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read186_RID_DetB_Command_PurgeEnd(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id100_RID_DetA_Command_PurgeEnd) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read174_RID_DetA_Command_PurgeEnd(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id101_RID_Command_PurgeStart) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read171_RID_Command_PurgeStart(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id102_RID_DetB_Command_PurgeStart) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read185_RID_DetB_Command_PurgeStart(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id103_RID_DetA_Command_PurgeStart) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read172_RID_DetA_Command_PurgeStart(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id104_RID_Command_Balance) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read169_RID_Command_Balance(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id105_RID_DetB_Command_Balance) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read184_RID_DetB_Command_Balance(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id106_RID_DetA_Command_Balance) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read170_RID_DetA_Command_Balance(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id107_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read167_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id108_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read183_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id109_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read168_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id110_RID_Command_CellTemperature) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read165_RID_Command_CellTemperature(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id111_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read182_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id112_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read166_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id113_RID_Command_ThresholdLevel) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read163_RID_Command_ThresholdLevel(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id114_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read181_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id115_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read164_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id116_RID_Command_PolarityType) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read161_RID_Command_PolarityType(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id117_RID_DetB_Command_PolarityType) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read180_RID_DetB_Command_PolarityType(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id118_RID_DetA_Command_PolarityType) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read162_RID_DetA_Command_PolarityType(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id119_RID_Command_Response) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read159_RID_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id120_RID_DetB_Command_Response) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read179_RID_DetB_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id121_RID_DetA_Command_Response) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read160_RID_DetA_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id122_Integrated_UVD_Command) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read158_Integrated_UVD_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id123_Integrated_UVD_Command_Zero) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read157_Integrated_UVD_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id124_Integrated_UVD_Command_Waste) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read156_Integrated_UVD_Command_Waste(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id125_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read155_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id126_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read154_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id127_Integrated_UVD_Command_Lamp) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read153_Integrated_UVD_Command_Lamp(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id128_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read152_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id129_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read151_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id130_UVD_Command) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read150_UVD_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id131_UVD_Command_Mark) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read137_UVD_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id132_UVD_DetB_Command_Mark) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read149_UVD_DetB_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id133_UVD_DetA_Command_Mark) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read138_UVD_DetA_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id134_UVD_Command_Zero) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read135_UVD_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id135_UVD_DetB_Command_Zero) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read148_UVD_DetB_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id136_UVD_DetA_Command_Zero) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read136_UVD_DetA_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id137_UVD_Command_SPD_Plot) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read133_UVD_Command_SPD_Plot(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id138_UVD_DetB_Command_SPD_Plot) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read147_UVD_DetB_Command_SPD_Plot(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id139_UVD_DetA_Command_SPD_Plot) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read134_UVD_DetA_Command_SPD_Plot(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id140_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read131_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id141_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read146_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id142_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read132_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id143_UVD_Command_Waste) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read129_UVD_Command_Waste(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id144_UVD_DetB_Command_Waste) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read145_UVD_DetB_Command_Waste(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id145_UVD_DetA_Command_Waste) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read130_UVD_DetA_Command_Waste(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id146_UVD_Command_CellTemperature) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read127_UVD_Command_CellTemperature(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id147_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read144_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id148_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read128_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id149_UVD_Command_PolarityType) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read125_UVD_Command_PolarityType(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id150_UVD_DetB_Command_PolarityType) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read143_UVD_DetB_Command_PolarityType(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id151_UVD_DetA_Command_PolarityType) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read126_UVD_DetA_Command_PolarityType(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id152_UVD_Command_Response) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read123_UVD_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id153_UVD_DetB_Command_Response) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read142_UVD_DetB_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id154_UVD_DetA_Command_Response) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read124_UVD_DetA_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id155_UVD_Command_Lamp) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read121_UVD_Command_Lamp(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id156_UVD_DetB_Command_Lamp) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read141_UVD_DetB_Command_Lamp(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id157_UVD_DetA_Command_Lamp) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read122_UVD_DetA_Command_Lamp(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id158_UVD_Command_Wavelength2) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read119_UVD_Command_Wavelength2(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id159_UVD_DetB_Command_Wavelength2) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read140_UVD_DetB_Command_Wavelength2(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id160_UVD_DetA_Command_Wavelength2) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read120_UVD_DetA_Command_Wavelength2(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id161_UVD_Command_Wavelength1) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read117_UVD_Command_Wavelength1(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id162_UVD_DetB_Command_Wavelength1) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read139_UVD_DetB_Command_Wavelength1(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id163_UVD_DetA_Command_Wavelength1) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read118_UVD_DetA_Command_Wavelength1(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id164_FLD_Command) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read116_FLD_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id165_FLD_Command_Mark) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read96_FLD_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id166_FLD_DetB_Command_Mark) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read115_FLD_DetB_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id167_FLD_DetA_Command_Mark) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read97_FLD_DetA_Command_Mark(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id168_FLD_Command_Zero) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read94_FLD_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id169_FLD_DetB_Command_Zero) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read114_FLD_DetB_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id170_FLD_DetA_Command_Zero) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read95_FLD_DetA_Command_Zero(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id171_FLD_Command_RF_Plot) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read92_FLD_Command_RF_Plot(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id172_FLD_DetB_Command_RF_Plot) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read113_FLD_DetB_Command_RF_Plot(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id173_FLD_DetA_Command_RF_Plot) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read93_FLD_DetA_Command_RF_Plot(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id174_FLD_Command_AnalogOutput2Range) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read90_FLD_Command_AnalogOutput2Range(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id175_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read112_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id176_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read91_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id177_FLD_Command_AnalogOutput1Range) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read88_FLD_Command_AnalogOutput1Range(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id178_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read111_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id179_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read89_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id180_FLD_Command_Sensitivity) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read86_FLD_Command_Sensitivity(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id181_FLD_DetB_Command_Sensitivity) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read110_FLD_DetB_Command_Sensitivity(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id182_FLD_DetA_Command_Sensitivity) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read87_FLD_DetA_Command_Sensitivity(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id183_FLD_Command_Gain) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read84_FLD_Command_Gain(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id184_FLD_DetB_Command_Gain) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read109_FLD_DetB_Command_Gain(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id185_FLD_DetA_Command_Gain) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read85_FLD_DetA_Command_Gain(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id186_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read82_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id187_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read108_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id188_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read83_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id189_FLD_Command_Response) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read80_FLD_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id190_FLD_DetB_Command_Response) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read107_FLD_DetB_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id191_FLD_DetA_Command_Response) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read81_FLD_DetA_Command_Response(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id192_FLD_Command_Lamp) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read78_FLD_Command_Lamp(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id193_FLD_DetB_Command_Lamp) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read106_FLD_DetB_Command_Lamp(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id194_FLD_DetA_Command_Lamp) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read79_FLD_DetA_Command_Lamp(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id195_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read76_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id196_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read105_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id197_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read77_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id198_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read74_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id199_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read104_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id200_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read75_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id201_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read72_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id202_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read103_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id203_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read73_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id204_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read70_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id205_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read102_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id206_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read71_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id207_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read68_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id208_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read101_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id209_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read69_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id210_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read66_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id211_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read100_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id212_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read67_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id213_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read64_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id214_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read99_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id215_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read65_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id216_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read62_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id217_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read98_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id218_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read63_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id219_Integrated_Autosampler_Command) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read61_Integrated_Autosampler_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id220_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read60_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id221_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read59_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id222_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read58_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id223_Autosampler_Command) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read57_Autosampler_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id224_Autosampler_Command_Spurge) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read56_Autosampler_Command_Spurge(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id225_Autosampler_Command_Inject) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read55_Autosampler_Command_Inject(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id226_Autosampler_Command_Rinse) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read54_Autosampler_Command_Rinse(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id227_Integrated_Oven_Command) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read53_Integrated_Oven_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id228_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read52_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id229_Integrated_Oven_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read51_Integrated_Oven_Command_Off(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id230_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read50_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id231_Oven_Command) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read49_Oven_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id232_Oven_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read32_Oven_Command_ValveR_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id233_OvenD_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read48_OvenD_Command_ValveR_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id234_OvenC_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read43_OvenC_Command_ValveR_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id235_OvenB_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read38_OvenB_Command_ValveR_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id236_OvenA_Command_ValveR_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read33_OvenA_Command_ValveR_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id237_Oven_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read30_Oven_Command_ValveL_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id238_OvenD_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read47_OvenD_Command_ValveL_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id239_OvenC_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read42_OvenC_Command_ValveL_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id240_OvenB_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read37_OvenB_Command_ValveL_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id241_OvenA_Command_ValveL_Position) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read31_OvenA_Command_ValveL_Position(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id242_Oven_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read28_Oven_Command_Off(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id243_OvenD_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read46_OvenD_Command_Off(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id244_OvenC_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read41_OvenC_Command_Off(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id245_OvenB_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read36_OvenB_Command_Off(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id246_OvenA_Command_Off) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read29_OvenA_Command_Off(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id247_Oven_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read26_Oven_Command_LinearTemp(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id248_OvenD_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read45_OvenD_Command_LinearTemp(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id249_OvenC_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read40_OvenC_Command_LinearTemp(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id250_OvenB_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read35_OvenB_Command_LinearTemp(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id251_OvenA_Command_LinearTemp) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read27_OvenA_Command_LinearTemp(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id252_Oven_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read24_Oven_Command_Temperature(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id253_OvenD_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read44_OvenD_Command_Temperature(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id254_OvenC_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read39_OvenC_Command_Temperature(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id255_OvenB_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read34_OvenB_Command_Temperature(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id256_OvenA_Command_Temperature) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read25_OvenA_Command_Temperature(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id257_Integrated_Pump_Command) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read23_Integrated_Pump_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id258_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read22_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id259_Integrated_Pump_Command_Port) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read21_Integrated_Pump_Command_Port(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id260_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read20_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id261_Pump_Command) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read19_Pump_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id262_Pump_Command_SolenoidValve) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read14_Pump_Command_SolenoidValve(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id263_Pump_Command_SolenoidValveD) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read18_Pump_Command_SolenoidValveD(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id264_Pump_Command_SolenoidValveC) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read17_Pump_Command_SolenoidValveC(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id265_Pump_Command_SolenoidValveB) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read16_Pump_Command_SolenoidValveB(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id266_Pump_Command_SolenoidValveA) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read15_Pump_Command_SolenoidValveA(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id267_Integrated_Syscon_Command) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read13_Integrated_Syscon_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id268_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read12_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id269_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read11_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id270_Item) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read10_Item(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id271_Syscon_Command) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read9_Syscon_Command(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id272_Syscon_Command_Purge) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read8_Syscon_Command_Purge(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id273_Syscon_Command_Start) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read7_Syscon_Command_Start(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id274_Syscon_Command_Event) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read6_Syscon_Command_Event(isNullable, false);
                else if (((object)xsiType.Name == (object)this.id275_Syscon_Command_Power) && ((object)xsiType.Namespace == (object)this.id2_Item))
                    return Read5_Syscon_Command_Power(isNullable, false);
                else throw CreateUnknownTypeException(xsiType);
            }
            // Reached when dispatch was skipped or the xsi:type named the base type or was absent.
            // Example: isNullable true, checkType true, an element with xsi:nil true and no
            // xsi:type. xsiType is null, the empty branch is taken, isNull is true, and null is
            // returned. The same element read with isNullable false leaves isNull false and falls
            // to the throw below.
            if (isNull) return null;
            // CommandBase cannot be created directly, so a non-nil element that did not resolve to
            // a listed subtype fails here instead of producing an object. This covers an element
            // with no xsi:type, one whose xsi:type names CommandBase, and any call made with
            // checkType false. Every successful non-null result therefore comes from one of the
            // subtype readers.
            throw CreateAbstractTypeException(@"CommandBase", @"");
        }
    }
}

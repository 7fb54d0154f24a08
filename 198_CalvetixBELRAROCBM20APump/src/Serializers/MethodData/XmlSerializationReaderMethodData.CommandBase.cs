/*
 * Reads one time-program command from XML with XmlSerializationReader, choosing the concrete
 * command class from the element's xsi:type. Read153_CommandBase compares the type name with a
 * fixed series of name fields, each paired with the namespace field id2_Item, and hands the
 * element to the matching Read method of this partial class. A plain CommandBase is built only
 * when no type is named or CommandBase itself is named. Its attributes and child nodes are all
 * passed to UnknownNode, and then the end tag is consumed.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData
{
	using System.Xml.Serialization;
	using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
	
	
	public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
	{
        /// <summary>
        /// Reads one CommandBase element, or any derived command named by its xsi:type, and leaves
        /// the reader positioned after that element. It returns null only when isNullable is true
        /// and the element is marked nil with no derived type named.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase Read153_CommandBase(bool isNullable, bool checkType)
        {
            // The xsi:type attribute is only looked up when checkType is true. Every derived
            // reader below is called with checkType false, so it builds its own type directly
            // instead of dispatching again.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            // With isNullable false, isNull stays false, so a non-nullable call never returns
            // null. An xsi:nil attribute then reaches the attribute loop below like any other
            // attribute.
            bool isNull = false;
            if (isNullable)
            {
                // ReadNull runs before the dispatch. Its result is used below only when no derived
                // type was named.
                isNull = this.ReadNull();
            }
            // The dispatch runs only when an xsi:type is present and is not CommandBase itself in
            // the id2_Item namespace. With no xsi:type, or an explicit CommandBase, the method
            // falls through and builds a plain base command.
            if (((checkType & !(xsiType == null))
                        && ((xsiType.Name != id73_CommandBase) || (xsiType.Namespace != id2_Item))))
            {
                // A derived reader is picked only when both the name and the namespace match. A
                // matching name in any other namespace matches none of these tests and reaches the
                // throw below. The tests run in this order, and the first match returns.
                if (((xsiType.Name == id74_UVD_Command) && (xsiType.Namespace == id2_Item)))
                {
                    // checkType is passed as false so the derived reader does not read xsi:type
                    // again and call back into this dispatch. isNullable is passed on unchanged,
                    // so a nil derived element is handled by the derived reader.
                    return this.Read152_UVD_Command(isNullable, false);
                }
                // The Zero commands form a group of three: generic first, then DetA, then DetB.
                // The Read numbers do not follow the test order: UVD_DetB_Command_Zero goes to
                // Read144 and UVD_DetA_Command_Zero to Read145. A new entry must therefore be
                // paired with its reader by name, not by number.
                if (((xsiType.Name == id75_UVD_Command_Zero) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read143_UVD_Command_Zero(isNullable, false);
                }
                if (((xsiType.Name == id76_UVD_DetA_Command_Zero) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read145_UVD_DetA_Command_Zero(isNullable, false);
                }
                if (((xsiType.Name == id77_UVD_DetB_Command_Zero) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read144_UVD_DetB_Command_Zero(isNullable, false);
                }
                // Each test compares both name and namespace as exact strings. At most one test
                // can match as long as the name fields hold different strings, so moving a test
                // changes only how many comparisons run before it.
                if (((xsiType.Name == id78_UVD_Command_CellTemperature) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read140_UVD_Command_CellTemperature(isNullable, false);
                }
                // Some name fields are named only by a number and Item, such as id79_Item and
                // id80_Item. The string each one holds decides the match, and each is paired with
                // its own reader, Read149_Item and Read141_Item here.
                if (((xsiType.Name == id79_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read149_Item(isNullable, false);
                }
                if (((xsiType.Name == id80_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read141_Item(isNullable, false);
                }
                // The Wavelength2 group runs generic, DetB, DetA, which is a different detector
                // order from the Zero group. No fixed detector order can be assumed when inserting
                // a test.
                if (((xsiType.Name == id81_UVD_Command_Wavelength2) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read138_UVD_Command_Wavelength2(isNullable, false);
                }
                if (((xsiType.Name == id82_UVD_DetB_Command_Wavelength2) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read142_UVD_DetB_Command_Wavelength2(isNullable, false);
                }
                if (((xsiType.Name == id83_UVD_DetA_Command_Wavelength2) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read139_UVD_DetA_Command_Wavelength2(isNullable, false);
                }
                // The Waste group also runs generic, DetB, DetA.
                if (((xsiType.Name == id84_UVD_Command_Waste) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read134_UVD_Command_Waste(isNullable, false);
                }
                if (((xsiType.Name == id85_UVD_DetB_Command_Waste) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read150_UVD_DetB_Command_Waste(isNullable, false);
                }
                if (((xsiType.Name == id86_UVD_DetA_Command_Waste) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read135_UVD_DetA_Command_Waste(isNullable, false);
                }
                // The Mark group runs generic, DetA, DetB, the same order as the Zero group.
                if (((xsiType.Name == id87_UVD_Command_Mark) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read132_UVD_Command_Mark(isNullable, false);
                }
                if (((xsiType.Name == id88_UVD_DetA_Command_Mark) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read146_UVD_DetA_Command_Mark(isNullable, false);
                }
                if (((xsiType.Name == id89_UVD_DetB_Command_Mark) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read133_UVD_DetB_Command_Mark(isNullable, false);
                }
                // The Lamp and Response groups both run generic, DetB, DetA.
                if (((xsiType.Name == id90_UVD_Command_Lamp) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read130_UVD_Command_Lamp(isNullable, false);
                }
                if (((xsiType.Name == id91_UVD_DetB_Command_Lamp) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read148_UVD_DetB_Command_Lamp(isNullable, false);
                }
                if (((xsiType.Name == id92_UVD_DetA_Command_Lamp) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read131_UVD_DetA_Command_Lamp(isNullable, false);
                }
                if (((xsiType.Name == id93_UVD_Command_Response) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read128_UVD_Command_Response(isNullable, false);
                }
                if (((xsiType.Name == id94_UVD_DetB_Command_Response) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read147_UVD_DetB_Command_Response(isNullable, false);
                }
                if (((xsiType.Name == id95_UVD_DetA_Command_Response) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read129_UVD_DetA_Command_Response(isNullable, false);
                }
                // Three more Item-named fields, id96 to id98, map to Read125, Read151 and Read126
                // in that order.
                if (((xsiType.Name == id96_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read125_Item(isNullable, false);
                }
                if (((xsiType.Name == id97_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read151_Item(isNullable, false);
                }
                if (((xsiType.Name == id98_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read126_Item(isNullable, false);
                }
                // The PolarityType group runs generic, DetA, DetB, while the following Wavelength1
                // and SPD_Plot groups run generic, DetA, DetB and generic, DetB, DetA
                // respectively.
                if (((xsiType.Name == id99_UVD_Command_PolarityType) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read123_UVD_Command_PolarityType(isNullable, false);
                }
                if (((xsiType.Name == id100_UVD_DetA_Command_PolarityType) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read127_UVD_DetA_Command_PolarityType(isNullable, false);
                }
                if (((xsiType.Name == id101_UVD_DetB_Command_PolarityType) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read124_UVD_DetB_Command_PolarityType(isNullable, false);
                }
                if (((xsiType.Name == id102_UVD_Command_Wavelength1) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read121_UVD_Command_Wavelength1(isNullable, false);
                }
                if (((xsiType.Name == id103_UVD_DetA_Command_Wavelength1) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read137_UVD_DetA_Command_Wavelength1(isNullable, false);
                }
                if (((xsiType.Name == id104_UVD_DetB_Command_Wavelength1) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read122_UVD_DetB_Command_Wavelength1(isNullable, false);
                }
                if (((xsiType.Name == id105_UVD_Command_SPD_Plot) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read119_UVD_Command_SPD_Plot(isNullable, false);
                }
                if (((xsiType.Name == id106_UVD_DetB_Command_SPD_Plot) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read136_UVD_DetB_Command_SPD_Plot(isNullable, false);
                }
                if (((xsiType.Name == id107_UVD_DetA_Command_SPD_Plot) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read120_UVD_DetA_Command_SPD_Plot(isNullable, false);
                }
                // The Syscon block starts with the plain Syscon_Command, read by Read118, followed
                // by its five named commands. For example, an element typed Syscon_Command_Start
                // fails the 37 tests from id74 to id110 before it reaches Read115.
                if (((xsiType.Name == id108_Syscon_Command) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read118_Syscon_Command(isNullable, false);
                }
                if (((xsiType.Name == id109_Syscon_Command_Stop) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read117_Syscon_Command_Stop(isNullable, false);
                }
                if (((xsiType.Name == id110_Syscon_Command_Purge) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read116_Syscon_Command_Purge(isNullable, false);
                }
                if (((xsiType.Name == id111_Syscon_Command_Start) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read115_Syscon_Command_Start(isNullable, false);
                }
                if (((xsiType.Name == id112_Syscon_Command_Power) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read114_Syscon_Command_Power(isNullable, false);
                }
                if (((xsiType.Name == id113_Syscon_Command_Event) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read113_Syscon_Command_Event(isNullable, false);
                }
                // The Autosampler block tests the plain command first, then Inject, Spurge and
                // Rinse.
                if (((xsiType.Name == id114_Autosampler_Command) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read112_Autosampler_Command(isNullable, false);
                }
                if (((xsiType.Name == id115_Autosampler_Command_Inject) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read111_Autosampler_Command_Inject(isNullable, false);
                }
                if (((xsiType.Name == id116_Autosampler_Command_Spurge) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read110_Autosampler_Command_Spurge(isNullable, false);
                }
                if (((xsiType.Name == id117_Autosampler_Command_Rinse) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read109_Autosampler_Command_Rinse(isNullable, false);
                }
                // The Oven block tests the plain Oven_Command first, then each setting for the
                // generic oven and for OvenA to OvenD. The letter order changes from setting to
                // setting: LinearTemp runs A, B, D, C.
                if (((xsiType.Name == id118_Oven_Command) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read108_Oven_Command(isNullable, false);
                }
                if (((xsiType.Name == id119_Oven_Command_LinearTemp) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read93_Oven_Command_LinearTemp(isNullable, false);
                }
                if (((xsiType.Name == id120_OvenA_Command_LinearTemp) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read105_OvenA_Command_LinearTemp(isNullable, false);
                }
                if (((xsiType.Name == id121_OvenB_Command_LinearTemp) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read103_OvenB_Command_LinearTemp(isNullable, false);
                }
                if (((xsiType.Name == id122_OvenD_Command_LinearTemp) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read99_OvenD_Command_LinearTemp(isNullable, false);
                }
                if (((xsiType.Name == id123_OvenC_Command_LinearTemp) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read94_OvenC_Command_LinearTemp(isNullable, false);
                }
                // ValveR_Position runs the oven letters in the order D, C, A, B.
                if (((xsiType.Name == id124_Oven_Command_ValveR_Position) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read90_Oven_Command_ValveR_Position(isNullable, false);
                }
                if (((xsiType.Name == id125_OvenD_Command_ValveR_Position) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read102_OvenD_Command_ValveR_Position(isNullable, false);
                }
                if (((xsiType.Name == id126_OvenC_Command_ValveR_Position) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read97_OvenC_Command_ValveR_Position(isNullable, false);
                }
                if (((xsiType.Name == id127_OvenA_Command_ValveR_Position) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read92_OvenA_Command_ValveR_Position(isNullable, false);
                }
                if (((xsiType.Name == id128_OvenB_Command_ValveR_Position) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read91_OvenB_Command_ValveR_Position(isNullable, false);
                }
                // Off runs the oven letters in the order A, D, C, B.
                if (((xsiType.Name == id129_Oven_Command_Off) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read87_Oven_Command_Off(isNullable, false);
                }
                if (((xsiType.Name == id130_OvenA_Command_Off) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read107_OvenA_Command_Off(isNullable, false);
                }
                if (((xsiType.Name == id131_OvenD_Command_Off) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read100_OvenD_Command_Off(isNullable, false);
                }
                if (((xsiType.Name == id132_OvenC_Command_Off) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read95_OvenC_Command_Off(isNullable, false);
                }
                if (((xsiType.Name == id133_OvenB_Command_Off) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read88_OvenB_Command_Off(isNullable, false);
                }
                // Temperature runs the oven letters in the order C, D, A, B.
                if (((xsiType.Name == id134_Oven_Command_Temperature) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read85_Oven_Command_Temperature(isNullable, false);
                }
                if (((xsiType.Name == id135_OvenC_Command_Temperature) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read106_OvenC_Command_Temperature(isNullable, false);
                }
                if (((xsiType.Name == id136_OvenD_Command_Temperature) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read98_OvenD_Command_Temperature(isNullable, false);
                }
                if (((xsiType.Name == id137_OvenA_Command_Temperature) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read89_OvenA_Command_Temperature(isNullable, false);
                }
                if (((xsiType.Name == id138_OvenB_Command_Temperature) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read86_OvenB_Command_Temperature(isNullable, false);
                }
                // ValveL_Position runs the oven letters in the order A, D, C, B, and it ends the
                // Oven block.
                if (((xsiType.Name == id139_Oven_Command_ValveL_Position) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read83_Oven_Command_ValveL_Position(isNullable, false);
                }
                if (((xsiType.Name == id140_OvenA_Command_ValveL_Position) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read104_OvenA_Command_ValveL_Position(isNullable, false);
                }
                if (((xsiType.Name == id141_OvenD_Command_ValveL_Position) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read101_OvenD_Command_ValveL_Position(isNullable, false);
                }
                if (((xsiType.Name == id142_OvenC_Command_ValveL_Position) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read96_OvenC_Command_ValveL_Position(isNullable, false);
                }
                if (((xsiType.Name == id143_OvenB_Command_ValveL_Position) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read84_OvenB_Command_ValveL_Position(isNullable, false);
                }
                // After the plain Pump_Command, the SolenoidValve variants are tested generic
                // first, then A, C, B, D.
                if (((xsiType.Name == id144_Pump_Command) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read82_Pump_Command(isNullable, false);
                }
                if (((xsiType.Name == id145_Pump_Command_SolenoidValve) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read77_Pump_Command_SolenoidValve(isNullable, false);
                }
                if (((xsiType.Name == id146_Pump_Command_SolenoidValveA) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read81_Pump_Command_SolenoidValveA(isNullable, false);
                }
                if (((xsiType.Name == id147_Pump_Command_SolenoidValveC) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read80_Pump_Command_SolenoidValveC(isNullable, false);
                }
                if (((xsiType.Name == id148_Pump_Command_SolenoidValveB) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read79_Pump_Command_SolenoidValveB(isNullable, false);
                }
                if (((xsiType.Name == id149_Pump_Command_SolenoidValveD) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read78_Pump_Command_SolenoidValveD(isNullable, false);
                }
                // The Subcon block runs the plain Subcon_Command, then Item-named entries and
                // valve position commands for A, B, D and C. The readers Read60 to Read75 are
                // assigned out of numeric order throughout.
                if (((xsiType.Name == id150_Subcon_Command) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read76_Subcon_Command(isNullable, false);
                }
                if (((xsiType.Name == id151_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read72_Item(isNullable, false);
                }
                if (((xsiType.Name == id152_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read73_Item(isNullable, false);
                }
                if (((xsiType.Name == id153_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read70_Item(isNullable, false);
                }
                if (((xsiType.Name == id154_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read71_Item(isNullable, false);
                }
                // Each valve position command is followed by two Item-named entries. For valve A,
                // these are id156 and id157, read by Read74 and Read67.
                if (((xsiType.Name == id155_Subcon_Command_ValveA_Position) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read66_Subcon_Command_ValveA_Position(isNullable, false);
                }
                if (((xsiType.Name == id156_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read74_Item(isNullable, false);
                }
                if (((xsiType.Name == id157_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read67_Item(isNullable, false);
                }
                if (((xsiType.Name == id158_Subcon_Command_ValveB_Position) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read64_Subcon_Command_ValveB_Position(isNullable, false);
                }
                if (((xsiType.Name == id159_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read75_Item(isNullable, false);
                }
                if (((xsiType.Name == id160_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read65_Item(isNullable, false);
                }
                if (((xsiType.Name == id161_Subcon_Command_ValveD_Position) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read62_Subcon_Command_ValveD_Position(isNullable, false);
                }
                if (((xsiType.Name == id162_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read69_Item(isNullable, false);
                }
                if (((xsiType.Name == id163_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read63_Item(isNullable, false);
                }
                if (((xsiType.Name == id164_Subcon_Command_ValveC_Position) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read60_Subcon_Command_ValveC_Position(isNullable, false);
                }
                if (((xsiType.Name == id165_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read68_Item(isNullable, false);
                }
                if (((xsiType.Name == id166_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read61_Item(isNullable, false);
                }
                // The FLD block runs from the plain FLD_Command through the last test. The DetB
                // variant is usually tested before DetA, as for RF_Plot, Gain, Response, Lamp and
                // Zero, while Mark is tested DetA before DetB.
                if (((xsiType.Name == id167_FLD_Command) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read59_FLD_Command(isNullable, false);
                }
                if (((xsiType.Name == id168_FLD_Command_RF_Plot) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read39_FLD_Command_RF_Plot(isNullable, false);
                }
                if (((xsiType.Name == id169_FLD_DetB_Command_RF_Plot) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read57_FLD_DetB_Command_RF_Plot(isNullable, false);
                }
                if (((xsiType.Name == id170_FLD_DetA_Command_RF_Plot) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read40_FLD_DetA_Command_RF_Plot(isNullable, false);
                }
                // The analog output range commands each come with two Item-named entries, read by
                // Read56 and Read38 for output 2 and by Read55 and Read36 for output 1.
                if (((xsiType.Name == id171_FLD_Command_AnalogOutput2Range) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read37_FLD_Command_AnalogOutput2Range(isNullable, false);
                }
                if (((xsiType.Name == id172_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read56_Item(isNullable, false);
                }
                if (((xsiType.Name == id173_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read38_Item(isNullable, false);
                }
                if (((xsiType.Name == id174_FLD_Command_AnalogOutput1Range) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read35_FLD_Command_AnalogOutput1Range(isNullable, false);
                }
                if (((xsiType.Name == id175_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read55_Item(isNullable, false);
                }
                if (((xsiType.Name == id176_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read36_Item(isNullable, false);
                }
                if (((xsiType.Name == id177_FLD_Command_Gain) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read33_FLD_Command_Gain(isNullable, false);
                }
                if (((xsiType.Name == id178_FLD_DetB_Command_Gain) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read53_FLD_DetB_Command_Gain(isNullable, false);
                }
                if (((xsiType.Name == id179_FLD_DetA_Command_Gain) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read34_FLD_DetA_Command_Gain(isNullable, false);
                }
                // A long run of Item-named fields, id180 to id209, follows. They are tested in
                // threes, and the middle reader of each three has a number in the 40s or 50s.
                if (((xsiType.Name == id180_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read31_Item(isNullable, false);
                }
                if (((xsiType.Name == id181_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read52_Item(isNullable, false);
                }
                if (((xsiType.Name == id182_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read32_Item(isNullable, false);
                }
                if (((xsiType.Name == id183_FLD_Command_Response) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read29_FLD_Command_Response(isNullable, false);
                }
                if (((xsiType.Name == id184_FLD_DetB_Command_Response) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read51_FLD_DetB_Command_Response(isNullable, false);
                }
                if (((xsiType.Name == id185_FLD_DetA_Command_Response) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read30_FLD_DetA_Command_Response(isNullable, false);
                }
                if (((xsiType.Name == id186_FLD_Command_Lamp) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read27_FLD_Command_Lamp(isNullable, false);
                }
                if (((xsiType.Name == id187_FLD_DetB_Command_Lamp) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read50_FLD_DetB_Command_Lamp(isNullable, false);
                }
                if (((xsiType.Name == id188_FLD_DetA_Command_Lamp) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read28_FLD_DetA_Command_Lamp(isNullable, false);
                }
                if (((xsiType.Name == id189_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read25_Item(isNullable, false);
                }
                if (((xsiType.Name == id190_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read49_Item(isNullable, false);
                }
                if (((xsiType.Name == id191_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read26_Item(isNullable, false);
                }
                if (((xsiType.Name == id192_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read23_Item(isNullable, false);
                }
                if (((xsiType.Name == id193_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read48_Item(isNullable, false);
                }
                if (((xsiType.Name == id194_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read24_Item(isNullable, false);
                }
                if (((xsiType.Name == id195_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read21_Item(isNullable, false);
                }
                if (((xsiType.Name == id196_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read47_Item(isNullable, false);
                }
                if (((xsiType.Name == id197_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read22_Item(isNullable, false);
                }
                if (((xsiType.Name == id198_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read19_Item(isNullable, false);
                }
                if (((xsiType.Name == id199_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read46_Item(isNullable, false);
                }
                if (((xsiType.Name == id200_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read20_Item(isNullable, false);
                }
                if (((xsiType.Name == id201_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read17_Item(isNullable, false);
                }
                if (((xsiType.Name == id202_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read45_Item(isNullable, false);
                }
                if (((xsiType.Name == id203_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read18_Item(isNullable, false);
                }
                if (((xsiType.Name == id204_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read15_Item(isNullable, false);
                }
                if (((xsiType.Name == id205_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read44_Item(isNullable, false);
                }
                if (((xsiType.Name == id206_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read16_Item(isNullable, false);
                }
                if (((xsiType.Name == id207_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read13_Item(isNullable, false);
                }
                if (((xsiType.Name == id208_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read43_Item(isNullable, false);
                }
                if (((xsiType.Name == id209_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read14_Item(isNullable, false);
                }
                // The Mark group runs generic, DetA, DetB.
                if (((xsiType.Name == id210_FLD_Command_Mark) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read11_FLD_Command_Mark(isNullable, false);
                }
                if (((xsiType.Name == id211_FLD_DetA_Command_Mark) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read41_FLD_DetA_Command_Mark(isNullable, false);
                }
                if (((xsiType.Name == id212_FLD_DetB_Command_Mark) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read12_FLD_DetB_Command_Mark(isNullable, false);
                }
                // The Zero group runs generic, DetB, DetA.
                if (((xsiType.Name == id213_FLD_Command_Zero) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read9_FLD_Command_Zero(isNullable, false);
                }
                if (((xsiType.Name == id214_FLD_DetB_Command_Zero) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read58_FLD_DetB_Command_Zero(isNullable, false);
                }
                if (((xsiType.Name == id215_FLD_DetA_Command_Zero) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read10_FLD_DetA_Command_Zero(isNullable, false);
                }
                // The Sensitivity group runs generic, DetB, DetA.
                if (((xsiType.Name == id216_FLD_Command_Sensitivity) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read7_FLD_Command_Sensitivity(isNullable, false);
                }
                if (((xsiType.Name == id217_FLD_DetB_Command_Sensitivity) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read54_FLD_DetB_Command_Sensitivity(isNullable, false);
                }
                if (((xsiType.Name == id218_FLD_DetA_Command_Sensitivity) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read8_FLD_DetA_Command_Sensitivity(isNullable, false);
                }
                // The last three tests use the Item fields id219 to id221. A type that passes none
                // of the tests from id74 onward reaches the throw.
                if (((xsiType.Name == id219_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read5_Item(isNullable, false);
                }
                if (((xsiType.Name == id220_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read42_Item(isNullable, false);
                }
                if (((xsiType.Name == id221_Item) && (xsiType.Namespace == id2_Item)))
                {
                    return this.Read6_Item(isNullable, false);
                }
                // An xsi:type in the right namespace that names none of the known commands, or a
                // name in a different namespace, ends the read with an exception. It is never read
                // as a plain CommandBase. Adding a new command type needs a new test above this
                // line.
                throw this.CreateUnknownTypeException(xsiType);
            }
            // The nil check comes after the type dispatch. A nil element that names a derived type
            // is passed to that type's reader, and a nil element with an unknown type still
            // throws.
            if (isNull)
            {
                // Reached only when isNullable was true, the element carried xsi:nil, and no
                // derived type was named. The caller gets null instead of a command.
                return null;
            }
            // A plain CommandBase is built here only when no derived type was named, or
            // CommandBase was named.
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase();
            // CommandBase reads no attributes of its own. Every attribute except namespace
            // declarations is passed to UnknownNode, and the loop ends with the reader on the last
            // attribute.
            while (Reader.MoveToNextAttribute())
            {
                // IsXmlnsAttribute covers both plain xmlns and xmlns:prefix names, so namespace
                // declarations are never reported as unknown.
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    // o is passed as the object that the unknown attribute belongs to.
                    UnknownNode(o);
                }
            }
            // Moves back from the attribute list to the element, so that the empty-element test
            // and ReadStartElement act on the element itself.
            Reader.MoveToElement();
            // A self-closing element has no end tag, so it is skipped as a whole and returned with
            // its constructor defaults. Calling ReadStartElement here would leave no matching
            // ReadEndElement.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                // A self-closing element reached through a non-nullable call ends here as well,
                // returning an object rather than null.
                return o;
            }
            // Steps inside the element, and MoveToContent skips whitespace and comments so the
            // loop starts on the first child element or on the end tag.
            Reader.ReadStartElement();
            // Without this, leading whitespace would make the first loop test see a text node
            // instead of the first child element or the end tag.
            Reader.MoveToContent();
            // These counters let CheckReaderCount spot a pass of the loop that did not move the
            // reader forward.
            int whileIterations0 = 0;
            // The baseline reader count for the first pass of the loop.
            int readerCount0 = ReaderCount;
            // The loop stops at this element's end tag, or at end of input. CommandBase maps no
            // child elements or text, so every child node is passed to UnknownNode.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (Reader.NodeType != System.Xml.XmlNodeType.None)))
            {
                // Both branches make the same call, so an unknown child element and stray text are
                // treated alike. A child element mapped in the future would need its own test in
                // the Element branch.
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element))
                {
                    UnknownNode(o, "");
                }
                else
                {
                    UnknownNode(o, "");
                }
                // Skips whitespace and comments so the loop test always sees an element, text or
                // the end tag.
                Reader.MoveToContent();
                // Guards against an endless loop: if a pass leaves the reader where it was, the
                // reader count does not change and the serializer reports an error instead of
                // looping.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes this element's end tag so the caller goes on reading at the next sibling.
            ReadEndElement();
            // Returned with only its constructor defaults, because nothing read from the element
            // is assigned to it.
            return o;
        }
    }
}

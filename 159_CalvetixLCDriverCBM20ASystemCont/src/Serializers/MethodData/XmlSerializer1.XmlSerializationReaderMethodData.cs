/*
 * Turns the current XML element into a TimeProgramData.CommandBase instance by reading its
 * xsi:type attribute and passing the element to the reader for the named concrete command type.
 * The qualified type name is compared against a fixed list of 202 name fields. Each comparison
 * requires the namespace held in id2_Item. The first match calls the matching Read method with
 * checkType false, so that method reads the element's contents without resolving the type again.
 * An element with no usable concrete type gives null only when it is marked nil and nullable.
 * Every other such element, and any unrecognised type name, ends in an exception.
 */
namespace Calvetix.LCDriver.CBM20A.SystemController.Serializers.MethodData
{
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using Calvetix.LCDriver.CommonData;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads one command element into a concrete command object or null. isNullable lets an
        /// element marked xsi:nil="true" give null, and checkType turns on the xsi:type lookup.
        /// With checkType false the whole dispatch is skipped. The only result that does not throw
        /// is then null, for a nil element read with isNullable true, and every other element ends
        /// in the abstract-type exception. Callers that need an object must therefore pass
        /// checkType true.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase Read206_CommandBase(bool isNullable, bool checkType) {
            // xsi:type is read before ReadNull runs because ReadNull moves the reader past a nil
            // element. After that, the current node no longer carries that element's attributes.
            // When checkType is false no attribute is read and xsiType stays null.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            // Stays false unless isNullable is true. A non-nullable read therefore ignores xsi:nil
            // and still tries to dispatch, or rejects, the element.
            bool isNull = false;
            // The nil result is held rather than acted on at once. It only decides the outcome
            // after the type tests, when no concrete reader has been chosen and the method would
            // otherwise throw.
            if (isNullable) isNull = ReadNull();
            // Entered only when the caller asked for type checking; otherwise control drops
            // straight to the nil test at the end of the method.
            if (checkType) 
            {
                	// The cast to object makes this a plain reference test for null, bypassing
                	// XmlQualifiedName's own equality operator. Two cases leave through the empty
                	// branch and fall to the end: a missing xsi:type, and an explicit xsi:type
                	// naming CommandBase in the id2_Item namespace. In both, no concrete type is
                	// known. For example, such an element marked nil and read with isNullable true
                	// returns null, while the same element without xsi:nil throws.
                	if (((object)(xsiType) == null) || ((xsiType.Name == id24_CommandBase) && (xsiType.Namespace == id2_Item))) {
            		}
            		else {
            			// The first match returns at once, so the later tests never run for that
            			// element. The comparison is C# string equality on values, so a match does
            			// not depend on the reader and the id fields sharing the same string
            			// instances.
            			if ((xsiType.Name == id25_Subcon_Command) && (xsiType.Namespace == id2_Item)) {
            				// checkType is passed as false because the type has already been
            				// resolved here. The callee then reads the element's content without
            				// looking up xsi:type a second time. isNullable is forwarded unchanged
            				// here and in every other branch.
            				return Read205_Subcon_Command(isNullable, false);
            			}
            			// For the entries named Item, only the id field paired with its Read
            			// method ties a type name to its reader. Changing one side of such a pair
            			// without the other sends that type to the wrong reader, or to the
            			// unknown-type exception.
            			if ((xsiType.Name == id26_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read199_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id27_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read200_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id28_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read197_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id29_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read198_Item(isNullable, false);
            			}
            			// The valve position names are tested in D, C, B, A order, and each is
            			// followed by two Item entries. The order has no effect on which reader is
            			// chosen, because every test is an exact match on one name.
            			if ((xsiType.Name == id30_Subcon_Command_ValveD_Position) && (xsiType.Namespace == id2_Item)) {
            				return Read195_Subcon_Command_ValveD_Position(isNullable, false);
            			}
            			if ((xsiType.Name == id31_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read204_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id32_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read196_Item(isNullable, false);
            			}
            			// Example: if the xsi:type name equals id33_Subcon_Command_ValveC_Position
            			// in id2_Item, the first eight tests fail, the ninth matches, and
            			// Read193_Subcon_Command_ValveC_Position builds the result.
            			if ((xsiType.Name == id33_Subcon_Command_ValveC_Position) && (xsiType.Namespace == id2_Item)) {
            				return Read193_Subcon_Command_ValveC_Position(isNullable, false);
            			}
            			if ((xsiType.Name == id34_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read203_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id35_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read194_Item(isNullable, false);
            			}
            			// The valve-group tests run before every RID test. An element of any later
            			// kind must first fail all twelve of them, plus the Subcon_Command test
            			// and the four Item tests ahead of them.
            			if ((xsiType.Name == id36_Subcon_Command_ValveB_Position) && (xsiType.Namespace == id2_Item)) {
            				return Read191_Subcon_Command_ValveB_Position(isNullable, false);
            			}
            			if ((xsiType.Name == id37_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read202_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id38_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read192_Item(isNullable, false);
            			}
            			// ValveA position is read by Read189, while the Item pair after it uses
            			// Read201 and Read190. The Read numbers do not follow the test order, so
            			// they cannot be used to locate a branch.
            			if ((xsiType.Name == id39_Subcon_Command_ValveA_Position) && (xsiType.Namespace == id2_Item)) {
            				return Read189_Subcon_Command_ValveA_Position(isNullable, false);
            			}
            			if ((xsiType.Name == id40_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read201_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id41_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read190_Item(isNullable, false);
            			}
            			// RID_Command is tested before the longer RID_Command_ names that follow.
            			// Because each test is an exact match, this shorter name cannot capture a
            			// longer one such as RID_Command_Mark, as a prefix test would.
            			if ((xsiType.Name == id42_RID_Command) && (xsiType.Namespace == id2_Item)) {
            				return Read188_RID_Command(isNullable, false);
            			}
            			// From here the RID tests run in triples. Each triple is a plain command
            			// name followed by its DetB and DetA forms, or by two Item entries, and
            			// each name has its own reader.
            			if ((xsiType.Name == id43_RID_Command_Mark) && (xsiType.Namespace == id2_Item)) {
            				return Read176_RID_Command_Mark(isNullable, false);
            			}
            			if ((xsiType.Name == id44_RID_DetB_Command_Mark) && (xsiType.Namespace == id2_Item)) {
            				return Read187_RID_DetB_Command_Mark(isNullable, false);
            			}
            			if ((xsiType.Name == id45_RID_DetA_Command_Mark) && (xsiType.Namespace == id2_Item)) {
            				return Read177_RID_DetA_Command_Mark(isNullable, false);
            			}
            			// An element typed with the name in id46_RID_Command_Zero is reached after
            			// 21 failed tests, matches on the 22nd, and is read by
            			// Read174_RID_Command_Zero.
            			if ((xsiType.Name == id46_RID_Command_Zero) && (xsiType.Namespace == id2_Item)) {
            				return Read174_RID_Command_Zero(isNullable, false);
            			}
            			if ((xsiType.Name == id47_RID_DetB_Command_Zero) && (xsiType.Namespace == id2_Item)) {
            				return Read186_RID_DetB_Command_Zero(isNullable, false);
            			}
            			if ((xsiType.Name == id48_RID_DetA_Command_Zero) && (xsiType.Namespace == id2_Item)) {
            				return Read175_RID_DetA_Command_Zero(isNullable, false);
            			}
            			// PurgeEnd and PurgeStart have separate id fields and readers. Swapping
            			// the id fields between two such branches would silently read each element
            			// as the other command, with no exception, because only the name decides
            			// the reader.
            			if ((xsiType.Name == id49_RID_Command_PurgeEnd) && (xsiType.Namespace == id2_Item)) {
            				return Read172_RID_Command_PurgeEnd(isNullable, false);
            			}
            			if ((xsiType.Name == id50_RID_DetB_Command_PurgeEnd) && (xsiType.Namespace == id2_Item)) {
            				return Read185_RID_DetB_Command_PurgeEnd(isNullable, false);
            			}
            			if ((xsiType.Name == id51_RID_DetA_Command_PurgeEnd) && (xsiType.Namespace == id2_Item)) {
            				return Read173_RID_DetA_Command_PurgeEnd(isNullable, false);
            			}
            			// The name in id52_RID_Command_PurgeStart matches on the 28th test, so an
            			// element of this type costs 27 failed name comparisons before its own.
            			if ((xsiType.Name == id52_RID_Command_PurgeStart) && (xsiType.Namespace == id2_Item)) {
            				return Read170_RID_Command_PurgeStart(isNullable, false);
            			}
            			if ((xsiType.Name == id53_RID_DetB_Command_PurgeStart) && (xsiType.Namespace == id2_Item)) {
            				return Read184_RID_DetB_Command_PurgeStart(isNullable, false);
            			}
            			if ((xsiType.Name == id54_RID_DetA_Command_PurgeStart) && (xsiType.Namespace == id2_Item)) {
            				return Read171_RID_DetA_Command_PurgeStart(isNullable, false);
            			}
            			// The Balance triple occupies the 31st to 33rd tests: plain, then DetB,
            			// then DetA.
            			if ((xsiType.Name == id55_RID_Command_Balance) && (xsiType.Namespace == id2_Item)) {
            				return Read168_RID_Command_Balance(isNullable, false);
            			}
            			if ((xsiType.Name == id56_RID_DetB_Command_Balance) && (xsiType.Namespace == id2_Item)) {
            				return Read183_RID_DetB_Command_Balance(isNullable, false);
            			}
            			if ((xsiType.Name == id57_RID_DetA_Command_Balance) && (xsiType.Namespace == id2_Item)) {
            				return Read169_RID_DetA_Command_Balance(isNullable, false);
            			}
            			// This Item triple uses Read166, Read182 and Read167, the same plain,
            			// DetB, DetA reader numbering as the named triples around it.
            			if ((xsiType.Name == id58_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read166_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id59_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read182_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id60_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read167_Item(isNullable, false);
            			}
            			// RID_Command_CellTemperature is followed by two Item entries read by
            			// Read181 and Read165. Like every reader here, their results must be
            			// assignable to CommandBase for the return statements to compile.
            			if ((xsiType.Name == id61_RID_Command_CellTemperature) && (xsiType.Namespace == id2_Item)) {
            				return Read164_RID_Command_CellTemperature(isNullable, false);
            			}
            			if ((xsiType.Name == id62_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read181_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id63_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read165_Item(isNullable, false);
            			}
            			// The name in id64_RID_Command_ThresholdLevel matches on the 40th test.
            			if ((xsiType.Name == id64_RID_Command_ThresholdLevel) && (xsiType.Namespace == id2_Item)) {
            				return Read162_RID_Command_ThresholdLevel(isNullable, false);
            			}
            			if ((xsiType.Name == id65_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read180_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id66_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read163_Item(isNullable, false);
            			}
            			// A new command type needs a new branch in this list. Without one, any
            			// document that names it in xsi:type ends in the unknown-type exception,
            			// even if a reader for it exists.
            			if ((xsiType.Name == id67_RID_Command_PolarityType) && (xsiType.Namespace == id2_Item)) {
            				return Read160_RID_Command_PolarityType(isNullable, false);
            			}
            			if ((xsiType.Name == id68_RID_DetB_Command_PolarityType) && (xsiType.Namespace == id2_Item)) {
            				return Read179_RID_DetB_Command_PolarityType(isNullable, false);
            			}
            			if ((xsiType.Name == id69_RID_DetA_Command_PolarityType) && (xsiType.Namespace == id2_Item)) {
            				return Read161_RID_DetA_Command_PolarityType(isNullable, false);
            			}
            			// The Response triple ends the RID group, and the next name tested belongs
            			// to Integrated_UVD. A distinct new name inserted anywhere in the group
            			// therefore changes no other element's outcome.
            			if ((xsiType.Name == id70_RID_Command_Response) && (xsiType.Namespace == id2_Item)) {
            				return Read158_RID_Command_Response(isNullable, false);
            			}
            			if ((xsiType.Name == id71_RID_DetB_Command_Response) && (xsiType.Namespace == id2_Item)) {
            				return Read178_RID_DetB_Command_Response(isNullable, false);
            			}
            			if ((xsiType.Name == id72_RID_DetA_Command_Response) && (xsiType.Namespace == id2_Item)) {
            				return Read159_RID_DetA_Command_Response(isNullable, false);
            			}
            			// The Integrated_UVD names have no DetA or DetB forms: each name here maps
            			// to exactly one reader.
            			if ((xsiType.Name == id73_Integrated_UVD_Command) && (xsiType.Namespace == id2_Item)) {
            				return Read157_Integrated_UVD_Command(isNullable, false);
            			}
            			// The name in id74_Integrated_UVD_Command_Zero matches on the 50th test
            			// and is read by Read156_Integrated_UVD_Command_Zero.
            			if ((xsiType.Name == id74_Integrated_UVD_Command_Zero) && (xsiType.Namespace == id2_Item)) {
            				return Read156_Integrated_UVD_Command_Zero(isNullable, false);
            			}
            			if ((xsiType.Name == id75_Integrated_UVD_Command_Waste) && (xsiType.Namespace == id2_Item)) {
            				return Read155_Integrated_UVD_Command_Waste(isNullable, false);
            			}
            			if ((xsiType.Name == id76_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read154_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id77_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read153_Item(isNullable, false);
            			}
            			// The name in id78_Integrated_UVD_Command_Lamp matches on the 54th test,
            			// with two Item entries after it before the UVD group starts.
            			if ((xsiType.Name == id78_Integrated_UVD_Command_Lamp) && (xsiType.Namespace == id2_Item)) {
            				return Read152_Integrated_UVD_Command_Lamp(isNullable, false);
            			}
            			if ((xsiType.Name == id79_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read151_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id80_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read150_Item(isNullable, false);
            			}
            			// The UVD group is UVD_Command followed by eleven triples: 34 tests, from
            			// id81 through id114.
            			if ((xsiType.Name == id81_UVD_Command) && (xsiType.Namespace == id2_Item)) {
            				return Read149_UVD_Command(isNullable, false);
            			}
            			if ((xsiType.Name == id82_UVD_Command_Mark) && (xsiType.Namespace == id2_Item)) {
            				return Read136_UVD_Command_Mark(isNullable, false);
            			}
            			if ((xsiType.Name == id83_UVD_DetB_Command_Mark) && (xsiType.Namespace == id2_Item)) {
            				return Read148_UVD_DetB_Command_Mark(isNullable, false);
            			}
            			if ((xsiType.Name == id84_UVD_DetA_Command_Mark) && (xsiType.Namespace == id2_Item)) {
            				return Read137_UVD_DetA_Command_Mark(isNullable, false);
            			}
            			// The name in id85_UVD_Command_Zero matches on the 61st test. Its DetB and
            			// DetA forms follow as the 62nd and 63rd tests.
            			if ((xsiType.Name == id85_UVD_Command_Zero) && (xsiType.Namespace == id2_Item)) {
            				return Read134_UVD_Command_Zero(isNullable, false);
            			}
            			if ((xsiType.Name == id86_UVD_DetB_Command_Zero) && (xsiType.Namespace == id2_Item)) {
            				return Read147_UVD_DetB_Command_Zero(isNullable, false);
            			}
            			if ((xsiType.Name == id87_UVD_DetA_Command_Zero) && (xsiType.Namespace == id2_Item)) {
            				return Read135_UVD_DetA_Command_Zero(isNullable, false);
            			}
            			// An element whose xsi:type name equals id88_UVD_Command_SPD_Plot matches
            			// on the 64th test and is read by Read132_UVD_Command_SPD_Plot.
            			if ((xsiType.Name == id88_UVD_Command_SPD_Plot) && (xsiType.Namespace == id2_Item)) {
            				return Read132_UVD_Command_SPD_Plot(isNullable, false);
            			}
            			if ((xsiType.Name == id89_UVD_DetB_Command_SPD_Plot) && (xsiType.Namespace == id2_Item)) {
            				return Read146_UVD_DetB_Command_SPD_Plot(isNullable, false);
            			}
            			if ((xsiType.Name == id90_UVD_DetA_Command_SPD_Plot) && (xsiType.Namespace == id2_Item)) {
            				return Read133_UVD_DetA_Command_SPD_Plot(isNullable, false);
            			}
            			if ((xsiType.Name == id91_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read130_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id92_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read145_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id93_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read131_Item(isNullable, false);
            			}
            			// The name in id94_UVD_Command_Waste matches on the 70th test. The DetB
            			// and DetA forms use Read144 and Read129.
            			if ((xsiType.Name == id94_UVD_Command_Waste) && (xsiType.Namespace == id2_Item)) {
            				return Read128_UVD_Command_Waste(isNullable, false);
            			}
            			if ((xsiType.Name == id95_UVD_DetB_Command_Waste) && (xsiType.Namespace == id2_Item)) {
            				return Read144_UVD_DetB_Command_Waste(isNullable, false);
            			}
            			if ((xsiType.Name == id96_UVD_DetA_Command_Waste) && (xsiType.Namespace == id2_Item)) {
            				return Read129_UVD_DetA_Command_Waste(isNullable, false);
            			}
            			if ((xsiType.Name == id97_UVD_Command_CellTemperature) && (xsiType.Namespace == id2_Item)) {
            				return Read126_UVD_Command_CellTemperature(isNullable, false);
            			}
            			if ((xsiType.Name == id98_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read143_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id99_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read127_Item(isNullable, false);
            			}
            			// The name in id100_UVD_Command_PolarityType matches on the 76th test.
            			if ((xsiType.Name == id100_UVD_Command_PolarityType) && (xsiType.Namespace == id2_Item)) {
            				return Read124_UVD_Command_PolarityType(isNullable, false);
            			}
            			if ((xsiType.Name == id101_UVD_DetB_Command_PolarityType) && (xsiType.Namespace == id2_Item)) {
            				return Read142_UVD_DetB_Command_PolarityType(isNullable, false);
            			}
            			if ((xsiType.Name == id102_UVD_DetA_Command_PolarityType) && (xsiType.Namespace == id2_Item)) {
            				return Read125_UVD_DetA_Command_PolarityType(isNullable, false);
            			}
            			if ((xsiType.Name == id103_UVD_Command_Response) && (xsiType.Namespace == id2_Item)) {
            				return Read122_UVD_Command_Response(isNullable, false);
            			}
            			if ((xsiType.Name == id104_UVD_DetB_Command_Response) && (xsiType.Namespace == id2_Item)) {
            				return Read141_UVD_DetB_Command_Response(isNullable, false);
            			}
            			if ((xsiType.Name == id105_UVD_DetA_Command_Response) && (xsiType.Namespace == id2_Item)) {
            				return Read123_UVD_DetA_Command_Response(isNullable, false);
            			}
            			// The Lamp triple keeps the plain, DetB, DetA order used across the UVD
            			// group, and readers Read120, Read140 and Read121 handle the three names.
            			if ((xsiType.Name == id106_UVD_Command_Lamp) && (xsiType.Namespace == id2_Item)) {
            				return Read120_UVD_Command_Lamp(isNullable, false);
            			}
            			if ((xsiType.Name == id107_UVD_DetB_Command_Lamp) && (xsiType.Namespace == id2_Item)) {
            				return Read140_UVD_DetB_Command_Lamp(isNullable, false);
            			}
            			if ((xsiType.Name == id108_UVD_DetA_Command_Lamp) && (xsiType.Namespace == id2_Item)) {
            				return Read121_UVD_DetA_Command_Lamp(isNullable, false);
            			}
            			if ((xsiType.Name == id109_UVD_Command_Wavelength2) && (xsiType.Namespace == id2_Item)) {
            				return Read118_UVD_Command_Wavelength2(isNullable, false);
            			}
            			if ((xsiType.Name == id110_UVD_DetB_Command_Wavelength2) && (xsiType.Namespace == id2_Item)) {
            				return Read139_UVD_DetB_Command_Wavelength2(isNullable, false);
            			}
            			if ((xsiType.Name == id111_UVD_DetA_Command_Wavelength2) && (xsiType.Namespace == id2_Item)) {
            				return Read119_UVD_DetA_Command_Wavelength2(isNullable, false);
            			}
            			// Wavelength1 is tested after Wavelength2 with no effect on the result.
            			// The DetA Wavelength1 name in id114 is the 90th test and the last of the
            			// UVD group.
            			if ((xsiType.Name == id112_UVD_Command_Wavelength1) && (xsiType.Namespace == id2_Item)) {
            				return Read116_UVD_Command_Wavelength1(isNullable, false);
            			}
            			if ((xsiType.Name == id113_UVD_DetB_Command_Wavelength1) && (xsiType.Namespace == id2_Item)) {
            				return Read138_UVD_DetB_Command_Wavelength1(isNullable, false);
            			}
            			if ((xsiType.Name == id114_UVD_DetA_Command_Wavelength1) && (xsiType.Namespace == id2_Item)) {
            				return Read117_UVD_DetA_Command_Wavelength1(isNullable, false);
            			}
            			// FLD_Command starts a run of 55 tests, from id115 to id169, that ends
            			// just before Integrated_Autosampler_Command.
            			if ((xsiType.Name == id115_FLD_Command) && (xsiType.Namespace == id2_Item)) {
            				return Read115_FLD_Command(isNullable, false);
            			}
            			if ((xsiType.Name == id116_FLD_Command_Mark) && (xsiType.Namespace == id2_Item)) {
            				return Read95_FLD_Command_Mark(isNullable, false);
            			}
            			if ((xsiType.Name == id117_FLD_DetB_Command_Mark) && (xsiType.Namespace == id2_Item)) {
            				return Read114_FLD_DetB_Command_Mark(isNullable, false);
            			}
            			if ((xsiType.Name == id118_FLD_DetA_Command_Mark) && (xsiType.Namespace == id2_Item)) {
            				return Read96_FLD_DetA_Command_Mark(isNullable, false);
            			}
            			// The name in id119_FLD_Command_Zero matches on the 95th test.
            			if ((xsiType.Name == id119_FLD_Command_Zero) && (xsiType.Namespace == id2_Item)) {
            				return Read93_FLD_Command_Zero(isNullable, false);
            			}
            			if ((xsiType.Name == id120_FLD_DetB_Command_Zero) && (xsiType.Namespace == id2_Item)) {
            				return Read113_FLD_DetB_Command_Zero(isNullable, false);
            			}
            			if ((xsiType.Name == id121_FLD_DetA_Command_Zero) && (xsiType.Namespace == id2_Item)) {
            				return Read94_FLD_DetA_Command_Zero(isNullable, false);
            			}
            			if ((xsiType.Name == id122_FLD_Command_RF_Plot) && (xsiType.Namespace == id2_Item)) {
            				return Read91_FLD_Command_RF_Plot(isNullable, false);
            			}
            			if ((xsiType.Name == id123_FLD_DetB_Command_RF_Plot) && (xsiType.Namespace == id2_Item)) {
            				return Read112_FLD_DetB_Command_RF_Plot(isNullable, false);
            			}
            			if ((xsiType.Name == id124_FLD_DetA_Command_RF_Plot) && (xsiType.Namespace == id2_Item)) {
            				return Read92_FLD_DetA_Command_RF_Plot(isNullable, false);
            			}
            			// AnalogOutput2Range is tested before AnalogOutput1Range. Each is followed
            			// by two Item entries rather than named DetB and DetA forms.
            			if ((xsiType.Name == id125_FLD_Command_AnalogOutput2Range) && (xsiType.Namespace == id2_Item)) {
            				return Read89_FLD_Command_AnalogOutput2Range(isNullable, false);
            			}
            			if ((xsiType.Name == id126_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read111_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id127_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read90_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id128_FLD_Command_AnalogOutput1Range) && (xsiType.Namespace == id2_Item)) {
            				return Read87_FLD_Command_AnalogOutput1Range(isNullable, false);
            			}
            			if ((xsiType.Name == id129_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read110_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id130_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read88_Item(isNullable, false);
            			}
            			// The name in id131_FLD_Command_Sensitivity matches on the 107th test and
            			// is read by Read85_FLD_Command_Sensitivity.
            			if ((xsiType.Name == id131_FLD_Command_Sensitivity) && (xsiType.Namespace == id2_Item)) {
            				return Read85_FLD_Command_Sensitivity(isNullable, false);
            			}
            			if ((xsiType.Name == id132_FLD_DetB_Command_Sensitivity) && (xsiType.Namespace == id2_Item)) {
            				return Read109_FLD_DetB_Command_Sensitivity(isNullable, false);
            			}
            			if ((xsiType.Name == id133_FLD_DetA_Command_Sensitivity) && (xsiType.Namespace == id2_Item)) {
            				return Read86_FLD_DetA_Command_Sensitivity(isNullable, false);
            			}
            			if ((xsiType.Name == id134_FLD_Command_Gain) && (xsiType.Namespace == id2_Item)) {
            				return Read83_FLD_Command_Gain(isNullable, false);
            			}
            			if ((xsiType.Name == id135_FLD_DetB_Command_Gain) && (xsiType.Namespace == id2_Item)) {
            				return Read108_FLD_DetB_Command_Gain(isNullable, false);
            			}
            			if ((xsiType.Name == id136_FLD_DetA_Command_Gain) && (xsiType.Namespace == id2_Item)) {
            				return Read84_FLD_DetA_Command_Gain(isNullable, false);
            			}
            			if ((xsiType.Name == id137_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read81_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id138_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read107_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id139_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read82_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id140_FLD_Command_Response) && (xsiType.Namespace == id2_Item)) {
            				return Read79_FLD_Command_Response(isNullable, false);
            			}
            			if ((xsiType.Name == id141_FLD_DetB_Command_Response) && (xsiType.Namespace == id2_Item)) {
            				return Read106_FLD_DetB_Command_Response(isNullable, false);
            			}
            			if ((xsiType.Name == id142_FLD_DetA_Command_Response) && (xsiType.Namespace == id2_Item)) {
            				return Read80_FLD_DetA_Command_Response(isNullable, false);
            			}
            			// The name in id143_FLD_Command_Lamp matches on the 119th test.
            			if ((xsiType.Name == id143_FLD_Command_Lamp) && (xsiType.Namespace == id2_Item)) {
            				return Read77_FLD_Command_Lamp(isNullable, false);
            			}
            			if ((xsiType.Name == id144_FLD_DetB_Command_Lamp) && (xsiType.Namespace == id2_Item)) {
            				return Read105_FLD_DetB_Command_Lamp(isNullable, false);
            			}
            			if ((xsiType.Name == id145_FLD_DetA_Command_Lamp) && (xsiType.Namespace == id2_Item)) {
            				return Read78_FLD_DetA_Command_Lamp(isNullable, false);
            			}
            			// Eight Item triples follow, ids 146 to 169, 24 tests in all. In each
            			// triple the first and third readers are numbered one apart, for example
            			// Read75 and Read76. These entries differ only in id number and reader, so
            			// a wrongly paired entry would read the element with another class's
            			// reader instead of failing.
            			if ((xsiType.Name == id146_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read75_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id147_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read104_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id148_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read76_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id149_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read73_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id150_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read103_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id151_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read74_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id152_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read71_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id153_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read102_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id154_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read72_Item(isNullable, false);
            			}
            			// The name in id155_Item matches on the 131st test and is read by
            			// Read69_Item.
            			if ((xsiType.Name == id155_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read69_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id156_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read101_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id157_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read70_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id158_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read67_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id159_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read100_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id160_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read68_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id161_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read65_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id162_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read99_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id163_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read66_Item(isNullable, false);
            			}
            			// The name in id164_Item matches on the 140th test.
            			if ((xsiType.Name == id164_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read63_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id165_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read98_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id166_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read64_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id167_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read61_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id168_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read97_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id169_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read62_Item(isNullable, false);
            			}
            			// Integrated_Autosampler_Command is followed by three Item entries read by
            			// Read59, Read58 and Read57.
            			if ((xsiType.Name == id170_Integrated_Autosampler_Command) && (xsiType.Namespace == id2_Item)) {
            				return Read60_Integrated_Autosampler_Command(isNullable, false);
            			}
            			if ((xsiType.Name == id171_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read59_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id172_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read58_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id173_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read57_Item(isNullable, false);
            			}
            			// Autosampler names have no lettered or DetA and DetB forms:
            			// Autosampler_Command, Spurge, Inject and Rinse each map to one reader.
            			if ((xsiType.Name == id174_Autosampler_Command) && (xsiType.Namespace == id2_Item)) {
            				return Read56_Autosampler_Command(isNullable, false);
            			}
            			if ((xsiType.Name == id175_Autosampler_Command_Spurge) && (xsiType.Namespace == id2_Item)) {
            				return Read55_Autosampler_Command_Spurge(isNullable, false);
            			}
            			// The name in id176_Autosampler_Command_Inject matches on the 152nd test.
            			if ((xsiType.Name == id176_Autosampler_Command_Inject) && (xsiType.Namespace == id2_Item)) {
            				return Read54_Autosampler_Command_Inject(isNullable, false);
            			}
            			if ((xsiType.Name == id177_Autosampler_Command_Rinse) && (xsiType.Namespace == id2_Item)) {
            				return Read53_Autosampler_Command_Rinse(isNullable, false);
            			}
            			// The Integrated_Oven group is four tests: the command, an Item, Off, and
            			// another Item.
            			if ((xsiType.Name == id178_Integrated_Oven_Command) && (xsiType.Namespace == id2_Item)) {
            				return Read52_Integrated_Oven_Command(isNullable, false);
            			}
            			if ((xsiType.Name == id179_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read51_Item(isNullable, false);
            			}
            			// The name in id180_Integrated_Oven_Command_Off matches on the 156th test
            			// and is read by Read50_Integrated_Oven_Command_Off.
            			if ((xsiType.Name == id180_Integrated_Oven_Command_Off) && (xsiType.Namespace == id2_Item)) {
            				return Read50_Integrated_Oven_Command_Off(isNullable, false);
            			}
            			if ((xsiType.Name == id181_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read49_Item(isNullable, false);
            			}
            			// The Oven group is Oven_Command followed by five command kinds (ValveR,
            			// ValveL, Off, LinearTemp, Temperature). Each kind is tested as plain,
            			// then D, C, B and A: 26 tests, from id182 to id207.
            			if ((xsiType.Name == id182_Oven_Command) && (xsiType.Namespace == id2_Item)) {
            				return Read48_Oven_Command(isNullable, false);
            			}
            			// An element typed with the name in id185_OvenC_Command_ValveR_Position
            			// matches on the 161st test.
            			if ((xsiType.Name == id183_Oven_Command_ValveR_Position) && (xsiType.Namespace == id2_Item)) {
            				return Read31_Oven_Command_ValveR_Position(isNullable, false);
            			}
            			if ((xsiType.Name == id184_OvenD_Command_ValveR_Position) && (xsiType.Namespace == id2_Item)) {
            				return Read47_OvenD_Command_ValveR_Position(isNullable, false);
            			}
            			if ((xsiType.Name == id185_OvenC_Command_ValveR_Position) && (xsiType.Namespace == id2_Item)) {
            				return Read42_OvenC_Command_ValveR_Position(isNullable, false);
            			}
            			if ((xsiType.Name == id186_OvenB_Command_ValveR_Position) && (xsiType.Namespace == id2_Item)) {
            				return Read37_OvenB_Command_ValveR_Position(isNullable, false);
            			}
            			if ((xsiType.Name == id187_OvenA_Command_ValveR_Position) && (xsiType.Namespace == id2_Item)) {
            				return Read32_OvenA_Command_ValveR_Position(isNullable, false);
            			}
            			if ((xsiType.Name == id188_Oven_Command_ValveL_Position) && (xsiType.Namespace == id2_Item)) {
            				return Read29_Oven_Command_ValveL_Position(isNullable, false);
            			}
            			if ((xsiType.Name == id189_OvenD_Command_ValveL_Position) && (xsiType.Namespace == id2_Item)) {
            				return Read46_OvenD_Command_ValveL_Position(isNullable, false);
            			}
            			if ((xsiType.Name == id190_OvenC_Command_ValveL_Position) && (xsiType.Namespace == id2_Item)) {
            				return Read41_OvenC_Command_ValveL_Position(isNullable, false);
            			}
            			if ((xsiType.Name == id191_OvenB_Command_ValveL_Position) && (xsiType.Namespace == id2_Item)) {
            				return Read36_OvenB_Command_ValveL_Position(isNullable, false);
            			}
            			if ((xsiType.Name == id192_OvenA_Command_ValveL_Position) && (xsiType.Namespace == id2_Item)) {
            				return Read30_OvenA_Command_ValveL_Position(isNullable, false);
            			}
            			// Example: the name in id193_Oven_Command_Off fails the first 168 tests,
            			// matches on the 169th, and goes to Read27_Oven_Command_Off.
            			if ((xsiType.Name == id193_Oven_Command_Off) && (xsiType.Namespace == id2_Item)) {
            				return Read27_Oven_Command_Off(isNullable, false);
            			}
            			if ((xsiType.Name == id194_OvenD_Command_Off) && (xsiType.Namespace == id2_Item)) {
            				return Read45_OvenD_Command_Off(isNullable, false);
            			}
            			if ((xsiType.Name == id195_OvenC_Command_Off) && (xsiType.Namespace == id2_Item)) {
            				return Read40_OvenC_Command_Off(isNullable, false);
            			}
            			if ((xsiType.Name == id196_OvenB_Command_Off) && (xsiType.Namespace == id2_Item)) {
            				return Read35_OvenB_Command_Off(isNullable, false);
            			}
            			if ((xsiType.Name == id197_OvenA_Command_Off) && (xsiType.Namespace == id2_Item)) {
            				return Read28_OvenA_Command_Off(isNullable, false);
            			}
            			// The name in id198_Oven_Command_LinearTemp matches on the 174th test and
            			// is read by Read25_Oven_Command_LinearTemp.
            			if ((xsiType.Name == id198_Oven_Command_LinearTemp) && (xsiType.Namespace == id2_Item)) {
            				return Read25_Oven_Command_LinearTemp(isNullable, false);
            			}
            			if ((xsiType.Name == id199_OvenD_Command_LinearTemp) && (xsiType.Namespace == id2_Item)) {
            				return Read44_OvenD_Command_LinearTemp(isNullable, false);
            			}
            			if ((xsiType.Name == id200_OvenC_Command_LinearTemp) && (xsiType.Namespace == id2_Item)) {
            				return Read39_OvenC_Command_LinearTemp(isNullable, false);
            			}
            			if ((xsiType.Name == id201_OvenB_Command_LinearTemp) && (xsiType.Namespace == id2_Item)) {
            				return Read34_OvenB_Command_LinearTemp(isNullable, false);
            			}
            			if ((xsiType.Name == id202_OvenA_Command_LinearTemp) && (xsiType.Namespace == id2_Item)) {
            				return Read26_OvenA_Command_LinearTemp(isNullable, false);
            			}
            			// The OvenA Temperature name in id207 is the 183rd test and the last in
            			// the oven group.
            			if ((xsiType.Name == id203_Oven_Command_Temperature) && (xsiType.Namespace == id2_Item)) {
            				return Read23_Oven_Command_Temperature(isNullable, false);
            			}
            			if ((xsiType.Name == id204_OvenD_Command_Temperature) && (xsiType.Namespace == id2_Item)) {
            				return Read43_OvenD_Command_Temperature(isNullable, false);
            			}
            			if ((xsiType.Name == id205_OvenC_Command_Temperature) && (xsiType.Namespace == id2_Item)) {
            				return Read38_OvenC_Command_Temperature(isNullable, false);
            			}
            			if ((xsiType.Name == id206_OvenB_Command_Temperature) && (xsiType.Namespace == id2_Item)) {
            				return Read33_OvenB_Command_Temperature(isNullable, false);
            			}
            			if ((xsiType.Name == id207_OvenA_Command_Temperature) && (xsiType.Namespace == id2_Item)) {
            				return Read24_OvenA_Command_Temperature(isNullable, false);
            			}
            			// The Integrated_Pump group is four tests, ids 208 to 211: the command, an
            			// Item, Port, and another Item.
            			if ((xsiType.Name == id208_Integrated_Pump_Command) && (xsiType.Namespace == id2_Item)) {
            				return Read22_Integrated_Pump_Command(isNullable, false);
            			}
            			if ((xsiType.Name == id209_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read21_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id210_Integrated_Pump_Command_Port) && (xsiType.Namespace == id2_Item)) {
            				return Read20_Integrated_Pump_Command_Port(isNullable, false);
            			}
            			if ((xsiType.Name == id211_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read19_Item(isNullable, false);
            			}
            			// The Pump_Command test is followed by SolenoidValve and its D, C, B, A
            			// forms, ids 213 to 217.
            			if ((xsiType.Name == id212_Pump_Command) && (xsiType.Namespace == id2_Item)) {
            				return Read18_Pump_Command(isNullable, false);
            			}
            			if ((xsiType.Name == id213_Pump_Command_SolenoidValve) && (xsiType.Namespace == id2_Item)) {
            				return Read13_Pump_Command_SolenoidValve(isNullable, false);
            			}
            			if ((xsiType.Name == id214_Pump_Command_SolenoidValveD) && (xsiType.Namespace == id2_Item)) {
            				return Read17_Pump_Command_SolenoidValveD(isNullable, false);
            			}
            			if ((xsiType.Name == id215_Pump_Command_SolenoidValveC) && (xsiType.Namespace == id2_Item)) {
            				return Read16_Pump_Command_SolenoidValveC(isNullable, false);
            			}
            			if ((xsiType.Name == id216_Pump_Command_SolenoidValveB) && (xsiType.Namespace == id2_Item)) {
            				return Read15_Pump_Command_SolenoidValveB(isNullable, false);
            			}
            			// The name in id217_Pump_Command_SolenoidValveA matches on the 193rd test.
            			if ((xsiType.Name == id217_Pump_Command_SolenoidValveA) && (xsiType.Namespace == id2_Item)) {
            				return Read14_Pump_Command_SolenoidValveA(isNullable, false);
            			}
            			// Integrated_Syscon_Command is followed by three Item entries, ids 219 to
            			// 221, read by Read11, Read10 and Read9.
            			if ((xsiType.Name == id218_Integrated_Syscon_Command) && (xsiType.Namespace == id2_Item)) {
            				return Read12_Integrated_Syscon_Command(isNullable, false);
            			}
            			if ((xsiType.Name == id219_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read11_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id220_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read10_Item(isNullable, false);
            			}
            			if ((xsiType.Name == id221_Item) && (xsiType.Namespace == id2_Item)) {
            				return Read9_Item(isNullable, false);
            			}
            			// The Syscon names close the list, ids 222 to 226.
            			if ((xsiType.Name == id222_Syscon_Command) && (xsiType.Namespace == id2_Item)) {
            				return Read8_Syscon_Command(isNullable, false);
            			}
            			if ((xsiType.Name == id223_Syscon_Command_Purge) && (xsiType.Namespace == id2_Item)) {
            				return Read7_Syscon_Command_Purge(isNullable, false);
            			}
            			if ((xsiType.Name == id224_Syscon_Command_Start) && (xsiType.Namespace == id2_Item)) {
            				return Read6_Syscon_Command_Start(isNullable, false);
            			}
            			if ((xsiType.Name == id225_Syscon_Command_Event) && (xsiType.Namespace == id2_Item)) {
            				return Read5_Syscon_Command_Event(isNullable, false);
            			}
            			// Syscon_Command_Power is the 202nd and last test, reached only after the
            			// 201 earlier ones fail. A type added after it pays for every earlier
            			// comparison on each read.
            			if ((xsiType.Name == id226_Syscon_Command_Power) && (xsiType.Namespace == id2_Item)) {
            				return Read4_Syscon_Command_Power(isNullable, false);
            			}
            			// Reached when xsi:type is present but matches none of the 202 names in
            			// id2_Item, including a known name under another namespace. The exception
            			// is built from the qualified name that was read. This throw comes before
            			// the nil check, so a nil element with an unrecognised xsi:type still
            			// fails.
            			throw CreateUnknownTypeException(xsiType);
            		}
                }
            // Reached only when no concrete reader was chosen. A nil element here gives null
            // whether checkType was on or off.
            if (isNull) return null;
            // A non-nil element without a recognised concrete xsi:type cannot become a CommandBase
            // here. It is rejected as an abstract type named CommandBase.
            throw CreateAbstractTypeException("CommandBase", "");
        }
    }
}

/*
 * Reads one XML element that stands for a CommandBase value and turns it into the matching object
 * by looking at its xsi:type attribute. Read206_CommandBase first asks the base
 * XmlSerializationReader for the xsi:type name and the xsi:nil flag. It then compares that
 * qualified name by object reference against a long run of id fields, each tied to one ReadN
 * method, and hands the element to the first match. When this method itself returns null, the
 * element was nil; every other outcome is a delegated read or an exception, because CommandBase
 * itself is never built here. The reader's current position and the id fields are the state it
 * shares with the rest of the class.
 */
namespace Calvetix.LCDriver.CBM20A.FLD.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.CommonData.TimeProgramData;

    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Takes two switches from its caller: isNullable decides whether an xsi:nil marker may
        /// turn the element into null, and checkType decides whether the xsi:type attribute is
        /// looked at at all. The result is whatever the chosen ReadN method returns, or null. With
        /// checkType false and a non-nil element, the whole type block is skipped and the method
        /// throws at its end, so a caller that wants an object back must pass checkType true. With
        /// isNullable false, a nil-marked element is handled as if it had no marker.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase Read206_CommandBase(bool isNullable, bool checkType) {
            // GetXsiType reads the xsi:type attribute of the element the reader is on, giving null
            // when the attribute is absent. With checkType false the attribute is never read and
            // xsiType stays null, but that null is never tested, because the dispatch block below
            // is guarded by checkType.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            // Starts false so that, when isNullable is false, the nil tests below act as if the
            // element carried no xsi:nil marker; a nil element read with isNullable false and no
            // xsi:type therefore ends in the abstract-type exception, not null.
            bool isNull = false;
            if (isNullable) {
                // ReadNull tests the current element for xsi:nil set to true; GetXsiType has
                // already run by now, so the type name is captured before the nil test is made.
                isNull = ReadNull();
            }
            // When checkType is false, control jumps straight to the final nil test, so no
            // delegate is reached on that path and only null or the abstract-type exception can
            // come out of it.
            if (checkType) {
                // No xsi:type means the element names no concrete class, and this method never
                // instantiates CommandBase, so the only acceptable content is a nil marker.
                if (xsiType == null) {
                    if (isNull) {
                        // Returned only when isNullable was true and ReadNull reported xsi:nil,
                        // for example an element with xsi:nil set to true and no xsi:type, read
                        // with (true, true).
                        return null;
                    }
                    else {
                        // Reached for an element with neither xsi:type nor an accepted nil marker,
                        // for example any such element read with (false, true), or a non-nil one
                        // read with (true, true); the exception reports the type name CommandBase.
                        throw CreateAbstractTypeException("CommandBase", "");
                    }
                }
                else
                if ((((object)(xsiType.Name) != (object)(id39_CommandBase)) || ((object)(xsiType.Namespace) != (object)(id2_Item)))) {
                    // Each test casts to object, so Name and Namespace are compared by reference:
                    // a string equal in content but held in a different instance does not match.
                    // The && short-circuits, so the namespace is compared only once the name
                    // matches. Tests run top to bottom and the first true one returns; an xsi:type
                    // whose Name is the id40_Subcon_Command instance in id2_Item takes this first
                    // branch into Read205_Subcon_Command.
                    if ((((object)(xsiType.Name) == (object)(id40_Subcon_Command)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        // Every delegate gets the caller's isNullable unchanged and false in the
                        // position this method uses for checkType, since the type has already been
                        // resolved here.
                        return Read205_Subcon_Command(isNullable, false);
                    }
                    // Several fields share the Item suffix yet are distinct fields with distinct
                    // targets: id41_Item routes to Read199_Item and id42_Item to Read200_Item, so
                    // a match depends on which field instance the name equals, not on the suffix.
                    // The numbers after Read do not follow the id numbers, so neither sequence
                    // predicts the other.
                    if ((((object)(xsiType.Name) == (object)(id41_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read199_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id42_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read200_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id43_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read197_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id44_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read198_Item(isNullable, false);
                    }
                    // The four valve-position checks run in the order D, C, B, A and call Read195,
                    // Read193, Read191 and Read189, each two below the previous. Each is followed
                    // by two Item checks; after D these are id46_Item to Read204_Item and
                    // id47_Item to Read196_Item.
                    if ((((object)(xsiType.Name) == (object)(id45_Subcon_Command_ValveD_Position)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read195_Subcon_Command_ValveD_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id46_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read204_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id47_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read196_Item(isNullable, false);
                    }
                    // Same shape as the D block: the C position goes to Read193, then id49_Item to
                    // Read203_Item and id50_Item to Read194_Item. Because the first match returns,
                    // reordering these blocks changes a result only if two id fields hold the same
                    // string instance.
                    if ((((object)(xsiType.Name) == (object)(id48_Subcon_Command_ValveC_Position)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read193_Subcon_Command_ValveC_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id49_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read203_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id50_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read194_Item(isNullable, false);
                    }
                    // B position: id51 to Read191, followed by id52_Item to Read202_Item and
                    // id53_Item to Read192_Item.
                    if ((((object)(xsiType.Name) == (object)(id51_Subcon_Command_ValveB_Position)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read191_Subcon_Command_ValveB_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id52_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read202_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id53_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read192_Item(isNullable, false);
                    }
                    // The A position closes the valve run: id54 to Read189, then id55_Item to
                    // Read201_Item and id56_Item to Read190_Item; the next test starts the RID
                    // names.
                    if ((((object)(xsiType.Name) == (object)(id54_Subcon_Command_ValveA_Position)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read189_Subcon_Command_ValveA_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id55_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read201_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id56_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read190_Item(isNullable, false);
                    }
                    // The RID run opens with a plain RID_Command test to Read188, then for each
                    // setting lists the base name, the DetB name and the DetA name in that order.
                    // For Mark these map to Read176, Read187 and Read177, so the base and DetA
                    // targets are consecutive while the DetB target sits higher.
                    if ((((object)(xsiType.Name) == (object)(id57_RID_Command)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read188_RID_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id58_RID_Command_Mark)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read176_RID_Command_Mark(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id59_RID_DetB_Command_Mark)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read187_RID_DetB_Command_Mark(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id60_RID_DetA_Command_Mark)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read177_RID_DetA_Command_Mark(isNullable, false);
                    }
                    // Zero keeps the base, DetB, DetA order, with targets Read174, Read186 and
                    // Read175.
                    if ((((object)(xsiType.Name) == (object)(id61_RID_Command_Zero)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read174_RID_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id62_RID_DetB_Command_Zero)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read186_RID_DetB_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id63_RID_DetA_Command_Zero)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read175_RID_DetA_Command_Zero(isNullable, false);
                    }
                    // PurgeEnd (Read172, Read185, Read173) is tested before PurgeStart (Read170,
                    // Read184, Read171); since each name is its own field, that order matters only
                    // if fields share an instance.
                    if ((((object)(xsiType.Name) == (object)(id64_RID_Command_PurgeEnd)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read172_RID_Command_PurgeEnd(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id65_RID_DetB_Command_PurgeEnd)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read185_RID_DetB_Command_PurgeEnd(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id66_RID_DetA_Command_PurgeEnd)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read173_RID_DetA_Command_PurgeEnd(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id67_RID_Command_PurgeStart)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read170_RID_Command_PurgeStart(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id68_RID_DetB_Command_PurgeStart)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read184_RID_DetB_Command_PurgeStart(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id69_RID_DetA_Command_PurgeStart)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read171_RID_DetA_Command_PurgeStart(isNullable, false);
                    }
                    // Balance triple: Read168, Read183, Read169, following the same base, DetB,
                    // DetA order.
                    if ((((object)(xsiType.Name) == (object)(id70_RID_Command_Balance)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read168_RID_Command_Balance(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id71_RID_DetB_Command_Balance)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read183_RID_DetB_Command_Balance(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id72_RID_DetA_Command_Balance)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read169_RID_DetA_Command_Balance(isNullable, false);
                    }
                    // Three Item tests in a row, id73 to id75, route to Read166, Read182 and
                    // Read167, the same numeric shape as the named triples around them, with the
                    // middle target highest.
                    if ((((object)(xsiType.Name) == (object)(id73_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read166_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id74_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read182_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id75_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read167_Item(isNullable, false);
                    }
                    // CellTemperature has one named test followed by two Item tests: id76 to
                    // Read164, id77_Item to Read181_Item and id78_Item to Read165_Item.
                    if ((((object)(xsiType.Name) == (object)(id76_RID_Command_CellTemperature)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read164_RID_Command_CellTemperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id77_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read181_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id78_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read165_Item(isNullable, false);
                    }
                    // ThresholdLevel uses the same layout: Read162, then Item tests to Read180 and
                    // Read163.
                    if ((((object)(xsiType.Name) == (object)(id79_RID_Command_ThresholdLevel)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read162_RID_Command_ThresholdLevel(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id80_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read180_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id81_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read163_Item(isNullable, false);
                    }
                    // PolarityType triple: Read160, Read179, Read161.
                    if ((((object)(xsiType.Name) == (object)(id82_RID_Command_PolarityType)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read160_RID_Command_PolarityType(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id83_RID_DetB_Command_PolarityType)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read179_RID_DetB_Command_PolarityType(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id84_RID_DetA_Command_PolarityType)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read161_RID_DetA_Command_PolarityType(isNullable, false);
                    }
                    // The Response triple closes the RID run: Read158, Read178, Read159.
                    if ((((object)(xsiType.Name) == (object)(id85_RID_Command_Response)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read158_RID_Command_Response(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id86_RID_DetB_Command_Response)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read178_RID_DetB_Command_Response(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id87_RID_DetA_Command_Response)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read159_RID_DetA_Command_Response(isNullable, false);
                    }
                    // The Integrated_UVD tests are single names with no DetA or DetB variants: the
                    // command itself goes to Read157, Zero to Read156 and Waste to Read155,
                    // descending by one, with Item tests id91 and id92 to Read154 and Read153
                    // before Lamp.
                    if ((((object)(xsiType.Name) == (object)(id88_Integrated_UVD_Command)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read157_Integrated_UVD_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id89_Integrated_UVD_Command_Zero)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read156_Integrated_UVD_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id90_Integrated_UVD_Command_Waste)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read155_Integrated_UVD_Command_Waste(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id91_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read154_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id92_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read153_Item(isNullable, false);
                    }
                    // Lamp maps id93 to Read152, and the two Item tests after it, id94 and id95,
                    // go to Read151 and Read150, ending the Integrated_UVD run.
                    if ((((object)(xsiType.Name) == (object)(id93_Integrated_UVD_Command_Lamp)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read152_Integrated_UVD_Command_Lamp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id94_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read151_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id95_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read150_Item(isNullable, false);
                    }
                    // The UVD run mirrors the RID layout: a plain UVD_Command test to Read149,
                    // then base, DetB, DetA triples. Mark maps to Read136, Read148 and Read137.
                    if ((((object)(xsiType.Name) == (object)(id96_UVD_Command)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read149_UVD_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id97_UVD_Command_Mark)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read136_UVD_Command_Mark(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id98_UVD_DetB_Command_Mark)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read148_UVD_DetB_Command_Mark(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id99_UVD_DetA_Command_Mark)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read137_UVD_DetA_Command_Mark(isNullable, false);
                    }
                    // Zero triple: Read134, Read147, Read135; the SPD_Plot triple that follows
                    // uses Read132, Read146, Read133.
                    if ((((object)(xsiType.Name) == (object)(id100_UVD_Command_Zero)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read134_UVD_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id101_UVD_DetB_Command_Zero)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read147_UVD_DetB_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id102_UVD_DetA_Command_Zero)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read135_UVD_DetA_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id103_UVD_Command_SPD_Plot)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read132_UVD_Command_SPD_Plot(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id104_UVD_DetB_Command_SPD_Plot)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read146_UVD_DetB_Command_SPD_Plot(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id105_UVD_DetA_Command_SPD_Plot)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read133_UVD_DetA_Command_SPD_Plot(isNullable, false);
                    }
                    // Item triple id106 to id108 routes to Read130, Read145, Read131, keeping the
                    // pattern of a base target, a higher middle target and the base plus one.
                    if ((((object)(xsiType.Name) == (object)(id106_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read130_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id107_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read145_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id108_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read131_Item(isNullable, false);
                    }
                    // Waste triple: Read128, Read144, Read129.
                    if ((((object)(xsiType.Name) == (object)(id109_UVD_Command_Waste)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read128_UVD_Command_Waste(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id110_UVD_DetB_Command_Waste)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read144_UVD_DetB_Command_Waste(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id111_UVD_DetA_Command_Waste)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read129_UVD_DetA_Command_Waste(isNullable, false);
                    }
                    // CellTemperature has one named test and two Item tests: Read126, then Read143
                    // and Read127.
                    if ((((object)(xsiType.Name) == (object)(id112_UVD_Command_CellTemperature)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read126_UVD_Command_CellTemperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id113_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read143_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id114_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read127_Item(isNullable, false);
                    }
                    // PolarityType triple: Read124, Read142, Read125; Response follows with
                    // Read122, Read141, Read123.
                    if ((((object)(xsiType.Name) == (object)(id115_UVD_Command_PolarityType)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read124_UVD_Command_PolarityType(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id116_UVD_DetB_Command_PolarityType)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read142_UVD_DetB_Command_PolarityType(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id117_UVD_DetA_Command_PolarityType)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read125_UVD_DetA_Command_PolarityType(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id118_UVD_Command_Response)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read122_UVD_Command_Response(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id119_UVD_DetB_Command_Response)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read141_UVD_DetB_Command_Response(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id120_UVD_DetA_Command_Response)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read123_UVD_DetA_Command_Response(isNullable, false);
                    }
                    // Lamp triple: Read120, Read140, Read121.
                    if ((((object)(xsiType.Name) == (object)(id121_UVD_Command_Lamp)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read120_UVD_Command_Lamp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id122_UVD_DetB_Command_Lamp)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read140_UVD_DetB_Command_Lamp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id123_UVD_DetA_Command_Lamp)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read121_UVD_DetA_Command_Lamp(isNullable, false);
                    }
                    // Wavelength2 is tested before Wavelength1: Read118, Read139, Read119, then
                    // Read116, Read138, Read117. Those are the last UVD tests before the FLD
                    // names.
                    if ((((object)(xsiType.Name) == (object)(id124_UVD_Command_Wavelength2)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read118_UVD_Command_Wavelength2(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id125_UVD_DetB_Command_Wavelength2)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read139_UVD_DetB_Command_Wavelength2(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id126_UVD_DetA_Command_Wavelength2)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read119_UVD_DetA_Command_Wavelength2(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id127_UVD_Command_Wavelength1)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read116_UVD_Command_Wavelength1(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id128_UVD_DetB_Command_Wavelength1)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read138_UVD_DetB_Command_Wavelength1(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id129_UVD_DetA_Command_Wavelength1)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read117_UVD_DetA_Command_Wavelength1(isNullable, false);
                    }
                    // The FLD run opens with FLD_Command to Read115 and repeats the triple layout,
                    // starting with Mark to Read95, Read114 and Read96.
                    if ((((object)(xsiType.Name) == (object)(id130_FLD_Command)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read115_FLD_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id131_FLD_Command_Mark)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read95_FLD_Command_Mark(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id132_FLD_DetB_Command_Mark)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read114_FLD_DetB_Command_Mark(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id133_FLD_DetA_Command_Mark)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read96_FLD_DetA_Command_Mark(isNullable, false);
                    }
                    // Zero triple: Read93, Read113, Read94; the RF_Plot triple after it uses
                    // Read91, Read112, Read92.
                    if ((((object)(xsiType.Name) == (object)(id134_FLD_Command_Zero)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read93_FLD_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id135_FLD_DetB_Command_Zero)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read113_FLD_DetB_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id136_FLD_DetA_Command_Zero)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read94_FLD_DetA_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id137_FLD_Command_RF_Plot)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read91_FLD_Command_RF_Plot(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id138_FLD_DetB_Command_RF_Plot)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read112_FLD_DetB_Command_RF_Plot(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id139_FLD_DetA_Command_RF_Plot)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read92_FLD_DetA_Command_RF_Plot(isNullable, false);
                    }
                    // AnalogOutput2Range has one named test and two Item tests (Read89, then
                    // Read111 and Read90); AnalogOutput1Range after it has the same shape with
                    // Read87, Read110, Read88.
                    if ((((object)(xsiType.Name) == (object)(id140_FLD_Command_AnalogOutput2Range)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read89_FLD_Command_AnalogOutput2Range(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id141_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read111_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id142_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read90_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id143_FLD_Command_AnalogOutput1Range)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read87_FLD_Command_AnalogOutput1Range(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id144_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read110_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id145_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read88_Item(isNullable, false);
                    }
                    // Sensitivity triple: Read85, Read109, Read86; Gain triple after it: Read83,
                    // Read108, Read84.
                    if ((((object)(xsiType.Name) == (object)(id146_FLD_Command_Sensitivity)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read85_FLD_Command_Sensitivity(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id147_FLD_DetB_Command_Sensitivity)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read109_FLD_DetB_Command_Sensitivity(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id148_FLD_DetA_Command_Sensitivity)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read86_FLD_DetA_Command_Sensitivity(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id149_FLD_Command_Gain)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read83_FLD_Command_Gain(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id150_FLD_DetB_Command_Gain)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read108_FLD_DetB_Command_Gain(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id151_FLD_DetA_Command_Gain)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read84_FLD_DetA_Command_Gain(isNullable, false);
                    }
                    // Item triple id152 to id154 goes to Read81, Read107, Read82. The triples
                    // after it keep that shape, with the outer pair of targets dropping by two and
                    // the middle one by one per triple; Response next gets Read79, Read106,
                    // Read80.
                    if ((((object)(xsiType.Name) == (object)(id152_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read81_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id153_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read107_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id154_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read82_Item(isNullable, false);
                    }
                    // Response triple: Read79, Read106, Read80; Lamp follows with Read77, Read105,
                    // Read78.
                    if ((((object)(xsiType.Name) == (object)(id155_FLD_Command_Response)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read79_FLD_Command_Response(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id156_FLD_DetB_Command_Response)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read106_FLD_DetB_Command_Response(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id157_FLD_DetA_Command_Response)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read80_FLD_DetA_Command_Response(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id158_FLD_Command_Lamp)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read77_FLD_Command_Lamp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id159_FLD_DetB_Command_Lamp)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read105_FLD_DetB_Command_Lamp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id160_FLD_DetA_Command_Lamp)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read78_FLD_DetA_Command_Lamp(isNullable, false);
                    }
                    // Eight Item triples follow, id161 through id184, whose outer targets step
                    // down from Read75 and Read76 to Read61 and Read62 while the middle targets go
                    // from Read104 to Read97. A name matching none of them keeps falling through
                    // to the autosampler tests.
                    if ((((object)(xsiType.Name) == (object)(id161_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read75_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id162_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read104_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id163_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read76_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id164_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read73_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id165_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read103_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id166_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read74_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id167_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read71_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id168_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read102_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id169_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read72_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id170_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read69_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id171_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read101_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id172_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read70_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id173_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read67_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id174_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read100_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id175_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read68_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id176_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read65_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id177_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read99_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id178_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read66_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id179_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read63_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id180_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read98_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id181_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read64_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id182_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read61_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id183_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read97_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id184_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read62_Item(isNullable, false);
                    }
                    // Integrated_Autosampler_Command goes to Read60, followed by three Item tests,
                    // id186 to id188, to Read59, Read58 and Read57: one descending run with no
                    // DetA or DetB split.
                    if ((((object)(xsiType.Name) == (object)(id185_Integrated_Autosampler_Command)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read60_Integrated_Autosampler_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id186_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read59_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id187_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read58_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id188_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read57_Item(isNullable, false);
                    }
                    // Autosampler_Command goes to Read56, then Spurge, Inject and Rinse go to
                    // Read55, Read54 and Read53.
                    if ((((object)(xsiType.Name) == (object)(id189_Autosampler_Command)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read56_Autosampler_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id190_Autosampler_Command_Spurge)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read55_Autosampler_Command_Spurge(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id191_Autosampler_Command_Inject)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read54_Autosampler_Command_Inject(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id192_Autosampler_Command_Rinse)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read53_Autosampler_Command_Rinse(isNullable, false);
                    }
                    // Integrated_Oven_Command goes to Read52, then id194_Item to Read51, Off to
                    // Read50 and id196_Item to Read49.
                    if ((((object)(xsiType.Name) == (object)(id193_Integrated_Oven_Command)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read52_Integrated_Oven_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id194_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read51_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id195_Integrated_Oven_Command_Off)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read50_Integrated_Oven_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id196_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read49_Item(isNullable, false);
                    }
                    // The Oven run starts with Oven_Command to Read48. For each setting it then
                    // tests the unprefixed Oven name followed by OvenD, OvenC, OvenB and OvenA.
                    // For ValveR_Position these go to Read31, Read47, Read42, Read37 and Read32,
                    // so the A to D targets step up by five.
                    if ((((object)(xsiType.Name) == (object)(id197_Oven_Command)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read48_Oven_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id198_Oven_Command_ValveR_Position)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read31_Oven_Command_ValveR_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id199_OvenD_Command_ValveR_Position)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read47_OvenD_Command_ValveR_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id200_OvenC_Command_ValveR_Position)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read42_OvenC_Command_ValveR_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id201_OvenB_Command_ValveR_Position)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read37_OvenB_Command_ValveR_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id202_OvenA_Command_ValveR_Position)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read32_OvenA_Command_ValveR_Position(isNullable, false);
                    }
                    // ValveL_Position quintet: Read29, Read46, Read41, Read36, Read30.
                    if ((((object)(xsiType.Name) == (object)(id203_Oven_Command_ValveL_Position)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read29_Oven_Command_ValveL_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id204_OvenD_Command_ValveL_Position)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read46_OvenD_Command_ValveL_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id205_OvenC_Command_ValveL_Position)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read41_OvenC_Command_ValveL_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id206_OvenB_Command_ValveL_Position)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read36_OvenB_Command_ValveL_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id207_OvenA_Command_ValveL_Position)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read30_OvenA_Command_ValveL_Position(isNullable, false);
                    }
                    // Off quintet: Read27, Read45, Read40, Read35, Read28. As with every block
                    // here, a new variant needs its own test or its xsi:type falls through to the
                    // unknown-type exception.
                    if ((((object)(xsiType.Name) == (object)(id208_Oven_Command_Off)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read27_Oven_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id209_OvenD_Command_Off)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read45_OvenD_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id210_OvenC_Command_Off)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read40_OvenC_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id211_OvenB_Command_Off)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read35_OvenB_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id212_OvenA_Command_Off)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read28_OvenA_Command_Off(isNullable, false);
                    }
                    // LinearTemp quintet: Read25, Read44, Read39, Read34, Read26.
                    if ((((object)(xsiType.Name) == (object)(id213_Oven_Command_LinearTemp)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read25_Oven_Command_LinearTemp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id214_OvenD_Command_LinearTemp)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read44_OvenD_Command_LinearTemp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id215_OvenC_Command_LinearTemp)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read39_OvenC_Command_LinearTemp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id216_OvenB_Command_LinearTemp)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read34_OvenB_Command_LinearTemp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id217_OvenA_Command_LinearTemp)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read26_OvenA_Command_LinearTemp(isNullable, false);
                    }
                    // The Temperature quintet ends the Oven run: Read23, Read43, Read38, Read33,
                    // Read24.
                    if ((((object)(xsiType.Name) == (object)(id218_Oven_Command_Temperature)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read23_Oven_Command_Temperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id219_OvenD_Command_Temperature)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read43_OvenD_Command_Temperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id220_OvenC_Command_Temperature)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read38_OvenC_Command_Temperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id221_OvenB_Command_Temperature)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read33_OvenB_Command_Temperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id222_OvenA_Command_Temperature)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read24_OvenA_Command_Temperature(isNullable, false);
                    }
                    // Integrated_Pump_Command goes to Read22, then id224_Item to Read21, Port to
                    // Read20 and id226_Item to Read19.
                    if ((((object)(xsiType.Name) == (object)(id223_Integrated_Pump_Command)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read22_Integrated_Pump_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id224_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read21_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id225_Integrated_Pump_Command_Port)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read20_Integrated_Pump_Command_Port(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id226_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read19_Item(isNullable, false);
                    }
                    // Pump_Command goes to Read18. The solenoid-valve tests then list the
                    // unlettered name first and D, C, B, A after it, mapping to Read13, Read17,
                    // Read16, Read15 and Read14.
                    if ((((object)(xsiType.Name) == (object)(id227_Pump_Command)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read18_Pump_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id228_Pump_Command_SolenoidValve)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read13_Pump_Command_SolenoidValve(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id229_Pump_Command_SolenoidValveD)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read17_Pump_Command_SolenoidValveD(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id230_Pump_Command_SolenoidValveC)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read16_Pump_Command_SolenoidValveC(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id231_Pump_Command_SolenoidValveB)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read15_Pump_Command_SolenoidValveB(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id232_Pump_Command_SolenoidValveA)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read14_Pump_Command_SolenoidValveA(isNullable, false);
                    }
                    // Integrated_Syscon_Command goes to Read12, then three Item tests go to
                    // Read11, Read10 and Read9.
                    if ((((object)(xsiType.Name) == (object)(id233_Integrated_Syscon_Command)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read12_Integrated_Syscon_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id234_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read11_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id235_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read10_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id236_Item)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read9_Item(isNullable, false);
                    }
                    // Syscon_Command goes to Read8, then Purge, Start, Event and Power go to Read7
                    // down to Read4.
                    if ((((object)(xsiType.Name) == (object)(id237_Syscon_Command)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read8_Syscon_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id238_Syscon_Command_Purge)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read7_Syscon_Command_Purge(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id239_Syscon_Command_Start)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read6_Syscon_Command_Start(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)(id240_Syscon_Command_Event)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read5_Syscon_Command_Event(isNullable, false);
                    }
                    // Power is the 202nd and last test. An xsi:type naming the
                    // id241_Syscon_Command_Power instance resolves only after 201 failed name
                    // tests, each costing one reference comparison because the namespace is not
                    // compared until a name matches.
                    if ((((object)(xsiType.Name) == (object)(id241_Syscon_Command_Power)) && ((object)(xsiType.Namespace) == (object)(id2_Item)))) {
                        return Read4_Syscon_Command_Power(isNullable, false);
                    }
                    // Any xsi:type that entered the block and matched no test ends here, including
                    // one in a foreign namespace or one with no test of its own. For a name equal
                    // to none of the fields, that is 203 name comparisons counting the entry
                    // check. CreateUnknownTypeException builds the exception from the qualified
                    // name, and throw raises it.
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // Reached when checkType was false, or when xsi:type named CommandBase itself in
            // id2_Item. Both cases leave no concrete class to build, so only a nil element ends
            // with a value, and that value is null.
            if (isNull) return null;
            else {
                // Same exception as for a missing xsi:type: a non-nil element whose xsi:type names
                // CommandBase exactly lands here, because the base type is never instantiated by
                // this method.
                throw CreateAbstractTypeException("CommandBase", "");
            }
        }
    }
}

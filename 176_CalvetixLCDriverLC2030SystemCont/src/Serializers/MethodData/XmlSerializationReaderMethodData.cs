/*
 * Builds a concrete command object from an XML element declared as the abstract CommandBase. It
 * reads the element's xsi:type and passes control to the reader method for that derived type.
 * Read206_CommandBase is the only method here; the id fields and the ReadN methods it calls belong
 * to the same partial XmlSerializationReader class. Control makes one pass down a flat chain of
 * name-and-namespace tests and returns at the first match. An element that names no usable derived
 * type ends as null when it was marked nil; otherwise the read throws, because nothing here builds
 * a bare CommandBase.
 */
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.TimeProgramData;
using Calvetix.LCDriver.LC2030.SystemController.Serializers.MethodData;

namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.MethodData {
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Reads one CommandBase-typed element at the reader's current position. isNullable lets an
        /// xsi:nil element come back as null, and checkType decides whether xsi:type is looked at
        /// at all. With checkType false the dispatch is skipped, so the call can only return null
        /// for a nil element or throw the abstract-type exception; a caller that wants a real
        /// command has to pass true. Every derived reader is called with checkType false, since the
        /// type is already settled here and the derived reader has no need to read xsi:type again.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase Read206_CommandBase(bool isNullable, bool checkType) {
            // The type name is fetched only when checking is asked for; otherwise t stays null and
            // the whole dispatch block is skipped. GetXsiType reads the xsi:type attribute of the
            // element the reader is on, so it runs before ReadNull, while the reader is still on
            // that element. t carries both a Name and a Namespace, and every test below looks at
            // both.
            System.Xml.XmlQualifiedName t = checkType ? GetXsiType() : null;
            // wrapped records whether the element was an explicit nil. When isNullable is false it
            // never becomes true, so a non-nullable read cannot return null from the end of this
            // method and reaches the abstract-type exception instead.
            bool wrapped = false;
            // ReadNull is consulted only for nullable reads and returns true for an element marked
            // xsi:nil. The flag does not stop the dispatch below: a nil element that also names a
            // derived type still goes to that type's reader. Example: isNullable true, checkType
            // true, nil element with no xsi:type gives wrapped true, the empty branch, and a null
            // result at the end.
            if (isNullable) wrapped = ReadNull();
            // The type dispatch runs only when checkType is true. Anything that neither returns
            // nor throws inside this block falls through to the nil test at the bottom, which is
            // the same path taken when checkType is false.
            if (checkType) {
                // An element with no xsi:type has nothing to dispatch on, so this branch is left
                // empty on purpose. Control drops to the end: null for a nil element, the
                // abstract-type exception otherwise.
                if (t == null) {
                }
                else {
                    // True for every type name except CommandBase in the id2_Item namespace. An
                    // element typed as the base itself skips the chain and ends like an untyped
                    // one, because no derived reader is chosen for it. Both halves compare by
                    // reference after the cast to object. A match therefore needs the very string
                    // instances held in the id fields, not merely equal text: the Name and
                    // Namespace strings taken from the reader must be those same instances for any
                    // test here or below to hold.
                    if ((object)(t.Name) != (object)id25_CommandBase || (object)(t.Namespace) != (object)id2_Item) {
                        // The chain tests 202 derived names, each as one pair of reference
                        // comparisons, and returns at the first that holds. Every test demands the
                        // id2_Item namespace. Each hand-off passes isNullable through unchanged
                        // and sets checkType to false. Example: an element whose type name is the
                        // string in id26_Subcon_Command, in the namespace held by id2_Item, passes
                        // this first test; Read205_Subcon_Command builds the result and no later
                        // test is evaluated.
                        if ((object)(t.Name) == (object)id26_Subcon_Command && (object)(t.Namespace) == (object)id2_Item)
                            return Read205_Subcon_Command(isNullable, false);
                        // Fields of the form idN_Item are matched exactly like the descriptive
                        // ones. Their names say nothing about the text they hold, so the pairing
                        // of each with its reader exists only in this chain. Read199_Item must
                        // stay tied to id27_Item and Read200_Item to id28_Item exactly as written.
                        if ((object)(t.Name) == (object)id27_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read199_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id28_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read200_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id29_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read197_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id30_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read198_Item(isNullable, false);
                        // Reader numbers do not follow id numbers. id31 goes to Read195, id32 to
                        // Read204 and id33 to Read196. Any new or moved test must be paired with
                        // its reader by hand; counting on from a neighbouring branch picks the
                        // wrong method.
                        if ((object)(t.Name) == (object)id31_Subcon_Command_ValveD_Position && (object)(t.Namespace) == (object)id2_Item)
                            return Read195_Subcon_Command_ValveD_Position(isNullable, false);
                        if ((object)(t.Name) == (object)id32_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read204_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id33_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read196_Item(isNullable, false);
                        // The Subcon ValveC, ValveB and ValveA runs repeat the shape of the ValveD
                        // run above: a named Position test first, then two idN_Item tests. The
                        // readers step down by two per run, for example Read195, Read193, Read191
                        // and Read189 for the named tests.
                        if ((object)(t.Name) == (object)id34_Subcon_Command_ValveC_Position && (object)(t.Namespace) == (object)id2_Item)
                            return Read193_Subcon_Command_ValveC_Position(isNullable, false);
                        if ((object)(t.Name) == (object)id35_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read203_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id36_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read194_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id37_Subcon_Command_ValveB_Position && (object)(t.Namespace) == (object)id2_Item)
                            return Read191_Subcon_Command_ValveB_Position(isNullable, false);
                        if ((object)(t.Name) == (object)id38_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read202_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id39_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read192_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id40_Subcon_Command_ValveA_Position && (object)(t.Namespace) == (object)id2_Item)
                            return Read189_Subcon_Command_ValveA_Position(isNullable, false);
                        if ((object)(t.Name) == (object)id41_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read201_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id42_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read190_Item(isNullable, false);
                        // From here the names begin with RID_. After the single RID_Command, which
                        // goes to Read188, they come in threes: a plain name, then a DetB name,
                        // then a DetA name. The readers jump between the three; for the Mark names
                        // id44 goes to Read176, id45 to Read187 and id46 to Read177.
                        if ((object)(t.Name) == (object)id43_RID_Command && (object)(t.Namespace) == (object)id2_Item)
                            return Read188_RID_Command(isNullable, false);
                        if ((object)(t.Name) == (object)id44_RID_Command_Mark && (object)(t.Namespace) == (object)id2_Item)
                            return Read176_RID_Command_Mark(isNullable, false);
                        if ((object)(t.Name) == (object)id45_RID_DetB_Command_Mark && (object)(t.Namespace) == (object)id2_Item)
                            return Read187_RID_DetB_Command_Mark(isNullable, false);
                        if ((object)(t.Name) == (object)id46_RID_DetA_Command_Mark && (object)(t.Namespace) == (object)id2_Item)
                            return Read177_RID_DetA_Command_Mark(isNullable, false);
                        // The same three-way pattern holds for each RID group. The plain and DetA
                        // readers step down by two from group to group: Mark uses 176 and 177,
                        // Zero 174 and 175, PurgeEnd 172 and 173. The DetB readers drop by one:
                        // 187, 186, 185.
                        if ((object)(t.Name) == (object)id47_RID_Command_Zero && (object)(t.Namespace) == (object)id2_Item)
                            return Read174_RID_Command_Zero(isNullable, false);
                        if ((object)(t.Name) == (object)id48_RID_DetB_Command_Zero && (object)(t.Namespace) == (object)id2_Item)
                            return Read186_RID_DetB_Command_Zero(isNullable, false);
                        if ((object)(t.Name) == (object)id49_RID_DetA_Command_Zero && (object)(t.Namespace) == (object)id2_Item)
                            return Read175_RID_DetA_Command_Zero(isNullable, false);
                        if ((object)(t.Name) == (object)id50_RID_Command_PurgeEnd && (object)(t.Namespace) == (object)id2_Item)
                            return Read172_RID_Command_PurgeEnd(isNullable, false);
                        if ((object)(t.Name) == (object)id51_RID_DetB_Command_PurgeEnd && (object)(t.Namespace) == (object)id2_Item)
                            return Read185_RID_DetB_Command_PurgeEnd(isNullable, false);
                        if ((object)(t.Name) == (object)id52_RID_DetA_Command_PurgeEnd && (object)(t.Namespace) == (object)id2_Item)
                            return Read173_RID_DetA_Command_PurgeEnd(isNullable, false);
                        if ((object)(t.Name) == (object)id53_RID_Command_PurgeStart && (object)(t.Namespace) == (object)id2_Item)
                            return Read170_RID_Command_PurgeStart(isNullable, false);
                        if ((object)(t.Name) == (object)id54_RID_DetB_Command_PurgeStart && (object)(t.Namespace) == (object)id2_Item)
                            return Read184_RID_DetB_Command_PurgeStart(isNullable, false);
                        if ((object)(t.Name) == (object)id55_RID_DetA_Command_PurgeStart && (object)(t.Namespace) == (object)id2_Item)
                            return Read171_RID_DetA_Command_PurgeStart(isNullable, false);
                        if ((object)(t.Name) == (object)id56_RID_Command_Balance && (object)(t.Namespace) == (object)id2_Item)
                            return Read168_RID_Command_Balance(isNullable, false);
                        if ((object)(t.Name) == (object)id57_RID_DetB_Command_Balance && (object)(t.Namespace) == (object)id2_Item)
                            return Read183_RID_DetB_Command_Balance(isNullable, false);
                        if ((object)(t.Name) == (object)id58_RID_DetA_Command_Balance && (object)(t.Namespace) == (object)id2_Item)
                            return Read169_RID_DetA_Command_Balance(isNullable, false);
                        // The unnamed ids inside the RID run keep the same interleaving. id59 goes
                        // to Read166, id60 to Read182 and id61 to Read167. When reordering, keep
                        // each test and its return together as one pair.
                        if ((object)(t.Name) == (object)id59_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read166_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id60_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read182_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id61_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read167_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id62_RID_Command_CellTemperature && (object)(t.Namespace) == (object)id2_Item)
                            return Read164_RID_Command_CellTemperature(isNullable, false);
                        if ((object)(t.Name) == (object)id63_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read181_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id64_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read165_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id65_RID_Command_ThresholdLevel && (object)(t.Namespace) == (object)id2_Item)
                            return Read162_RID_Command_ThresholdLevel(isNullable, false);
                        if ((object)(t.Name) == (object)id66_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read180_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id67_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read163_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id68_RID_Command_PolarityType && (object)(t.Namespace) == (object)id2_Item)
                            return Read160_RID_Command_PolarityType(isNullable, false);
                        if ((object)(t.Name) == (object)id69_RID_DetB_Command_PolarityType && (object)(t.Namespace) == (object)id2_Item)
                            return Read179_RID_DetB_Command_PolarityType(isNullable, false);
                        if ((object)(t.Name) == (object)id70_RID_DetA_Command_PolarityType && (object)(t.Namespace) == (object)id2_Item)
                            return Read161_RID_DetA_Command_PolarityType(isNullable, false);
                        // Last RID group: Response goes to Read158, its DetB form to Read178 and
                        // its DetA form to Read159. That closes the RID readers at the low end of
                        // their range.
                        if ((object)(t.Name) == (object)id71_RID_Command_Response && (object)(t.Namespace) == (object)id2_Item)
                            return Read158_RID_Command_Response(isNullable, false);
                        if ((object)(t.Name) == (object)id72_RID_DetB_Command_Response && (object)(t.Namespace) == (object)id2_Item)
                            return Read178_RID_DetB_Command_Response(isNullable, false);
                        if ((object)(t.Name) == (object)id73_RID_DetA_Command_Response && (object)(t.Namespace) == (object)id2_Item)
                            return Read159_RID_DetA_Command_Response(isNullable, false);
                        // The Integrated_UVD names that start here come one at a time, not in
                        // threes. Their readers count down without gaps from Read157 at id74 to
                        // Read150 at id81.
                        if ((object)(t.Name) == (object)id74_Integrated_UVD_Command && (object)(t.Namespace) == (object)id2_Item)
                            return Read157_Integrated_UVD_Command(isNullable, false);


                        if ((object)(t.Name) == (object)id75_Integrated_UVD_Command_Zero && (object)(t.Namespace) == (object)id2_Item)
                            return Read156_Integrated_UVD_Command_Zero(isNullable, false);
                        if ((object)(t.Name) == (object)id76_Integrated_UVD_Command_Waste && (object)(t.Namespace) == (object)id2_Item)
                            return Read155_Integrated_UVD_Command_Waste(isNullable, false);
                        if ((object)(t.Name) == (object)id77_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read154_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id78_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read153_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id79_Integrated_UVD_Command_Lamp && (object)(t.Namespace) == (object)id2_Item)
                            return Read152_Integrated_UVD_Command_Lamp(isNullable, false);
                        if ((object)(t.Name) == (object)id80_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read151_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id81_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read150_Item(isNullable, false);
                        // UVD_Command stands alone and goes to Read149. The UVD_ names that follow
                        // return to the threes pattern. Plain and DetA readers step down by two
                        // per group (Mark uses 136 and 137, Zero 134 and 135). DetB readers run
                        // from Read148 down by one each group.
                        if ((object)(t.Name) == (object)id82_UVD_Command && (object)(t.Namespace) == (object)id2_Item)
                            return Read149_UVD_Command(isNullable, false);
                        if ((object)(t.Name) == (object)id83_UVD_Command_Mark && (object)(t.Namespace) == (object)id2_Item)
                            return Read136_UVD_Command_Mark(isNullable, false);
                        if ((object)(t.Name) == (object)id84_UVD_DetB_Command_Mark && (object)(t.Namespace) == (object)id2_Item)
                            return Read148_UVD_DetB_Command_Mark(isNullable, false);
                        if ((object)(t.Name) == (object)id85_UVD_DetA_Command_Mark && (object)(t.Namespace) == (object)id2_Item)
                            return Read137_UVD_DetA_Command_Mark(isNullable, false);
                        if ((object)(t.Name) == (object)id86_UVD_Command_Zero && (object)(t.Namespace) == (object)id2_Item)
                            return Read134_UVD_Command_Zero(isNullable, false);
                        if ((object)(t.Name) == (object)id87_UVD_DetB_Command_Zero && (object)(t.Namespace) == (object)id2_Item)
                            return Read147_UVD_DetB_Command_Zero(isNullable, false);
                        if ((object)(t.Name) == (object)id88_UVD_DetA_Command_Zero && (object)(t.Namespace) == (object)id2_Item)
                            return Read135_UVD_DetA_Command_Zero(isNullable, false);
                        if ((object)(t.Name) == (object)id89_UVD_Command_SPD_Plot && (object)(t.Namespace) == (object)id2_Item)
                            return Read132_UVD_Command_SPD_Plot(isNullable, false);
                        if ((object)(t.Name) == (object)id90_UVD_DetB_Command_SPD_Plot && (object)(t.Namespace) == (object)id2_Item)
                            return Read146_UVD_DetB_Command_SPD_Plot(isNullable, false);
                        if ((object)(t.Name) == (object)id91_UVD_DetA_Command_SPD_Plot && (object)(t.Namespace) == (object)id2_Item)
                            return Read133_UVD_DetA_Command_SPD_Plot(isNullable, false);
                        if ((object)(t.Name) == (object)id92_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read130_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id93_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read145_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id94_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read131_Item(isNullable, false);
                        // Mid-run check of the UVD pattern: Waste goes to Read128, its DetB form
                        // to Read144 and its DetA form to Read129. This matches the rule above, so
                        // a break in the rule near here points to a mispaired branch.
                        if ((object)(t.Name) == (object)id95_UVD_Command_Waste && (object)(t.Namespace) == (object)id2_Item)
                            return Read128_UVD_Command_Waste(isNullable, false);
                        if ((object)(t.Name) == (object)id96_UVD_DetB_Command_Waste && (object)(t.Namespace) == (object)id2_Item)
                            return Read144_UVD_DetB_Command_Waste(isNullable, false);
                        if ((object)(t.Name) == (object)id97_UVD_DetA_Command_Waste && (object)(t.Namespace) == (object)id2_Item)
                            return Read129_UVD_DetA_Command_Waste(isNullable, false);
                        if ((object)(t.Name) == (object)id98_UVD_Command_CellTemperature && (object)(t.Namespace) == (object)id2_Item)
                            return Read126_UVD_Command_CellTemperature(isNullable, false);
                        if ((object)(t.Name) == (object)id99_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read143_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id100_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read127_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id101_UVD_Command_PolarityType && (object)(t.Namespace) == (object)id2_Item)
                            return Read124_UVD_Command_PolarityType(isNullable, false);
                        if ((object)(t.Name) == (object)id102_UVD_DetB_Command_PolarityType && (object)(t.Namespace) == (object)id2_Item)
                            return Read142_UVD_DetB_Command_PolarityType(isNullable, false);
                        if ((object)(t.Name) == (object)id103_UVD_DetA_Command_PolarityType && (object)(t.Namespace) == (object)id2_Item)
                            return Read125_UVD_DetA_Command_PolarityType(isNullable, false);
                        if ((object)(t.Name) == (object)id104_UVD_Command_Response && (object)(t.Namespace) == (object)id2_Item)
                            return Read122_UVD_Command_Response(isNullable, false);
                        if ((object)(t.Name) == (object)id105_UVD_DetB_Command_Response && (object)(t.Namespace) == (object)id2_Item)
                            return Read141_UVD_DetB_Command_Response(isNullable, false);
                        if ((object)(t.Name) == (object)id106_UVD_DetA_Command_Response && (object)(t.Namespace) == (object)id2_Item)
                            return Read123_UVD_DetA_Command_Response(isNullable, false);
                        if ((object)(t.Name) == (object)id107_UVD_Command_Lamp && (object)(t.Namespace) == (object)id2_Item)
                            return Read120_UVD_Command_Lamp(isNullable, false);
                        if ((object)(t.Name) == (object)id108_UVD_DetB_Command_Lamp && (object)(t.Namespace) == (object)id2_Item)
                            return Read140_UVD_DetB_Command_Lamp(isNullable, false);
                        if ((object)(t.Name) == (object)id109_UVD_DetA_Command_Lamp && (object)(t.Namespace) == (object)id2_Item)
                            return Read121_UVD_DetA_Command_Lamp(isNullable, false);
                        // The two Wavelength groups close the UVD run. Wavelength2 uses Read118,
                        // Read139 and Read119; Wavelength1 uses Read116, Read138 and Read117.
                        // Read116 is the lowest UVD reader.
                        if ((object)(t.Name) == (object)id110_UVD_Command_Wavelength2 && (object)(t.Namespace) == (object)id2_Item)
                            return Read118_UVD_Command_Wavelength2(isNullable, false);
                        if ((object)(t.Name) == (object)id111_UVD_DetB_Command_Wavelength2 && (object)(t.Namespace) == (object)id2_Item)
                            return Read139_UVD_DetB_Command_Wavelength2(isNullable, false);
                        if ((object)(t.Name) == (object)id112_UVD_DetA_Command_Wavelength2 && (object)(t.Namespace) == (object)id2_Item)
                            return Read119_UVD_DetA_Command_Wavelength2(isNullable, false);
                        if ((object)(t.Name) == (object)id113_UVD_Command_Wavelength1 && (object)(t.Namespace) == (object)id2_Item)
                            return Read116_UVD_Command_Wavelength1(isNullable, false);
                        if ((object)(t.Name) == (object)id114_UVD_DetB_Command_Wavelength1 && (object)(t.Namespace) == (object)id2_Item)
                            return Read138_UVD_DetB_Command_Wavelength1(isNullable, false);
                        if ((object)(t.Name) == (object)id115_UVD_DetA_Command_Wavelength1 && (object)(t.Namespace) == (object)id2_Item)
                            return Read117_UVD_DetA_Command_Wavelength1(isNullable, false);
                        // FLD_Command stands alone and goes to Read115. The FLD_ threes after it
                        // have the same shape as the UVD run. Plain readers go from Read95 down by
                        // two to Read61, DetA readers from Read96 down by two to Read62, and DetB
                        // readers from Read114 down by one to Read97.
                        if ((object)(t.Name) == (object)id116_FLD_Command && (object)(t.Namespace) == (object)id2_Item)
                            return Read115_FLD_Command(isNullable, false);
                        if ((object)(t.Name) == (object)id117_FLD_Command_Mark && (object)(t.Namespace) == (object)id2_Item)
                            return Read95_FLD_Command_Mark(isNullable, false);
                        if ((object)(t.Name) == (object)id118_FLD_DetB_Command_Mark && (object)(t.Namespace) == (object)id2_Item)
                            return Read114_FLD_DetB_Command_Mark(isNullable, false);
                        if ((object)(t.Name) == (object)id119_FLD_DetA_Command_Mark && (object)(t.Namespace) == (object)id2_Item)
                            return Read96_FLD_DetA_Command_Mark(isNullable, false);
                        if ((object)(t.Name) == (object)id120_FLD_Command_Zero && (object)(t.Namespace) == (object)id2_Item)
                            return Read93_FLD_Command_Zero(isNullable, false);
                        if ((object)(t.Name) == (object)id121_FLD_DetB_Command_Zero && (object)(t.Namespace) == (object)id2_Item)
                            return Read113_FLD_DetB_Command_Zero(isNullable, false);
                        if ((object)(t.Name) == (object)id122_FLD_DetA_Command_Zero && (object)(t.Namespace) == (object)id2_Item)
                            return Read94_FLD_DetA_Command_Zero(isNullable, false);
                        if ((object)(t.Name) == (object)id123_FLD_Command_RF_Plot && (object)(t.Namespace) == (object)id2_Item)
                            return Read91_FLD_Command_RF_Plot(isNullable, false);
                        if ((object)(t.Name) == (object)id124_FLD_DetB_Command_RF_Plot && (object)(t.Namespace) == (object)id2_Item)
                            return Read112_FLD_DetB_Command_RF_Plot(isNullable, false);
                        if ((object)(t.Name) == (object)id125_FLD_DetA_Command_RF_Plot && (object)(t.Namespace) == (object)id2_Item)
                            return Read92_FLD_DetA_Command_RF_Plot(isNullable, false);
                        // The AnalogOutput range groups follow the FLD rule. AnalogOutput2Range
                        // uses Read89, then Read111 and Read90 for the two idN_Item tests after
                        // it. AnalogOutput1Range uses Read87, Read110 and Read88.
                        if ((object)(t.Name) == (object)id126_FLD_Command_AnalogOutput2Range && (object)(t.Namespace) == (object)id2_Item)
                            return Read89_FLD_Command_AnalogOutput2Range(isNullable, false);
                        if ((object)(t.Name) == (object)id127_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read111_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id128_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read90_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id129_FLD_Command_AnalogOutput1Range && (object)(t.Namespace) == (object)id2_Item)
                            return Read87_FLD_Command_AnalogOutput1Range(isNullable, false);
                        if ((object)(t.Name) == (object)id130_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read110_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id131_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read88_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id132_FLD_Command_Sensitivity && (object)(t.Namespace) == (object)id2_Item)
                            return Read85_FLD_Command_Sensitivity(isNullable, false);
                        if ((object)(t.Name) == (object)id133_FLD_DetB_Command_Sensitivity && (object)(t.Namespace) == (object)id2_Item)
                            return Read109_FLD_DetB_Command_Sensitivity(isNullable, false);
                        if ((object)(t.Name) == (object)id134_FLD_DetA_Command_Sensitivity && (object)(t.Namespace) == (object)id2_Item)
                            return Read86_FLD_DetA_Command_Sensitivity(isNullable, false);
                        if ((object)(t.Name) == (object)id135_FLD_Command_Gain && (object)(t.Namespace) == (object)id2_Item)
                            return Read83_FLD_Command_Gain(isNullable, false);
                        if ((object)(t.Name) == (object)id136_FLD_DetB_Command_Gain && (object)(t.Namespace) == (object)id2_Item)
                            return Read108_FLD_DetB_Command_Gain(isNullable, false);
                        if ((object)(t.Name) == (object)id137_FLD_DetA_Command_Gain && (object)(t.Namespace) == (object)id2_Item)
                            return Read84_FLD_DetA_Command_Gain(isNullable, false);
                        // From id138 to id170 every field is an idN_Item name, yet the threes
                        // pattern continues. Only the reader numbers show which test is which, so
                        // this is the stretch where a wrong pairing is hardest to see. Example:
                        // id150 goes to Read73, id151 to Read103 and id152 to Read74.
                        if ((object)(t.Name) == (object)id138_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read81_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id139_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read107_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id140_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read82_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id141_FLD_Command_Response && (object)(t.Namespace) == (object)id2_Item)
                            return Read79_FLD_Command_Response(isNullable, false);
                        if ((object)(t.Name) == (object)id142_FLD_DetB_Command_Response && (object)(t.Namespace) == (object)id2_Item)
                            return Read106_FLD_DetB_Command_Response(isNullable, false);
                        if ((object)(t.Name) == (object)id143_FLD_DetA_Command_Response && (object)(t.Namespace) == (object)id2_Item)
                            return Read80_FLD_DetA_Command_Response(isNullable, false);
                        if ((object)(t.Name) == (object)id144_FLD_Command_Lamp && (object)(t.Namespace) == (object)id2_Item)
                            return Read77_FLD_Command_Lamp(isNullable, false);
                        if ((object)(t.Name) == (object)id145_FLD_DetB_Command_Lamp && (object)(t.Namespace) == (object)id2_Item)
                            return Read105_FLD_DetB_Command_Lamp(isNullable, false);
                        if ((object)(t.Name) == (object)id146_FLD_DetA_Command_Lamp && (object)(t.Namespace) == (object)id2_Item)
                            return Read78_FLD_DetA_Command_Lamp(isNullable, false);
                        if ((object)(t.Name) == (object)id147_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read75_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id148_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read104_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id149_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read76_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id150_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read73_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id151_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read103_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id152_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read74_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id153_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read71_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id154_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read102_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id155_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read72_Item(isNullable, false);
                        // Continuing the unnamed FLD run: id156 goes to Read69, id157 to Read101
                        // and id158 to Read70. Each step keeps the plain-by-two, DetB-by-one,
                        // DetA-by-two rule traced above.
                        if ((object)(t.Name) == (object)id156_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read69_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id157_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read101_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id158_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read70_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id159_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read67_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id160_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read100_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id161_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read68_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id162_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read65_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id163_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read99_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id164_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read66_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id165_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read63_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id166_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read98_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id167_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read64_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id168_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read61_Item(isNullable, false);
                        // Final FLD group: id168 goes to Read61, id169 to Read97 and id170 to
                        // Read62. These are the lowest readers the FLD run uses.
                        if ((object)(t.Name) == (object)id169_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read97_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id170_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read62_Item(isNullable, false);
                        // The Integrated_Autosampler and Autosampler names come singly. In id
                        // order from id171 to id178 they map to readers Read60 down to Read53, one
                        // step each, with no interleaving.
                        if ((object)(t.Name) == (object)id171_Integrated_Autosampler_Command && (object)(t.Namespace) == (object)id2_Item)
                            return Read60_Integrated_Autosampler_Command(isNullable, false);
                        if ((object)(t.Name) == (object)id172_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read59_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id173_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read58_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id174_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read57_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id175_Autosampler_Command && (object)(t.Namespace) == (object)id2_Item)
                            return Read56_Autosampler_Command(isNullable, false);
                        if ((object)(t.Name) == (object)id176_Autosampler_Command_Spurge && (object)(t.Namespace) == (object)id2_Item)
                            return Read55_Autosampler_Command_Spurge(isNullable, false);
                        if ((object)(t.Name) == (object)id177_Autosampler_Command_Inject && (object)(t.Namespace) == (object)id2_Item)
                            return Read54_Autosampler_Command_Inject(isNullable, false);
                        if ((object)(t.Name) == (object)id178_Autosampler_Command_Rinse && (object)(t.Namespace) == (object)id2_Item)
                            return Read53_Autosampler_Command_Rinse(isNullable, false);
                        // The Integrated_Oven names, also single, take readers Read52 down to
                        // Read49 in id order.
                        if ((object)(t.Name) == (object)id179_Integrated_Oven_Command && (object)(t.Namespace) == (object)id2_Item)
                            return Read52_Integrated_Oven_Command(isNullable, false);
                        if ((object)(t.Name) == (object)id180_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read51_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id181_Integrated_Oven_Command_Off && (object)(t.Namespace) == (object)id2_Item)
                            return Read50_Integrated_Oven_Command_Off(isNullable, false);
                        if ((object)(t.Name) == (object)id182_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read49_Item(isNullable, false);
                        // Oven_Command stands alone and goes to Read48. It is the highest Oven
                        // reader; the grouped Oven names below all use lower numbers.
                        if ((object)(t.Name) == (object)id183_Oven_Command && (object)(t.Namespace) == (object)id2_Item)
                            return Read48_Oven_Command(isNullable, false);
                        // Oven names now come in fives: a plain Oven name, then OvenD, OvenC,
                        // OvenB and OvenA. For ValveR_Position the five go to Read31, Read47,
                        // Read42, Read37 and Read32. From one group to the next, the OvenD, OvenC
                        // and OvenB readers each drop by one, and the plain and OvenA readers drop
                        // by two.
                        if ((object)(t.Name) == (object)id184_Oven_Command_ValveR_Position && (object)(t.Namespace) == (object)id2_Item)
                            return Read31_Oven_Command_ValveR_Position(isNullable, false);
                        if ((object)(t.Name) == (object)id185_OvenD_Command_ValveR_Position && (object)(t.Namespace) == (object)id2_Item)
                            return Read47_OvenD_Command_ValveR_Position(isNullable, false);
                        if ((object)(t.Name) == (object)id186_OvenC_Command_ValveR_Position && (object)(t.Namespace) == (object)id2_Item)
                            return Read42_OvenC_Command_ValveR_Position(isNullable, false);
                        if ((object)(t.Name) == (object)id187_OvenB_Command_ValveR_Position && (object)(t.Namespace) == (object)id2_Item)
                            return Read37_OvenB_Command_ValveR_Position(isNullable, false);
                        if ((object)(t.Name) == (object)id188_OvenA_Command_ValveR_Position && (object)(t.Namespace) == (object)id2_Item)
                            return Read32_OvenA_Command_ValveR_Position(isNullable, false);
                        if ((object)(t.Name) == (object)id189_Oven_Command_ValveL_Position && (object)(t.Namespace) == (object)id2_Item)
                            return Read29_Oven_Command_ValveL_Position(isNullable, false);
                        if ((object)(t.Name) == (object)id190_OvenD_Command_ValveL_Position && (object)(t.Namespace) == (object)id2_Item)
                            return Read46_OvenD_Command_ValveL_Position(isNullable, false);
                        if ((object)(t.Name) == (object)id191_OvenC_Command_ValveL_Position && (object)(t.Namespace) == (object)id2_Item)
                            return Read41_OvenC_Command_ValveL_Position(isNullable, false);
                        if ((object)(t.Name) == (object)id192_OvenB_Command_ValveL_Position && (object)(t.Namespace) == (object)id2_Item)
                            return Read36_OvenB_Command_ValveL_Position(isNullable, false);
                        if ((object)(t.Name) == (object)id193_OvenA_Command_ValveL_Position && (object)(t.Namespace) == (object)id2_Item)
                            return Read30_OvenA_Command_ValveL_Position(isNullable, false);
                        if ((object)(t.Name) == (object)id194_Oven_Command_Off && (object)(t.Namespace) == (object)id2_Item)
                            return Read27_Oven_Command_Off(isNullable, false);
                        if ((object)(t.Name) == (object)id195_OvenD_Command_Off && (object)(t.Namespace) == (object)id2_Item)
                            return Read45_OvenD_Command_Off(isNullable, false);
                        if ((object)(t.Name) == (object)id196_OvenC_Command_Off && (object)(t.Namespace) == (object)id2_Item)
                            return Read40_OvenC_Command_Off(isNullable, false);
                        if ((object)(t.Name) == (object)id197_OvenB_Command_Off && (object)(t.Namespace) == (object)id2_Item)
                            return Read35_OvenB_Command_Off(isNullable, false);
                        if ((object)(t.Name) == (object)id198_OvenA_Command_Off && (object)(t.Namespace) == (object)id2_Item)
                            return Read28_OvenA_Command_Off(isNullable, false);
                        // Worked example of the five-way rule for LinearTemp: id199 goes to
                        // Read25, id200 to Read44, id201 to Read39, id202 to Read34 and id203 to
                        // Read26. Compared with the Off group just above (27, 45, 40, 35, 28),
                        // each reader falls by the step the rule predicts.
                        if ((object)(t.Name) == (object)id199_Oven_Command_LinearTemp && (object)(t.Namespace) == (object)id2_Item)
                            return Read25_Oven_Command_LinearTemp(isNullable, false);
                        if ((object)(t.Name) == (object)id200_OvenD_Command_LinearTemp && (object)(t.Namespace) == (object)id2_Item)
                            return Read44_OvenD_Command_LinearTemp(isNullable, false);
                        if ((object)(t.Name) == (object)id201_OvenC_Command_LinearTemp && (object)(t.Namespace) == (object)id2_Item)
                            return Read39_OvenC_Command_LinearTemp(isNullable, false);
                        if ((object)(t.Name) == (object)id202_OvenB_Command_LinearTemp && (object)(t.Namespace) == (object)id2_Item)
                            return Read34_OvenB_Command_LinearTemp(isNullable, false);
                        if ((object)(t.Name) == (object)id203_OvenA_Command_LinearTemp && (object)(t.Namespace) == (object)id2_Item)
                            return Read26_OvenA_Command_LinearTemp(isNullable, false);
                        // Temperature is the last Oven group and holds the lowest numbers of the
                        // run: Read23 for the plain name and Read24 for OvenA.
                        if ((object)(t.Name) == (object)id204_Oven_Command_Temperature && (object)(t.Namespace) == (object)id2_Item)
                            return Read23_Oven_Command_Temperature(isNullable, false);
                        if ((object)(t.Name) == (object)id205_OvenD_Command_Temperature && (object)(t.Namespace) == (object)id2_Item)
                            return Read43_OvenD_Command_Temperature(isNullable, false);
                        if ((object)(t.Name) == (object)id206_OvenC_Command_Temperature && (object)(t.Namespace) == (object)id2_Item)
                            return Read38_OvenC_Command_Temperature(isNullable, false);
                        if ((object)(t.Name) == (object)id207_OvenB_Command_Temperature && (object)(t.Namespace) == (object)id2_Item)
                            return Read33_OvenB_Command_Temperature(isNullable, false);
                        if ((object)(t.Name) == (object)id208_OvenA_Command_Temperature && (object)(t.Namespace) == (object)id2_Item)
                            return Read24_OvenA_Command_Temperature(isNullable, false);
                        // The Integrated_Pump names are single and map to Read22 down to Read19 in
                        // id order.
                        if ((object)(t.Name) == (object)id209_Integrated_Pump_Command && (object)(t.Namespace) == (object)id2_Item)
                            return Read22_Integrated_Pump_Command(isNullable, false);
                        if ((object)(t.Name) == (object)id210_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read21_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id211_Integrated_Pump_Command_Port && (object)(t.Namespace) == (object)id2_Item)
                            return Read20_Integrated_Pump_Command_Port(isNullable, false);
                        if ((object)(t.Name) == (object)id212_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read19_Item(isNullable, false);
                        // Pump_Command goes to Read18. The SolenoidValve names after it are a
                        // plain name followed by D, C, B and A, with readers Read13, Read17,
                        // Read16, Read15 and Read14. Here the plain name takes the lowest number
                        // of its group.
                        if ((object)(t.Name) == (object)id213_Pump_Command && (object)(t.Namespace) == (object)id2_Item)
                            return Read18_Pump_Command(isNullable, false);
                        if ((object)(t.Name) == (object)id214_Pump_Command_SolenoidValve && (object)(t.Namespace) == (object)id2_Item)
                            return Read13_Pump_Command_SolenoidValve(isNullable, false);
                        if ((object)(t.Name) == (object)id215_Pump_Command_SolenoidValveD && (object)(t.Namespace) == (object)id2_Item)
                            return Read17_Pump_Command_SolenoidValveD(isNullable, false);
                        if ((object)(t.Name) == (object)id216_Pump_Command_SolenoidValveC && (object)(t.Namespace) == (object)id2_Item)
                            return Read16_Pump_Command_SolenoidValveC(isNullable, false);
                        if ((object)(t.Name) == (object)id217_Pump_Command_SolenoidValveB && (object)(t.Namespace) == (object)id2_Item)
                            return Read15_Pump_Command_SolenoidValveB(isNullable, false);
                        if ((object)(t.Name) == (object)id218_Pump_Command_SolenoidValveA && (object)(t.Namespace) == (object)id2_Item)
                            return Read14_Pump_Command_SolenoidValveA(isNullable, false);
                        // The Syscon names close the chain. They come singly, from Read12 at id219
                        // down to Read4 at id227.
                        if ((object)(t.Name) == (object)id219_Integrated_Syscon_Command && (object)(t.Namespace) == (object)id2_Item)
                            return Read12_Integrated_Syscon_Command(isNullable, false);


                        if ((object)(t.Name) == (object)id220_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read11_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id221_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read10_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id222_Item && (object)(t.Namespace) == (object)id2_Item)
                            return Read9_Item(isNullable, false);
                        if ((object)(t.Name) == (object)id223_Syscon_Command && (object)(t.Namespace) == (object)id2_Item)
                            return Read8_Syscon_Command(isNullable, false);
                        if ((object)(t.Name) == (object)id224_Syscon_Command_Purge && (object)(t.Namespace) == (object)id2_Item)
                            return Read7_Syscon_Command_Purge(isNullable, false);
                        if ((object)(t.Name) == (object)id225_Syscon_Command_Start && (object)(t.Namespace) == (object)id2_Item)
                            return Read6_Syscon_Command_Start(isNullable, false);
                        if ((object)(t.Name) == (object)id226_Syscon_Command_Event && (object)(t.Namespace) == (object)id2_Item)
                            return Read5_Syscon_Command_Event(isNullable, false);
                        // Last test in the chain. A type name in the id2_Item namespace that
                        // matched none of the tests above, or any name in another namespace, has
                        // no reader in this method and goes on to the throw.
                        if ((object)(t.Name) == (object)id227_Syscon_Command_Power && (object)(t.Namespace) == (object)id2_Item)
                            return Read4_Syscon_Command_Power(isNullable, false);

                        // Reached only when xsi:type is present, is not CommandBase in id2_Item,
                        // and matches none of the 202 pairs. The nil flag is not consulted, so
                        // even a nil element carrying a foreign type name fails here instead of
                        // coming back as null. Example: a correct name paired with a different
                        // namespace string fails every test, because each test requires id2_Item.
                        throw CreateUnknownTypeException(t);
                    }
                }
            }
            // Control gets here in three cases: checkType false, no xsi:type, or xsi:type naming
            // CommandBase itself in id2_Item. In all three, null is the only value this method can
            // return, and only when ReadNull saw a nil element.
            if (wrapped) {
                // A nil element gives null. wrapped can only be true when isNullable was true, so
                // a non-nullable read never takes this path.
                return null;
            }
            else {
                // A non-nil element of the bare abstract type cannot become an object, so the read
                // fails with the name CommandBase. Example: isNullable false, checkType true and
                // no xsi:type attribute leaves wrapped false, takes the empty branch, and throws
                // here. Nothing at this point picks a default derived type; a concrete command is
                // produced only by a matching test in the chain above.
                throw CreateAbstractTypeException("CommandBase", "");
            }
        }
    }
}

#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Oven.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using Calvetix.LCDriver.CommonData.TimeProgramData;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads one polymorphic CommandBase element at the reader's current position and returns
        /// it typed as the base class. isNullable allows an xsi:nil element to produce null, and
        /// checkType turns on the xsi:type lookup. There are three outcomes: a derived type's
        /// reader builds the object, null is returned, or an exception is thrown. A base-typed
        /// element with no usable derived type is never turned into an object. Any ReadN method
        /// called below returns a type the compiler can convert to CommandBase, so each branch can
        /// return its result directly without a cast.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase Read207_CommandBase(bool isNullable, bool checkType) {
            // The type name is read before ReadNull runs. The next steps may move the reader past
            // a nil element, and xsi:type is an attribute of the current element, so it has to be
            // captured while the reader is still on that element. When checkType is false the
            // lookup is skipped and xsiType stays null, so no dispatch can happen and only the
            // nil-or-abstract tail of the method is reached.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            // Defaults to not-null, so a caller that passes isNullable false never gets a null
            // back from this method. An element marked nil in that case falls through to the
            // abstract-type exception at the end.
            bool isNull = false;
            if (isNullable) {
                // ReadNull reports whether the element carries xsi:nil set to true. The result is
                // only used at the end of the method, when no derived type has been chosen. On the
                // dispatch path the chosen reader gets isNullable and handles nil by itself, so
                // this flag is not consulted there.
                isNull = this.ReadNull();
            }
            // Dispatch happens only when type checking was asked for and the element actually
            // named a type. An element without xsi:type, or a call with checkType false, skips the
            // whole chain. Example: checkType true but no xsi:type attribute gives a null xsiType,
            // so control goes straight to the isNull test below.
            if ((checkType 
                        && (xsiType != null))) {
                // Excludes the one case where xsi:type names CommandBase itself in the id2_Item
                // namespace. That case leaves the block and ends in the null return or the
                // abstract-type exception. The test uses OR: a name equal to CommandBase in any
                // other namespace still enters the chain. Every branch below also requires
                // namespace id2_Item, so such an element matches nothing and reaches the
                // unknown-type exception.
                if ((((object)(xsiType.Name) != (object)id17_CommandBase) 
                            || ((object)(xsiType.Namespace) != (object)id2_Item))) {
                    // Every test here compares string references with casts to object, not string
                    // contents. A branch matches only when xsiType.Name and xsiType.Namespace are
                    // the same string instances as the id fields. Both must therefore come from
                    // one shared name table. An equal string built somewhere else would fail every
                    // test and end in the unknown-type exception.
                    if ((((object)(xsiType.Name) == (object)id18_Subcon_Command) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        // checkType is passed as false so the chosen reader builds its own type
                        // directly. Passing true would make it read xsi:type again and could send
                        // a derived reader back through a dispatch like this one. isNullable is
                        // passed through unchanged so nil handling stays the same on the derived
                        // path.
                        return this.Read206_Subcon_Command(isNullable, false);
                    }
                    // Several id fields end in _Item and are paired with ReadN_Item methods.
                    // Nothing in this method tells them apart except the reference each field
                    // holds. Each such branch is still an exact one-to-one match: the name in
                    // id19_Item leads only to Read200_Item.
                    if ((((object)(xsiType.Name) == (object)id19_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read200_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id20_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read201_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id21_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read198_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id22_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read199_Item(isNullable, false);
                    }
                    // The valve-position commands are tested in the order D, C, B, A, each one
                    // followed by two _Item branches. The order only affects which test runs
                    // first. Because each test is an exact reference match, moving a branch
                    // changes the result only if two id fields hold the same string, and then the
                    // earlier branch wins.
                    if ((((object)(xsiType.Name) == (object)id23_Subcon_Command_ValveD_Position) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        // Example trace: xsiType.Name is the instance held in
                        // id23_Subcon_Command_ValveD_Position and its namespace is id2_Item. The
                        // base-type check above is true because the name differs from
                        // id17_CommandBase. The five tests before this one fail, this one
                        // succeeds, and Read196_Subcon_Command_ValveD_Position runs with checkType
                        // false.
                        return this.Read196_Subcon_Command_ValveD_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id24_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read205_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id25_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read197_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id26_Subcon_Command_ValveC_Position) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read194_Subcon_Command_ValveC_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id27_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read204_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id28_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read195_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id29_Subcon_Command_ValveB_Position) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read192_Subcon_Command_ValveB_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id30_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read203_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id31_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read193_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id32_Subcon_Command_ValveA_Position) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read190_Subcon_Command_ValveA_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id33_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read202_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id34_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read191_Item(isNullable, false);
                    }
                    // The RID branches start here. There is a general RID_Command reader, then
                    // families of three related names for each command: a plain form, a DetB form
                    // and a DetA form. Each family has its own reader numbers, so a new family
                    // member needs both a new id field and a new reader method to be reachable.
                    if ((((object)(xsiType.Name) == (object)id35_RID_Command) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read189_RID_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id36_RID_Command_Mark) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        // The plain Mark name goes to Read177, while its DetB and DetA siblings go
                        // to Read188 and Read178. The reader numbers do not follow the order of
                        // the tests, so the id number of a branch says nothing about which ReadN
                        // it calls; only the pairing written in each branch counts.
                        return this.Read177_RID_Command_Mark(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id37_RID_DetB_Command_Mark) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read188_RID_DetB_Command_Mark(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id38_RID_DetA_Command_Mark) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read178_RID_DetA_Command_Mark(isNullable, false);
                    }
                    // The Zero family repeats the plain, DetB, DetA pattern. As in every branch,
                    // the namespace must be id2_Item. A Zero name under any other namespace is not
                    // recognised and goes to the unknown-type exception, not to a reader.
                    if ((((object)(xsiType.Name) == (object)id39_RID_Command_Zero) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read175_RID_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id40_RID_DetB_Command_Zero) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read187_RID_DetB_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id41_RID_DetA_Command_Zero) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read176_RID_DetA_Command_Zero(isNullable, false);
                    }
                    // The PurgeEnd tests come before the PurgeStart tests. This has no effect on
                    // the outcome because the names are tested for exact identity, not prefix or
                    // order.
                    if ((((object)(xsiType.Name) == (object)id42_RID_Command_PurgeEnd) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read173_RID_Command_PurgeEnd(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id43_RID_DetB_Command_PurgeEnd) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read186_RID_DetB_Command_PurgeEnd(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id44_RID_DetA_Command_PurgeEnd) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read174_RID_DetA_Command_PurgeEnd(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id45_RID_Command_PurgeStart) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read171_RID_Command_PurgeStart(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id46_RID_DetB_Command_PurgeStart) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read185_RID_DetB_Command_PurgeStart(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id47_RID_DetA_Command_PurgeStart) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read172_RID_DetA_Command_PurgeStart(isNullable, false);
                    }
                    // The Balance family follows the same three-way split. Each return hands back
                    // an object built by a reader this method does not inspect, so any check on
                    // field values happens inside the reader or in its callers.
                    if ((((object)(xsiType.Name) == (object)id48_RID_Command_Balance) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read169_RID_Command_Balance(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id49_RID_DetB_Command_Balance) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read184_RID_DetB_Command_Balance(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id50_RID_DetA_Command_Balance) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read170_RID_DetA_Command_Balance(isNullable, false);
                    }
                    // Three _Item branches sit between the Balance and CellTemperature families.
                    // Their readers (Read167, Read183, Read168) are chosen only by the identity of
                    // id51 to id53. Renaming one of those fields without updating its test would
                    // leave a derived type unreachable.
                    if ((((object)(xsiType.Name) == (object)id51_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read167_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id52_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read183_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id53_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read168_Item(isNullable, false);
                    }
                    // RID CellTemperature has only a plain-form test, followed by two _Item
                    // branches, not DetA/DetB siblings. A DetA or DetB CellTemperature name under
                    // RID would therefore reach the unknown-type exception unless one of the _Item
                    // fields holds that name.
                    if ((((object)(xsiType.Name) == (object)id54_RID_Command_CellTemperature) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read165_RID_Command_CellTemperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id55_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read182_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id56_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read166_Item(isNullable, false);
                    }
                    // ThresholdLevel has the same layout: one named test followed by two _Item
                    // branches, each with its own reader number.
                    if ((((object)(xsiType.Name) == (object)id57_RID_Command_ThresholdLevel) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read163_RID_Command_ThresholdLevel(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id58_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read181_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id59_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read164_Item(isNullable, false);
                    }
                    // PolarityType and Response go back to the full plain/DetB/DetA triple. The
                    // Response triple is the last of the RID branches.
                    if ((((object)(xsiType.Name) == (object)id60_RID_Command_PolarityType) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read161_RID_Command_PolarityType(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id61_RID_DetB_Command_PolarityType) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read180_RID_DetB_Command_PolarityType(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id62_RID_DetA_Command_PolarityType) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read162_RID_DetA_Command_PolarityType(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id63_RID_Command_Response) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read159_RID_Command_Response(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id64_RID_DetB_Command_Response) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read179_RID_DetB_Command_Response(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id65_RID_DetA_Command_Response) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read160_RID_DetA_Command_Response(isNullable, false);
                    }
                    // The Integrated_UVD branches start here: a general command reader, named
                    // Zero, Waste and Lamp readers, and _Item readers in between. They are matched
                    // on the same terms as every other branch: name reference, then namespace
                    // id2_Item.
                    if ((((object)(xsiType.Name) == (object)id66_Integrated_UVD_Command) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read158_Integrated_UVD_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id67_Integrated_UVD_Command_Zero) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read157_Integrated_UVD_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id68_Integrated_UVD_Command_Waste) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read156_Integrated_UVD_Command_Waste(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id69_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read155_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id70_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read154_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id71_Integrated_UVD_Command_Lamp) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read153_Integrated_UVD_Command_Lamp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id72_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read152_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id73_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read151_Item(isNullable, false);
                    }
                    // The UVD block copies the RID layout with its own readers. The general
                    // UVD_Command is followed by Mark, Zero and SPD_Plot triples, then more
                    // triples. A UVD name and the RID name with the same suffix are separate id
                    // fields, so each can reach only its own reader.
                    if ((((object)(xsiType.Name) == (object)id74_UVD_Command) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read150_UVD_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id75_UVD_Command_Mark) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read137_UVD_Command_Mark(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id76_UVD_DetB_Command_Mark) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read149_UVD_DetB_Command_Mark(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id77_UVD_DetA_Command_Mark) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read138_UVD_DetA_Command_Mark(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id78_UVD_Command_Zero) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read135_UVD_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id79_UVD_DetB_Command_Zero) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read148_UVD_DetB_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id80_UVD_DetA_Command_Zero) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read136_UVD_DetA_Command_Zero(isNullable, false);
                    }
                    // SPD_Plot is a UVD-only family in this chain. Its three readers (Read133,
                    // Read147, Read134) follow the plain, DetB, DetA order used by the other
                    // triples.
                    if ((((object)(xsiType.Name) == (object)id81_UVD_Command_SPD_Plot) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read133_UVD_Command_SPD_Plot(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id82_UVD_DetB_Command_SPD_Plot) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read147_UVD_DetB_Command_SPD_Plot(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id83_UVD_DetA_Command_SPD_Plot) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read134_UVD_DetA_Command_SPD_Plot(isNullable, false);
                    }
                    // A triple of _Item branches comes between SPD_Plot and Waste. As before,
                    // which reader runs depends only on which id field instance matches.
                    if ((((object)(xsiType.Name) == (object)id84_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read131_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id85_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read146_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id86_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read132_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id87_UVD_Command_Waste) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read129_UVD_Command_Waste(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id88_UVD_DetB_Command_Waste) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read145_UVD_DetB_Command_Waste(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id89_UVD_DetA_Command_Waste) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read130_UVD_DetA_Command_Waste(isNullable, false);
                    }
                    // After the CellTemperature name come two _Item branches, where the RID block
                    // had one named test plus two _Item branches. Here each reader is reached by
                    // exactly one id field.
                    if ((((object)(xsiType.Name) == (object)id90_UVD_Command_CellTemperature) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read127_UVD_Command_CellTemperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id91_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read144_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id92_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read128_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id93_UVD_Command_PolarityType) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read125_UVD_Command_PolarityType(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id94_UVD_DetB_Command_PolarityType) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read143_UVD_DetB_Command_PolarityType(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id95_UVD_DetA_Command_PolarityType) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read126_UVD_DetA_Command_PolarityType(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id96_UVD_Command_Response) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read123_UVD_Command_Response(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id97_UVD_DetB_Command_Response) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read142_UVD_DetB_Command_Response(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id98_UVD_DetA_Command_Response) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read124_UVD_DetA_Command_Response(isNullable, false);
                    }
                    // The Lamp and two Wavelength triples close the UVD block. Wavelength2 is
                    // tested before Wavelength1, and with exact-identity tests this order does not
                    // change which reader runs.
                    if ((((object)(xsiType.Name) == (object)id99_UVD_Command_Lamp) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read121_UVD_Command_Lamp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id100_UVD_DetB_Command_Lamp) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read141_UVD_DetB_Command_Lamp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id101_UVD_DetA_Command_Lamp) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read122_UVD_DetA_Command_Lamp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id102_UVD_Command_Wavelength2) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read119_UVD_Command_Wavelength2(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id103_UVD_DetB_Command_Wavelength2) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read140_UVD_DetB_Command_Wavelength2(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id104_UVD_DetA_Command_Wavelength2) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read120_UVD_DetA_Command_Wavelength2(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id105_UVD_Command_Wavelength1) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read117_UVD_Command_Wavelength1(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id106_UVD_DetB_Command_Wavelength1) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read139_UVD_DetB_Command_Wavelength1(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id107_UVD_DetA_Command_Wavelength1) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read118_UVD_DetA_Command_Wavelength1(isNullable, false);
                    }
                    // The FLD branches start with the general FLD_Command reader, then the same
                    // triple pattern. FLD adds RF_Plot, two analog-output ranges, Sensitivity and
                    // Gain families, which have no counterpart in the UVD or RID blocks.
                    if ((((object)(xsiType.Name) == (object)id108_FLD_Command) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read116_FLD_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id109_FLD_Command_Mark) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read96_FLD_Command_Mark(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id110_FLD_DetB_Command_Mark) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read115_FLD_DetB_Command_Mark(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id111_FLD_DetA_Command_Mark) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read97_FLD_DetA_Command_Mark(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id112_FLD_Command_Zero) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read94_FLD_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id113_FLD_DetB_Command_Zero) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read114_FLD_DetB_Command_Zero(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id114_FLD_DetA_Command_Zero) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read95_FLD_DetA_Command_Zero(isNullable, false);
                    }
                    // RF_Plot is the FLD counterpart of the UVD SPD_Plot triple in how it is laid
                    // out. Each name still needs namespace id2_Item and leads to exactly one
                    // reader.
                    if ((((object)(xsiType.Name) == (object)id115_FLD_Command_RF_Plot) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read92_FLD_Command_RF_Plot(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id116_FLD_DetB_Command_RF_Plot) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read113_FLD_DetB_Command_RF_Plot(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id117_FLD_DetA_Command_RF_Plot) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read93_FLD_DetA_Command_RF_Plot(isNullable, false);
                    }
                    // The AnalogOutput2Range test is followed by two _Item branches, and the
                    // AnalogOutput1Range test below follows the same layout. Each range test
                    // therefore has two partner readers that this method reaches only through the
                    // identity of the id fields.
                    if ((((object)(xsiType.Name) == (object)id118_FLD_Command_AnalogOutput2Range) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read90_FLD_Command_AnalogOutput2Range(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id119_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read112_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id120_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read91_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id121_FLD_Command_AnalogOutput1Range) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read88_FLD_Command_AnalogOutput1Range(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id122_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read111_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id123_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read89_Item(isNullable, false);
                    }
                    // Sensitivity and Gain both use the full plain/DetB/DetA triple, with readers
                    // Read86/Read110/Read87 and Read84/Read109/Read85.
                    if ((((object)(xsiType.Name) == (object)id124_FLD_Command_Sensitivity) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read86_FLD_Command_Sensitivity(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id125_FLD_DetB_Command_Sensitivity) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read110_FLD_DetB_Command_Sensitivity(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id126_FLD_DetA_Command_Sensitivity) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read87_FLD_DetA_Command_Sensitivity(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id127_FLD_Command_Gain) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read84_FLD_Command_Gain(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id128_FLD_DetB_Command_Gain) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read109_FLD_DetB_Command_Gain(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id129_FLD_DetA_Command_Gain) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read85_FLD_DetA_Command_Gain(isNullable, false);
                    }
                    // A long run of _Item branches starts here and continues until the integrated
                    // autosampler test, grouped in threes. Every test has the same form, so a
                    // mistake in one id-to-reader pairing would not show as a compile error. The
                    // wrong reader would be called, or the name would fall through to the
                    // unknown-type exception.
                    if ((((object)(xsiType.Name) == (object)id130_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read82_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id131_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read108_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id132_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read83_Item(isNullable, false);
                    }
                    // Response and Lamp keep the triple pattern in the middle of the _Item run,
                    // which shows these FLD groups follow the same family structure as the RID and
                    // UVD blocks.
                    if ((((object)(xsiType.Name) == (object)id133_FLD_Command_Response) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read80_FLD_Command_Response(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id134_FLD_DetB_Command_Response) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read107_FLD_DetB_Command_Response(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id135_FLD_DetA_Command_Response) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read81_FLD_DetA_Command_Response(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id136_FLD_Command_Lamp) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read78_FLD_Command_Lamp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id137_FLD_DetB_Command_Lamp) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read106_FLD_DetB_Command_Lamp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id138_FLD_DetA_Command_Lamp) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read79_FLD_DetA_Command_Lamp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id139_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read76_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id140_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read105_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id141_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read77_Item(isNullable, false);
                    }
                    // Each _Item triple here calls one reader from the low range, one from the
                    // one-hundreds range and one more from the low range, for example Read74,
                    // Read104 and Read75.
                    if ((((object)(xsiType.Name) == (object)id142_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read74_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id143_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read104_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id144_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read75_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id145_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read72_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id146_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read103_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id147_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read73_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id148_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read70_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id149_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read102_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id150_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read71_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id151_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read68_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id152_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read101_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id153_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read69_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id154_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read66_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id155_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read100_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id156_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read67_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id157_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read64_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id158_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read99_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id159_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read65_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id160_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read62_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id161_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read98_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id162_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read63_Item(isNullable, false);
                    }
                    // The Integrated_Autosampler branches start here: one general reader followed
                    // by three _Item readers. The general-before-specific order is only for
                    // layout, since every match is by exact identity.
                    if ((((object)(xsiType.Name) == (object)id163_Integrated_Autosampler_Command) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read61_Integrated_Autosampler_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id164_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read60_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id165_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read59_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id166_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read58_Item(isNullable, false);
                    }
                    // The Autosampler group has a general command reader and Spurge, Inject and
                    // Rinse readers. None of them use a DetA/DetB split.
                    if ((((object)(xsiType.Name) == (object)id167_Autosampler_Command) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read57_Autosampler_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id168_Autosampler_Command_Spurge) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read56_Autosampler_Command_Spurge(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id169_Autosampler_Command_Inject) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read55_Autosampler_Command_Inject(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id170_Autosampler_Command_Rinse) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read54_Autosampler_Command_Rinse(isNullable, false);
                    }
                    // The Integrated_Oven branches follow: a general reader, one _Item reader, an
                    // Off reader, then another _Item reader.
                    if ((((object)(xsiType.Name) == (object)id171_Integrated_Oven_Command) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read53_Integrated_Oven_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id172_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read52_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id173_Integrated_Oven_Command_Off) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read51_Integrated_Oven_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id174_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read50_Item(isNullable, false);
                    }
                    // The Oven block starts with the general Oven_Command. After it come five-way
                    // families: a plain Oven form followed by OvenD, OvenC, OvenB and OvenA forms.
                    // A through D are separate id fields and separate readers, so each oven letter
                    // reaches only its own reader.
                    if ((((object)(xsiType.Name) == (object)id175_Oven_Command) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read49_Oven_Command(isNullable, false);
                    }
                    // ValveR_Position is the first five-way family, with readers Read32, Read48,
                    // Read43, Read38 and Read33. ValveL_Position after it uses the same letter
                    // order, D down to A.
                    if ((((object)(xsiType.Name) == (object)id176_Oven_Command_ValveR_Position) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read32_Oven_Command_ValveR_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id177_OvenD_Command_ValveR_Position) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read48_OvenD_Command_ValveR_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id178_OvenC_Command_ValveR_Position) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read43_OvenC_Command_ValveR_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id179_OvenB_Command_ValveR_Position) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read38_OvenB_Command_ValveR_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id180_OvenA_Command_ValveR_Position) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read33_OvenA_Command_ValveR_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id181_Oven_Command_ValveL_Position) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read30_Oven_Command_ValveL_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id182_OvenD_Command_ValveL_Position) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read47_OvenD_Command_ValveL_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id183_OvenC_Command_ValveL_Position) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read42_OvenC_Command_ValveL_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id184_OvenB_Command_ValveL_Position) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read37_OvenB_Command_ValveL_Position(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id185_OvenA_Command_ValveL_Position) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read31_OvenA_Command_ValveL_Position(isNullable, false);
                    }
                    // The Off family keeps the plain, D, C, B, A order. Its plain form (Read28) is
                    // a separate reader from the Integrated_Oven_Command_Off reader (Read51)
                    // matched earlier in the chain.
                    if ((((object)(xsiType.Name) == (object)id186_Oven_Command_Off) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read28_Oven_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id187_OvenD_Command_Off) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read46_OvenD_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id188_OvenC_Command_Off) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read41_OvenC_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id189_OvenB_Command_Off) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read36_OvenB_Command_Off(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id190_OvenA_Command_Off) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read29_OvenA_Command_Off(isNullable, false);
                    }
                    // The LinearTemp family has the same five-way layout, with readers Read26,
                    // Read45, Read40, Read35 and Read27.
                    if ((((object)(xsiType.Name) == (object)id191_Oven_Command_LinearTemp) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read26_Oven_Command_LinearTemp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id192_OvenD_Command_LinearTemp) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read45_OvenD_Command_LinearTemp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id193_OvenC_Command_LinearTemp) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read40_OvenC_Command_LinearTemp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id194_OvenB_Command_LinearTemp) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read35_OvenB_Command_LinearTemp(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id195_OvenA_Command_LinearTemp) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read27_OvenA_Command_LinearTemp(isNullable, false);
                    }
                    // Example trace for an oven temperature element: the name instance from
                    // id196_Oven_Command_Temperature in namespace id2_Item passes the base-type
                    // check and fails every earlier test. It matches here and returns
                    // Read24_Oven_Command_Temperature. The OvenA form instead matches four tests
                    // later and returns Read25.
                    if ((((object)(xsiType.Name) == (object)id196_Oven_Command_Temperature) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read24_Oven_Command_Temperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id197_OvenD_Command_Temperature) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read44_OvenD_Command_Temperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id198_OvenC_Command_Temperature) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read39_OvenC_Command_Temperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id199_OvenB_Command_Temperature) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read34_OvenB_Command_Temperature(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id200_OvenA_Command_Temperature) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read25_OvenA_Command_Temperature(isNullable, false);
                    }
                    // The Integrated_Pump branches start here: a general reader, an _Item reader,
                    // a Port reader and another _Item reader.
                    if ((((object)(xsiType.Name) == (object)id201_Integrated_Pump_Command) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read23_Integrated_Pump_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id202_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read22_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id203_Integrated_Pump_Command_Port) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read21_Integrated_Pump_Command_Port(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id204_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read20_Item(isNullable, false);
                    }
                    // The Pump group is a general reader followed by a SolenoidValve family: a
                    // plain form and then D, C, B and A forms, each with its own reader from
                    // Read14 to Read18.
                    if ((((object)(xsiType.Name) == (object)id205_Pump_Command) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read19_Pump_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id206_Pump_Command_SolenoidValve) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read14_Pump_Command_SolenoidValve(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id207_Pump_Command_SolenoidValveD) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read18_Pump_Command_SolenoidValveD(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id208_Pump_Command_SolenoidValveC) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read17_Pump_Command_SolenoidValveC(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id209_Pump_Command_SolenoidValveB) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read16_Pump_Command_SolenoidValveB(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id210_Pump_Command_SolenoidValveA) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read15_Pump_Command_SolenoidValveA(isNullable, false);
                    }
                    // The Integrated_Syscon group is a general reader followed by three _Item
                    // readers (Read12, Read11, Read10).
                    if ((((object)(xsiType.Name) == (object)id211_Integrated_Syscon_Command) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read13_Integrated_Syscon_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id212_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read12_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id213_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read11_Item(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id214_Item) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read10_Item(isNullable, false);
                    }
                    // The Syscon group closes the chain with a general reader and Purge, Start,
                    // Event and Power readers. After the Power test fails, no known derived name
                    // is left.
                    if ((((object)(xsiType.Name) == (object)id215_Syscon_Command) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read9_Syscon_Command(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id216_Syscon_Command_Purge) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read8_Syscon_Command_Purge(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id217_Syscon_Command_Start) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read7_Syscon_Command_Start(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id218_Syscon_Command_Event) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        return this.Read6_Syscon_Command_Event(isNullable, false);
                    }
                    if ((((object)(xsiType.Name) == (object)id219_Syscon_Command_Power) 
                                && ((object)(xsiType.Namespace) == (object)id2_Item))) {
                        // This is the last dispatch. If it does not match, the element named a
                        // type that is neither CommandBase in id2_Item nor any of the 202 names
                        // tested above.
                        return this.Read5_Syscon_Command_Power(isNullable, false);
                    }
                    // An unrecognised xsi:type is an error, not a reason to fall back to reading
                    // the base type. The exception is built from the full qualified name, so it
                    // shows both the name and the namespace that failed to match.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // This point is reached only when there was no dispatch: checkType was false, there
            // was no xsi:type, or xsi:type named CommandBase in id2_Item. The nil flag from
            // ReadNull is checked only at this point.
            if (isNull) {
                // Null comes back only when the caller allowed nullable input and the element was
                // marked nil. Example: isNullable true, checkType false, xsi:nil true gives null.
                return null;
            }
            // CommandBase cannot be built from XML, so any remaining element without a derived
            // type is rejected. This covers a non-nil element with no xsi:type and a nil element
            // read with isNullable false.
            throw this.CreateAbstractTypeException("CommandBase", "");
        }
    }
}

/*
 * Reads one time-program command from XML and returns an object of the command type named by the
 * element's xsi:type attribute. The class derives from XmlSerializationReader, and this part holds
 * the CommandBase reader. When the caller asks for a type check, the method compares the xsi:type
 * name and namespace against a long chain of name fields shared across the partial class. On a
 * match it hands the element to that derived type's reader, with type checking turned off. Only
 * when xsi:type is absent, or names CommandBase itself, does it build a plain CommandBase. Every
 * attribute and child of that base element goes to the UnknownNode hook, and an xsi:type that
 * matches no branch ends in the exception from CreateUnknownTypeException.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
    using System.Xml;
    using System.Xml.Serialization;

    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Returns a CommandBase or one of its derived command objects, or null for a nil element
        /// on the base-type path. isNullable allows an xsi:nil element to produce null, and
        /// checkType turns on the xsi:type lookup and dispatch. The reader must sit on the
        /// element's start tag when this is called, because the xsi attribute reads, the attribute
        /// loop and ReadStartElement all work on that element.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase Read158_CommandBase(bool isNullable, bool checkType) {
            // With checkType false, no xsi:type is read and xsiType stays null. The whole dispatch
            // block below is then skipped and the element is read as a plain CommandBase. The
            // derived readers are called with false for this reason, so they do not dispatch a
            // second time.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            // isNull keeps its false default when isNullable is false, so the base path further
            // down then always builds an instance.
            bool isNull = false;
            // ReadNull runs before dispatch, while the reader is still on the start tag. Its
            // result is tested only later, on the base-type path.
            if (isNullable) isNull = ReadNull();
            // The dispatch is a single if/else-if chain. The first branch whose name and namespace
            // both match returns from the method, so at most one derived reader runs for a given
            // element.
            if (checkType) {
      // The empty body is intended. A missing xsi:type, or one naming CommandBase in the id2_Item
      // namespace, falls out of the chain to the base-type read below. The object casts make every
      // test a reference comparison, so a match needs the very same string instances as the id
      // fields. An equal but distinct string goes on down the chain to the unknown-type exception.
      if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id116_CommandBase && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id117_UVD_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Each derived branch passes isNullable through unchanged and sets checkType
                    // to false, because the type has already been resolved here. The callee reads
                    // the element body itself, and its result is returned directly.
                    return Read157_UVD_Command(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id118_UVD_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Example: an xsi:type holding the name stored in id118_UVD_Command_Zero, in
                    // namespace id2_Item, fails the first two tests and matches here. The method
                    // then returns Read148_UVD_Command_Zero(isNullable, false) and never reaches
                    // the base path.
                    return Read148_UVD_Command_Zero(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id119_UVD_DetA_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The Read numbers do not follow the id order. id119 leads to Read150, while
                    // the next branch, id120, leads to Read149, so each pairing must be read from
                    // its own branch and not inferred from its neighbours.
                    return Read150_UVD_DetA_Command_Zero(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id120_UVD_DetB_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // DetA, DetB and unlettered commands are separate types with separate
                    // branches. Because names must match exactly, an element naming the DetB zero
                    // type lands here and not in the unlettered zero branch two tests above.
                    return Read149_UVD_DetB_Command_Zero(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id121_UVD_Command_CellTemperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Branch order only sets how many comparisons run before a match. Each branch
                    // tests a different name field, so reordering the branches does not change
                    // which reader is picked, as long as the names those fields hold differ.
                    return Read145_UVD_Command_CellTemperature(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id122_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The field name id122_Item does not spell out the type name it holds. The
                    // branch matches on that field's value, and Read154_Item reads the element
                    // once it matches.
                    return Read154_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id123_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Two branches in a row use fields ending in _Item, but each field holds its
                    // own name value and leads to its own reader, so they cannot be merged into
                    // one test.
                    return Read146_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id124_UVD_Command_Wavelength2 && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // A new derived command type needs its own branch, with its name field and
                    // reader, placed before the final else. Without it, an element carrying that
                    // xsi:type throws from CreateUnknownTypeException instead of being read.
                    return Read143_UVD_Command_Wavelength2(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id125_UVD_DetB_Command_Wavelength2 && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // In the wavelength 2 group the order is unlettered, DetB, DetA; the
                    // wavelength 1 group further down runs unlettered, DetA, DetB. The lookup
                    // result does not depend on this order.
                    return Read147_UVD_DetB_Command_Wavelength2(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id126_UVD_DetA_Command_Wavelength2 && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read144_UVD_DetA_Command_Wavelength2(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id127_UVD_Command_Waste && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Example: an element whose xsi:type holds the name in id127_UVD_Command_Waste
                    // is read entirely by Read139_UVD_Command_Waste. Nothing after this return
                    // runs for that element, including the attribute loop and the isNull test.
                    return Read139_UVD_Command_Waste(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id128_UVD_DetB_Command_Waste && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read155_UVD_DetB_Command_Waste(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id129_UVD_DetA_Command_Waste && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read140_UVD_DetA_Command_Waste(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id130_UVD_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Every branch, including the first, tests the namespace against the same
                    // id2_Item. A correct type name paired with any other namespace therefore
                    // matches no branch and ends at the final else.
                    return Read137_UVD_Command_Mark(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id131_UVD_DetA_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read151_UVD_DetA_Command_Mark(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id132_UVD_DetB_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read138_UVD_DetB_Command_Mark(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id133_UVD_Command_Lamp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Lamp commands follow the same three-way split as the others, unlettered then
                    // DetB then DetA. Each variant has its own reader, and the readers are
                    // numbered Read135, Read153 and Read136 in that order.
                    return Read135_UVD_Command_Lamp(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id134_UVD_DetB_Command_Lamp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read153_UVD_DetB_Command_Lamp(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id135_UVD_DetA_Command_Lamp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read136_UVD_DetA_Command_Lamp(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id136_UVD_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Because each branch returns at once, the isNull value computed above is
                    // never consulted for a derived type; only the base-type path checks it.
                    return Read133_UVD_Command_Response(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id137_UVD_DetB_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read152_UVD_DetB_Command_Response(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id138_UVD_DetA_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read134_UVD_DetA_Command_Response(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id139_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Here the reader number, Read130, sits well below the Read154 and Read146
                    // used by the earlier _Item branches. The numbering gives no hint of grouping
                    // or position in the chain.
                    return Read130_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id140_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read156_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id141_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read131_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id142_UVD_Command_PolarityType && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The polarity group keeps the same structure: one name test, one namespace
                    // test, one reader call with checkType false. Any new entry should copy this
                    // shape exactly so the reference comparisons and the no-redispatch rule still
                    // hold.
                    return Read128_UVD_Command_PolarityType(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id143_UVD_DetA_Command_PolarityType && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read132_UVD_DetA_Command_PolarityType(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id144_UVD_DetB_Command_PolarityType && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read129_UVD_DetB_Command_PolarityType(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id145_UVD_Command_Wavelength1 && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Example: an xsi:type holding the name in id145_UVD_Command_Wavelength1 is
                    // tested against every earlier branch in turn and matches here. The element is
                    // then read by Read126_UVD_Command_Wavelength1, with isNullable passed on as
                    // given by this method's caller.
                    return Read126_UVD_Command_Wavelength1(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id146_UVD_DetA_Command_Wavelength1 && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read142_UVD_DetA_Command_Wavelength1(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id147_UVD_DetB_Command_Wavelength1 && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read127_UVD_DetB_Command_Wavelength1(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id148_UVD_Command_SPD_Plot && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The SPD plot types close the UVD-prefixed run of branches; the next branches
                    // test Syscon-prefixed names.
                    return Read124_UVD_Command_SPD_Plot(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id149_UVD_DetB_Command_SPD_Plot && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read141_UVD_DetB_Command_SPD_Plot(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id150_UVD_DetA_Command_SPD_Plot && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read125_UVD_DetA_Command_SPD_Plot(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id151_Syscon_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The Syscon group starts with the unlettered Syscon_Command, followed by
                    // Stop, Purge, Start, Power and Event, each with its own name field and
                    // reader.
                    return Read123_Syscon_Command(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id152_Syscon_Command_Stop && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read122_Syscon_Command_Stop(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id153_Syscon_Command_Purge && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read121_Syscon_Command_Purge(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id154_Syscon_Command_Start && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Example: an element whose xsi:type holds the name in
                    // id154_Syscon_Command_Start, with namespace id2_Item, returns
                    // Read120_Syscon_Command_Start(isNullable, false) here. Its contents are left
                    // for that reader to consume.
                    return Read120_Syscon_Command_Start(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id155_Syscon_Command_Power && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read119_Syscon_Command_Power(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id156_Syscon_Command_Event && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read118_Syscon_Command_Event(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id157_Autosampler_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The Autosampler group has an unlettered Autosampler_Command and three named
                    // commands, Inject, Spurge and Rinse, tested in that order.
                    return Read117_Autosampler_Command(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id158_Autosampler_Command_Inject && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read116_Autosampler_Command_Inject(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id159_Autosampler_Command_Spurge && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read115_Autosampler_Command_Spurge(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id160_Autosampler_Command_Rinse && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read114_Autosampler_Command_Rinse(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id161_Oven_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The Oven group mixes one unlettered type per command with A, B, C and D
                    // variants. Within each command the letters are not tested in alphabetical
                    // order, and neither the letter order nor the Read numbers follow a pattern.
                    return Read113_Oven_Command(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id162_Oven_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The unlettered Oven_Command_LinearTemp goes to Read98. The lettered variants
                    // that follow go to Read110, Read108, Read104 and Read99, so each reader must
                    // be taken from its own line.
                    return Read98_Oven_Command_LinearTemp(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id163_OvenA_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read110_OvenA_Command_LinearTemp(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id164_OvenB_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read108_OvenB_Command_LinearTemp(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id165_OvenD_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The D variant is tested here before the C variant on the next branch.
                    // Because the names differ, this order has no effect on which reader handles
                    // an element.
                    return Read104_OvenD_Command_LinearTemp(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id166_OvenC_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read99_OvenC_Command_LinearTemp(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id167_Oven_Command_ValveR_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The ValveR_Position commands test their lettered variants in the order D, C,
                    // A, B; the Off commands below use A, D, C, B.
                    return Read95_Oven_Command_ValveR_Position(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id168_OvenD_Command_ValveR_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read107_OvenD_Command_ValveR_Position(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id169_OvenC_Command_ValveR_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read102_OvenC_Command_ValveR_Position(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id170_OvenA_Command_ValveR_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read97_OvenA_Command_ValveR_Position(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id171_OvenB_Command_ValveR_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read96_OvenB_Command_ValveR_Position(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id172_Oven_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Off commands follow the same pattern, with one unlettered branch and four
                    // lettered ones. An xsi:type naming, say, the C variant matches only the id175
                    // field and is read by Read100_OvenC_Command_Off.
                    return Read92_Oven_Command_Off(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id173_OvenA_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read112_OvenA_Command_Off(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id174_OvenD_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read105_OvenD_Command_Off(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id175_OvenC_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read100_OvenC_Command_Off(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id176_OvenB_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read93_OvenB_Command_Off(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id177_Oven_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Temperature commands keep the same structure, with their lettered variants
                    // tested in the order C, D, A, B.
                    return Read90_Oven_Command_Temperature(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id178_OvenC_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read111_OvenC_Command_Temperature(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id179_OvenD_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read103_OvenD_Command_Temperature(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id180_OvenA_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read94_OvenA_Command_Temperature(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id181_OvenB_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read91_OvenB_Command_Temperature(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id182_Oven_Command_ValveL_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The ValveL_Position group is the last Oven group; the Pump group begins
                    // after its B variant.
                    return Read88_Oven_Command_ValveL_Position(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id183_OvenA_Command_ValveL_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read109_OvenA_Command_ValveL_Position(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id184_OvenD_Command_ValveL_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read106_OvenD_Command_ValveL_Position(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id185_OvenC_Command_ValveL_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read101_OvenC_Command_ValveL_Position(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id186_OvenB_Command_ValveL_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read89_OvenB_Command_ValveL_Position(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id187_Pump_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The Pump group has an unlettered Pump_Command and a SolenoidValve command
                    // with A, C, B and D variants, tested in that letter order.
                    return Read87_Pump_Command(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id188_Pump_Command_SolenoidValve && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read82_Pump_Command_SolenoidValve(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id189_Pump_Command_SolenoidValveA && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read86_Pump_Command_SolenoidValveA(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id190_Pump_Command_SolenoidValveC && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read85_Pump_Command_SolenoidValveC(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id191_Pump_Command_SolenoidValveB && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read84_Pump_Command_SolenoidValveB(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id192_Pump_Command_SolenoidValveD && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read83_Pump_Command_SolenoidValveD(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id193_Subcon_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The Subcon group mixes named fields for the unlettered command and the valve
                    // position commands with several _Item fields. Their reader numbers run from
                    // Read65 to Read81 in no single order.
                    return Read81_Subcon_Command(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id194_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // From here on, many branches use _Item fields for both the name and the
                    // reader. The only tie between a field and its reader is this branch, so the
                    // pair must be kept together when the chain is edited.
                    return Read77_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id195_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read78_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id196_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read75_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id197_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read76_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id198_Subcon_Command_ValveA_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // ValveA_Position has a named field and reader. The _Item branches around it
                    // are distinct types that only this chain links to their readers.
                    return Read71_Subcon_Command_ValveA_Position(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id199_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read79_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id200_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read72_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id201_Subcon_Command_ValveB_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read69_Subcon_Command_ValveB_Position(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id202_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read80_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id203_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read70_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id204_Subcon_Command_ValveD_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The D valve position branch comes before the C one, and each is followed by
                    // two _Item branches of its own.
                    return Read67_Subcon_Command_ValveD_Position(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id205_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read74_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id206_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read68_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id207_Subcon_Command_ValveC_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read65_Subcon_Command_ValveC_Position(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id208_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read73_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id209_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read66_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id210_FLD_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The FLD group begins with the unlettered FLD_Command and runs to the end of
                    // the chain. Most of its commands come in groups of three: unlettered, DetB,
                    // DetA, or unlettered, DetA, DetB.
                    return Read64_FLD_Command(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id211_FLD_Command_RF_Plot && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Example: an element whose xsi:type holds the name in
                    // id211_FLD_Command_RF_Plot returns Read44_FLD_Command_RF_Plot(isNullable,
                    // false). The DetB and DetA variants on the next two branches would not match
                    // it.
                    return Read44_FLD_Command_RF_Plot(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id212_FLD_DetB_Command_RF_Plot && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read62_FLD_DetB_Command_RF_Plot(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id213_FLD_DetA_Command_RF_Plot && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read45_FLD_DetA_Command_RF_Plot(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id214_FLD_Command_AnalogOutput2Range && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The analog output range commands pair a named unlettered field with two
                    // _Item fields for their lettered forms, as do the Gain group and the _Item
                    // runs further down.
                    return Read42_FLD_Command_AnalogOutput2Range(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id215_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read61_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id216_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read43_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id217_FLD_Command_AnalogOutput1Range && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read40_FLD_Command_AnalogOutput1Range(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id218_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read60_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id219_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read41_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id220_FLD_Command_Gain && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read38_FLD_Command_Gain(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id221_FLD_DetB_Command_Gain && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read58_FLD_DetB_Command_Gain(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id222_FLD_DetA_Command_Gain && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read39_FLD_DetA_Command_Gain(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id223_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The _Item branches from here to the Mark group come in threes, and in each
                    // three the middle reader number lies in the 47 to 57 range. For example,
                    // id235, id236 and id237 lead to Read28, Read53 and Read29.
                    return Read36_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id224_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read57_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id225_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read37_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id226_FLD_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read34_FLD_Command_Response(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id227_FLD_DetB_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read56_FLD_DetB_Command_Response(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id228_FLD_DetA_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read35_FLD_DetA_Command_Response(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id229_FLD_Command_Lamp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read32_FLD_Command_Lamp(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id230_FLD_DetB_Command_Lamp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read55_FLD_DetB_Command_Lamp(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id231_FLD_DetA_Command_Lamp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read33_FLD_DetA_Command_Lamp(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id232_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read30_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id233_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read54_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id234_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read31_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id235_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read28_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id236_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read53_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id237_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read29_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id238_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read26_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id239_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read52_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id240_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read27_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id241_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read24_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id242_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read51_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id243_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read25_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id244_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read22_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id245_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read50_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id246_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read23_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id247_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read20_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id248_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read49_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id249_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read21_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id250_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read18_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id251_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read48_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id252_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read19_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id253_FLD_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // The Mark, Zero and Sensitivity groups go back to named fields, each with its
                    // unlettered form followed by its DetA and DetB forms in varying order.
                    return Read16_FLD_Command_Mark(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id254_FLD_DetA_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read46_FLD_DetA_Command_Mark(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id255_FLD_DetB_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read17_FLD_DetB_Command_Mark(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id256_FLD_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read14_FLD_Command_Zero(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id257_FLD_DetB_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read63_FLD_DetB_Command_Zero(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id258_FLD_DetA_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read15_FLD_DetA_Command_Zero(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id259_FLD_Command_Sensitivity && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // Example: an xsi:type holding the name in id259_FLD_Command_Sensitivity
                    // matches here, near the end of the chain, after every earlier branch has
                    // failed its name test.
                    return Read12_FLD_Command_Sensitivity(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id260_FLD_DetB_Command_Sensitivity && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read59_FLD_DetB_Command_Sensitivity(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id261_FLD_DetA_Command_Sensitivity && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read13_FLD_DetA_Command_Sensitivity(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id262_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read10_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id263_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    return Read47_Item(isNullable, false);
                }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id264_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                    // This is the last derived branch. An xsi:type that passes none of the tests
                    // above goes to the else below.
                    return Read11_Item(isNullable, false);
                }
            else {
                    // Reached only when checkType was true and xsiType was non-null but matched no
                    // pair in the chain, including the CommandBase pair. The unmatched qualified
                    // name is passed to CreateUnknownTypeException, and the returned exception is
                    // thrown.
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element on the base path yields null here. With isNullable false, isNull stays
            // false and a base instance is always built.
            if (isNull) return null;
                // The base instance is created before any content is read. CommandBase maps no
                // attributes or child elements here, so the returned object holds only what its
                // constructor sets.
                Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase();
                // Walks every attribute on the start tag, including any xsi attributes. Namespace
                // declarations are skipped, and every other attribute is handed to UnknownNode
                // rather than mapped to a member.
                while (Reader.MoveToNextAttribute()) {
                    if (!IsXmlnsAttribute(Reader.Name)) {
                        // Passing the instance being built lets the UnknownNode handling report
                        // which object the unmapped attribute belonged to.
                        UnknownNode((object)o);
                    }
                }
                // The attribute loop leaves the reader on the last attribute. MoveToElement brings
                // it back to the element node, which IsEmptyElement and ReadStartElement below
                // need.
                Reader.MoveToElement();
                // A self-closing element such as <x/> has no end tag. Reading it with
                // ReadStartElement and then looping for an end tag would run past the element.
                if (Reader.IsEmptyElement) {
                    // Skip consumes the empty element, so the caller's next read starts after it,
                    // and the default instance is returned.
                    Reader.Skip();
                    return o;
                }
                // ReadStartElement consumes the start tag of a non-empty element.
                Reader.ReadStartElement();
                // MoveToContent passes over whitespace, comments and processing instructions, so
                // the loop test first sees a child element, text or the end tag.
                Reader.MoveToContent();
                // The two locals hold the state for the loop guard and are passed by ref to
                // CheckReaderCount. This one starts at zero as an iteration count.
                int readerCount__0 = 0;
                // This one starts as a snapshot of ReaderCount, so the guard can compare later
                // reader progress against it.
                int whileIterator__0 = ReaderCount; 
                // The loop runs until the element's end tag, or until None if the input ends
                // early. Every node found inside is unknown to CommandBase.
                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                    // Both branches make the same call. They are kept as separate element and
                    // non-element cases, but CommandBase has no expected child names either way.
                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                        // The empty string means no element names are expected. A child element is
                        // reported as unknown, and UnknownNode also moves the reader past it,
                        // which is what lets the loop advance.
                        UnknownNode((object) o, "");
                    }
                    else {
                        // Text, CDATA and other non-element content are likewise reported through
                        // UnknownNode, with no expected names.
                        UnknownNode((object) o, "");
                    }
                    // After each unknown node, MoveToContent again skips ignorable nodes so the
                    // loop test sees real content or the end tag.
                    Reader.MoveToContent();
                    // CheckReaderCount updates both guard values by ref to catch a loop that runs
                    // without the reader advancing through the document.
                    CheckReaderCount(ref readerCount__0, ref whileIterator__0);
                }
                // ReadEndElement consumes the closing tag, leaving the reader positioned after
                // this element for the caller's next read.
                ReadEndElement();
                // The base instance is returned after its start tag, unmapped contents and end tag
                // have all been consumed.
                return o;
        }
    }
}

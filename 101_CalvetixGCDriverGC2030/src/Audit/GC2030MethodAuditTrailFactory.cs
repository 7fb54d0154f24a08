/*
 * Builds an audit trail of the differences between two versions of GC method data. Create flattens
 * each version through CreateComparables into ComparableData rows, each with an ID built from
 * line, component identity and property path, plus a display name, display value and unit. The IDs
 * of both versions are merged, sorted and paired. An ID found only in the new list gives Added,
 * one found only in the old list gives Deleted, and a pair whose name or value differs gives
 * Changed. The flattening recurses through structs, programs and collections, and resolves
 * dependent names, units, values and enabled states against all values of the same method version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericAuditTrail;
using Calvetix.GCDriver.GC2030UI;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverUI;
using System.Reflection;

namespace Calvetix.GCDriver.GC2030.Audit
{
    /// <summary>
    /// Holds no fields; every helper it uses is created inside each call.
    /// </summary>
    public class GC2030MethodAuditTrailFactory : IAuditTrailFactory<GCZMethodData>
    {

        /// <summary>
        /// Each version is flattened on its own, so its dependent values are resolved against its
        /// own values. Entries come out in sorted ID order and unchanged IDs are skipped, so two
        /// identical methods give an empty AuditTrailData.
        /// </summary>
        public AuditTrailData Create(GCZMethodData oldData, GCZMethodData newData )
        {
            List<ComparableData> oldComparables = CreateComparables(oldData);
            List<ComparableData> newComparables = CreateComparables(newData);

            List<string> allID = CreateAllID(oldComparables, newComparables);
            // Sorting gives a fixed entry order no matter which list an ID came from. List.Sort
            // uses the default culture-aware string comparison, so "Line1_..." rows come before
            // "Line2_..." rows.
            allID.Sort();

            AuditTrailData auditTrailData = new AuditTrailData();

            foreach (string oneID in allID)
            {
                // Pairing is by exact ID, with a linear search for each ID. If one version holds
                // two rows with the same ID, only the first is compared. A null here means the ID
                // exists only in the other version.
                ComparableData oldParameter = oldComparables.FirstOrDefault(one => one.GetID() == oneID);
                ComparableData newParameter = newComparables.FirstOrDefault(one => one.GetID() == oneID);

                AuditTrailEntryType entry = CreateEntry(oldParameter, newParameter);
                if (entry != null)
                {
                    auditTrailData.Add(entry);
                }
            }
            return auditTrailData;
        }

        private AuditTrailEntryType CreateEntry(ComparableData oldParameter, ComparableData newParameter)
        {
            // Both parameters are never null together here, because every ID came from at least
            // one list. AreSame treats a single null as a difference, so that case becomes Added
            // or Deleted.
            if (AreSame(oldParameter, newParameter))
            {
                return null;
            }

            OperationEnum operation = CreateOperation(oldParameter, newParameter);
            string message = CreateAuditTrailString(operation, oldParameter, newParameter);

            return new AuditTrailEntryType(operation, message);
        }

        /// <summary>
        /// Compares the ID, display name and display value strings with ordinal equality. The unit
        /// is not part of the comparison, so only these three decide whether an entry is written.
        /// </summary>
        private bool AreSame(ComparableData oldParameter, ComparableData newParameter)
        {
            if (oldParameter == null || newParameter == null)
            {
                return false;
            }
            if (oldParameter.GetID() != newParameter.GetID())
            {
                return false;
            }

            // The display name carries the component prefix, so a different injector or AOC name
            // makes every parameter under it differ here. That yields Changed entries even when
            // the values are equal.
            if (oldParameter.GetDisplayName() != newParameter.GetDisplayName())
            {
                return false;
            }

            if (oldParameter.GetDisplayValue() != newParameter.GetDisplayValue())
            {
                return false;
            }

            return true;
        }

        private List<ComparableData> CreateComparables(GCZMethodData methodData)
        {

            // allvalues holds every value of this method version. It is passed down so that
            // dependent names, units, display values and enabled checks can consult other
            // parameters.
            DataSearchService searchService = new DataSearchService();
            List<IValueAbstruct> allvalues = searchService.GetAllValues(methodData);

            GCZEnumResourceProvider enumResourceProvider = new GCZEnumResourceProvider();

            List<ComparableData> comparables = new List<ComparableData>();

            // Both lines are walked in this order. Per-line IDs start with the enum member name,
            // such as "Line1", so the same component on the two lines never shares an ID.
            List<ELineNo> LineNoList = new List<ELineNo>()
            {
                ELineNo.Line1,
                ELineNo.Line2

            };
            foreach (var lineNo in LineNoList)
            {
                GCLineModuleMethodData lineModuleMethoddata = methodData.GetLineMethodData(lineNo);

                // The localized line label goes only into display names. IDs use the enum name, so
                // they do not change with language.
                string lineNoString = enumResourceProvider.Get(lineNo);
                // The AOC ID includes its number and type. If the AOC type differs between
                // versions, all of its parameters get new IDs and are reported as Deleted plus
                // Added instead of Changed. The injector ID below works the same way.
                List<ComparableData> aocDatums = CreateData(lineNo.ToString() + "_" + lineModuleMethoddata.AOC.GetAOCNo().ToString() + "_" + lineModuleMethoddata.AOC.GetAOCType().ToString(),
                     lineNoString + "-" + lineModuleMethoddata.AOC.GetAOCName(), lineModuleMethoddata.AOC, allvalues);
                comparables.AddRange(aocDatums);

                List<ComparableData> injDatums = CreateData(lineNo.ToString() + "_" + lineModuleMethoddata.Inj.GetInjNo().ToString() + "_" + lineModuleMethoddata.Inj.GetInjID().ToString(),
                    lineNoString + "-" + lineModuleMethoddata.Inj.GetInjName(), lineModuleMethoddata.Inj, allvalues);
                comparables.AddRange(injDatums);

                // Column and ColumnR are keyed by the column's own ID after the line prefix, and
                // their names use the report short name.
                List<ComparableData> columnDatums = CreateData(lineNo.ToString() + "_" + lineModuleMethoddata.Column.GetID(),
                    lineNoString + "-" + lineModuleMethoddata.Column.GetReportShortName(), lineModuleMethoddata.Column, allvalues);
                comparables.AddRange(columnDatums);

                List<ComparableData> columnRDatums = CreateData(lineNo.ToString() + "_" + lineModuleMethoddata.ColumnR.GetID(),
                    lineNoString + "-" + lineModuleMethoddata.ColumnR.GetReportShortName(), lineModuleMethoddata.ColumnR, allvalues);
                comparables.AddRange(columnRDatums);



                // Each detector is keyed by port number and detector type, so moving a detector to
                // another port shows as Deleted plus Added.
                foreach (var detMethoddata in lineModuleMethoddata.OrderdDets)
                {
                    List<ComparableData> detDatums = CreateData(lineNo.ToString() + "_" + detMethoddata.GetPortNo().ToString() + "_" + detMethoddata.GetDetType().ToString(),
                        lineNoString + "-" + detMethoddata.GetDetName(), detMethoddata, allvalues);
                    comparables.AddRange(detDatums);

                }

                List<ComparableData> aftDatums = CreateData(lineNo.ToString() + "_" + lineModuleMethoddata.AFT.GetPortNo().ToString() + "_" + lineModuleMethoddata.AFT.GetAFTType().ToString(),
                    lineNoString + "-" + lineModuleMethoddata.AFT.GetAFTName(), lineModuleMethoddata.AFT, allvalues);
                comparables.AddRange(aftDatums);
            }

            {
                // Oven and general settings are not tied to a line, so they use their own IDs with
                // no line prefix.
                List<ComparableData> ovenDatums = CreateData(methodData.OvenMethod.GetID(), methodData.OvenMethod.GetDisplayName(), methodData.OvenMethod, allvalues);
                comparables.AddRange(ovenDatums);

                {
                    List<ComparableData> generalDatums = CreateData(methodData.GeneralMethod.GetID(), methodData.GeneralMethod.GetDisplayName(), methodData.GeneralMethod, allvalues);
                    comparables.AddRange(generalDatums);

                    {
                        // Heater IDs start with a fixed label per heater. This keeps the inlet,
                        // detector and auxiliary temperatures apart even if their own IDs match.
                        List<ComparableData> heaterInj1Datums = CreateHeater("HeaterInj1", methodData.HeatersMethod.Inj1Temp, null, allvalues);
                        comparables.AddRange(heaterInj1Datums);

                        {
                            List<ComparableData> heaterDet1Datums = CreateHeater("HeaterDet1", methodData.HeatersMethod.Det1Temp, null, allvalues);
                            comparables.AddRange(heaterDet1Datums);

                            {

                                List<ComparableData> heaterInj2Datums = CreateHeater("HeaterInj2", methodData.HeatersMethod.Inj2Temp, null, allvalues);
                                comparables.AddRange(heaterInj2Datums);

                                {
                                    List<ComparableData> heaterDet2Datums = CreateHeater("HeaterDet2", methodData.HeatersMethod.Det2Temp, null, allvalues);
                                    comparables.AddRange(heaterDet2Datums);

                                    {

                                        List<ComparableData> heaterAUX3Datums = CreateHeater("HeaterAUX3", methodData.HeatersMethod.AUX3Temp, null, allvalues);
                                        comparables.AddRange(heaterAUX3Datums);

                                        {
                                            List<ComparableData> heaterAUX4Datums = CreateHeater("HeaterAUX4", methodData.HeatersMethod.AUX4Temp, null, allvalues);
                                            comparables.AddRange(heaterAUX4Datums);

                                            {
                                                List<ComparableData> heaterAUX5Datums = CreateHeater("HeaterAUX5", methodData.HeatersMethod.AUX5Temp, null, allvalues);
                                                comparables.AddRange(heaterAUX5Datums);

                                                {
                                                    // Only the SAT heater passes a temperature program.
                                                    // The others pass null and give at most their single
                                                    // temperature row.
                                                    List<ComparableData> heaterSATDatums = CreateHeater("HeaterSAT", methodData.HeatersMethod.SATTemp, methodData.HeatersMethod.HeaterTempProgram, allvalues);
                                                    comparables.AddRange(heaterSATDatums);

                                                    // OfType keeps only APCMethod items, so any other
                                                    // kind of entry in APCsMethod is left out of the
                                                    // audit trail.
                                                    foreach (var apcMethod in methodData.APCsMethod.OfType<APCMethod>())
                                                    {
                                                        List<ComparableData> apcDatums = CreateData(apcMethod.GetID(), apcMethod.GetAPCName(), apcMethod, allvalues);
                                                        comparables.AddRange(apcDatums);
                                                    }

                                                    return comparables;
                                                }

                                            }


                                        }

                                    }

                                }
                            }
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Returns one row for the heater temperature, plus the flattened program rows when a
        /// program is given. The temperature row's ID is parentID, an underscore and the
        /// temperature's own ID.
        /// </summary>
        private List<ComparableData> CreateHeater(string parentID, DoubleData heaterTemp, HeaterTempProgram heaterTempProgram, List<IValueAbstruct> allValues)
        {
            // An unavailable temperature gives an empty list, and the program is skipped too. The
            // heater then drops out entirely, so its former rows are reported as Deleted.
            if (!heaterTemp.IsAvailable())
            {
                return new List<ComparableData>();
            }

            List<ComparableData> comparables = new List<ComparableData>();

 
            string displayValue = GetDisplayValue(heaterTemp, allValues);
            string unit = GetUnit(heaterTemp, allValues);

            ComparableData heaterTempComparable = new ComparableData(parentID + "_" + heaterTemp.GetID(), heaterTemp.GetDisplayName(), displayValue ,unit);
            comparables.Add(heaterTempComparable);

            if (heaterTempProgram == null)
            {
                return comparables;
            }

            // The program rows share the heater's prefix, so the SAT program's IDs stay apart from
            // those of any other program.
            List<ComparableData> heaterTempProgramDatums = CreateData(parentID + "_" + heaterTempProgram.GetID(), heaterTempProgram.GetDisplayName(), heaterTempProgram, allValues);
            comparables.AddRange(heaterTempProgramDatums);



            return comparables;

        }


        /// <summary>
        /// The attribute is looked up on the runtime class of the value, not on the property that
        /// holds it, so it affects every property whose value is of a marked class.
        /// </summary>
        private bool HasIgnoreNameAttribute(IIDData data)
        {
            var attrs = System.Attribute.GetCustomAttributes(data.GetType(), typeof(IgnoreAuditEntryNameAttribute));
            return attrs != null && 0 < attrs.Count();
        }

        /// <summary>
        /// Recursively flattens a struct into rows; an unavailable struct gives an empty list. Each
        /// property adds its key to the ID and its display name to the name. For parentID "A", key
        /// "Flow" and display name "Rate", the row gets ID "A_Flow" and name parentName + "-Rate".
        /// </summary>
        private List<ComparableData> CreateData(string parentID, string parentName, IIDDataStruct rootData, List<IValueAbstruct> allValues)
        {
            if (!rootData.IsAvailable())
            {
                return new List<ComparableData>();
            }

            List<ComparableData> comparables = new List<ComparableData>();

            foreach (KeyValuePair<string, IIDData> valuePair in rootData.GetDataListWithPropertyName())
            {
                IIDData data = valuePair.Value;

                // Unavailable items produce no row, so an item that becomes unavailable in the new
                // version appears as Deleted.
                if (!data.IsAvailable())
                {
                    continue;
                }

                IMetaDataDependentValidate metaDataDependentValidate = data as IMetaDataDependentValidate;

                // A parameter that other values of the method have disabled is left out the same
                // way. Toggling the controlling value therefore produces Added or Deleted rows for
                // its dependents.
                if (metaDataDependentValidate != null)
                {
                    if (!metaDataDependentValidate.IsEnabled(allValues))
                    {
                        continue;
                    }
                }

                string ID = parentID + "_" + valuePair.Key;
                string displayName = GetDisplayName(data, allValues);
                bool hasIDgnoreNameAttribute = HasIgnoreNameAttribute(data);
                // With the ignore attribute, the row takes the parent's name alone, for example
                // "P" instead of "P-Temp".
                string name = hasIDgnoreNameAttribute ? parentName : parentName + "-" + displayName;


                // The program check comes first. A program is therefore split into numbered
                // element rows plus a total time row, instead of going through the struct or
                // single-value branches.
                IGCZProgramTotalTime progam = data as IGCZProgramTotalTime;
                if (progam != null)
                {
                    List<ComparableData> programDatums = CreateCollectionData(ID + "_" + progam.GetPGMElements(), name, progam.GetPGMElements(), allValues);
                    comparables.AddRange(programDatums);

                    string totalTimeName = GetDisplayName(progam.GetTotalTime(), allValues);

                    // The total time row's name appends the total time's own display name to the
                    // program's name.
                    ComparableData data2 = CreateValueData(ID + "_" + progam.GetTotalTime().GetID(), name + "-" + totalTimeName, progam.GetTotalTime(), allValues);
                    comparables.Add(data2);

                    continue;
                }

                // Nested structs recurse with the extended ID and name, so the ID grows by one key
                // per level, for example "A_Flow_Mode".
                IIDDataStruct structData = data as IIDDataStruct;
                if (structData != null)
                {
                    List<ComparableData> structDatums = CreateData(ID, name, structData, allValues);
                    comparables.AddRange(structDatums);
                    continue;
                }

                // Items that are neither a program nor a struct are written as one value row.
                IIDData valueData = data as IIDData;
                if (valueData != null)
                {
                    ComparableData comparable = CreateValueData(ID, name, valueData, allValues);
                    comparables.Add(comparable);
                    continue;
                }

                IIDDataCollection collectionData = data as IIDDataCollection;
                if (collectionData != null)
                {
                    List<ComparableData> collectionDatums = CreateCollectionData(ID, name, collectionData, allValues);
                    comparables.AddRange(collectionDatums);
                }

            }
            return comparables;
        }

        /// <summary>
        /// Builds a single row, using the given ID and name unchanged.
        /// </summary>
        private ComparableData CreateValueData(string parentID, string parentName, IIDData valueData, List<IValueAbstruct> allValues)
        {


            string displayValue = GetDisplayValue(valueData, allValues);
            string unit = GetUnit(valueData, allValues);

            ComparableData comparable = new ComparableData(parentID, parentName, displayValue, unit);
            return comparable;
        }
        
        /// <summary>
        /// Numbers the items from 1 in enumeration order: the first item gets ID parentID_1 and
        /// name parentName:#1. Because the number is the position, inserting an item at the front
        /// shifts every later ID. Each following row then compares against its old neighbour, and
        /// the last row shows as Added.
        /// </summary>
        private List<ComparableData> CreateCollectionData(string parentID, string parentName, IIDDataCollection collectionData,List<IValueAbstruct> allValues)
        {

            List<ComparableData> comparables = new List<ComparableData>();
            int count = 1;
            foreach (var childData in collectionData)
            {
                string ID = parentID + "_" + count.ToString();
                string name = parentName + ":#" + count.ToString();

                // The value check comes first, so an item that is both a value and a struct gives
                // one value row.
                IIDData  valueData = childData as IIDData;
                if (valueData != null)
                {
                    string displayValue = GetDisplayValue(valueData, allValues);
                    string unit = GetUnit(valueData, allValues);
                 
                    ComparableData comparable = new ComparableData(ID, name, displayValue, unit);
                    comparables.Add(comparable);
                    // The counter moves only when a row is made, so skipped items leave no gaps in
                    // the numbering.
                    count++;
                    continue;
                }

                IIDDataStruct structData = childData as IIDDataStruct;
                if (structData != null)
                {
                    // A struct item becomes one row whose value joins its members as Name:Value
                    // Unit, separated by ", ". For example, member "A" = 1 with unit "u" and
                    // member "B" = 2 with no unit give "A:1 u, B:2". The units sit inside the
                    // text, so the row's own unit is empty.
                    StringBuilder displayValue = new StringBuilder();
                    bool first = true;
                    foreach (var parameterData in structData.OfType<IIDData>())
                    {
                        if (!first)
                        {
                            displayValue.Append(", ");
                        }

                        string nameString = GetDisplayName(parameterData, allValues);
                        string valueString = GetDisplayValue(parameterData, allValues);
                        string unitString = GetUnit(parameterData, allValues);

                        // Time program command members show only their formatted command text,
                        // with no name prefix.
                        if (!(parameterData is IGCZMetaDataTimeProgramCommand))
                        {
                            displayValue.Append(nameString);
                            displayValue.Append(":");
                        }
                        displayValue.Append(valueString);
                        if (!string.IsNullOrEmpty(unitString))
                        {
                            displayValue.Append(" ");
                            displayValue.Append(unitString);
                        }

                        first = false;
                    }
                    ComparableData comparable = new ComparableData(ID, name, displayValue.ToString(), string.Empty);
                    comparables.Add(comparable);
                    count++;
                    continue;
                }

            }

            return comparables;
        }
        /// <summary>
        /// The first matching kind wins: a name that depends on other values, then the report short
        /// name, then the plain display name.
        /// </summary>
        private string GetDisplayName(IIDMetaData data, List<IValueAbstruct> allValues)
        {
            IMetaDataDependentName dependentName = data as IMetaDataDependentName;
            if (dependentName != null)
            {
                return dependentName.GetDisplayName(allValues);
            }
            IGCMethodDataReportDisplayName reportDisplayName = data as IGCMethodDataReportDisplayName;
            if ( reportDisplayName != null)
            {
                return reportDisplayName.GetReportShortName();
            }
            return data.GetDisplayName();
        }

        /// <summary>
        /// A unit that depends on other values is resolved first. A plain unit is returned only
        /// when the item does not also format its own display value; in that case, and when no unit
        /// applies, the result is empty.
        /// </summary>
        private string GetUnit(IIDData valueData, List<IValueAbstruct> allValues)
        {
            IMetaDataDependentUnitDouble dependentUnit = valueData as IMetaDataDependentUnitDouble;
            if (dependentUnit != null)
            {
                return dependentUnit.GetUnit(allValues);
            }

            IMetaDataUnit unit = valueData as IMetaDataUnit;
            if ( unit != null && 
               !(unit is IMetaDataDisplayValue))
            {
                return unit.GetUnitString();
            }
            return string.Empty;
        }
        
        /// <summary>
        /// The first matching branch formats the value, so an item that implements several of these
        /// interfaces uses the earliest one. A value that is not an IValue gives an empty string.
        /// </summary>
        private string GetDisplayValue(IIDData valueData,List<IValueAbstruct> allValues)
        {
            IValue value = valueData.GetValue() as IValue;
            if (value == null)
            {
                return string.Empty;
            }

            IGCZMetaDataTimeProgramCommand timeProgramCommand = valueData as IGCZMetaDataTimeProgramCommand;
            if (timeProgramCommand != null)
            {
                // Time program commands are shown through a resource format, with the device name
                // and the command name as its two arguments.
                return string.Format(GC2030AuditTrailFormat.TimeProgramCommandFormat, timeProgramCommand.GetTimeProgramDeviceName() , timeProgramCommand.GetCommandName());
            }

            IMetaDataDependentUnitDouble dependentValueParameter = valueData as IMetaDataDependentUnitDouble;
            if (dependentValueParameter != null)
            {
                // The stored double is converted through the dependent parameter using the other
                // values, so the shown number fits the unit chosen in GetUnit.
                IValueDouble valueDouble = value as IValueDouble;
                IValueDouble displayValue = dependentValueParameter.GetDisplayValue(allValues, valueDouble);
                return displayValue.GetDisplayString();
            }

            IMetaDataDisplayValue displayValueParameter = valueData as IMetaDataDisplayValue;
            if (displayValueParameter != null)
            {
                return displayValueParameter.GetDisplayValue(value);
            }
            IMetaDataDecimalPlaces decimalPlaces = valueData as IMetaDataDecimalPlaces;
            if (decimalPlaces != null)
            {
                // Rounding to the configured number of places happens before comparison, so two
                // values that round to the same text count as unchanged. A rounded result that is
                // not an IValue gives an empty string.
                IValue roundedValue = decimalPlaces.CreateRounded(value) as IValue;
                if (roundedValue == null)
                {
                    return string.Empty;
                }
                return roundedValue.GetDisplayString();
            }

            return value.GetDisplayString();
        }

        /// <summary>
        /// Union keeps each ID once, with old IDs first in their order and then new IDs not seen
        /// before; the caller sorts the result.
        /// </summary>
        private List<string> CreateAllID(List<ComparableData> oldData, List<ComparableData> newData)
        {
            List<string> oldParameterIDs = new List<string>();
            oldData.ForEach(one => { oldParameterIDs.Add(one.GetID()); });

            List<string> newParameterIDs = new List<string>();
            newData.ForEach(one => { newParameterIDs.Add(one.GetID()); });

            var union = oldParameterIDs.Union(newParameterIDs);
            return union.ToList();
        }

        /// <summary>
        /// For Added and Deleted the format gets the name and the single value; for Changed it also
        /// gets the new value as the third argument. The resource formats must use exactly those
        /// placeholders, or string.Format throws.
        /// </summary>
        private string CreateAuditTrailString(OperationEnum operation,ComparableData oldParameter, ComparableData newParameter )
        {

            if(oldParameter == null && newParameter == null)
            {
                return string.Empty;
            }

            string format = GetAuditTrailFormat(operation);

            if (oldParameter == null && newParameter != null)
            {
                return string.Format(format, newParameter.GetDisplayName(), newParameter.GetDisplayValue());
            }

            if (oldParameter != null && newParameter == null)
            {
                return string.Format(format, oldParameter.GetDisplayName(), oldParameter.GetDisplayValue());
            }

            // For Changed, the old display name is used, so a rename is shown under the former
            // name.
            return string.Format(format, oldParameter.GetDisplayName(), oldParameter.GetDisplayValue(), newParameter.GetDisplayValue());
        }

        private string GetAuditTrailFormat(OperationEnum operation)
        {
            // The resource key is the enum member name, such as "Added" or "Changed". A missing key
            // gives an empty format and therefore an empty message, not an exception.
            string result = GC2030AuditTrailFormat.ResourceManager.GetString(operation.ToString());
            return result ?? string.Empty;
        }

        private OperationEnum CreateOperation(ComparableData oldParameter, ComparableData newParameter)
        {
            if (oldParameter == null)
            {
                return OperationEnum.Added;
            }
            if(newParameter == null)
            {
                return OperationEnum.Deleted;
            }
            // The caller pairs items by ID, so the IDs always match here and Moved is not
            // returned from this path. Differences in name or value are reported as Changed.
            if(oldParameter.GetID() != newParameter.GetID())
            {
                return OperationEnum.Moved;
            }
            return OperationEnum.Changed;
        }
    }
}

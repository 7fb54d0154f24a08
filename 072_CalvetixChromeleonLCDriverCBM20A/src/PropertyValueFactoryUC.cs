/*
 * Builds the property values for one module from a method's settings. CreateByResources starts
 * with the default factory's values, loads the method XML into the process interface, then appends
 * flow program values for a pump, needle stroke values for a sampler, and time program values for
 * any unit. Each extra value is read through GetKeyValue from the "method" resource interface, and
 * SetMethodSettings is called before any of those reads. A missing entry, or one of an unexpected
 * type, is skipped rather than reported, so the result holds only what could be read.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    public class PropertyValueFactoryUC : IPropertyValueFactoryUC
    {
        /// <summary>
        /// Filled with the row index, e.g. index 2 gives
        /// "NeedleStrokeTable.NeedleStrokeData.[2].NeedleStroke".
        /// </summary>
        private static readonly string _ucIDFormat = "NeedleStrokeTable.NeedleStrokeData.[{0}].NeedleStroke";
        /// <summary>
        /// Filled with stack letter and row index, e.g. "B" and 0 give
        /// "StackB_NeedleStrokeTable.NeedleStrokeData.[0].NeedleStroke".
        /// </summary>
        private static readonly string _ucIDFormatChanger = "Stack{0}_NeedleStrokeTable.NeedleStrokeData.[{1}].NeedleStroke";
        private static readonly string _flowProgramPrefix = "FlowProgram.FlowProgramData.";
        /// <summary>
        /// Filled with the group ID and the value ID of one time program row.
        /// </summary>
        private static readonly string _timeProgramFormat = "TimeProgram.TimeProgramData.{0}.{1}";

        private DefaultPropertyValueFactoryUC _defaultfactory = new DefaultPropertyValueFactoryUC();

        /// <summary>
        /// The requested IDs are only tested by substring, so any ID containing "FlowProgram",
        /// "NeedleStrokeTable" or "TimeProgram" pulls in every row of that table, not just the
        /// named one.
        /// </summary>
        public List<IPropertyValueInternal> CreateByResources(ModuleUniqueID uID, IUCProcessIFMethod processIF, string methodXML, List<string> ucIDCollection)
        {
            var propertyValue = new List<IPropertyValueInternal>();

            // Default values come first and the extra values are appended after them; nothing is
            // deduplicated between the two.
            var returnValue = _defaultfactory.CreateByResources(uID, processIF, methodXML, ucIDCollection);
            propertyValue.AddRange(returnValue);

            processIF.SetMethodSettings(methodXML);

            // A unit ID that does not map to UnitID falls back to Unknown, which matches
            // neither branch, so only the time program can still be added.
            var module = uID.GetUnitID().ToEnum<UnitID>(UnitID.Unknown);

            if (module == UnitID.PUMP)
            {
                if (ucIDCollection.Any(x => x.Contains("FlowProgram")))
                {
                    propertyValue.AddRange(CreateFlowProgram(processIF));
                }
            }

            if (module == UnitID.SAMPLER)
            {
                if (ucIDCollection.Any(x => x.Contains("NeedleStrokeTable")))
                {
                    propertyValue.AddRange(CreateNeedleStroke(processIF));
                }
            }

            // Not tied to a unit type, so any module whose requested IDs mention "TimeProgram"
            // gets its time program read.
            if (ucIDCollection.Any(x => x.Contains("TimeProgram")))
            {
                propertyValue.AddRange(CreateTimeProgram(processIF));
            }

            return propertyValue;
        }

        private IEnumerable<IPropertyValueInternal> CreateFlowProgram(IUCProcessIFMethod processIF)
        {
            // A missing resource or one that is not a collection yields an empty list.
            var flowProgram = GetKeyValue(processIF, "FlowProgram") as IUCKeyValueCollection;
            if (flowProgram == null)
            {
                return new List<IPropertyValueInternal>();
            }

            // Each row can give up to seven values, so the rows are flattened into one sequence.
            return flowProgram.Entries.SelectMany(x => ToFlowProgramDataValues(x));
        }

        private IEnumerable<IPropertyValueInternal> CreateNeedleStroke(IUCProcessIFMethod processIF)
        {
            // The plain table comes first, then stacks A to D; a stack whose table is missing
            // contributes nothing.
            return CreateNeedleStrokeProperty(processIF, false, "")
                   .Concat(CreateNeedleStrokeProperty(processIF, true, "A"))
                   .Concat(CreateNeedleStrokeProperty(processIF, true, "B"))
                   .Concat(CreateNeedleStrokeProperty(processIF, true, "C"))
                   .Concat(CreateNeedleStrokeProperty(processIF, true, "D"));
        }

        private static IEnumerable<IPropertyValueInternal> CreateNeedleStrokeProperty(IUCProcessIFMethod processIF, bool isChanger, string stackString)
        {
            var id = isChanger ? string.Format("Stack{0}_NeedleStrokeTable", stackString) : "NeedleStrokeTable";
            var keyValues = GetKeyValue(processIF, id) as IUCKeyValueCollection;
            var propertyValues = new List<IPropertyValueInternal>();
            if (keyValues == null)
            {
                return propertyValues;
            }

            // The index i is the row's position in Entries and goes into the ID. The first row
            // that is not a collection or lacks an int "NeedleStroke" ends the loop, so rows after
            // it are dropped while earlier ones are kept.
            for (var i = 0; i < keyValues.Entries.Length; i++)
            {
                var dataValues = keyValues.Entries[i] as IUCKeyValueCollection;
                if (dataValues == null)
                {
                    return propertyValues;
                }

                var needleStrokeValue = dataValues.Entries.FirstOrDefault(x => x.ID == "NeedleStroke") as IUCKeyValueInt;

                if (needleStrokeValue == null)
                {
                    return propertyValues;
                }

                var ucid = isChanger ? string.Format(_ucIDFormatChanger, stackString, i) : string.Format(_ucIDFormat, i);
                propertyValues.Add(new PropertyValue<int>(ucid, needleStrokeValue.Value));
            }

            return propertyValues;
        }

        private IEnumerable<IPropertyValueInternal> ToFlowProgramDataValues(IUCKeyValue flowProgramData)
        {
            var flowProgramValues = flowProgramData as IUCKeyValueCollection;
            var propertyValues = new List<IPropertyValueInternal>();

            // Only entries with the ID "FlowProgramData" are rows; anything else gives no values.
            if (flowProgramValues == null || flowProgramValues.ID != "FlowProgramData")
            {
                return propertyValues;
            }

            // Every value in the row is stamped with this time, so a row without a double "Time"
            // is dropped whole.
            var timeProperty = flowProgramValues.Entries.FirstOrDefault(x => x.ID == "Time") as IUCKeyValueDouble;
            if (timeProperty == null)
            {
                return propertyValues;
            }

            // Each column is added only if present with the expected type: Flow and the percents
            // as double, the curves as int. A column stored under another type fails the cast and
            // is left out.
            var flowProperty = CreateFlowProgramPropertyDouble("Flow", timeProperty.Value, flowProgramValues);
            if (flowProperty != null)
            {
                propertyValues.Add(flowProperty);
            }

            var percentBProperty = CreateFlowProgramPropertyDouble("PercentB", timeProperty.Value, flowProgramValues);
            if (percentBProperty != null)
            {
                propertyValues.Add(percentBProperty);
            }

            var percentCProperty = CreateFlowProgramPropertyDouble("PercentC", timeProperty.Value, flowProgramValues);
            if (percentCProperty != null)
            {
                propertyValues.Add(percentCProperty);
            }

            var percentDProperty = CreateFlowProgramPropertyDouble("PercentD", timeProperty.Value, flowProgramValues);
            if (percentDProperty != null)
            {
                propertyValues.Add(percentDProperty);
            }

            var curveBProperty = CreateFlowProgramPropertyInt("CurveB", timeProperty.Value, flowProgramValues);
            if (curveBProperty != null)
            {
                propertyValues.Add(curveBProperty);
            }

            var curveCProperty = CreateFlowProgramPropertyInt("CurveC", timeProperty.Value, flowProgramValues);
            if (curveCProperty != null)
            {
                propertyValues.Add(curveCProperty);
            }

            var curveDProperty = CreateFlowProgramPropertyInt("CurveD", timeProperty.Value, flowProgramValues);
            if (curveDProperty != null)
            {
                propertyValues.Add(curveDProperty);
            }

            return propertyValues;
        }

        private IPropertyValueInternal CreateFlowProgramPropertyDouble(string ID, double time, IUCKeyValueCollection flowProgramData)
        {
            var property = flowProgramData.Entries.FirstOrDefault(x => x.ID == ID) as IUCKeyValueDouble;
            if (property == null)
            {
                return null;
            }

            // The ID is the prefix plus the column, e.g. "FlowProgram.FlowProgramData.Flow",
            // passed through PropertyIDCreator.CreateUCID with true, and the value carries the
            // row's time.
            return new PropertyValue<double>(PropertyIDCreator.CreateUCID($"{_flowProgramPrefix}{ID}", true), time, property.Value);
        }

        private IPropertyValueInternal CreateFlowProgramPropertyInt(string ID, double time, IUCKeyValueCollection flowProgramData)
        {
            var property = flowProgramData.Entries.FirstOrDefault(x => x.ID == ID) as IUCKeyValueInt;
            if (property == null)
            {
                return null;
            }

            return new PropertyValue<int>(PropertyIDCreator.CreateUCID($"{_flowProgramPrefix}{ID}", true), time, property.Value);
        }

        private IEnumerable<IPropertyValueInternal> CreateTimeProgram(IUCProcessIFMethod processIF)
        {
            var timeProgram = GetKeyValue(processIF, "TimeProgram") as IUCKeyValueCollection;
            if (timeProgram == null)
            {
                return new List<IPropertyValueInternal>();
            }

            // Rows that ToTimeProgramDataValue cannot read come back as null and are filtered out
            // here.
            return timeProgram.Entries.Select(x => ToTimeProgramDataValue(x)).Where(x => x != null);
        }

        private IPropertyValueInternal ToTimeProgramDataValue(IUCKeyValue timeProgramData)
        {
            var timeProgramValues = timeProgramData as IUCKeyValueCollection;
            if (timeProgramValues == null || timeProgramValues.ID != "TimeProgramData")
            {
                return null;
            }

            var time = timeProgramValues.Entries.FirstOrDefault(x => x.ID == "Time") as IUCKeyValueDouble;
            if (time == null)
            {
                return null;
            }

            // A row holds Time, perhaps Comment, and one group collection; the first entry that is
            // neither Time nor Comment is taken as that group and must be a collection.
            var timeProgramDataValue = timeProgramValues.Entries.FirstOrDefault(x => x.ID != "Time" && x.ID != "Comment") as IUCKeyValueCollection;
            if (timeProgramDataValue == null)
            {
                return null;
            }

            // Only the group's first entry becomes a value; any further entries in the group are
            // not read.
            var value = timeProgramDataValue.Entries.FirstOrDefault();
            if (value == null)
            {
                return null;
            }

            // Types are tried in the order bool, int, double, string. For group ID G and value ID
            // V, the ID is built from "TimeProgram.TimeProgramData.G.V"; any other value type
            // makes the row give null.
            var boolValue = value as IUCKeyValueBool;
            if (boolValue != null)
            {
                return new PropertyValue<bool>(PropertyIDCreator.CreateUCID(string.Format(_timeProgramFormat, timeProgramDataValue.ID, value.ID), true), time.Value, boolValue.Value);
            }

            var intValue = value as IUCKeyValueInt;
            if (intValue != null)
            {
                return new PropertyValue<int>(PropertyIDCreator.CreateUCID(string.Format(_timeProgramFormat, timeProgramDataValue.ID, value.ID), true), time.Value, intValue.Value);
            }

            var doubleValue = value as IUCKeyValueDouble;
            if (doubleValue != null)
            {
                return new PropertyValue<double>(PropertyIDCreator.CreateUCID(string.Format(_timeProgramFormat, timeProgramDataValue.ID, value.ID), true), time.Value, doubleValue.Value);
            }

            var stringValue = value as IUCKeyValueString;
            if (stringValue != null)
            {
                return new PropertyValue<string>(PropertyIDCreator.CreateUCID(string.Format(_timeProgramFormat, timeProgramDataValue.ID, value.ID), true), time.Value, stringValue.Value);
            }

            return null;
        }

        private static IUCKeyValue GetKeyValue(IUCProcessIFMethod processIF, string id)
        {
            // A process interface that does not also provide resources gives null, which every
            // caller treats as a missing table.
            var resourcesIF = processIF as IUCResourcesProvider;
            if (resourcesIF == null)
            {
                return null;
            }

            IUCResources resources;
            resourcesIF.GetResourceInterface("method", out resources);
            if (resources == null)
            {
                return null;
            }

            IUCKeyValue keyValue;
            // The out value is returned as it is; callers cast it and treat a failed cast the same
            // as a missing entry.
            resources.GetResourceProperty(id, out keyValue);

            return keyValue;
        }
    }
}

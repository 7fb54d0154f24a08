/*
 * Builds the method settings string for one device from a list of property values. Values without
 * a time go to DefaultPropertyValueInternalToXML, and its result is stored on the process
 * interface first. Then the flow program (pump unit only), the needle stroke tables (sampler unit
 * only) and the time program are rewritten in that stored method through its "method" resource.
 * The final settings are read back and returned. Timed values become either flow program rows,
 * grouped by rounded time and carrying earlier values forward, or time program rows, whose value
 * type is found in the resource descriptions and cached per property ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.MethodOperator;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    public class PropertyValueInternalToXML : IPropertyValueInternalToXML
    {
        /// <summary>
        /// Untimed IDs for the starting flow settings. ConvertFromInitial reads them by index, so
        /// the order Flow, PercentB to PercentD, CurveB to CurveD must stay aligned with it.
        /// </summary>
        private static readonly List<string> _flowInitialIDs = new List<string>() {
            PropertyIDCreator.CreateUCID("Flow", false),
            PropertyIDCreator.CreateUCID("PercentB", false),
            PropertyIDCreator.CreateUCID("PercentC", false),
            PropertyIDCreator.CreateUCID("PercentD", false),
            PropertyIDCreator.CreateUCID("CurveB", false),
            PropertyIDCreator.CreateUCID("CurveC", false),
            PropertyIDCreator.CreateUCID("CurveD", false),

        };

        /// <summary>
        /// Turns the untimed values into the base method XML, which the Apply steps then change.
        /// </summary>
        private DefaultPropertyValueInternalToXML _default = new DefaultPropertyValueInternalToXML();

        /// <summary>
        /// {0} is the row index in the plain needle stroke table.
        /// </summary>
        private readonly string _ucIDFormat = "NeedleStrokeTable.NeedleStrokeData.[{0}].NeedleStroke";
        /// <summary>
        /// {0} is the stack letter and {1} the row index.
        /// </summary>
        private static readonly string _ucIDFormatChanger = "Stack{0}_NeedleStrokeTable.NeedleStrokeData.[{1}].NeedleStroke";
        /// <summary>
        /// Maps a time program property ID to the CLR type of its leaf value. It lives as long as
        /// this instance and is filled only by CreateAndAddTimeProgramParameterType.
        /// </summary>
        private Dictionary<string, Type> _timeProgramParameterTypeCache = new Dictionary<string, Type>();
        /// <summary>
        /// Number of decimals, rounded away from zero, used to group flow program rows and to order
        /// time program rows.
        /// </summary>
        private int _decimalsForTimeProgram = 2;
        /// <summary>
        /// Timed counterparts of _flowInitialIDs, in the same order. UpdateFlowProgramData matches
        /// by these indexes, and IsFlowProgram and IsTimeProgram split timed values on membership
        /// in this list.
        /// </summary>
        private List<string> _flowProgramIDs = new List<string>() {
            PropertyIDCreator.CreateUCID("FlowProgram.FlowProgramData.Flow", true),
            PropertyIDCreator.CreateUCID("FlowProgram.FlowProgramData.PercentB", true),
            PropertyIDCreator.CreateUCID("FlowProgram.FlowProgramData.PercentC", true),
            PropertyIDCreator.CreateUCID("FlowProgram.FlowProgramData.PercentD", true),
            PropertyIDCreator.CreateUCID("FlowProgram.FlowProgramData.CurveB", true),
            PropertyIDCreator.CreateUCID("FlowProgram.FlowProgramData.CurveC", true),
            PropertyIDCreator.CreateUCID("FlowProgram.FlowProgramData.CurveD", true),
        };

        /// <summary>
        /// A time whose absolute value is at or below this counts as zero.
        /// </summary>
        private static readonly double TIME_DELTA = 1e-5;

        public string GetMethodXML(IDeviceSettings deviceSettings, IUCProcessIFMethod processIF, List<IPropertyValueInternal> propertyValues, DriverLogger logger)
        {
            // Only values with no time reach the default converter. Its XML must be stored with
            // SetMethodSettings before the Apply steps, because they read and write tables inside
            // that stored method.
            var method = _default.GetMethodXML(deviceSettings, processIF, propertyValues.Where(x => IsInitial(x)).ToList(), logger);
            processIF.SetMethodSettings(method);

            // The flow program applies only to the pump unit and the needle stroke tables
            // only to the autosampler unit; an unparsable unit ID counts as Unknown, so
            // both are skipped.
            if ((UnitID)deviceSettings.UnitID.ToEnum(UnitID.Unknown) == UnitID.PUMP)
            {
                ApplyFlowProgram(deviceSettings, processIF, propertyValues);
            }

            if ((UnitID)deviceSettings.UnitID.ToEnum(UnitID.Unknown) == UnitID.SAMPLER)
            {
                ApplyNeedleStroke(deviceSettings, processIF, propertyValues);
            }

            // The time program is applied for every unit, after the unit-specific tables.
            ApplyTimeProgram(deviceSettings, processIF, propertyValues);
          
            string itemp;
            // The result is read back rather than built here, so it includes every table written
            // through SetKeyValue.
            processIF.GetMethodSettings(out itemp);
            return itemp;
        }

        #region FlowProgram

        private void ApplyFlowProgram(IDeviceSettings deviceSettings, IUCProcessIFMethod processIF, List<IPropertyValueInternal> propertyValues)
        {
            // Starting row values come from the untimed Flow, Percent and Curve values. Any value
            // not supplied keeps FlowProgramData's own default.
            var data = ConvertFromInitial(propertyValues.Where(x => _flowInitialIDs.Contains(x.ID)).ToList());
            // Groups by time rounded to two decimals; values at 1.999 and 2.001 both get the key
            // 2.00 and form one row. Groups are ordered by the raw time of their first member.
            var items = propertyValues.Where(x => IsFlowProgram(x)).GroupBy(x => Math.Round(Convert.ToDecimal(x.Time),_decimalsForTimeProgram,MidpointRounding.AwayFromZero)).OrderBy(x => x.First().Time);
            var table = GetKeyValue(processIF,"FlowProgram") as IUCKeyValueCollection;
            if (table == null)
            {
                // With no FlowProgram table in the method there is nothing to write.
                return;
            }
            // Clearing first means existing rows are replaced, not merged. If there are no timed
            // values, the table is written back empty.
            table.Clear();

            // The same data object is updated across groups, so a row repeats any value not set at
            // its own time from the previous row or the initial values. For example, Flow set at
            // time 1 and PercentB set at time 2 gives the time-2 row the Flow from time 1.
            foreach (var sameTimes in items)
            {
                foreach (var item in sameTimes)
                {
                    UpdateFlowProgramData(data, item);
                }
                // The row time is the unrounded time of the group's first value, not the rounded
                // key.
                data.Time = sameTimes.First().Time;
                table.Add(CreateFlowProgramData(deviceSettings, data));
            }

            SetKeyValue(processIF,table);
        }

        /// <summary>
        /// Each field takes the last untimed value for its ID if that value converts, else the
        /// default already in the new object.
        /// </summary>
        private FlowProgramData ConvertFromInitial(List<IPropertyValueInternal> initialValues)
        {
            var result = new FlowProgramData();

            result.Flow = GetValue(_flowInitialIDs[0], result.Flow, initialValues);
            result.PercentB = GetValue(_flowInitialIDs[1], result.PercentB, initialValues);
            result.PercentD = GetValue(_flowInitialIDs[3], result.PercentD, initialValues);
            result.PercentC = GetValue(_flowInitialIDs[2], result.PercentC, initialValues);
            result.CurveB = GetValue(_flowInitialIDs[4], result.CurveB, initialValues);
            result.CurveC = GetValue(_flowInitialIDs[5], result.CurveC, initialValues);
            result.CurveD = GetValue(_flowInitialIDs[6], result.CurveD, initialValues);

            return result;
        }

        /// <summary>
        /// When several values share the ID, the last one wins. A missing ID or a value that does
        /// not convert to T yields defaultValue.
        /// </summary>
        private T GetValue<T>(string id, T defaultValue, List<IPropertyValueInternal> propertyValues)
        {
            if (!propertyValues.Any(x => x.ID == id))
            {
                return defaultValue;
            }

            T value;
            if (!propertyValues.Last(x => x.ID == id).TryGetValue<T>(out value))
            {
                return defaultValue;
            }

            return value;
        }

        /// <summary>
        /// Sets the one field whose ID matches: flow and percentages as double, curves as int. If
        /// the value fails to convert or no ID matches, the data is unchanged, so the earlier value
        /// carries into this row.
        /// </summary>
        private void UpdateFlowProgramData(FlowProgramData flowProgramData, IPropertyValueInternal properyValue)
        {
            if (properyValue.ID == _flowProgramIDs[0])
            {
                double value;
                if (!properyValue.TryGetValue<double>(out value))
                {
                    return;
                }
                flowProgramData.Flow = value;
                return;
            }

            if (properyValue.ID == _flowProgramIDs[1])
            {
                double value;
                if (!properyValue.TryGetValue<double>(out value))
                {
                    return;
                }
                flowProgramData.PercentB = value;
                return;
            }

            if (properyValue.ID == _flowProgramIDs[2])
            {
                double value;
                if (!properyValue.TryGetValue<double>(out value))
                {
                    return;
                }
                flowProgramData.PercentC = value;
                return;
            }

            if (properyValue.ID == _flowProgramIDs[3])
            {
                double value;
                if (!properyValue.TryGetValue<double>(out value))
                {
                    return;
                }
                flowProgramData.PercentD = value;
                return;
            }

            if (properyValue.ID == _flowProgramIDs[4])
            {
                int value;
                if (!properyValue.TryGetValue<int>(out value))
                {
                    return;
                }
                flowProgramData.CurveB = value;
                return;
            }

            if (properyValue.ID == _flowProgramIDs[5])
            {
                int value;
                if (!properyValue.TryGetValue<int>(out value))
                {
                    return;
                }
                flowProgramData.CurveC = value;
                return;
            }

            if (properyValue.ID == _flowProgramIDs[6])
            {
                int value;
                if (!properyValue.TryGetValue<int>(out value))
                {
                    return;
                }
                flowProgramData.CurveD = value;
                return;
            }
        }

        /// <summary>
        /// Returns null when the module ID is unknown or cannot be parsed. Field values are passed
        /// as doubles and ints, so the row keeps the numbers current at this call even though the
        /// caller keeps changing flowProgramData afterwards.
        /// </summary>
        private IUCKeyValueCollection CreateFlowProgramData(IDeviceSettings deviceSettings, FlowProgramData flowProgramData)
        {
            var moduleID = (ModuleID)deviceSettings.ModuleID.ToEnum(ModuleID.Unknown);
            if (moduleID == ModuleID.Unknown)
            {
                return null;
            }

            var result = new UCKeyValueCollection("FlowProgramData").GetInterface();
            result.Add(new UCKeyValueDouble("Time", flowProgramData.Time).GetInterface());
            result.Add(new UCKeyValueDouble("Flow", flowProgramData.Flow).GetInterface());

            // Columns are added cumulatively per module: ISO gives Time and Flow only, BGE and
            // BINPUMP add B, TGE adds C, and any other module adds D as well.
            if (moduleID == ModuleID.ISO)
            {
                return result;
            }

            result.Add(new UCKeyValueDouble("PercentB", flowProgramData.PercentB).GetInterface());
            result.Add(new UCKeyValueInt("CurveB", flowProgramData.CurveB).GetInterface());

            if (moduleID == ModuleID.BGE || moduleID == ModuleID.BINPUMP)
            {
                return result;
            }

            result.Add(new UCKeyValueDouble("PercentC", flowProgramData.PercentC).GetInterface());
            result.Add(new UCKeyValueInt("CurveC", flowProgramData.CurveC).GetInterface());

            if (moduleID == ModuleID.TGE)
            {
                return result;
            }

            result.Add(new UCKeyValueDouble("PercentD", flowProgramData.PercentD).GetInterface());
            result.Add(new UCKeyValueInt("CurveD", flowProgramData.CurveD).GetInterface());

            return result;
        }

        #endregion

        #region NeedleStroke

        /// <summary>
        /// Handles the plain table first, then the tables for stacks A to D. Each table is skipped
        /// if the method does not have it.
        /// </summary>
        private void ApplyNeedleStroke(IDeviceSettings deviceSettings,IUCProcessIFMethod processIF ,List<IPropertyValueInternal> propertyValues)
        {
            ApplyNeedleStrokeNormal(processIF, propertyValues);

            string[] stackStrings = new string[] { "A", "B", "C", "D" };
            foreach (string stackString in stackStrings)
            {
                ApplyNeedleStrokeStack(processIF, propertyValues, stackString);
            }
        }

        /// <summary>
        /// Overwrites the NeedleStroke entry of each row in the method's NeedleStrokeTable with the
        /// matching int property value, then writes the table back.
        /// </summary>
        private void ApplyNeedleStrokeNormal(IUCProcessIFMethod processIF, List<IPropertyValueInternal> propertyValues)
        {
            var table = GetKeyValue(processIF, "NeedleStrokeTable") as IUCKeyValueCollection;
            if (table == null)
            {
                return;
            }

            // Row i is matched to the value whose ID is _ucIDFormat filled with i; for example,
            // row 2 matches NeedleStrokeTable.NeedleStrokeData.[2].NeedleStroke.
            for (int i = 0; i < table.Entries.Length; i++)
            {
                var needleStrokeId = string.Format(_ucIDFormat, i);

                var propertyValue = propertyValues.FirstOrDefault(x => x.ID == needleStrokeId);
                if (propertyValue == null)
                {
                    // A missing value, a non-int value, or a row without an int NeedleStroke entry
                    // ends the method at once. SetKeyValue is then not reached, although earlier
                    // rows were already changed on the fetched table object.
                    return;
                }

                int needleStroke;
                if (!propertyValue.TryGetValue(out needleStroke))
                {
                    return;
                }

                var data = table.Entries[i] as IUCKeyValueCollection;
                if (data == null)
                {
                    return;
                }

                var keyValue = data.Entries.FirstOrDefault(x => x.ID == "NeedleStroke") as IUCKeyValueInt;
                if (keyValue == null)
                {
                    return;
                }

                keyValue.Value = needleStroke;
            }

            SetKeyValue(processIF, table);

        }

        /// <summary>
        /// Works like ApplyNeedleStrokeNormal, but on the table Stack{letter}_NeedleStrokeTable,
        /// with value IDs built from _ucIDFormatChanger. For example, stack B row 0 expects
        /// StackB_NeedleStrokeTable.NeedleStrokeData.[0].NeedleStroke.
        /// </summary>
        private void ApplyNeedleStrokeStack(IUCProcessIFMethod processIF, List<IPropertyValueInternal> propertyValues,string stackString)
        {
            var table = GetKeyValue(processIF, string.Format("Stack{0}_NeedleStrokeTable",stackString)) as IUCKeyValueCollection;
            if (table == null)
            {
                return;
            }

            for (int i = 0; i < table.Entries.Length; i++)
            {
                var needleStrokeId = string.Format(_ucIDFormatChanger, stackString, i);

                var propertyValue = propertyValues.FirstOrDefault(x => x.ID == needleStrokeId);
                if (propertyValue == null)
                {
                    return;
                }

                int needleStroke;
                if (!propertyValue.TryGetValue(out needleStroke))
                {
                    return;
                }

                var data = table.Entries[i] as IUCKeyValueCollection;
                if (data == null)
                {
                    return;
                }

                var keyValue = data.Entries.FirstOrDefault(x => x.ID == "NeedleStroke") as IUCKeyValueInt;
                if (keyValue == null)
                {
                    return;
                }

                keyValue.Value = needleStroke;
            }

            SetKeyValue(processIF, table);

        }

        #endregion

        #region Util

        /// <summary>
        /// Reads a named property from the process interface's "method" resource. Returns null when
        /// processIF is not a resource provider or there is no method resource; callers treat a
        /// null or wrongly typed result as "skip".
        /// </summary>
        private IUCKeyValue GetKeyValue(IUCProcessIFMethod processIF ,string id)
        {
            var res = processIF as IUCResourcesProvider;
            if (res == null)
            {
                return null;
            }

            IUCResources method;
            res.GetResourceInterface("method", out method);
            if (method == null)
            {
                return null;
            }

            IUCKeyValue keyValue;
            method.GetResourceProperty(id, out keyValue);
            return keyValue;
        }
        
        /// <summary>
        /// Writes a property back to the "method" resource, and does nothing in the same failure
        /// cases as GetKeyValue.
        /// </summary>
        private void SetKeyValue(IUCProcessIFMethod processIF, IUCKeyValue KeyValue)
        {
            var res = processIF as IUCResourcesProvider;
            if (res == null)
            {
                return;
            }

            IUCResources method;
            res.GetResourceInterface("method", out method);
            if (method == null)
            {
                return;
            }

            method.SetResourceProperty(KeyValue);
        }

        /// <summary>
        /// A value with no time is an initial, start-of-method value.
        /// </summary>
        private bool IsInitial(IPropertyValueInternal property)
        {
            double time;
            return !property.TryGetTime(out time);
        }

        /// <summary>
        /// A value at time zero (within TIME_DELTA) is neither initial nor a program row, so it
        /// appears in no output built here.
        /// </summary>
        private bool IsFlowProgram(IPropertyValueInternal property)
        {
            double time;
            return _flowProgramIDs.Contains(property.ID) && property.TryGetTime(out time) && TIME_DELTA < Math.Abs(time);
        }

        /// <summary>
        /// Takes the timed IDs outside _flowProgramIDs, with the same nonzero-time rule as
        /// IsFlowProgram.
        /// </summary>
        private bool IsTimeProgram(IPropertyValueInternal property)
        {
            double time;
            return ! _flowProgramIDs.Contains(property.ID) && property.TryGetTime(out time) && TIME_DELTA < Math.Abs(time);
        }



        #endregion

        #region TimeProgram

        /// <summary>
        /// Rebuilds the TimeProgram table with one row per timed value, ordered by time rounded to
        /// two decimals. OrderBy is stable, so values whose times round alike keep their input
        /// order. Unlike the flow program, values at the same time are not merged.
        /// </summary>
        private void ApplyTimeProgram(IDeviceSettings deviceSettings, IUCProcessIFMethod processIF, List<IPropertyValueInternal> propertyValues)
        {
            // Time Program
            var items = propertyValues.Where(x => IsTimeProgram(x)).OrderBy(x => Math.Round(Convert.ToDecimal(x.Time), _decimalsForTimeProgram, MidpointRounding.AwayFromZero));
            var table = GetKeyValue(processIF, "TimeProgram") as IUCKeyValueCollection;
            if (table == null)
            {
                return;
            }
            // Existing rows are dropped. Values whose type cannot be resolved are left out instead
            // of failing the whole table.
            table.Clear();

            foreach (var item in items)
            {
                // get nest program parameter type
                var type = _timeProgramParameterTypeCache.ContainsKey(item.ID) ? _timeProgramParameterTypeCache[item.ID] : CreateAndAddTimeProgramParameterType(deviceSettings, processIF, item);

                // create TimeProgramData
                if (type != null)
                {
                    table.Add(CreateTimeProgramData(item, type));
                }
            }

            SetKeyValue(processIF, table);
        }

        /// <summary>
        /// Resolves the value type of a time program ID by walking the method's resource
        /// descriptions along the dot-separated parts of its key-value ID. Parts 0 to 2 name nested
        /// collections and part 3 names the leaf, whose kind maps to bool, int, double or string.
        /// Only successful lookups are cached, so a failing ID is looked up again on every call.
        /// </summary>
        private Type CreateAndAddTimeProgramParameterType(IDeviceSettings deviceSettings, IUCProcessIFMethod processIF, IPropertyValueInternal propertyValue)
        {
            var method = processIF as IUCResourcesProvider;
            if (method == null)
            {
                return null;
            }

            IUCResources  resources;
            method.GetResourceInterface("method", out resources);
            var descriptions = resources as IUCResourceDescriptions;
            if (descriptions == null)
            {
                return null;
            }

            // An ID with fewer than four parts cannot be resolved, and parts after the fourth are
            // ignored.
            var ids = PropertyIDCreator.CreateKeyValueID(propertyValue.ID).Split(new char[] { '.' });
            if (ids.Length < 4)
            {
                return null;
            }

            var level1 = descriptions.GetResourceDescription(ids[0]) as IUCKeyIdentificationCollection;
            if (level1 == null)
            {
                return null;
            }

            var level2 = level1.Entries.FirstOrDefault(x => x.ID == ids[1]) as IUCKeyIdentificationCollection;
            if (level2 == null)
            {
                return null;
            }

            var level3 = level2.Entries.FirstOrDefault(x => x.ID == ids[2]) as IUCKeyIdentificationCollection;
            if (level3 == null)
            {
                return null;
            }

            var level4 = level3.Entries.FirstOrDefault(x => x.ID == ids[3]);
            if (level4 == null)
            {
                return null;
            }

            if (level4 is IUCKeyIdentificationBool)
            {
                var type = typeof(bool);
                // The cached type lets later values with this ID skip the description walk for the
                // rest of this instance's lifetime.
                _timeProgramParameterTypeCache[propertyValue.ID] = type;
                return type;
            }

            if (level4 is IUCKeyIdentificationInt)
            {
                var type = typeof(int);
                _timeProgramParameterTypeCache[propertyValue.ID] = type;
                return type;
            }

            if (level4 is IUCKeyIdentificationDouble)
            {
                var type = typeof(double);
                _timeProgramParameterTypeCache[propertyValue.ID] = type;
                return type;
            }

            if (level4 is IUCKeyIdentificationString)
            {
                var type = typeof(string);
                _timeProgramParameterTypeCache[propertyValue.ID] = type;
                return type;
            }

            return null;
        }

        /// <summary>
        /// Builds one row: Time, plus a collection named by part 2 that holds one value named by
        /// part 3. Parts 0 and 1 served only the description lookup. Indexing ids[3] holds because
        /// a type is cached only after the four-part check has passed.
        /// </summary>
        private IUCKeyValueCollection CreateTimeProgramData(IPropertyValueInternal propertyValue, Type type)
        {
            var ids = PropertyIDCreator.CreateKeyValueID(propertyValue.ID).Split(new char[] { '.' });
            var result = new UCKeyValueCollection("TimeProgramData").GetInterface();
            result.Add(new UCKeyValueDouble("Time", propertyValue.Time).GetInterface());

            var data = new UCKeyValueCollection(ids[2]).GetInterface();

            bool btemp;
            if (type == typeof(bool) && propertyValue.TryGetValue(out btemp))
            {
                data.Add(new UCKeyValueBool(ids[3], btemp).GetInterface());
            }

            int itemp;
            if (type == typeof(int) && propertyValue.TryGetValue(out itemp))
            {
                data.Add(new UCKeyValueInt(ids[3], itemp).GetInterface());
            }

            double dtemp;
            if (type == typeof(double) && propertyValue.TryGetValue(out dtemp))
            {
                data.Add(new UCKeyValueDouble(ids[3], dtemp).GetInterface());
            }

            string stemp;
            if (type == typeof(string) && propertyValue.TryGetValue(out stemp))
            {
                data.Add(new UCKeyValueString(ids[3], stemp).GetInterface());
            }

            // If the value does not convert to the resolved type, the inner collection is added
            // empty.
            result.Add(data);

            return result;
        }


        #endregion
    }
}

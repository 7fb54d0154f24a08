/*
 * Maps one UC key identification onto a DDK property of the device. The DDK data type comes from
 * the identification's interface, checked as double, int, bool and then string. Limits and
 * formatting come from optional extra interfaces the identification may implement, and the limits
 * are clamped to the float or short range. A string key with possible values becomes a named-value
 * int when the enum table factory supplies a table. createdIDs is only read here; this method
 * never adds the new ID to it.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public partial class DefaultPropertyFactory
    {
        /// <summary>
        /// DDKのプロパティを作成する。IDが予約IDか作成済みIDと衝突する場合は "カテゴリ_ID" にする。
        /// 対応しない型の場合は null を返す。
        /// </summary>
        private IProperty CreateDDKProperty(ModuleUniqueID uid, IDDK ddk, IDevice ddkDevice, IUCKeyIdentification identification, List<string> createdIDs, PropertyCategory category)
        {
            string propID = identification.ID;
            if (_systemReservedIDs.Contains(identification.ID) || createdIDs.Contains(identification.ID))
            {
                // Example: a Method key "Flow" whose ID is already in createdIDs becomes
                // "Method_Flow".
                propID = category.ToString() + "_" + identification.ID;
            }

            if (identification is IUCKeyIdentificationDouble)
            {
                var uciType = identification as IUCKeyIdentificationDouble;
                var formatting = uciType as IUCKeyIdentificationFormattingDouble;
                // Without formatting information, 3 decimal places are used.
                var decimalPlaces = formatting != null ? formatting.DecimalPlaces : 3;
                var limit = uciType as IUCKeyIdentificationLimitDouble;
                // Limits beyond the float range are clamped to it. For example, a max of 1e300
                // becomes float.MaxValue, while a max of 100 is kept. Without limit information,
                // the full float range is used.
                double maxValue = limit != null && limit.MaxValue <= Convert.ToDouble(float.MaxValue) ? limit.MaxValue : Convert.ToDouble(float.MaxValue);
                double minValue = limit != null && Convert.ToDouble(float.MinValue) <= limit.MinValue ? limit.MinValue : Convert.ToDouble(float.MinValue);
                return ddkDevice.CreateProperty(propID, uciType.Name, ddk.CreateDouble(minValue, maxValue, decimalPlaces));
            }

            if (identification is IUCKeyIdentificationInt)
            {
                var uciType = identification as IUCKeyIdentificationInt;
                var limit = uciType as IUCKeyIdentificationLimitInt;
                // The same clamping applies to the short range, -32768 to 32767. For example, a
                // max of 100000 becomes 32767, and no limit information gives the full short
                // range.
                int maxValue = limit != null && limit.MaxValue <= Convert.ToInt32(short.MaxValue) ? limit.MaxValue : Convert.ToInt32(short.MaxValue);
                int minValue = limit != null && Convert.ToInt32(short.MinValue) <= limit.MinValue ? limit.MinValue : Convert.ToInt32(short.MinValue);
                return ddkDevice.CreateProperty(propID, uciType.Name, ddk.CreateInt(minValue, maxValue));
            }

            if (identification is IUCKeyIdentificationBool)
            {
                // A bool is shown as an int of 0 or 1, named with the bool.ToString() strings
                // False and True. Only those two values are accepted.
                var intType = ddk.CreateInt(0, 1);
                intType.AddNamedValue(false.ToString(), 0);
                intType.AddNamedValue(true.ToString(), 1);
                intType.NamedValuesOnly = true;
                return ddkDevice.CreateProperty(propID, identification.Name, intType);
            }

            if (identification is IUCKeyIdentificationString)
            {
                var uciType = identification as IUCKeyIdentificationString;
                // With no enum table factory, or a table of another type, the key falls back to a
                // plain string property below.
                var provider = _enumValueTableFactory == null ? null : _enumValueTableFactory.Create(uid, uciType.ID, uciType) as IEnumValueTableProvider<string, int>;
                if (uciType is IUCKeyIdentificationPossibleValuesString && provider != null)
                {
                    var table = provider.GetTable();
                    // The range 0 to Count - 1 expects the table's numbers to run from 0 without
                    // gaps; for example, three entries give 0 to 2.
                    var intType = ddk.CreateInt(0, table.Count - 1);
                    foreach (var keyValue in table)
                    {
                        intType.AddNamedValue(keyValue.Key, keyValue.Value);
                    }
                    intType.NamedValuesOnly = true;
                    return ddkDevice.CreateProperty(propID, uciType.Name, intType);
                }
                return ddkDevice.CreateProperty(propID, uciType.Name, ddk.CreateString(32));
            }
            return null;
        }
    }
}

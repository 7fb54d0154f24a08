/*
 * Converts one pump's compressibility setting for one solvent line back into a data system mode,
 * plus the value itself when the setting is user defined. The constructor builds the converter ID,
 * the two result IDs and the DDK ID from the pump and solvent order strings. ConvertValues reads
 * the first matching entry as a double and looks up its whole part among the solvent codes of the
 * compressibility table.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    /// <summary>
    /// Reverse of UCtoDDK_PumpCompress: a solvent code -1 to -4 becomes mode 0 to 3; any other
    /// compressibility becomes mode 4 (user defined) with that value.
    /// </summary>
    public class DDKtoUC_PumpCompress : IPropertyConverter
    {
        static readonly string _ucIDFormatValue = "Pump{0}_Compress{1}_Value";
        static readonly string _ucIDFormatMode = "Pump{0}_Compress{1}_Mode";
        static readonly string _ddkIDFormat = "Compressibility{0}_MobilePhase{1}";
        static readonly int _modeUserDefined = 4;

        string _converterID;
        string _ddkID;
        string _ucIDValue;
        string _ucIDMode;

        public DDKtoUC_PumpCompress(ModuleUniqueID deviceUID, string pumpOrder, string solventOrder)
        {
            // Example: pump "1" and solvent "B" give the converter ID Pump_1_CompressB, the
            // results Pump1_CompressB_Mode and Pump1_CompressB_Value, and the DDK name
            // Compressibility1_MobilePhaseB.
            _converterID = string.Format("Pump_{0}_Compress{1}", pumpOrder, solventOrder);
            _ucIDValue = string.Format(_ucIDFormatValue, pumpOrder, solventOrder);
            _ucIDMode = string.Format(_ucIDFormatMode, pumpOrder, solventOrder);
            _ddkID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty,
                                                   string.Format(_ddkIDFormat, pumpOrder, solventOrder), false);
        }

        public string ConverterID
        {
            get { return _converterID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _ddkID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            IPropertyValueInternal target = targetCollection.FirstOrDefault(one => { return one.ID == _ddkID; });
            if (target == null)
            {
                return ConvertResult.NotFound(_ddkID);
            }

            double value;
            if (!target.TryGetValue<double>(out value))
            {
                return ConvertResult.TypeMismatch(target.GetType().Name, "double");
            }

            // The solvent table holds Water -1 to Hexane -4 in mode order 0 to 3.
            List<int> codes = new EnumValueTableFactory().CreatePumpCompress().GetTable().Values.ToList();
            // The mode is the code's position in the table's value order; a code not in the table
            // gives -1.
            int mode = codes.IndexOf((int)value);
            // A fractional value is user defined even when its truncation is a code. For example,
            // -2.5 casts to -2 but yields mode 4 with value -2.5, while -2 yields mode 1. A value
            // of 0.45 casts to 0, matches no code and is also user defined.
            if (mode < 0 || value != (int)value)
            {
                return new ConvertResult(new List<IPropertyValueInternal>() {
                    new PropertyValue<int>(_ucIDMode, _modeUserDefined),
                    new PropertyValue<double>(_ucIDValue, value) });
            }

            // For a solvent code only the mode is returned, and no value entry is produced.
            return new ConvertResult(new List<IPropertyValueInternal>() { new PropertyValue<int>(_ucIDMode, mode) });
        }
    }
}

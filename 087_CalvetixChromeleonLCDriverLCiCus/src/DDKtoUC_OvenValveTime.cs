/*
 * Turns timed valve-position entries of a column oven into time-stamped UC properties, adding one
 * to each position. The constructor builds the DDK ID from the device's unit ID and device order.
 * ConvertValues keeps only entries with that ID, an int value and a value of zero or more. It
 * writes each one as a PropertyValue<int> under the fixed UC_RESULTID, keeping the input's Time.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    /// <summary>
    /// カラムオーブンの切替バルブ変換クラス。
    /// ACI/LCiでは"0"から始まるが、クロマトLCではソフトウェア上"1"から始まるため
    /// +1する変換を行う。
    /// </summary>
    public class DDKtoUC_OvenValveTime : IPropertyConverter
    {

        /// <summary>
        /// CIエンジンから時系列に取得するプロパティID。
        /// 出力先はUCTime下となる。
        /// </summary>
        const string UC_RESULTID = "@UCTime.Integrated_Oven_Command_Valve_Position";


        private string _converterID = string.Empty;

        private string _ddkTargetID = string.Empty;



        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public DDKtoUC_OvenValveTime(string converterID, ModuleUniqueID deviceUID)
        {
            _converterID = converterID;            
            // ConvertValues compares incoming IDs with this string using ==, so it must match the
            // formatted DDK ID exactly.
            _ddkTargetID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, "ValvePosition", true);
        }

        public string ConverterID
        {
            get { return _converterID; }
        }

        /// <summary>
        /// 変換ルールのプロパティID取得。
        /// </summary>
        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _ddkTargetID };
        }

        /// <summary>
        /// 変換実行メソッド。
        /// </summary>
        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {

            List<IPropertyValueInternal> phProp = new List<IPropertyValueInternal>();

            foreach (IPropertyValueInternal val in targetCollection)
            {
                int valNum;

                // Entries with another ID, a non-int value or a negative position are skipped
                // silently. They produce neither output nor an error.
                if (val.ID != this._ddkTargetID) { continue; }
                if (false == val.TryGetValue<int>(out valNum)) { continue; }
                if (valNum < 0) { continue; }

                // Example: position 0 becomes 1 and position 3 becomes 4, each under UC_RESULTID
                // at the same Time as the input entry.
                phProp.Add(new PropertyValue<int>(UC_RESULTID, val.Time, (valNum + 1)));
            }

            return new ConvertResult(phProp);
        }

    }
}

/*
 * Turns report value IDs into display text, using two resource sets plus lookup tables that a
 * caller installs through the Set methods. GetString splits an ID of the form name_circuit and
 * takes a format string stored under name + "_e". It fills {0} with the circuit's display name
 * from GetValueResource and {1} with a suffix from GetAdditionalString. An ID that does not split
 * into exactly two parts, or has no such format, is looked up directly and returned unchanged when
 * absent. The tables and the unit are shared state, so they must be set before GetString or
 * GetPressureUnitConvertedValue is used.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;

namespace Calvetix.SystemCheck.GCResources
{
    public class ResourceStringProvider
    {
        /// <summary>
        /// Resource TextClass
        /// </summary>
        private ResourceManager _resources = GCResource.ResourceManager;

        /// <summary>
        /// Resource IDClass
        /// </summary>
        private ResourceManager _idResources = SystemCheckValueID.ResourceManager;

        /// <summary>
        /// Maps a device ID to its display name. While this is null, GetString skips the
        /// name_circuit formatting entirely.
        /// </summary>
        private Dictionary<string, string> _deviceIDNametable;
        /// <summary>
        /// Maps a detector circuit to its APC code, used by the FlowROMonDet, FlowADonDet and
        /// R-variant suffixes.
        /// </summary>
        private Dictionary<string, string> _detDetAPCtable;
        /// <summary>
        /// Maps a detector circuit to a dual flag built by ConvertDictionary. A circuit that is
        /// missing, or flagged false, gets no "-L" suffix.
        /// </summary>
        private Dictionary<string, bool> _detDualtable;
        /// <summary>
        /// Same rule as the detector table, applied to injector circuits for Septum and Insert.
        /// </summary>
        private Dictionary<string, bool> _injDualtable;

        /// <summary>
        /// Defaults to "Kpa" until SetUnit is called. It is compared case-sensitively with "Bar"
        /// and "Psi".
        /// </summary>
        private string _unitString = "Kpa";

        /// <summary>
        /// Resolves in order: the installed device table first, then the SystemCheckValueID
        /// resources under the current UI culture, and finally the raw ID, so the result is never
        /// null.
        /// </summary>
        private string GetValueResource(string valueID)
        {
            if (_deviceIDNametable.ContainsKey(valueID))
            {
                return _deviceIDNametable[valueID];
            }
            //テーブルに見当たらない場合のみ、SystemCheckValueIDから再検索する
            var string2 = this._idResources.GetString(valueID);
            if (string2 != null)
            {
                return string2;
            }
            return valueID;
        }

        private string GetAdditionalString(string idString, CultureInfo culture)
        {
            var subStrings = idString.Split('_');
            string idName = subStrings[0];
            // An ID with fewer than two parts has no circuit, so it gets no suffix.
            if (subStrings.Count() < 2)
            {
                return string.Empty;
            }
            string circuitName = subStrings[1];

            if (idName == "PrimePressure")
            {
                // Looks up the suffix under "Unit_" plus the unit, for example "Unit_Bar". With no
                // culture argument, the ResourceManager uses the current UI culture; a missing
                // entry gives null, which string.Format renders as empty.
                var unitString = _resources.GetString("Unit_" + _unitString);
                return unitString;
            }
            if (idName == "FlowADonInj" || idName == "FlowROMonInj")
            {
                if (circuitName.Contains("Inj"))
                {
                    // Drops the first three characters, so "Inj2" gives "2".
                    return circuitName.Substring(3);
                }
            }
            // Detector flows and ignition get "-L" only when the circuit is in the dual table with
            // a true flag.
            if (idName == "FlowControlOfAir" || idName == "FlowControlOfH2" || idName == "FlowControlOfMakeup" || idName == "DetIgniteAction")
            {
                bool isDual;
                if (!_detDualtable.TryGetValue(circuitName, out isDual))
                {
                    return string.Empty;
                }
                if (!isDual)
                {
                    return string.Empty;
                }
                return "-L";
            }
            if (idName == "Septum" || idName == "Insert")
            {
                bool isDual;
                if (!_injDualtable.TryGetValue(circuitName, out isDual))
                {
                    return string.Empty;
                }
                if (!isDual)
                {
                    return string.Empty;
                }
                return "-L";
            }
            // Example: a circuit with APC code "X3" that is flagged dual gives "-L(X3)". If it is
            // not dual, the result is "(X3)". If it is absent from either table, the result is
            // empty.
            if (idName == "FlowROMonDet" || idName == "FlowADonDet")
            {
                var ret = new StringBuilder();
                string detAPC;
                if (!_detDetAPCtable.TryGetValue(circuitName, out detAPC))
                {
                    return string.Empty;
                }
                bool isDual;
                if (!_detDualtable.TryGetValue(circuitName, out isDual))
                {
                    return string.Empty;
                }
                if (isDual)
                {
                    ret.Append("-L");
                }
                ret.Append("(");
                ret.Append(detAPC);
                ret.Append(")");
                return ret.ToString();
            }
            if (idName == "FlowROMonDetR" || idName == "FlowADonDetR")
            {
                var ret = new StringBuilder();
                string detAPC;
                if (!_detDetAPCtable.TryGetValue(circuitName, out detAPC))
                {
                    return string.Empty;
                }
                // The R variants raise the last character of the APC code by one char value, so
                // "X3" gives "(X4)". The dual flag is not consulted here.
                var lastWord = detAPC.Last();
                ++lastWord;
                detAPC = detAPC.Remove(detAPC.Length - 1, 1);
                detAPC = detAPC + lastWord;
                ret.Append("(");
                ret.Append(detAPC);
                ret.Append(")");
                return ret.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Example: "FlowControlOfAir_Det1", with a resource "FlowControlOfAir_e" and a dual Det1,
        /// formats that string with the name resolved for "Det1" and "-L". Only exactly two parts
        /// are formatted, so "A_B_C" is looked up as a whole.
        /// </summary>
        public string GetString(string idString, CultureInfo culture)
        {
            var subStrings = idString.Split('_');
            if (_deviceIDNametable != null && subStrings.Count() == 2)
            {
                var idName = subStrings[0];
                var circuitName = subStrings[1];
                var addidionalString = idName + "_e";
                var mainString = _resources.GetString(addidionalString, culture);
                // When this name has no format, the whole ID is used as the resource key instead.
                if (mainString == null)
                {
                    var ret = _resources.GetString(idString, culture);
                    if (ret == null)
                    {
                        return idString;
                    }
                    else
                    {
                        return ret;
                    }
                }

                var sub = GetAdditionalString(idString, culture);
                var circuitValue = GetValueResource(circuitName);

                return string.Format(mainString, circuitValue, sub);
            }
            else
            {
                // ValueID値がResourceに取り出せなかった場合の処理
                var ret = _resources.GetString(idString, culture);
                if (ret == null)
                {
                    return idString;
                }
                return ret;
            }
        }

        /// <summary>
        /// デバイスIDテーブルを設定する
        /// </summary>
        /// <param name="deviceIDNametable"></param>
        public void SetDeviceIDNameTable(Dictionary<string, string> deviceIDNametable)
        {
            _deviceIDNametable = deviceIDNametable;
        }

        /// <summary>
        /// 検出器とAPCコードのテーブル設定する
        /// </summary>
        /// <param name="detDetAPCtable"></param>
        public void SetDetAPCTable(Dictionary<string, string> detDetAPCtable)
        {
            _detDetAPCtable = detDetAPCtable;
        }

        /// <summary>
        /// Parses values with bool.TryParse, which ignores case, so both "True" and "true" count;
        /// any other text becomes false.
        /// </summary>
        private Dictionary<string, bool> ConvertDictionary(Dictionary<string, string> original)
        {
            var ret = new Dictionary<string, bool>();
            foreach (var item in original)
            {
                bool work;
                if (!bool.TryParse(item.Value, out work))
                {
                    work = false;
                }
                if (!ret.ContainsKey(item.Key))
                {
                    ret.Add(item.Key, work);
                }
            }
            return ret;
        }

        public void SetDetDualTable(Dictionary<string, string> detDualTable)
        {
            // Builds a new dictionary, so later changes to the caller's table are not seen.
            // SetDeviceIDNameTable and SetDetAPCTable instead keep the caller's instance.
            _detDualtable = ConvertDictionary(detDualTable);
        }

        public void SetInjDualTable(Dictionary<string, string> injDualTable)
        {
            _injDualtable = ConvertDictionary(injDualTable);
        }

        public void SetUnit(string unitString)
        {
            _unitString = unitString;
        }

        /// <summary>
        /// 圧力値の単位変換
        /// DB内の単位はKpa
        /// </summary>
        /// <param name="stringInternalValue"></param>
        /// <returns></returns>
        public string GetPressureUnitConvertedValue(string stringInternalValue)
        {
            // Stored values are kPa. Bar is value/100 rounded to 2 places, so 250 gives 2.5; psi
            // is value/6.895 rounded to 1 place, so 100 gives 14.5. Parsing uses the current
            // culture and throws on non-numeric text, and the result is formatted with the current
            // culture as well.
            var data = decimal.Parse(stringInternalValue);
            if (_unitString == "Bar")
            {
                var bar = data / 100m;
                var roundBuff = Math.Round(bar, 2, MidpointRounding.AwayFromZero);
                return roundBuff.ToString();
            }
            else if (_unitString == "Psi")
            {
                var psi = data / 6.895m;
                return Math.Round(psi, 1, MidpointRounding.AwayFromZero).ToString();
            }
            // Any other unit, including the default "Kpa", returns the original text untouched
            // rather than a reformatted number.
            return stringInternalValue;
        }
    }
}
